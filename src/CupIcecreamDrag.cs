/*
 * Does the same work as the cone script for a cup. Each frame it sets the scoop, topping and cup
 * sprites from typeIcecream, typeTopping and levelCup, then places and scales the scoop (child 0)
 * and topping (child 1) for the cup's level. The cup follows the mouse only while it holds ice
 * cream and the game is not paused. On release it returns to startPos, which IcecreamShelf writes
 * 0.25 above the slot it overlaps. Unlike the cone, it has only the shelf placement flag.
 */
using UnityEngine;

public class CupIcecreamDrag : MonoBehaviour {
	public bool draging = false;
	public bool canPlaceShelf;
	public bool OnShelf;
	public bool hasIcecream;
	public bool hasTopping;
	public int levelCup;
	public int typeIcecream;
	public int typeTopping;
	Transform icecreamTrans;
	SpriteRenderer icecreamSPRender;
	public Sprite[] icecreamSprite;
	SpriteRenderer cupSPRender;
	public Sprite[] cupSprite;
	Transform ToppingTrans;
	SpriteRenderer ToppingSPRender;
	public Sprite[] ToppingSprite;
	int sortSP;
	public Vector2 startPos;
	public GameObject CollisionObject;
	/// <summary>
	/// sortSP is read from the root renderer before the children are cached.
	/// </summary>
	void Start () {
		sortSP = GetComponent<SpriteRenderer> ().sortingOrder;
		icecreamTrans = transform.GetChild(0).GetComponent<Transform>();
		icecreamSPRender = transform.GetChild(0).GetComponent<SpriteRenderer>();
		cupSPRender = GetComponent<SpriteRenderer> ();
		ToppingTrans = transform.GetChild(1).GetComponent<Transform>();
		ToppingSPRender = transform.GetChild(1).GetComponent<SpriteRenderer>();
		// The cup starts empty, so it cannot be dragged until hasIcecream is set.
		hasIcecream = false;
	}
	
	// Update is called once per frame
	void Update () {
		// The sprites are set before the switch and with no guard, so each array needs an entry
		// for the current value. typeIcecream is used directly here, with none of the +1 offset
		// the cone applies.
		icecreamSPRender.sprite = icecreamSprite[typeIcecream];
		ToppingSPRender.sprite = ToppingSprite[typeTopping];
		cupSPRender.sprite = cupSprite[levelCup];
		// The scoop rises and grows with the cup level: level 0 puts it at y 0.175 with scale
		// 0.67, and level 3 at y 0.75 with scale 0.8. Levels outside 0 to 3 leave the transforms
		// unchanged.
		switch(levelCup){
		case 0:
			icecreamTrans.localPosition = new Vector2(0.035f,0.175f);
			icecreamTrans.localScale = new Vector2(0.67f,0.67f);
			if(typeTopping == 1 || typeTopping == 2){
				ToppingTrans.localPosition = new Vector2(0.06f,0.2f);
				ToppingTrans.localScale = new Vector2(0.8f,0.8f);
				ToppingSPRender.sortingOrder = 10;
			}else if(typeTopping == 3){
				// A negative x scale mirrors topping 3; it sits left of the scoop at order 8,
				// behind toppings 1 and 2 at order 10.
				ToppingTrans.localPosition = new Vector2(-0.45f,0.5f);
				ToppingTrans.localScale = new Vector2(-1,1);
				ToppingSPRender.sortingOrder = 8;
			}
			break;
		case 1:
			icecreamTrans.localPosition = new Vector2(0.035f,0.325f);
			icecreamTrans.localScale = new Vector2(0.75f,0.75f);
			if(typeTopping == 1 || typeTopping == 2){
				ToppingTrans.localPosition = new Vector2(0.1f,0.35f);
				ToppingTrans.localScale = new Vector2(0.9f,0.9f);
				ToppingSPRender.sortingOrder = 10;
			}else if(typeTopping == 3){
				ToppingTrans.localPosition = new Vector2(-0.45f,0.6f);
				ToppingTrans.localScale = new Vector2(-1,1);
				ToppingSPRender.sortingOrder = 8;
			}
			break;
		case 2:
			icecreamTrans.localPosition = new Vector2(0.035f,0.425f);
			icecreamTrans.localScale = new Vector2(0.8f,0.8f);
			if(typeTopping == 1 || typeTopping == 2){
				ToppingTrans.localPosition = new Vector2(0.06f,0.44f);
				ToppingTrans.localScale = new Vector2(1,1);
				ToppingSPRender.sortingOrder = 10;
			}else if(typeTopping == 3){
				ToppingTrans.localPosition = new Vector2(-0.55f,0.7f);
				ToppingTrans.localScale = new Vector2(-1,1);
				ToppingSPRender.sortingOrder = 8;
			}
			break;
		case 3:
			icecreamTrans.localPosition = new Vector2(0.035f,0.75f);
			icecreamTrans.localScale = new Vector2(0.8f,0.8f);
			if(typeTopping == 1 || typeTopping == 2){
				ToppingTrans.localPosition = new Vector2(0.072f,0.76f);
				ToppingTrans.localScale = new Vector2(1,1);
				ToppingSPRender.sortingOrder = 10;
			}else if(typeTopping == 3){
				ToppingTrans.localPosition = new Vector2(-0.6f,1f);
				ToppingTrans.localScale = new Vector2(-1,1);
				ToppingSPRender.sortingOrder = 8;
			}
			break;
		}
	}
	public void OnMouseDrag(){
		if (!PauseMenuGame.pauseGame) {
			if (hasIcecream) {
				draging = true;
				transform.position = new Vector2 (Camera.main.ScreenToWorldPoint (Input.mousePosition).x, Camera.main.ScreenToWorldPoint (Input.mousePosition).y);
			}
		}
	}
	public void OnMouseUp(){
		if (!PauseMenuGame.pauseGame) {
			draging = false;
			// The snap uses localPosition, and startPos already carries the shelf's +0.25 y offset
			// for cups.
			transform.localPosition = startPos;
			CollisionObject = null;
		}
	}
}
