/*
 * Runs the packing step. Each pack moves over 5 s to the point (-2.62, -1.33) and only then gets
 * distance_formula2 and a pulsing scale. pack1 starts by itself, while pack2 and pack3 wait for
 * pack2Move and pack3Move. BoxChange enables the box button. boxx swaps the box sprite, hides the
 * loose packs, stops the belt and spinning objects, and pans the camera so the box can be dragged.
 * BoxMoveInDrag snaps the box in and slides it on toward the next-button animation; next loads
 * scene6.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class scene5 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Only "1" and "2" spin here, and boxx pauses both.
		for (int i = 1; i <= 2; i++) {
			iTween.RotateTo(GameObject.Find("" + i), iTween.Hash("z", -2310f, "speed", 100f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		}
		// The box button stays off until BoxChange.
		GameObject.Find ("box").GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo(GameObject.Find("pack1"),iTween.Hash("x",-2.62f, "y", -1.33f, "time",5f,"easetype",iTween.EaseType.linear, "oncomplete","pack1Drag","oncompleteTarget",gameObject));
	}

	void pack1Drag(){
		// Added after the move ends, so each pack receives it at the drop point.
		GameObject.Find ("pack1").AddComponent<distance_formula2> ();
		// Ping-pong scales between the current size and 1.1, taking 0.8 s each way; pack2 and
		// pack3 use 0.65 s.
		iTween.ScaleTo(GameObject.Find("pack1"), iTween.Hash("x", 1.1f, "y", 1.1f, "time",0.8f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
		Screen.orientation = ScreenOrientation.Landscape;
	}

	public void pack2Move(){
		iTween.MoveTo(GameObject.Find("pack2"),iTween.Hash("x",-2.62f, "y", -1.33f, "time",5f,"easetype",iTween.EaseType.linear, "oncomplete","pack2Drag","oncompleteTarget",gameObject));
	}

	void pack2Drag(){
		GameObject.Find ("pack2").AddComponent<distance_formula2> ();
		iTween.ScaleTo(GameObject.Find("pack2"), iTween.Hash("x", 1.1f, "y", 1.1f, "time",0.65f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}

	public void pack3Move(){
		iTween.MoveTo(GameObject.Find("pack3"),iTween.Hash("x",-2.62f, "y", -1.33f, "time",5f,"easetype",iTween.EaseType.linear, "oncomplete","pack3Drag","oncompleteTarget",gameObject));
	}

	void pack3Drag(){
		GameObject.Find ("pack3").AddComponent<distance_formula2> ();
		iTween.ScaleTo(GameObject.Find("pack3"), iTween.Hash("x", 1.1f, "y", 1.1f, "time",0.65f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}

	public void BoxChange(){
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		downArrow1 (2.75f, -2.73f);
		GameObject.Find ("box").GetComponent<tk2dButton> ().enabled = true;
	}
	public void downArrow1(float pX, float pY){
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0f);
		iTween.Stop(GameObject.Find("Arrow1")) ;
		if(GameObject.Find("Arrow1").GetComponent<DownArrowEffect>() != null)
		{
			Destroy(GameObject.Find("Arrow1").GetComponent<DownArrowEffect>());
		}

		if(GameObject.Find("Arrow1").GetComponent<LeftArrowEffect>() != null)
		{
			Destroy(GameObject.Find("Arrow1").GetComponent<LeftArrowEffect>());
		}
		GameObject.Find("Arrow1").transform.position = new Vector3(pX,pY);
		GameObject.Find("Arrow1").AddComponent<DownArrowEffect>();
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
	}

	/// <summary>
	/// Turns the box button off first so a second press can't run this again, then hides the loose
	/// pack sprites.
	/// </summary>
	void boxx(){
		GameObject.Find ("box").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find("box").GetComponent<tk2dSprite>().SetSprite("box pack");
		GameObject.Find ("boxlayer").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0f);
		GameObject.Find ("pack1a").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0f);
		GameObject.Find ("pack2a").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0f);
		GameObject.Find ("pack3a").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0f);
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0f);
		GameObject.Find ("belt").GetComponent<tk2dSpriteAnimator> ().Stop();
		// Pauses the spins started in Start, and the belt animator is stopped on the line before.
		iTween.Pause (GameObject.Find ("1"));
		iTween.Pause (GameObject.Find ("2"));
		// The camera pan starts 0.1 s later.
		Invoke ("cameramove", 0.1f);
	}

	void cameramove(){

		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",  5.23f, "y", 0f,"time",3f,"easetype",iTween.EaseType.linear, "isLocal", true, "oncomplete", "boxDrag","oncompleteTarget",gameObject));
	}

	void boxDrag(){
		// The box gets Drag only after the 3 s pan to x 5.23 has ended.
		GameObject.Find ("box").AddComponent<Drag>();
		iTween.ScaleTo(GameObject.Find("box"), iTween.Hash("x",  1.1f, "y", 1.1f,"time",0.65f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}

	public void BoxMoveInDrag(){
		// A 0.01 s move snaps the box to local (4, 0) at once, and then movefurther runs.
		iTween.MoveTo(GameObject.Find("box"),iTween.Hash("x",  4f, "y", 0f, "time",0.01f,"easetype",iTween.EaseType.linear, "isLocal", true,"oncomplete","movefurther","oncompleteTarget",gameObject));
		// Sorting order 5 draws the box above sprites with lower order.
		GameObject.Find("box").GetComponent<tk2dSprite>().SortingOrder = 5;
	}

	void movefurther(){
		// Slides the box on to local x 7.84 over 3 s, and then nextla runs.
		iTween.MoveTo(GameObject.Find("box"),iTween.Hash("x",  7.84f, "y", 0f, "time",3f,"easetype",iTween.EaseType.linear, "isLocal", true,"oncomplete","nextla","oncompleteTarget",gameObject));

	}
	public void nextla(){
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",4f, "y", -2.13f, "time",1f,"easetype",iTween.EaseType.easeOutElastic,"isLocal",true, "oncomplete","laststep","oncompleteTarget",gameObject));
	}

	/// <summary>
	/// Stars and pa's audio start; only the particles are stopped after 2 s.
	/// </summary>
	IEnumerator laststep(){
		GameObject.Find ("stars").GetComponent<ParticleSystem> ().Play();
		GameObject.Find ("pa").GetComponent<AudioSource>().Play ();
		yield return new WaitForSeconds (2);
		GameObject.Find ("stars").GetComponent<ParticleSystem> ().Stop();
	}

	void next(){
		// "scene6" must be in the build's scene list.
		Application.LoadLevel ("scene6");
	}
}
