/*
 * Runs the next scene as a relay driven by button presses and iTween callbacks. red, gree and
 * holder each enable the next button, and red1 starts the first needle. ndl1, ndl2 and ndl3 each
 * travel to x 6.81, and on arrival they send pack1, pack2 or pack3 along the line. Each pack step
 * uses Invoke to start the next needle 2 s later, so needle and pack moves overlap, while sui
 * swings between z 129 and 0. After pack3 a camera pan leads to nextla, which shows a Unity ad and
 * brings in the next button.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class scene4 : MonoBehaviour {
	int counterr;

	// Use this for initialization
	void Start () {
		for (int i = 1; i <= 9; i++) {
			// Same looping spin as in the other scenes, for objects "1" to "9".
			iTween.RotateTo(GameObject.Find("" + i), iTween.Hash("z", -2310f, "speed", 100f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		}
	}

	// Update is called once per frame
	void Update () {
		Screen.orientation = ScreenOrientation.Landscape;
	}

	/// <summary>
	/// Enables only gree after itself, keeping the press order red, gree, holder, and moves Arrow
	/// to (2, 1).
	/// </summary>
	void red(){

		GameObject.Find ("red").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("gree").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("holder").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("red").GetComponent<tk2dSprite> ().SetSprite ("lon");
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0f);
		downArrow (2f, 1f);
	}

	void gree(){
		GameObject.Find ("gree").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("red").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("holder").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("gree").GetComponent<tk2dSprite> ().SetSprite ("ron");
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0f);
		// Arrow moves on to (0.52, -0.58) for the holder press.
		downArrow (0.52f, -0.58f);
	}

	/// <summary>
	/// Hides both arrows, starts ndl1 and the camera on matching 5 s moves, enables red1, and turns
	/// sui.
	/// </summary>
	void holder(){
		GameObject.Find ("holder").GetComponent<tk2dButton> ().enabled = false;

		GameObject.Find ("holder").GetComponent<tk2dSprite> ().SetSprite ("hon");
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0f);
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0f);
		

		// With no islocal key, these targets are world positions; ndl1 stops at x 4.73, short of
		// 6.81.
		iTween.MoveTo(GameObject.Find("ndl1"),iTween.Hash("x",4.73f, "y", -1.64f, "time",5f,"easetype",iTween.EaseType.linear, "oncomplete","cameraMove","oncompleteTarget",gameObject));
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",4f, "y", 0f, "time",5f,"easetype",iTween.EaseType.linear, "oncomplete","","oncompleteTarget",gameObject));
		GameObject.Find ("red1").GetComponent<tk2dButton> ().enabled = true;
		// From z 0, turning to 129 at speed 25 takes about 5.2 s.
		iTween.RotateTo(GameObject.Find("sui"),iTween.Hash("z", 129f,"speed", 25f,"easetype",iTween.EaseType.linear, "looptype",iTween.LoopType.none, "oncomplete","","oncompleteTarget",gameObject));
		downArrow1 (6.76f, -1.32f);
	}
	/// <summary>
	/// Takes ndl1 the rest of the way and starts the pack relay.
	/// </summary>
	void red1(){
		GameObject.Find ("red1").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("red1").GetComponent<tk2dSprite> ().SetSprite ("yo");
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0f);
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0f);
		iTween.MoveTo(GameObject.Find("ndl1"),iTween.Hash("x",6.81f, "y", -1.64f, "time",5f,"easetype",iTween.EaseType.linear, "oncomplete","pack1Move","oncompleteTarget",gameObject));
		// Back to 0 at speed 40: from 129 that is about 3.2 s.
		iTween.RotateTo(GameObject.Find("sui"),iTween.Hash("z", 0, "speed", 40f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete","","oncompleteTarget",gameObject));
	}

	void pack1Move(){
		iTween.MoveTo(GameObject.Find("pack1"),iTween.Hash("x",13f, "y", -1.13f, "time",5f,"easetype",iTween.EaseType.linear, "oncomplete","","oncompleteTarget",gameObject));
		// ndl2 starts 2 s into pack1's 5 s move, so the two move at the same time.
		Invoke ("ndl2Move", 2);
	}

	void ndl2Move(){
		// Every needle ends at x 6.81; ndl2 and ndl3 take 5.2 s instead of 5.
		iTween.MoveTo(GameObject.Find("ndl2"),iTween.Hash("x",6.81f, "y", -1.64f, "time",5.2f,"easetype",iTween.EaseType.linear, "oncomplete","pack2Move","oncompleteTarget",gameObject));
		iTween.RotateTo(GameObject.Find("sui"),iTween.Hash("z", 129f, "speed", 25f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete","","oncompleteTarget",gameObject));
	}

	void pack2Move(){
		// pack1, pack2 and pack3 stop at x 13, 11 and 9, so they end up 2 units apart in a row.
		iTween.MoveTo(GameObject.Find("pack2"),iTween.Hash("x",11f, "y", -1.13f, "time",5f,"easetype",iTween.EaseType.linear, "oncomplete","","oncompleteTarget",gameObject));
		Invoke ("ndl3Move", 2);
		// From 129 down to 0 at speed 30 takes about 4.3 s.
		iTween.RotateTo(GameObject.Find("sui"),iTween.Hash("z", 0f, "speed", 30f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete","","oncompleteTarget",gameObject));
	}

	void ndl3Move(){
		iTween.MoveTo(GameObject.Find("ndl3"),iTween.Hash("x",6.81f, "y", -1.64f, "time",5.2f,"easetype",iTween.EaseType.linear, "oncomplete","pack3Move","oncompleteTarget",gameObject));
		iTween.RotateTo(GameObject.Find("sui"),iTween.Hash("z", 129f, "speed", 25f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete","","oncompleteTarget",gameObject));

	}

	void pack3Move(){
		iTween.MoveTo(GameObject.Find("pack3"),iTween.Hash("x",9f, "y", -1.13f, "time",5f,"easetype",iTween.EaseType.linear, "oncomplete","","oncompleteTarget",gameObject));
		iTween.RotateTo(GameObject.Find("sui"),iTween.Hash("z", 0, "speed", 25f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete","","oncompleteTarget",gameObject));
		// The pan starts 3.5 s in, before pack3's 5 s move ends.
		Invoke("camera8Move",3.5f);

	}
	void camera8Move(){
		// Pans to world x 9.26 over 5 s, and then nextla runs.
		iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 9.26f, "y", 0f, "time",5f, "easetype", iTween.EaseType.linear, "oncomplete", "nextla", "oncompleteTarget", gameObject));
	}

	void nextla(){
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",12f, "y", -2.6f, "time",1f,"easetype",iTween.EaseType.easeOutElastic,"islocal",true, "oncomplete","laststep","oncompleteTarget",gameObject));
		// The Unity ad is requested as the next button starts its 1 s elastic move.
		TsAdsManager.ShowUnityAd ();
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
		// "scene5" must be in the build's scene list.
		Application.LoadLevel ("scene5");
	}

	/// <summary>
	/// Resets Arrow by stopping tweens and removing either effect, then moves it to (pX, pY) with z
	/// 0 and re-adds DownArrowEffect visible.
	/// </summary>
	public void downArrow(float pX, float pY){
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1,1,1,0f);
		iTween.Stop(GameObject.Find("Arrow")) ;
		if(GameObject.Find("Arrow").GetComponent<DownArrowEffect>() != null)
		{
			Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
		}

		if(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>() != null)
		{
			Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());
		}
		GameObject.Find("Arrow").transform.position = new Vector3(pX,pY);
		GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
	}

	/// <summary>
	/// Does the same reset as downArrow, for Arrow1.
	/// </summary>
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
}
