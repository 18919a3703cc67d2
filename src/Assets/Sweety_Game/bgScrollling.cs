/*
 * Scrolls the material's main texture horizontally by setting its offset from elapsed time each
 * frame, and puts the offset saved in Start back when disabled. Because sharedMaterial is changed,
 * every renderer using that material scrolls too. Start also raises two named particle objects to
 * sorting order 50 and plays them.
 */
using UnityEngine;

public class bgScrollling : MonoBehaviour
{
	
	public float speed;
	
	private Vector2 savedOffset;

	
	private void Start()
	{
		savedOffset = base.GetComponent<Renderer>().sharedMaterial.GetTextureOffset("_MainTex");
		GameObject.Find("collision").GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find("collision").GetComponent<ParticleSystem>().Play();
		GameObject.Find("partical1").GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find("partical1").GetComponent<ParticleSystem>().Play();
	}

	
	private void Update()
	{
		// Repeat wraps the offset into [0,1); with speed 0.1 at time 12.5 the product 1.25 becomes
		// 0.25.
		float x = Mathf.Repeat (Time.time * this.speed, 1f);
		Debug.Log ("X1 :" + x);
		base.GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", new Vector2(x, 0f));
	}

	
	private void OnDisable()
	{
		base.GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", this.savedOffset);
	}
}
