/*
 * Lets the player drag a sprite with the mouse and drop it inside a fixed rectangle chosen by the
 * object's name, after which the matching scene script takes over. OnMouseDown records the pointer
 * offset, lifts the sprite's sorting order, pauses its idle tween and moves the shared Arrow hint
 * over the target. OnMouseDrag follows the pointer, and once the position enters the rectangle it
 * removes this Drag and the BoxCollider and calls the scene handler. OnMouseUp snaps the object
 * back to the position and sorting order saved in Start, so a drop counts only while dragging is
 * still in progress.
 */
using UnityEngine;

/// <summary>
/// The mouse event methods need a 3D collider on the object, and a successful drop destroys this
/// BoxCollider so dragging cannot start again.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
	private Vector3 screenPoint;
	private Vector3 offset;
	/// <summary>
	/// Start position, captured in Start and restored by OnMouseUp, so changing this field moves
	/// the point the object returns to.
	/// </summary>
	public Vector3 pos;
	public int sortOrder;
	/// <summary>
	/// Each event is raised at the top of its matching mouse handler, before any name-specific
	/// work, and is skipped when no listener is attached.
	/// </summary>
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	void Start(){
		pos= gameObject.transform.position;
		// Needs a tk2dSprite on the same object; the saved order is written back on release.
		sortOrder = gameObject.GetComponent<tk2dSprite> ().SortingOrder;
		}
	void OnMouseDown()
	{
		// Offset from the pointer's world point to the object, added back in OnMouseDrag so the
		// object keeps its grab point instead of jumping under the cursor.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z));
		if(ActionDownEvent != null)
			ActionDownEvent();
		if(gameObject.transform.name == "spoon")
		{
			GameObject.Find("spoon").GetComponent<tk2dSprite>().SortingOrder=300;
			GameObject.Find("lyr").GetComponent<tk2dSprite>().SortingOrder=305;
			// Moves the bouncing arrow hint over this object's drop target.
			downArrow(1.83f,0.62f);
			iTween.Pause(GameObject.Find("spoon"));
		}
		if(gameObject.transform.name == "egg1")
		{
			GameObject.Find("egg1").GetComponent<tk2dSprite>().SortingOrder=310;
			iTween.Pause(GameObject.Find("egg1"));
			// egg1 shows the hint and hides Arrow1 only while GameManager.Instance.egg1 is true,
			// the same flag that gates its drop in OnMouseDrag.
			if(GameManager.Instance.egg1)
			{
				downArrow(1.83f,0.62f);
				GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color =new Color(1f,1f,1f,0);
			}
		}
		if(gameObject.transform.name == "egg2")
		{
			GameObject.Find("egg2").GetComponent<tk2dSprite>().SortingOrder=310;
			downArrow(1.83f,0.62f);
			iTween.Pause(GameObject.Find("egg2"));
		}
		if(gameObject.transform.name == "milkjug")
		{
			GameObject.Find("milkjug").GetComponent<tk2dSprite>().SortingOrder=300;
			downArrow(1.83f,0.62f);
			iTween.Pause(GameObject.Find("milkjug"));
		}
		if(gameObject.transform.name == "bowl1")
		{
			GameObject.Find("bowl1").GetComponent<tk2dSprite>().SortingOrder=200;
			// The sprites named fff and llyr get orders 205 and 202, above the bowl's 200, so they
			// draw in front of the lifted bowl.
			GameObject.Find("fff").GetComponent<tk2dSprite>().SortingOrder=205;
			GameObject.Find("llyr").GetComponent<tk2dSprite>().SortingOrder=202;
			downArrow(7.05f,-0.16f);
			iTween.Pause(GameObject.Find("bowl1"));
		}
		if(gameObject.transform.name == "bowl2")
		{
			GameObject.Find("bowl2").GetComponent<tk2dSprite>().SortingOrder=200;
			GameObject.Find("fff").GetComponent<tk2dSprite>().SortingOrder=205;
			GameObject.Find("llyr1").GetComponent<tk2dSprite>().SortingOrder=202;
			downArrow(2.94f,-0.75f);
			iTween.Pause(GameObject.Find("bowl2"));
		}
		if(gameObject.transform.name == "box")
		{
			// The box goes to 500 while truck, t1 and t2 drop to 50 and 52, so the box draws over
			// the truck while it is carried.
			GameObject.Find("box").GetComponent<tk2dSprite>().SortingOrder=500;
			print("hyfhfhjfdhjhjdfhjfdhjhfdj");
			GameObject.Find("truck").GetComponent<tk2dSprite>().SortingOrder=50;
			GameObject.Find("t1").GetComponent<tk2dSprite>().SortingOrder=52;
			GameObject.Find("t2").GetComponent<tk2dSprite>().SortingOrder=52;
			downArrow(5.6f,1.81f);
			iTween.Pause(GameObject.Find("box"));
		}
	}
	void OnMouseDrag()
	{		
		
		Vector3 curScreenPoint = new Vector3( Input.mousePosition.x, Input.mousePosition.y,screenPoint.z); 
		Vector3 curPosition   = Camera.main.ScreenToWorldPoint(curScreenPoint)+offset;
		// z is pinned at -2 whatever the pointer depth, so only x and y follow the mouse.
		gameObject.transform.position = new Vector3(curPosition.x,curPosition.y,-2);
		if(ActionMoveEvent != null)
			ActionMoveEvent();
		if(gameObject.transform.name == "spoon")
		{
			// Drop zone test: the position must lie strictly inside x from -0.38 to 4.44 and y
			// from -1.43 to 2.7. For example, a spoon dragged to (1.0, 0.5) passes all four checks
			// and is handed to scene2, while one at (5.0, 0.5) fails the third check and keeps
			// following the pointer.
			if(gameObject.transform.position.x>-0.38f)
			{
				if(gameObject.transform.position.y>-1.43f)
				{
					if(gameObject.transform.position.x<4.44f)
					{
						if(gameObject.transform.position.y<2.7f)
						{
							// Removing Drag and BoxCollider ends dragging for this object, so the
							// scene handler runs once. iTween.Stop ends the idle tween that
							// OnMouseDown paused.
							Destroy(GameObject.Find("spoon").GetComponent<Drag>());
							Destroy(GameObject.Find("spoon").GetComponent<BoxCollider>());
							iTween.Stop(GameObject.Find("spoon"));
							print ("ranch2 in the drag");
                            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0);
							GameObject.Find("scene2").GetComponent<scene2>().spoonmove();
						}
					}
				}
			}
		}
		if(gameObject.transform.name == "egg1")
		{
			if(gameObject.transform.position.x>-0.38f)
			{
				if(gameObject.transform.position.y>-1.43f)
				{
					if(gameObject.transform.position.x<4.44f)
					{
						// The egg flag must be true for the drop to happen and is cleared at once,
						// so a later drag frame cannot call egg1movereact a second time.
						if(gameObject.transform.position.y<2.7f&&GameManager.Instance.egg1)
						{
							GameObject.Find("egg1").AddComponent<tk2dSpriteAnimator>();
							Destroy(GameObject.Find("egg1").GetComponent<Drag>());
							Destroy(GameObject.Find("egg1").GetComponent<BoxCollider>());
                            GameManager.Instance.egg1 = false;
                            iTween.Stop(GameObject.Find("egg1"));
							print ("ranch2 in the drag");
                            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0);
							GameObject.Find("scene2").GetComponent<scene2>().egg1movereact();
						}
					}
				}
			}
		}
		if(gameObject.transform.name == "egg2")
		{
			if(gameObject.transform.position.x>-0.38f)
			{
				if(gameObject.transform.position.y>-1.43f)
				{
					if(gameObject.transform.position.x<4.44f)
					{
						if(gameObject.transform.position.y<2.7f&&GameManager.Instance.egg2)
						{
							GameObject.Find("egg2").AddComponent<tk2dSpriteAnimator>();
							Destroy(GameObject.Find("egg2").GetComponent<Drag>());
							Destroy(GameObject.Find("egg2").GetComponent<BoxCollider>());
							GameManager.Instance.egg2 =false;
							iTween.Stop(GameObject.Find("egg2"));
							print ("ranch2 in the drag");
                            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0);
							GameObject.Find("scene2").GetComponent<scene2>().egg2movereact();
						}
					}
				}
			}
		}
		if(gameObject.transform.name == "milkjug")
		{
			// The milk jug uses its own rectangle: x from -1.21 to 4.44 and y from -3.36 to 1.7.
			if(gameObject.transform.position.x>-1.21f)
			{
				if(gameObject.transform.position.y>-3.36f)
				{
					if(gameObject.transform.position.x<4.44f)
					{
						if(gameObject.transform.position.y<1.7f)
						{
							Destroy(GameObject.Find("milkjug").GetComponent<Drag>());
							Destroy(GameObject.Find("milkjug").GetComponent<BoxCollider>());
							iTween.Stop(GameObject.Find("milkjug"));
							print ("ranch2 in the drag");
                            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0);
							GameObject.Find("scene2").GetComponent<scene2>().milkjugInReact();
						}
					}
				}
			}
		}
		if(gameObject.transform.name == "bowl1")
		{
			if(gameObject.transform.position.x>3.6f)
			{
				if(gameObject.transform.position.y>-3.04f)
				{
					if(gameObject.transform.position.x<9.45f)
					{
						if(gameObject.transform.position.y<3.35f)
						{
							Destroy(GameObject.Find("bowl1").GetComponent<Drag>());
							Destroy(GameObject.Find("bowl1").GetComponent<BoxCollider>());
							iTween.Stop(GameObject.Find("bowl1"));
							print ("ranch2 in the drag");
                            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0);
                            GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0);
							GameObject.Find("scene2").GetComponent<scene2>().bowl1InReact();
						}
					}
				}
			}
		}
		if(gameObject.transform.name == "bowl2")
		{
			if(gameObject.transform.position.x>-1.63f)
			{
				if(gameObject.transform.position.y>-3.15f)
				{
					if(gameObject.transform.position.x<4.29f)
					{
						if(gameObject.transform.position.y<0.58f)
						{
							Destroy(GameObject.Find("bowl2").GetComponent<Drag>());
							Destroy(GameObject.Find("bowl2").GetComponent<BoxCollider>());
							iTween.Stop(GameObject.Find("bowl2"));
							print ("ranch2 in the drag");
                            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0);
							// bowl2 is handed to scene3 rather than scene2, so an object named
							// scene3 carrying that component must be in the active scene.
							GameObject.Find("scene3").GetComponent<scene3>().bowl2InReact();
						}
					}
				}
			}
		}
		if(gameObject.transform.name == "box")
		{
			if(gameObject.transform.position.x>3.00f)
			{
				if(gameObject.transform.position.y>-2.55f)
				{
					if(gameObject.transform.position.x<9.00f)
					{
						if(gameObject.transform.position.y<2.20f)
						{
							Destroy(GameObject.Find("box").GetComponent<Drag>());
							Destroy(GameObject.Find("box").GetComponent<BoxCollider>());
							iTween.Stop(GameObject.Find("box"));
							print ("ranch2 in the drag");
                            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0);
							// The box drops into scene5 through BoxMoveInDrag, using the rectangle
							// x from 3 to 9 and y from -2.55 to 2.2.
							GameObject.Find("scene5").GetComponent<scene5>().BoxMoveInDrag();
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// On release the object returns to its start position and sorting order, so anything not
	/// dropped in its zone goes back home.
	/// </summary>
	void OnMouseUp(){
		gameObject.transform.position = pos;
		gameObject.GetComponent<tk2dSprite>().SortingOrder=sortOrder;
		Cursor.visible = true;
		if(ActionUpEvent != null)
			ActionUpEvent();
		// These checks test whether each named object exists in the scene, not whether it is the
		// one released. On any release, every present object's tween is resumed and the arrows are
		// hidden.
		if(GameObject.Find("spoon")){
			iTween.Resume(GameObject.Find("spoon"));
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color =new Color(1f,1f,1f,0);
			GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color =new Color(1f,1f,1f,0);
		}
		if(GameObject.Find("egg1")){
			iTween.Resume(GameObject.Find("egg1"));
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color =new Color(1f,1f,1f,0);
			GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color =new Color(1f,1f,1f,0);
		}
		if(GameObject.Find("egg2")){
			iTween.Resume(GameObject.Find("egg2"));
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color =new Color(1f,1f,1f,0);
			GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color =new Color(1f,1f,1f,0);
		}
		if(GameObject.Find("milkjug")){
			iTween.Resume(GameObject.Find("milkjug"));
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color =new Color(1f,1f,1f,0);
		}
		// Only bowl1 and bowl2 are matched against the released object's name. Releasing bowl1
		// turns Arrow back on at (2.15, 0.25), but the later noodles1 or box block hides it again
		// if either object exists.
		if(gameObject.transform.name == "bowl1")
		{
			iTween.Resume(GameObject.Find("bowl1"));
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color =new Color(1f,1f,1f,1f);
			downArrow(2.15f,0.25f);
			print("hello");
		}
		if(gameObject.transform.name == "bowl2")
		{
			iTween.Resume(GameObject.Find("bowl2"));
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color =new Color(1f,1f,1f,0);
			GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color =new Color(1f,1f,1f,0);
			print("hhth");
		}
		if(GameObject.Find("noodles1")){
			iTween.Resume(GameObject.Find("noodles1"));
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color =new Color(1f,1f,1f,0);
			GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color =new Color(1f,1f,1f,0);
		}
		if(GameObject.Find("box")){
			iTween.Resume(GameObject.Find("box"));
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color =new Color(1f,1f,1f,0);
			GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color =new Color(1f,1f,1f,0);
		}
	}
	/// <summary>
	/// Resets the shared Arrow hint: it is hidden, its tween is stopped, any bob component is
	/// removed, it is moved to (pX, pY, 0), a fresh DownArrowEffect is added and the arrow is
	/// shown. The position must be set before AddComponent because DownArrowEffect reads it in
	/// Start to build its bob target.
	/// </summary>
	public void downArrow(float pX,float pY)
	{
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
		iTween.Stop (GameObject.Find ("Arrow"));
		if (GameObject.Find ("Arrow").GetComponent<DownArrowEffect> () != null) {
			Destroy (GameObject.Find ("Arrow").GetComponent<DownArrowEffect> ());
		}
		if(GameObject.Find ("Arrow").GetComponent<LeftArrowEffect>() !=null)	
		{
			Destroy (GameObject.Find ("Arrow").GetComponent<LeftArrowEffect> ());
		}
			GameObject.Find ("Arrow").transform.position =new Vector3(pX,pY);
			GameObject.Find ("Arrow").AddComponent<DownArrowEffect> ();
			GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
	}
	/// <summary>
	/// Same steps as downArrow but keeps the caller's z, for an arrow that must sit at another
	/// depth.
	/// </summary>
	public void downArrow1(float pX,float pY, float pZ)
	{
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
		iTween.Stop (GameObject.Find ("Arrow"));
		if (GameObject.Find ("Arrow").GetComponent<DownArrowEffect> () != null) {
			Destroy (GameObject.Find ("Arrow").GetComponent<DownArrowEffect> ());
		}
		if(GameObject.Find ("Arrow").GetComponent<LeftArrowEffect>() !=null)	
		{
			Destroy (GameObject.Find ("Arrow").GetComponent<LeftArrowEffect> ());
		}
		GameObject.Find ("Arrow").transform.position =new Vector3(pX,pY,pZ);
		GameObject.Find ("Arrow").AddComponent<DownArrowEffect> ();
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
	}
}
