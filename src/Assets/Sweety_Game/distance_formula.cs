/*
 * Lets a sprite be dragged onto a target named after it with "a" appended. On press it lifts the
 * sprite, shows the target at 60% alpha, points the shared "Arrow" at a fixed spot and pauses the
 * sprite's tween. Each drag frame it follows the pointer and tests whether the sprite lies within
 * 0.4 units of the target. On a hit it removes this component, hides the sprite, shows the target
 * fully and advances the GameManager cheese count, which picks the scene2 step. On release it
 * snaps back to its start position and sort order and resumes the tween.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class distance_formula : MonoBehaviour
{
	
	
	/// <summary>
	/// Never assigned, so its z is 0 in the screen-to-world conversions below.
	/// </summary>
	private Vector3 screenPoint;

	
	private Vector3 offset;
	
	/// <summary>
	/// Start position saved in Start; OnMouseUp moves the sprite back here.
	/// </summary>
	public Vector3 Pos;

	public int sort;

	
	
	/// <summary>
	/// The test is strict on both axes. With the target at (2,1), a sprite at (2.3,0.7) counts as
	/// placed, but one at (2.4,1) does not.
	/// </summary>
	private void place_sprites(string first_object, string second_object)
	{
		if (GameObject.Find(first_object).transform.position.x > GameObject.Find(second_object).transform.position.x - 0.4f && GameObject.Find(first_object).transform.position.y > GameObject.Find(second_object).transform.position.y - 0.4f && GameObject.Find(first_object).transform.position.x < GameObject.Find(second_object).transform.position.x + 0.4f && GameObject.Find(first_object).transform.position.y < GameObject.Find(second_object).transform.position.y + 0.4f)
		{
			// Destroy is deferred to the end of the frame, so the rest of this method still runs.
			// Afterwards the removed component gets no mouse-up, so the sprite does not snap back.
			UnityEngine.Object.Destroy(GameObject.Find(first_object).GetComponent<distance_formula>());
			GameObject.Find(first_object).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			GameObject.Find(second_object).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			// The caller passes this object's own name as first_object, so this is the sprite that
			// was just placed.
			base.gameObject.GetComponent<tk2dSprite>().SortingOrder = 0;
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			// The counter is shared by all cheese pieces, so the step depends only on how many are
			// placed: the first placement calls cheese1P and the third calls bottleBahir, whatever
			// the piece.
			GameManager.Instance.cheesesPlaced++;
			if (GameManager.Instance.cheesesPlaced == 1)
			{
				GameObject.Find("scene2").GetComponent<scene2>().cheese1P();
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			}
			if (GameManager.Instance.cheesesPlaced == 2)
			{
				GameObject.Find("scene2").GetComponent<scene2>().cheese2P();
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			}
			if (GameManager.Instance.cheesesPlaced == 3)
			{
				GameObject.Find("scene2").GetComponent<scene2>().bottleBahir();
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			}
		}
	}

	/// <summary>
	/// Raised after the built-in handling on press, drag and release; each is null when nothing has
	/// subscribed.
	/// </summary>
	public event Action ActionDownEvent;

	public event Action ActionMoveEvent;

	public event Action ActionUpEvent;

	
	private void Start()
	{
		this.Pos = base.gameObject.transform.position;
		// Saved so OnMouseUp can restore the order after the drag raises it.
		this.sort = base.GetComponent<tk2dSprite>().SortingOrder;
	}
	
	
	private void OnMouseDown()
	{
		// Keeps the grab point: the gap between the object and the pointer's world position is
		// added back in OnMouseDrag.
		this.offset = base.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z));
		// The three cheese names set their order to 305 just below, so 2400 only stays for other
		// names.
		base.gameObject.GetComponent<tk2dSprite>().SortingOrder = 2400;
		GameObject.Find(base.gameObject.transform.name + "a").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.6f);
		if (this.ActionDownEvent != null)
		{
			this.ActionDownEvent();
		}
		if (base.gameObject.transform.name == "cheese1")
		{
			GameObject.Find("cheese1").GetComponent<tk2dSprite>().SortingOrder = 305;
			// Each cheese piece has its own fixed arrow position.
			this.downArrow(1.88f, -0.05f);
			iTween.Pause(GameObject.Find("cheese1"));
		}
		if (base.gameObject.transform.name == "cheese2")
		{
			GameObject.Find("cheese2").GetComponent<tk2dSprite>().SortingOrder = 305;
			this.downArrow(2.7f, -0.25f);
			iTween.Pause(GameObject.Find("cheese2"));
		}
		if (base.gameObject.transform.name == "cheese3")
		{
			GameObject.Find("cheese3").GetComponent<tk2dSprite>().SortingOrder = 305;
			this.downArrow(1.41f, -0.17f);
			iTween.Pause(GameObject.Find("cheese3"));
		}
	}
	
	
	private void OnMouseDrag()
	{
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z)) + this.offset;
		// z is forced to 0 whatever the camera conversion returns.
		base.gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0f);
		// The placement test runs on every drag frame, so a piece is placed as soon as it enters
		// the target box, without a release.
		this.place_sprites(base.gameObject.transform.name, base.gameObject.transform.name + "a");
		if (this.ActionMoveEvent != null)
		{
			this.ActionMoveEvent();
		}
	}
	
	
	private void OnMouseUp()
	{
		Cursor.visible = true;
		GameObject.Find(base.gameObject.transform.name + "a").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		base.gameObject.GetComponent<tk2dSprite>().SortingOrder = this.sort;
		// A drop that misses the target always returns the sprite to its start.
		base.gameObject.transform.position = this.Pos;
		if (this.ActionUpEvent != null)
		{
			this.ActionUpEvent();
		}
		if (base.gameObject.transform.name == "cheese1")
		{
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			iTween.Resume(GameObject.Find("cheese1"));
		}
		if (base.gameObject.transform.name == "cheese2")
		{
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			iTween.Resume(GameObject.Find("cheese2"));
		}
		if (base.gameObject.transform.name == "cheese3")
		{
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			iTween.Resume(GameObject.Find("cheese3"));
		}
	}
	
	
	public void inn()
	{
	}
	
	
	/// <summary>
	/// Hides the arrow, stops its tweens and removes any existing arrow effect, then moves it to
	/// (pX, pY) with z 0, adds a fresh DownArrowEffect and shows it.
	/// </summary>
	public void downArrow(float pX, float pY)
	{
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		iTween.Stop(GameObject.Find("Arrow"));
		if (GameObject.Find("Arrow").GetComponent<DownArrowEffect>() != null)
		{
			UnityEngine.Object.Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
		}
		if (GameObject.Find("Arrow").GetComponent<LeftArrowEffect>() != null)
		{
			UnityEngine.Object.Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());
		}
		GameObject.Find("Arrow").transform.position = new Vector3(pX, pY);
		GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
	}
      
}
