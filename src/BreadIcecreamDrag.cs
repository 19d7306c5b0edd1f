/*
 * Draws a bread item as stacked sprites: the bread on this object, an ice cream scoop on child 0,
 * a chocolate overlay on child 1 and a topping on child 2. It also lets the player drag the bread
 * once it holds ice cream. Every frame, Update rebuilds sprites, offsets, scales and sorting
 * orders from levelBread, typeIcecream and typeTopping, so other code changes the look just by
 * setting those fields. Start has to cache the child renderers before the first Update. Releasing
 * the mouse snaps the item back to startPos and clears CollisionObject.
 */
using UnityEngine;

public class BreadIcecreamDrag : MonoBehaviour {
	public bool draging;
	public bool canPlaceShelf;
	public bool OnShelf;
	public bool hasIcecream;
	public bool hasTopping;

	public int levelBread;
	public int typeIcecream;
	public int typeTopping;
	Transform icecreamTrans;

	SpriteRenderer chocolateToppingSPRender;
	SpriteRenderer icecreamSPRender;
	public Sprite[] icecreamSprite;

	SpriteRenderer breadSPRender;
	public Sprite[] breadSprite;

	Transform ToppingTrans;
	SpriteRenderer ToppingSPRender;
	public Sprite[] ToppingSprite;
	public Sprite[] ToppingLv1Sprite;

	int sortSP;
	public Vector2 startPos;
	public GameObject CollisionObject;
	// Use this for initialization
	void Start () {
		sortSP = GetComponent<SpriteRenderer>().sortingOrder;
		icecreamTrans = transform.GetChild(0).GetComponent<Transform>();
		icecreamSPRender = transform.GetChild(0).GetComponent<SpriteRenderer>();
		chocolateToppingSPRender = transform.GetChild(1).GetComponent<SpriteRenderer>();
		breadSPRender = GetComponent<SpriteRenderer>();
		ToppingTrans = transform.GetChild(2).GetComponent<Transform>();
		ToppingSPRender = transform.GetChild(2).GetComponent<SpriteRenderer>();
		// Dragging is refused until other code sets hasIcecream, because OnMouseDrag checks it.
		hasIcecream = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Each case is a bread level that shifts the scoop sprite index. For example, with
		// typeIcecream 2 the index is 2 at level 0, 3 at level 1, and 4 at levels 2 and 3.
		// typeIcecream 0 always uses index 0, and at levels 1 to 3 it leaves the scoop and topping
		// transforms where they were last put.
		switch(levelBread){
		case 0:
			icecreamSPRender.sprite = icecreamSprite[typeIcecream];
			icecreamTrans.localPosition = new Vector2(-0.06f,0.25f);
			chocolateToppingSPRender.enabled = false;
			ToppingSPRender.sprite = ToppingSprite[typeTopping];

			// typeTopping 0 matches neither branch, so only the topping sprite is replaced and the
			// transform keeps its last position, scale and order. Types 1 and 2 draw at sorting
			// order 11, while type 3 is drawn larger (1.4) at order 8.
			if(typeTopping == 1 || typeTopping == 2){
				ToppingTrans.localPosition = new Vector2(-0.05f,0.65f);
				ToppingTrans.localScale = new Vector2(1f,1f);
				ToppingSPRender.sortingOrder = 11;

			}else if(typeTopping == 3){
				ToppingTrans.localPosition = new Vector2(-0.15f, 1f);
				ToppingTrans.localScale = new Vector2(1.4f,1.4f);
				ToppingSPRender.sortingOrder = 8;
			}
			break;

		case 1:
			if(typeIcecream == 0){
				icecreamSPRender.sprite = icecreamSprite[typeIcecream];

			}else{
				icecreamSPRender.sprite = icecreamSprite[typeIcecream + 1];
				icecreamTrans.localPosition = new Vector2(-0.03f,0.28f);

				if(typeTopping == 1 || typeTopping == 2){
					ToppingTrans.localPosition = new Vector2(-0.1f,0.7f);
					ToppingTrans.localScale = new Vector2(1f,1f);
					ToppingSPRender.sortingOrder = 11;

				}else if(typeTopping == 3){
					ToppingTrans.localPosition = new Vector2(0.05f, 1.3f);
					ToppingTrans.localScale = new Vector2(1.4f,1.4f);
					ToppingSPRender.sortingOrder = 8;
				}
			}

			ToppingSPRender.sprite = ToppingSprite[typeTopping];
			chocolateToppingSPRender.enabled = false;
			break;

		case 2:
			if(typeIcecream == 0){
				icecreamSPRender.sprite = icecreamSprite[typeIcecream];

			}else{
				icecreamSPRender.sprite = icecreamSprite[typeIcecream + 2];
				icecreamTrans.localPosition = new Vector2(0.008f,0.29f);

				if(typeTopping == 1 || typeTopping == 2){
					ToppingTrans.localPosition = new Vector2(-0.01f,0.55f);
					ToppingTrans.localScale = new Vector2(1f,1f);
					ToppingSPRender.sortingOrder = 11;

				}else if(typeTopping == 3){
					ToppingTrans.localPosition = new Vector2(0.15f, 1.25f);
					ToppingTrans.localScale = new Vector2(1.4f,1.4f);
					ToppingSPRender.sortingOrder = 8;
				}
			}
			// Levels 2 and 3 take the topping sprite from ToppingLv1Sprite, indexed by the same
			// typeTopping as ToppingSprite.
			ToppingSPRender.sprite = ToppingLv1Sprite[typeTopping];

			chocolateToppingSPRender.enabled = false;
			break;

		case 3:
			if(typeIcecream == 0){
				icecreamSPRender.sprite = icecreamSprite[typeIcecream];
				chocolateToppingSPRender.enabled = false;

			}else{
				icecreamSPRender.sprite = icecreamSprite[typeIcecream + 2];
				icecreamTrans.localPosition = new Vector2(0.03f,0.34f);

				if(typeTopping == 1 || typeTopping == 2){
					ToppingTrans.localPosition = new Vector2(0.01f,0.58f);
					ToppingTrans.localScale = new Vector2(1f,1f);
					ToppingSPRender.sortingOrder = 11;

				}else if(typeTopping == 3){
					ToppingTrans.localPosition = new Vector2(0.15f, 1.25f);
					ToppingTrans.localScale = new Vector2(1.4f,1.4f);
					ToppingSPRender.sortingOrder = 8;
				}
				// The chocolate overlay is shown only at level 3 with a nonzero ice cream type;
				// every other path in the switch disables it.
				chocolateToppingSPRender.enabled = true;
			}
			ToppingSPRender.sprite = ToppingLv1Sprite[typeTopping];
			break;
		}

		// breadSprite is indexed directly by levelBread, so it needs an entry for each level in
		// use. This line runs even when levelBread matches no case.
		breadSPRender.sprite = breadSprite[levelBread];
	}

	public void OnMouseDrag(){
		if(!PauseMenuGame.pauseGame){
			if(hasIcecream){
				draging = true;
				// The z value is dropped by Vector2, so the dragged item sits at world z 0 under
				// the cursor.
				transform.position = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x,Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
			}
		}
	}

	public void OnMouseUp(){
		if(!PauseMenuGame.pauseGame){
			draging = false;
			// Dragging sets the world position, but release restores localPosition, so startPos is
			// measured in the parent's space.
			transform.localPosition = startPos;
			CollisionObject = null;
		}
	}
}
