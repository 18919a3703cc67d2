/*
 * Runs the scene as a chain of steps. Each step either starts an iTween whose oncomplete names the
 * next method on this object, waits in a coroutine, or switches which tk2dButton is enabled. Start
 * spins objects "1" to "9" and makes bowl2 draggable. bowl2InReact sets off the pour, which hands
 * over through bowl2rotate, pourPart, bowl2bahir, llyr2Move and cameramove to redEnable. After
 * that, red, gree and holder take turns; holder's second pass pans on to the noodle steps and the
 * closing next-button animation. Every object is looked up by name, so renaming one in the scene
 * stops the chain at that step.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class scene3 : MonoBehaviour {
	/// <summary>
	/// Stays 0 until the first noodlesRun coroutine finishes and only then becomes 1, which is what
	/// sends the second holder press into the other branch.
	/// </summary>
	int noodleRuns;

	// Use this for initialization
	void Start () {
		// The interstitial is requested once per scene load, before any animation starts.
		TsAdsManager.ShowAdmobInterstitial ();
		for (int i = 1; i <= 9; i++) {
			// Each object spins toward z -2310 at speed 100. With loop type loop it jumps back to
			// its start rotation on arrival, so it keeps turning for the whole scene.
			iTween.RotateTo(GameObject.Find("" + i), iTween.Hash("z", -2310f, "speed", 100f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		}
		GameObject.Find ("bowl2").AddComponent<Drag> ();
		// The first hint arrow goes to (-2.66, -0.17) while bowl2 is the only thing that can be
		// moved.
		downArrow (-2.66f, -0.17f);
	}

	// Update is called once per frame
	void Update () {
		// Set every frame, so landscape is restored even if the orientation changes later.
		Screen.orientation = ScreenOrientation.Landscape;
	}


	public void bowl2InReact () {
		

		// A 0.01 s move snaps bowl2 to (-0.71, -0.4) almost at once, and its oncomplete moves on
		// to bowl2rotate.
		iTween.MoveTo(GameObject.Find("bowl2"),iTween.Hash("x",-0.71f,"y", -0.4f, "time",0.01f,"easetype",iTween.EaseType.linear, "oncomplete","bowl2rotate","oncompleteTarget",gameObject));
	}

	void bowl2rotate(){
		// With speed instead of time, the duration depends on the distance; from z 0 to -36 at 28
		// per second takes about 1.3 s.
		iTween.RotateTo(GameObject.Find("bowl2"),iTween.Hash("z",-36f,"speed", 28f,"easetype",iTween.EaseType.linear, "oncomplete","pourPart","oncompleteTarget",gameObject));

	}

	IEnumerator pourPart(){
		GameObject.Find ("paa").GetComponent<ParticleSystem> ().Play ();

	

		// llyr2 grows to full scale and llyr1 moves over the same 2 s as the wait below, so both
		// finish as the particles stop.
		iTween.ScaleTo(GameObject.Find("llyr2"),iTween.Hash("x",  1f, "y", 1f,"time",2f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.MoveTo(GameObject.Find("llyr1"),iTween.Hash("x",  0f, "y", -0.19f,"time",2f,"easetype",iTween.EaseType.linear,"islocal",true));

		yield return new WaitForSeconds (2);
		GameObject.Find ("paa").GetComponent<ParticleSystem> ().Stop();
		Invoke ("bowl2bahir", 0.1f);
	}

	void bowl2bahir(){
		// Moves bowl2 to local x -10 in 0.1 s, and its completion starts llyr2Move.
		iTween.MoveTo (GameObject.Find ("bowl2"),iTween.Hash("x",-10f, "y", -0.016f, "time",0.1f,"easetype",iTween.EaseType.linear,"islocal",true, "oncomplete","llyr2Move","oncompleteTarget",gameObject));
	}
	void llyr2Move(){
		iTween.MoveTo (GameObject.Find ("llyr2"), iTween.Hash ("x", 6.81f, "y", -1.7f, "time", 0.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		// The 0.7 s move and this 2 s shrink run together, but only the shrink carries oncomplete,
		// so cameramove waits for the longer one.
		iTween.ScaleTo (GameObject.Find ("llyr2"), iTween.Hash ("x", 0f, "y", 0f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true, "oncomplete", "cameramove", "oncompleteTarget", gameObject));
	}
	void cameramove(){
		// The red button is turned on only in redEnable, after this 2 s pan to local x 9.22 has
		// ended.
		iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", 9.22f, "y", 0f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true,"oncomplete","redEnable","oncompleteTarget",gameObject));
	}
	void redEnable(){
		downArrow1 (5.57f, -2.62f);
		GameObject.Find ("red").GetComponent<tk2dButton> ().enabled = true;
	}

	/// <summary>
	/// Turns itself and holder off and gree on, so these three buttons can be pressed only in the
	/// order red, gree, holder.
	/// </summary>
	void red(){
		
		GameObject.Find ("red").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("gree").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("holder").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("red").GetComponent<tk2dSprite> ().SetSprite ("lon");
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0f);
		// Arrow1 was hidden just above; downArrow1 shows it again at the next button.
		downArrow1 (6.43f, -2.5f);
	}


	void gree(){
		GameObject.Find ("gree").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("red").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("holder").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("gree").GetComponent<tk2dSprite> ().SetSprite ("ron");
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0f);
		downArrow1 (7.5f, -2.5f);
	}

	/// <summary>
	/// The first press starts the gears and the noodle animation; the second press stops the gears
	/// and pans the camera.
	/// </summary>
	void holder(){


		if (noodleRuns == 0) {
			GameObject.Find ("holder").GetComponent<tk2dButton> ().enabled = false;

			GameObject.Find ("holder").GetComponent<tk2dSprite> ().SetSprite ("hon");
			GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0f);
			// g1, g2 and g3 loop at different speeds and directions, with g2 turning positive
			// while the other two turn negative.
			iTween.RotateTo(GameObject.Find("g1"), iTween.Hash("z", -2310f, "speed", 550f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
			iTween.RotateTo(GameObject.Find("g2"), iTween.Hash("z", 910f, "speed", 550f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
			iTween.RotateTo(GameObject.Find("g3"), iTween.Hash("z", -810f, "speed", 300f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));

			GameObject.Find ("noodles").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1f);
			StartCoroutine(noodlesRun());
		}

		// noodleRuns is raised only when noodlesRun ends, seconds later, so a single press never
		// runs both blocks.
		if (noodleRuns == 1) {
			GameObject.Find ("holder").GetComponent<tk2dButton> ().enabled = false;

			GameObject.Find ("holder").GetComponent<tk2dSprite> ().SetSprite ("hoff");
			GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0f);
			iTween.Pause (GameObject.Find ("g1"));
			iTween.Pause (GameObject.Find ("g2"));
			iTween.Pause (GameObject.Find ("g3"));
	
			// From x 9.22, left by cameramove, to x 19 at speed 4 is 9.78 units, about 2.4 s;
			// noodleDrag runs on arrival.
			iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", 19f, "y", 0f, "speed", 4f, "easetype", iTween.EaseType.linear, "islocal", true,"oncomplete","noodleDrag","oncompleteTarget",gameObject));

		}
	}

	/// <summary>
	/// Plays the noodle animation for 5 s, then gives holder back and points at it for the second
	/// press.
	/// </summary>
	IEnumerator noodlesRun(){
		GameObject.Find ("noodles").GetComponent<tk2dSpriteAnimator> ().Play ();
		yield return new WaitForSeconds (5);
		GameObject.Find ("noodles").GetComponent<tk2dSpriteAnimator> ().Stop ();
		GameObject.Find ("holder").GetComponent<tk2dButton> ().enabled = true;
		downArrow1 (7.5f, -2.5f);
		// Raised last, after holder is enabled again, and this is the only place the count
		// changes.
		noodleRuns++;
	}

	/// <summary>
	/// Resets Arrow: it hides it, stops its tweens, removes either effect component, moves it to
	/// (pX, pY) with z 0, then attaches a fresh DownArrowEffect and shows it.
	/// </summary>
	public void downArrow(float pX, float pY){
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1,1,1,0f);
		// Stops any iTween on Arrow before the arrow is moved.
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


	/// <summary>
	/// Only noodles1 is given distance_formula1 here; noodles2 gets it later in noodles1pve.
	/// </summary>
	void noodleDrag(){
		GameObject.Find ("noodles1").AddComponent<distance_formula1> ();
		downArrow1 (19f, -2.6f);
	}

	public void noodles1pve(){
		print ("hellow");
		GameObject.Find ("noodles2").AddComponent<distance_formula1> ();
		downArrow1 (16f, -2.6f);

	}

	/// <summary>
	/// The elastic ease makes the next button overshoot and settle at local (22, 0.5) within 1 s,
	/// and then laststep runs.
	/// </summary>
	public void noodles2pve(){
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",22f, "y", 0.5f, "time",1f,"easetype",iTween.EaseType.easeOutElastic,"islocal",true, "oncomplete","laststep","oncompleteTarget",gameObject));
	}

	/// <summary>
	/// Plays the stars and starts the audio on pa, then stops the particles after 2 s; the audio is
	/// not stopped here.
	/// </summary>
	IEnumerator laststep(){
		GameObject.Find ("stars").GetComponent<ParticleSystem> ().Play();
		GameObject.Find ("pa").GetComponent<AudioSource>().Play ();
		yield return new WaitForSeconds (2);
		GameObject.Find ("stars").GetComponent<ParticleSystem> ().Stop();

	}

	void next(){
		// Loads by name, so "scene4" must be in the build's scene list.
		Application.LoadLevel ("scene4");
	}


}
