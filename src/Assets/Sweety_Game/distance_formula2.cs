/*
 * Drags one item with the pointer and drops it into its outline, the object whose name is the
 * item's name plus "a". OnMouseDown shows the outline and moves the shared "Arrow" sprite above
 * it. OnMouseDrag moves the item and tests the drop on every frame through place_sprites.
 * OnMouseUp puts back the start position and sorting order that Start saved. Each drop is counted
 * in GameManager.Instance.packsPlaced, and the counts 1, 2 and 3 each call a different method of
 * the "scene5" object's scene5 component.
 */
using UnityEngine;

/// <summary>
/// The OnMouse callbacks reach only an object that has a collider, so a BoxCollider is kept on the
/// item.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class distance_formula2 : MonoBehaviour
{
	private Vector3 screenPoint;

	/// <summary>
	/// The gap between the item and the pointer's world point at the press, added back while
	/// dragging so the item does not jump onto the pointer.
	/// </summary>
	private Vector3 offset;

	/// <summary>
	/// The start position, recorded in Start, where OnMouseUp puts the item back.
	/// </summary>
	public Vector3 Pos;

	/// <summary>
	/// The sorting order from Start, put back on release after the raised order used while
	/// dragging.
	/// </summary>
	public int sort;

	private void place_sprites(string first_object, string second_object)
	{
		// A drop counts only when the item lies strictly within 0.4 of the outline on both x and
		// y. With the outline at (2.35, -1.4), an item at (2.6, -1.2) differs by 0.25 and 0.2, so
		// it is placed; at x 2.75 the gap is exactly 0.4 and it is not.
		if (GameObject.Find(first_object).transform.position.x > GameObject.Find(second_object).transform.position.x - 0.4f && GameObject.Find(first_object).transform.position.y > GameObject.Find(second_object).transform.position.y - 0.4f && GameObject.Find(first_object).transform.position.x < GameObject.Find(second_object).transform.position.x + 0.4f && GameObject.Find(first_object).transform.position.y < GameObject.Find(second_object).transform.position.y + 0.4f)
		{
			// Destroying this component ends dragging for the placed item, which then turns fully
			// transparent while its outline is shown in full.
			UnityEngine.Object.Destroy(GameObject.Find(first_object).GetComponent<distance_formula2>());
			GameObject.Find(first_object).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			GameObject.Find(second_object).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			// Each drop adds one, and the checks below fire on the exact counts 1, 2 and 3 only,
			// so a fourth drop calls nothing.
			GameManager.Instance.packsPlaced++;
			if (GameManager.Instance.packsPlaced == 1)
			{
				GameObject.Find("scene5").GetComponent<scene5>().pack2Move();
			}
			if (GameManager.Instance.packsPlaced == 2)
			{
				GameObject.Find("scene5").GetComponent<scene5>().pack3Move();
			}
			if (GameManager.Instance.packsPlaced == 3)
			{
				GameObject.Find("scene5").GetComponent<scene5>().BoxChange();
			}
		}
	}

	private void Start()
	{
		this.Pos = base.gameObject.transform.position;
		this.sort = base.GetComponent<tk2dSprite>().SortingOrder;
	}

	private void OnMouseDown()
	{
		this.offset = base.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z));
		// Order 2400 draws the held item above the others.
		base.gameObject.GetComponent<tk2dSprite>().SortingOrder = 2400;
		GameObject.Find(base.gameObject.transform.name + "a").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.6f);
		// The item's running tweens are paused while it is held; OnMouseUp resumes them.
		iTween.Pause(base.gameObject);
		Vector3 outline = GameObject.Find(base.gameObject.transform.name + "a").transform.position;
		this.downArrow(outline.x, outline.y);
	}

	private void OnMouseDrag()
	{
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z)) + this.offset;
		base.gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0f);
		// The drop is tested on every drag frame, so the item is placed as soon as it enters the
		// square, even before release.
		this.place_sprites(base.gameObject.transform.name, base.gameObject.transform.name + "a");
	}

	private void OnMouseUp()
	{
		GameObject.Find(base.gameObject.transform.name + "a").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		base.gameObject.GetComponent<tk2dSprite>().SortingOrder = this.sort;
		base.gameObject.transform.position = this.Pos;
		iTween.Resume(base.gameObject);
	}

	public void downArrow(float pX, float pY)
	{
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		iTween.Stop(GameObject.Find("Arrow"));
		// Any earlier DownArrowEffect is removed before a new one is added, so only one effect
		// moves the arrow from its new place.
		if (GameObject.Find("Arrow").GetComponent<DownArrowEffect>() != null)
		{
			UnityEngine.Object.Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
		}
		// The two-argument Vector3 sets z to 0, so the arrow sits at the outline's x and y.
		GameObject.Find("Arrow").transform.position = new Vector3(pX, pY);
		GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
	}
}
