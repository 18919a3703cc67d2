using UnityEngine;

public class bgScrollling : MonoBehaviour
{
	
	public float speed;
	
	private Vector2 savedOffset;

	
	public bgScrollling()
	{
	}

	
	private void Start()
	{
		savedOffset = base.GetComponent<Renderer>().sharedMaterial.GetTextureOffset("_MainTex");
		ParticleSystem particleSystem = GameObject.Find("collision").GetComponent<ParticleSystem>();
		particleSystem.GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find("collision").GetComponent<ParticleSystem>().Play();
		ParticleSystem particleSystem1 = GameObject.Find("partical1").GetComponent<ParticleSystem>();
		particleSystem1.GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find("partical1").GetComponent<ParticleSystem>().Play();
	}

	
	private void Update()
	{
		float single = Mathf.Repeat (Time.time * this.speed, 1f);
		Debug.Log ("X1 :" + single);
		Vector2 vector2 = new Vector2(single, 0f);
		base.GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", vector2);
	}

	
	private void OnDisable()
	{
		base.GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", this.savedOffset);
	}
}
