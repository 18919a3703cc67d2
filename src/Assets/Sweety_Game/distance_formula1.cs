/*
 * Does the same drag-to-target handling for the noodles pieces, using the GameManager noodles
 * count and the scene3 steps. The target is the object with the same name plus "a". Both pieces
 * lift to sorting order 200 and point the arrow at the same spot, (21.36, -0.85). A hit hides the
 * sprite, shows its target, removes this component and advances the count; a miss snaps back on
 * release.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class distance_formula1 : MonoBehaviour
{
	
	
	/// <summary>
	/// Never assigned, so the screen-to-world conversions below use z 0.
	/// </summary>
	private Vector3 screenPoint;

	
	/// <summary>
	/// The gap between the object and the pointer's world position at press; adding it during the
	/// drag keeps the grab point fixed.
	/// </summary>
	private Vector3 offset;

	
	public Vector3 Pos;

	public int sort;

	
	
	/// <summary>
	/// Placed when the sprite is strictly within 0.4 units of the target on both x and y.
	/// </summary>
	private void place_sprites(string first_object, string second_object)
	{
		if (GameObject.Find(first_object).transform.position.x > GameObject.Find(second_object).transform.position.x - 0.4f && GameObject.Find(first_object).transform.position.y > GameObject.Find(second_object).transform.position.y - 0.4f && GameObject.Find(first_object).transform.position.x < GameObject.Find(second_object).transform.position.x + 0.4f && GameObject.Find(first_object).transform.position.y < GameObject.Find(second_object).transform.position.y + 0.4f)
		{
			// The removal takes effect at the end of the frame, so the steps below still run.
			// After it, no mouse-up reaches this sprite and it stays on the target.
			UnityEngine.Object.Destroy(GameObject.Find(first_object).GetComponent<distance_formula1>());
			GameObject.Find(first_object).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			GameObject.Find(second_object).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			base.gameObject.GetComponent<tk2dSprite>().SortingOrder = 0;
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			// The shared count chooses the scene3 step: the first placement calls noodles1pve and
			// the second calls noodles2pve, whichever piece it is.
			GameManager.Instance.noodlesPlaced++;
			if (GameManager.Instance.noodlesPlaced == 1)
			{
				GameObject.Find("scene3").GetComponent<scene3>().noodles1pve();
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			}
			if (GameManager.Instance.noodlesPlaced == 2)
			{
				GameObject.Find("scene3").GetComponent<scene3>().noodles2pve();
				// Only the second placement also hides "Arrow1".
				GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            }
		}
	}

	public event Action ActionDownEvent;

	public event Action ActionMoveEvent;

	public event Action ActionUpEvent;

	
	private void Start()
	{
        
        this.Pos = base.gameObject.transform.position;
		// The drag raises the sorting order, so the original is saved here for OnMouseUp.
		this.sort = base.GetComponent<tk2dSprite>().SortingOrder;
		
	}
	
	
	private void OnMouseDown()
	{
		this.offset = base.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z));
		base.gameObject.GetComponent<tk2dSprite>().SortingOrder = 2400;
		GameObject.Find(base.gameObject.transform.name + "a").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.6f);
		if (this.ActionDownEvent != null)
		{
			this.ActionDownEvent();
		}
		// Unlike the cheese version, these branches are exclusive; both names get the same arrow
		// position.
		if (base.gameObject.transform.name == "noodles1")
		{
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			GameObject.Find("noodles1").GetComponent<tk2dSprite>().SortingOrder = 200;
			this.downArrow(21.36f, -0.85f);
			iTween.Pause(GameObject.Find("noodles1"));
		}
		else if (base.gameObject.transform.name == "noodles2")
		{
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			GameObject.Find("noodles2").GetComponent<tk2dSprite>().SortingOrder = 200;
			this.downArrow(21.36f, -0.85f);
			iTween.Pause(GameObject.Find("noodles2"));
		}
	}
	
	
	private void OnMouseDrag()
	{
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z)) + this.offset;
		base.gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0f);
		// The placement test runs on every drag frame, so the drop happens as soon as the sprite
		// enters the target box.
		this.place_sprites(base.gameObject.transform.name, base.gameObject.transform.name + "a");
		if (this.ActionMoveEvent != null)
		{
			this.ActionMoveEvent();
		}
	}
	
	
	private void OnMouseUp()
	{
		Cursor.visible = true;
		// Hides the target again; this handler never runs for a piece already placed, because its
		// component is gone.
		GameObject.Find(base.gameObject.transform.name + "a").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		base.gameObject.GetComponent<tk2dSprite>().SortingOrder = this.sort;
		// A miss always puts the sprite back at the position saved in Start.
		base.gameObject.transform.position = this.Pos;
		if (this.ActionUpEvent != null)
		{
			this.ActionUpEvent();
		}
		if (base.gameObject.transform.name == "noodles1")
		{
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			iTween.Resume(GameObject.Find("noodles1"));
		}
		if (base.gameObject.transform.name == "noodles2")
		{
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			iTween.Resume(GameObject.Find("noodles2"));
		}
	}
	
	
	public void inn()
	{
	}
	
	
	/// <summary>
	/// Clears the arrow's tweens and any arrow effect before moving it and adding a new
	/// DownArrowEffect, so it shows at the new spot.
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
