/*
 * Turns a trigger collider into a drop slot for draggable items. A slot tagged "IcecreamShelf"
 * accepts cones, cups and bread; any other tag makes it a machine slot that accepts only cones.
 * While the slot is not marked occupied, entering or staying writes the placement flag, startPos
 * and CollisionObject onto the item. Exiting clears the flag and the slot reference whatever the
 * occupancy. The item's own OnMouseUp then snaps it to startPos. Cups and bread get small offsets
 * from the slot position: 0.25 up and 0.05 right.
 */
using UnityEngine;

public class IcecreamShelf : MonoBehaviour {
	/// <summary>
	/// While this is true, enter and stay do nothing, but exit still clears the item's flag and
	/// reference.
	/// </summary>
	public bool HaveIcecreamOnShelf;
	// Use this for initialization
	void Start () {
		HaveIcecreamOnShelf = false;
	}
	/// <summary>
	/// Items must carry the drag component that matches their tag, because each branch calls
	/// GetComponent on it and uses the result directly.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){
		if (!HaveIcecreamOnShelf) {	
			if (transform.tag == "IcecreamShelf") {
				if (other.gameObject.tag == "ConeIcecream") {
					// Cones already marked on a shelf or machine are skipped, so a placed cone
					// passing through does not take a new target.
					if (!other.GetComponent<ConeIcecreamDrag> ().OnShelf && !other.GetComponent<ConeIcecreamDrag>().OnMachine){
						other.GetComponent<ConeIcecreamDrag>().canPlaceShelf = true;
						// The slot's localPosition is copied as is, and the cone's OnMouseUp
						// assigns it to its own localPosition.
						other.GetComponent<ConeIcecreamDrag>().startPos = transform.localPosition;
						other.GetComponent<ConeIcecreamDrag>().CollisionObject = gameObject;
					}
				} else if (other.gameObject.tag == "CupIcecream") {
					if(!other.GetComponent<CupIcecreamDrag>().OnShelf){
						other.GetComponent<CupIcecreamDrag>().canPlaceShelf = true;
						other.GetComponent<CupIcecreamDrag>().startPos = new Vector2 (transform.localPosition.x, transform.localPosition.y+0.25f);
						other.GetComponent<CupIcecreamDrag>().CollisionObject = gameObject;
					}
				}else if(other.gameObject.tag == "BreadIcecream"){
					if(!other.GetComponent<BreadIcecreamDrag>().OnShelf){
						other.GetComponent<BreadIcecreamDrag>().canPlaceShelf = true;
						other.GetComponent<BreadIcecreamDrag>().startPos = new Vector2 (transform.localPosition.x+0.05f, transform.localPosition.y);
						other.GetComponent<BreadIcecreamDrag>().CollisionObject = gameObject;
					}
				}
			}else{
				if ( other.gameObject.tag == "ConeIcecream"){
					if(!other.GetComponent<ConeIcecreamDrag>().OnShelf && !other.GetComponent<ConeIcecreamDrag>().OnMachine){
						other.GetComponent<ConeIcecreamDrag>().canPlaceMachine = true;
						other.GetComponent<ConeIcecreamDrag>().startPos = transform.localPosition;
						other.GetComponent<ConeIcecreamDrag>().CollisionObject = gameObject;
					}
				}
			}
		}
	}
	/// <summary>
	/// Repeating the enter logic on every stay step restores the target after an exit from a
	/// neighbouring overlapped slot has cleared it.
	/// </summary>
	void OnTriggerStay2D(Collider2D other){
		if (!HaveIcecreamOnShelf) {
			if (transform.tag == "IcecreamShelf") {
				if (other.gameObject.tag == "ConeIcecream") {
					if (!other.GetComponent<ConeIcecreamDrag> ().OnShelf && !other.GetComponent<ConeIcecreamDrag>().OnMachine){
						other.GetComponent<ConeIcecreamDrag>().canPlaceShelf = true;
						other.GetComponent<ConeIcecreamDrag>().startPos = transform.localPosition;
						other.GetComponent<ConeIcecreamDrag>().CollisionObject = gameObject;
					}
				} else if (other.gameObject.tag == "CupIcecream") {
					if(!other.GetComponent<CupIcecreamDrag>().OnShelf){
						other.GetComponent<CupIcecreamDrag>().canPlaceShelf = true;
						other.GetComponent<CupIcecreamDrag>().startPos = new Vector2 (transform.localPosition.x, transform.localPosition.y+0.25f);
						other.GetComponent<CupIcecreamDrag>().CollisionObject = gameObject;
					}
				}else if(other.gameObject.tag == "BreadIcecream"){
					if(!other.GetComponent<BreadIcecreamDrag>().OnShelf){
						other.GetComponent<BreadIcecreamDrag>().canPlaceShelf = true;
						other.GetComponent<BreadIcecreamDrag>().startPos = new Vector2 (transform.localPosition.x+0.05f, transform.localPosition.y);
						other.GetComponent<BreadIcecreamDrag>().CollisionObject = gameObject;
					}
				}
			}else{
				if ( other.gameObject.tag == "ConeIcecream"){
					if(!other.GetComponent<ConeIcecreamDrag>().OnShelf && !other.GetComponent<ConeIcecreamDrag>().OnMachine){
						other.GetComponent<ConeIcecreamDrag>().canPlaceMachine = true;
						other.GetComponent<ConeIcecreamDrag>().startPos = transform.localPosition;
						other.GetComponent<ConeIcecreamDrag>().CollisionObject = gameObject;
					}
				}
			}
		}
	}
	/// <summary>
	/// Exit does not look at the item's OnShelf or OnMachine flags, so it clears placement even for
	/// an item that enter had skipped.
	/// </summary>
	void OnTriggerExit2D(Collider2D other){
		if (transform.tag == "IcecreamShelf") {
			if (other.gameObject.tag == "ConeIcecream") {
				other.GetComponent<ConeIcecreamDrag> ().canPlaceShelf = false;
				other.GetComponent<ConeIcecreamDrag>().CollisionObject = null;
			} else if (other.gameObject.tag == "CupIcecream") {
				other.GetComponent<CupIcecreamDrag> ().canPlaceShelf = false;
				other.GetComponent<CupIcecreamDrag>().CollisionObject = null;
			}else if (other.gameObject.tag == "BreadIcecream") {
				other.GetComponent<BreadIcecreamDrag> ().canPlaceShelf = false;
				other.GetComponent<BreadIcecreamDrag>().CollisionObject = null;
			}
		}else{
			if ( other.gameObject.tag == "ConeIcecream"){
				other.GetComponent<ConeIcecreamDrag>().canPlaceMachine = false;
				other.GetComponent<ConeIcecreamDrag>().CollisionObject = null;
			}
		}
	}
}
