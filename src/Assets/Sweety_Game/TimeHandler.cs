/*
 * Holds three public float timer fields, with f_Seconds starting at 50; the lifecycle methods are
 * empty.
 */
using UnityEngine;

public class TimeHandler : MonoBehaviour
{
	private void Start()
	{
	}

	
	private void Update()
	{
	}

	
	public float f_Munites;

	
	public float f_Miliseconds;

	
	public float f_Seconds = 50f;
}
