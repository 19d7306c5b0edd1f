/*
 * Represents a plate slot that may be locked and holds at most one DishRice. Trigger events claim
 * the first free dish and mark it with this slot. Update recomputes haveDish from dish, so a
 * destroyed dish frees the slot.
 */
using UnityEngine;

public class TrayCurryRice : MonoBehaviour
{
	public bool lockTray = true;
	public bool haveDish;
	GameObject lockIcon;
	public GameObject dish;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(dish == null)
		{
			haveDish = false;
		}
		
		if(dish != null)
		{
			haveDish = true;
		}
	}
	
	public void SetUpTrayLock()
	{
		int i = 0;
		// The first child is taken as the lock icon, so SetUpTrayLock needs at least one child.
		// The icon is hidden once the slot is unlocked.
		foreach (Transform child in transform){
			if(i == 0)
			{
				lockIcon = child.gameObject;
				i++;
			}
		}
		if(!lockTray)
		{
			lockIcon.SetActive(false);
		}
		
		haveDish = false;
		
	}

	void OnTriggerEnter2D(Collider2D other){
		// A dish is claimed only when both it and this slot are unbound. That pairs each dish with
		// one slot.
		if( other.gameObject.tag == "DishRice" && !lockTray && other.gameObject.GetComponent<DishRice>().tray == null
		   && dish == null)
		{
			haveDish = true;
			dish = other.gameObject;
			dish.GetComponent<DishRice>().tray = gameObject;
		}
	}
	void OnTriggerStay2D(Collider2D other){
		if( other.gameObject.tag == "DishRice" && !lockTray && other.gameObject.GetComponent<DishRice>().tray == null
		   && dish == null)
		{
			haveDish = true;
			dish = other.gameObject;
			dish.GetComponent<DishRice>().tray = gameObject;
		}
	}
}
