/*
 * Runs one scene's cooking sequence as a chain of steps: each iTween tween names the next method
 * of this object in "oncomplete", while Invoke delays and timed waits add gaps, and several public
 * methods restart the chain after the player drags an item that was given a Drag component here.
 * Start enters at the milk jug step, which leads through the mixer, the camera pan, pouring from
 * bowl1 and the closing stars. The cheese, flour and egg steps start only from dhakan, arrowshow
 * or bottleBahir, and the egg chain also ends at the milk jug. Every step finds its objects by
 * name through GameObject.Find, so renaming a scene object breaks the step that uses it. State
 * crosses steps through the GameManager egg flags, sprite alpha, sorting order and the reparenting
 * of llyr.
 */
using UnityEngine;
using System.Collections;

public class scene2 : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
        // Slides the jug in with a bounce to local (-2.93, -2), the same target milkjug() uses,
        // then hands off to mJugDrag so the player can drag it.
        iTween.MoveTo(GameObject.Find("milkjug"), iTween.Hash("x", -2.93f, "y", -2.00f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "mJugDrag", "oncompleteTarget", this.gameObject, "islocal", true));
    }

    /// <summary>
    /// Starts the first cheese step with no lid movement and no change to the arrow.
    /// </summary>
    void arrowshow()
    {
        cheese1step1();
    }
	
	// Update is called once per frame
	void Update ()
    {
    // Sets the orientation again on every frame, so it stays landscape-left whatever else changes
    // it.
    Screen.orientation = ScreenOrientation.LandscapeLeft;
	}

    /// <summary>
    /// Lid step: removes the lid, then starts the cheese sequence once the lid has moved away.
    /// </summary>
    void dhakan()
    {
       // Turning off the button first stops a second press from starting another move and a second
       // cheese1step1.
       GameObject.Find("dhakan").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("dhakan"), iTween.Hash("x", -5.00f, "y", -1.42f, "time", 0.8f, "easetype", iTween.EaseType.linear, "oncomplete", "cheese1step1", "oncompleteTarget", this.gameObject, "islocal", true));
 // Hides the guide arrow by setting alpha 0 rather than disabling the object, so downArrow can
 // find it again and show it.
 GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.0f);
    }

    /// <summary>
    ///Arrow float pY, pZ x,y
    /// </summary>
    public void downArrow1(float pX, float pY, float pZ)
    {



        // Hides the arrow and stops its running tweens before moving it, so it never shows a jump
        // to the new spot.
        GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.0f);
        iTween.Stop(GameObject.Find("Arrow"));
        // Removes any old down or left effect, so only the DownArrowEffect added below drives the
        // arrow.
        if (GameObject.Find("Arrow").GetComponent<DownArrowEffect>() != null)
        {
            Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
        }

        if (GameObject.Find("Arrow").GetComponent<LeftArrowEffect>() != null)
        {
            Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());
        }

        // Unlike downArrow, this overload also takes the z position.
        GameObject.Find("Arrow").transform.position = new Vector3(pX, pY, pZ);
        GameObject.Find("Arrow").AddComponent<DownArrowEffect>();

        GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
    }


    /// <summary>
    ///Arrow float pY, pZ x,y
    /// </summary>
    public void downArrow(float pX, float pY)
    {



        // Same steps as downArrow1, but the two-argument Vector3 below puts the arrow at z = 0.
        GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.0f);
        iTween.Stop(GameObject.Find("Arrow"));
        if (GameObject.Find("Arrow").GetComponent<DownArrowEffect>() != null)
        {
            Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
        }

        if (GameObject.Find("Arrow").GetComponent<LeftArrowEffect>() != null)
        {
            Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());
        }

        GameObject.Find("Arrow").transform.position = new Vector3(pX, pY);
        GameObject.Find("Arrow").AddComponent<DownArrowEffect>();

        GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
    }


    ///////////////////////////////////////////////////////////// CHEESE /////////////////////////////////////////////////////////////
    void cheese1step1()
    {
        // distance_formula on cheese1 marks it as the piece to act on, and the ping-pong scale to
        // 1.52 pulses it to draw the eye.
        GameObject.Find("cheese1").AddComponent<distance_formula>();
        iTween.ScaleTo(GameObject.Find("cheese1"), iTween.Hash("x", 1.52f, "y", 1.52f, "time", 0.2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }


    /// <summary>
    /// Moves the cheese prompt on to cheese2 by the same pattern, pulsing to a slightly larger
    /// 1.60.
    /// </summary>
    public void cheese1P()
    {
        GameObject.Find("cheese2").AddComponent<distance_formula>();
        iTween.ScaleTo(GameObject.Find("cheese2"), iTween.Hash("x", 1.60f, "y", 1.60f, "time", 0.2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

    }
    /// <summary>
    /// Moves the prompt on to cheese3, pulsing to 1.55.
    /// </summary>
    public void cheese2P()
    {
        GameObject.Find("cheese3").AddComponent<distance_formula>();
        iTween.ScaleTo(GameObject.Find("cheese3"), iTween.Hash("x", 1.55f, "y", 1.55f, "time", 0.2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

    }
    ///////////////////////////////////////////////////////////// CHEESE /////////////////////////////////////////////////////////////


    ///////////////////////////////////bottle and flower///////////////////////
    public void bottleBahir()
    {
        // Moves bottle1 to local (-6.7, -2.14); when it lands, flourmove runs.
        iTween.MoveTo(GameObject.Find("bottle1"), iTween.Hash("x", -6.7f, "y", -2.14f, "time", 0.2f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "flourmove", "oncompleteTarget", this.gameObject, "islocal", true));

    }

    /// <summary>
    /// Brings the flour container in, then makes the spoon draggable.
    /// </summary>
    void flourmove()
    {
        iTween.MoveTo(GameObject.Find("flourr"), iTween.Hash("x", -2.7f, "y", -1.05f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "spoonParentnull", "oncompleteTarget", this.gameObject, "islocal", true));
    }


    void spoonParentnull()
    {
        // Unparenting the spoon lets it be dragged and tweened on its own, without the flour
        // container's transform.
        GameObject.Find("spoon").transform.parent = null;
        iTween.ScaleTo(GameObject.Find("spoon"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 0.45f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        GameObject.Find("spoon").AddComponent<Drag>();
    }
    /// <summary>
    /// Scoop step: the 0.01 s tween snaps the spoon to its pour spot, so flourPart starts almost at
    /// once.
    /// </summary>
    public void spoonmove()
    {
        iTween.MoveTo(GameObject.Find("spoon"), iTween.Hash("x", 2.07f, "y", 0.37f, "time", 0.01f, "easetype", iTween.EaseType.linear, "oncomplete", "flourPart", "oncompleteTarget", this.gameObject, "islocal", true));

        // Runs separately from the tween chain: 3 s after the snap the spoon leaves, whether or
        // not the pour has finished.
        Invoke("spoonmovbahir", 3);
    }
    /// <summary>
    /// Pours flour: particles play while ff moves into place over 2.8 s and lyr shrinks to zero
    /// scale over 3 s.
    /// </summary>
    IEnumerator flourPart()
    {

        GameObject.Find("flourpart").GetComponent<ParticleSystem>().Play();
        iTween.MoveTo(GameObject.Find("ff"), iTween.Hash("x", 2.73f, "y", -0.84f, "time", 2.8f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompleteTarget", this.gameObject, "islocal", true));
        iTween.ScaleTo(GameObject.Find("lyr"), iTween.Hash("x", 0f, "y", 0f, "time", 3f, "easetype", iTween.EaseType.linear));
        // Stops the particles at about 2.71 s after the snap, shortly before the spoon leaves at 3
        // s and before lyr reaches zero at about 3.01 s.
        yield return new WaitForSeconds(2.7f);
        GameObject.Find("flourpart").GetComponent<ParticleSystem>().Stop();
    }

    void spoonmovbahir()
    {
        iTween.MoveTo(GameObject.Find("spoon"), iTween.Hash("x", -5f, "y", 0.37f, "time", 0.07f, "easetype", iTween.EaseType.linear, "oncomplete", "flourBahir", "oncompleteTarget", this.gameObject, "islocal", true));
    }
    /// <summary>
    /// Snaps the flour off to x = -8, then brings in the egg bowl.
    /// </summary>
    void flourBahir()
    {
        iTween.MoveTo(GameObject.Find("flourr"), iTween.Hash("x", -8f, "y", -1.05f, "time", 0.01f, "easetype", iTween.EaseType.linear, "oncomplete", "eggbowlMove", "oncompleteTarget", this.gameObject, "islocal", true));
    }
    ///////////////////////////////////bottle and flower///////////////////////
    /////////////////////////EGG 1 MOVE////////////////////////////////////

    void eggbowlMove()
    {
        // Egg bowl drops in with a bounce, then egg1 becomes interactive.
        iTween.MoveTo(GameObject.Find("eggbowl"), iTween.Hash("x", -2.7f, "y", -2.23f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "egg1move1", "oncompleteTarget", this.gameObject, "islocal", true));
    }

    void egg1move1()
    {
        GameObject.Find("egg1").AddComponent<Drag>();

        // Sets the first-egg flag on the shared GameManager instance, where other code can read
        // that egg1 is in play.
        GameManager.Instance.egg1 = true;
        // A ping-pong shake of -11 degrees on z wiggles the egg as a cue to drag it.
        iTween.ShakeRotation(GameObject.Find("egg1"), iTween.Hash("z", -11f, "time", 0.38f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));







    }

    /// <summary>
    /// Egg1 drop step: the snap to (4.60, 2.92) starts the crack animation, and a separate timer
    /// moves the yolk sprite egb.
    /// </summary>
    public void egg1movereact()
    {
        iTween.MoveTo(GameObject.Find("egg1"), iTween.Hash("x", 4.60f, "y", 2.92f, "time", 0.01f, "easetype", iTween.EaseType.linear, "oncomplete", "egg1animplay", "oncompleteTarget", this.gameObject, "islocal", true));
        // At 0.7 s egb moves, egg1 then leaves at about 0.81 s, while the crack animation only
        // ends and egb only shows at 2 s, so egb is already in place when it appears.
        Invoke("egbMoveBowl", 0.7f);
    }
    /// <summary>
    /// Plays the egg's sprite animation for 2 s, then stops it and makes egb visible by setting
    /// alpha 1.
    /// </summary>
    IEnumerator egg1animplay()
    {
        GameObject.Find("egg1").GetComponent<tk2dSpriteAnimator>().Play();
        yield return new WaitForSeconds(2f);
        GameObject.Find("egg1").GetComponent<tk2dSpriteAnimator>().Stop();
        GameObject.Find("egb").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);

    }

    /// <summary>
    /// Snaps egb into the bowl at (1.9, -1.12), then sends egg1 away.
    /// </summary>
    void egbMoveBowl()
    {



        iTween.MoveTo(GameObject.Find("egb"), iTween.Hash("x", 1.9f, "y", -1.12f, "time", 0.01f, "easetype", iTween.EaseType.linear, "oncomplete", "egg1Bahir", "oncompleteTarget", this.gameObject, "islocal", true));






    }


    /// <summary>
    /// Moving egg1 off to x = -4.8 starts the second egg step.
    /// </summary>
    void egg1Bahir()
    {
        iTween.MoveTo(GameObject.Find("egg1"), iTween.Hash("x", -4.8f, "y", 2.92f, "time", 0.1f, "easetype", iTween.EaseType.linear, "oncomplete", "egg2dec", "oncompleteTarget", this.gameObject, "islocal", true));


    }
    /////////////////////egg1 move //////////////////////////////
    ////////////////////egg 2 move ////////////////////////////////
    void egg2dec()
    {
        // Same setup as egg1move1, with a larger shake of -20 degrees and the egg2 flag set
        // instead.
        GameObject.Find("egg2").AddComponent<Drag>();
        GameManager.Instance.egg2 = true;
        iTween.ShakeRotation(GameObject.Find("egg2"), iTween.Hash("z", -20f, "time", 0.38f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));






    }
    public void egg2movereact()
    {
        iTween.MoveTo(GameObject.Find("egg2"), iTween.Hash("x", 4.60f, "y", 2.92f, "time", 0.01f, "easetype", iTween.EaseType.linear, "oncomplete", "egg2animplay", "oncompleteTarget", this.gameObject, "islocal", true));
        // Here egb moves after 1 s instead of 0.7 s; the egg still leaves well before the 2 s
        // reveal.
        Invoke("egbMoveBowl2", 1f);
    }
    IEnumerator egg2animplay()
    {
        GameObject.Find("egg2").GetComponent<tk2dSpriteAnimator>().Play();
        yield return new WaitForSeconds(2f);
        GameObject.Find("egg2").GetComponent<tk2dSpriteAnimator>().Stop();
        GameObject.Find("egb").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);

    }
    /// <summary>
    /// Moves egb to y = -1.04, 0.08 above its first-egg position.
    /// </summary>
    void egbMoveBowl2()
    {



        iTween.MoveTo(GameObject.Find("egb"), iTween.Hash("x", 1.9f, "y", -1.04f, "time", 0.01f, "easetype", iTween.EaseType.linear, "oncomplete", "egg2Bahir", "oncompleteTarget", this.gameObject, "islocal", true));






    }



    void egg2Bahir()
    {
        iTween.MoveTo(GameObject.Find("egg2"), iTween.Hash("x", -4.8f, "y", 2.92f, "time", 0.1f, "easetype", iTween.EaseType.linear, "oncomplete", "egg2BahirAgain", "oncompleteTarget", this.gameObject, "islocal", true));


    }

    /// <summary>
    /// Sends egg2 to the same point again; in the chain this adds another 0.1 s step before the egg
    /// bowl leaves.
    /// </summary>
    void egg2BahirAgain()
    {
        iTween.MoveTo(GameObject.Find("egg2"), iTween.Hash("x", -4.8f, "y", 2.92f, "time", 0.1f, "easetype", iTween.EaseType.linear, "oncomplete", "eggbowlBahir", "oncompleteTarget", this.gameObject, "islocal", true));
    }

    void eggbowlBahir()
    {
        // With the eggs done, the bowl leaves to x = -9 and the milk jug step begins.
        iTween.MoveTo(GameObject.Find("eggbowl"), iTween.Hash("x", -9f, "y", -1.94f, "time", 0.1f, "easetype", iTween.EaseType.linear, "oncomplete", "milkjug", "oncompleteTarget", this.gameObject, "islocal", true));
    }
    ///////////////////milk jug  //////////////
    void milkjug()
    {
        iTween.MoveTo(GameObject.Find("milkjug"), iTween.Hash("x", -2.93f, "y", -2f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "mJugDrag", "oncompleteTarget", this.gameObject, "islocal", true));
    }
    /// <summary>
    /// Makes the jug draggable and pulses it to 1.2 scale as a prompt.
    /// </summary>
    void mJugDrag()
    {
        GameObject.Find("milkjug").AddComponent<Drag>();
        iTween.ScaleTo(GameObject.Find("milkjug"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 0.45f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }

    /// <summary>
    /// Pour step for the jug: it snaps to local (0.26, 1.26) above the bowl, then tilts.
    /// </summary>
    public void milkjugInReact()
    {
        iTween.MoveTo(GameObject.Find("milkjug"), iTween.Hash("x", 0.26f, "y", 1.26f, "time", 0.01f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "milkjugRotate", "oncompleteTarget", this.gameObject, "islocal", true));
    }

    void milkjugRotate()
    {
        // Tilts the jug to -94 degrees on z over 0.8 s, then starts the milk pour.
        iTween.RotateTo(GameObject.Find("milkjug"), iTween.Hash("z", -94f, "time", 0.8f, "easetype", iTween.EaseType.linear, "oncomplete", "milkPart", "oncompleteTarget", this.gameObject));





    }

    /// <summary>
    /// Plays the milk particles while mlayer (world position) and dd (local position) slide over
    /// the same 2 s.
    /// </summary>
    IEnumerator milkPart()
    {

        GameObject.Find("milkpart").GetComponent<ParticleSystem>().Play();
        iTween.MoveTo(GameObject.Find("mlayer"), iTween.Hash("x", 2.11f, "y", -1.18f, "time", 2f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("dd"), iTween.Hash("x", 0.06f, "y", -0.067f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(2f);
        GameObject.Find("milkpart").GetComponent<ParticleSystem>().Stop();
        // Once the 2 s pour ends, the jug leaves 0.1 s later.
        Invoke("jugmilkbahir", 0.1f);
    }

    void jugmilkbahir()
    {
        // Snaps the jug off to the left, then brings in the mixer.
        iTween.MoveTo(GameObject.Find("milkjug"), iTween.Hash("x", -7f, "y", -1.41f, "time", 0.01f, "easetype", iTween.EaseType.linear, "oncomplete", "mixernechy", "oncompleteTarget", this.gameObject));
    }

    void mixernechy()
    {

        iTween.MoveTo(GameObject.Find("mixer"), iTween.Hash("x", 1.79f, "y", 0.88f, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "mixerAnim", "oncompleteTarget", this.gameObject));
        // With fff at 310 and the mixer at 300, fff draws over the mixer while it is in the bowl.
        GameObject.Find("mixer").GetComponent<tk2dSprite>().SortingOrder = 300;
        GameObject.Find("fff").GetComponent<tk2dSprite>().SortingOrder = 310;


    }

    /// <summary>
    /// Runs the mixer animation for 4 s while llyr rises over 3.8 s, so the layer settles just
    /// before the mixer stops.
    /// </summary>
    IEnumerator mixerAnim()
    {
        GameObject.Find("mixer").GetComponent<tk2dSpriteAnimator>().Play();
        iTween.MoveTo(GameObject.Find("llyr"), iTween.Hash("x", 2.11f, "y", -0.87f, "time", 3.8f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompleteTarget", this.gameObject));
        yield return new WaitForSeconds(4f);
        GameObject.Find("mixer").GetComponent<tk2dSpriteAnimator>().Stop();
        Invoke("mixerwapisMove", 0.1f);


    }


    /// <summary>
    /// Lifts the mixer up to y = 3.06, then pans the camera.
    /// </summary>
    void mixerwapisMove()
    {
        iTween.MoveTo(GameObject.Find("mixer"), iTween.Hash("x", 1.79f, "y", 3.06f, "time", 0.1f, "easetype", iTween.EaseType.linear, "oncomplete", "cameraMove", "oncompleteTarget", this.gameObject));
    }
    void cameraMove()
    {
        // Pans the camera to x = 4.23 over 1 s, then shows the arrow prompt for bowl1.
        iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 4.23f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "arroweffect", "oncompleteTarget", this.gameObject));
        // Lowering the mixer back to 100 undoes the 300 set in mixernechy.
        GameObject.Find("mixer").GetComponent<tk2dSprite>().SortingOrder = 100;
        // Parenting llyr to bowl1 makes the mixed layer move and rotate with the bowl; pourPart
        // later tweens llyr in bowl1's local space.
        GameObject.Find("llyr").GetComponent<tk2dSprite>().transform.parent = GameObject.Find("bowl1").GetComponent<tk2dSprite>().transform;
        // Hides the ingredient sprites by alpha 0 rather than destroying them.
        GameObject.Find("mlayer").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("egb").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("ff").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("cheese1a").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("cheese2a").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("cheese3a").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);



    }

    void arroweffect()
    {
        // Puts the down arrow at (2.15, 0.25, z 0) and shows Arrow1 as well, then makes bowl1
        // draggable.
        downArrow(2.15f, 0.25f);
        GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);

        GameObject.Find("bowl1").AddComponent<Drag>();

    }

    /// <summary>
    /// Bowl1 pour step: moves the bowl to its pour spot in 0.1 s, then tilts it.
    /// </summary>
    public void bowl1InReact()
    {
        iTween.MoveTo(GameObject.Find("bowl1"), iTween.Hash("x", 2.48f, "y", -0.016f, "time", 0.1f, "easetype", iTween.EaseType.linear, "oncomplete", "bowl1rotate", "oncompleteTarget", this.gameObject));
      
    }
    void bowl1rotate()
    {
        // Uses speed instead of time, so the tilt to -39 degrees takes as long as the distance to
        // turn needs, not a fixed duration.
        iTween.RotateTo(GameObject.Find("bowl1"), iTween.Hash("z", -39f, "speed", 28f, "easetype", iTween.EaseType.linear, "oncomplete", "pourPart", "oncompleteTarget", this.gameObject));


    }

    /// <summary>
    /// Pours from bowl1: particles play while llyr1 and the reparented llyr move in local space
    /// over 2 s.
    /// </summary>
    IEnumerator pourPart()
    {

        GameObject.Find("paa").GetComponent<ParticleSystem>().Play();
        iTween.MoveTo(GameObject.Find("llyr1"), iTween.Hash("x", 0f, "y", 0.55f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("llyr"), iTween.Hash("x", -0.076f, "y", 0.35f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(2f);
        GameObject.Find("paa").GetComponent<ParticleSystem>().Stop();
        Invoke("bowl1bahir", 0.1f);

    }
    /// <summary>
    /// Sends bowl1 off to local x = -10, then brings in the next button.
    /// </summary>
    void bowl1bahir()
    {
        iTween.MoveTo(GameObject.Find("bowl1"), iTween.Hash("x", -10f, "y", -0.016f, "time", 0.1f, "easetype", iTween.EaseType.linear, "islocal", true, "oncomplete", "nextla", "oncompleteTarget", this.gameObject));
    }

    void nextla()
    {
        // Slides the next object in with an elastic ease, then plays the finish effects.
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.9f, "y", -2.0f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic, "islocal", true, "oncomplete", "laststep", "oncompleteTarget", this.gameObject));
    }
    /// <summary>
    /// Finish: plays the stars particles and the sound on pa, then stops the stars after 2 s; the
    /// sound is not stopped here.
    /// </summary>
    IEnumerator laststep()
    {
        GameObject.Find("stars").GetComponent<ParticleSystem>().Play();
        GameObject.Find("pa").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(2f);
       
        GameObject.Find("stars").GetComponent<ParticleSystem>().Stop();


    }

    void next()
    {
        // Loads scene3 by name; Unity needs that scene in the build's scene list.
        Application.LoadLevel("scene3");
    }
    
}
