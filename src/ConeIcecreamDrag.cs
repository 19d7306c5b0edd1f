/*
 * Keeps a draggable cone's child sprites in step with its integer state fields, and snaps the cone
 * back to a stored spot when it is released. Each frame, Update reads levelCone, typeIcecream and
 * typeTopping. It positions, scales and orders the scoop and topping children, then swaps the
 * sprites on the cone parts. Dragging follows the mouse only while hasIcecream is set and the game
 * is not paused. Other scripts write the state: IcecreamShelf sets startPos, CollisionObject and
 * the placement flags while the cone overlaps a slot, and MachineIcecream sets hasIcecream and
 * typeIcecream once a pour finishes.
 */
using UnityEngine;

public class ConeIcecreamDrag : MonoBehaviour {
	public bool draging = false;
	public bool canPlaceShelf;
	public bool canPlaceMachine;
	public bool OnShelf;
	public bool OnMachine;
	public bool hasIcecream;
	public bool hasTopping;
	public int levelCone;
	public int typeIcecream;
	public int typeTopping;
	Transform icecreamTrans;
	SpriteRenderer icecreamSPRender;
	public Sprite[] icecreamSprite;
	SpriteRenderer coneTopSPRender;
	SpriteRenderer coneBottomSPRender;
	public Sprite[] coneTopSprite;
	public Sprite[] coneBottomSprite;
	Transform ToppingTrans;
	SpriteRenderer ToppingSPRender;
	public Sprite[] ToppingSprite;
	int sortSP;
	/// <summary>
	/// Local position the cone returns to on mouse release; IcecreamShelf triggers overwrite it
	/// with the overlapped slot's local position.
	/// </summary>
	public Vector2 startPos;
	/// <summary>
	/// Slot the cone currently overlaps; triggers set it, and both trigger exit and mouse release
	/// clear it.
	/// </summary>
	public GameObject CollisionObject;
	// Use this for initialization
	void Start () {
		sortSP = GetComponent<SpriteRenderer>().sortingOrder;
		// The child order is fixed: child 0 is the scoop, child 1 the cone top and child 2 the
		// topping, while the root's own SpriteRenderer draws the cone bottom.
		icecreamTrans = transform.GetChild(0).GetComponent<Transform>();
		icecreamSPRender = transform.GetChild(0).GetComponent<SpriteRenderer>();
		coneTopSPRender = transform.GetChild(1).GetComponent<SpriteRenderer>();
		coneBottomSPRender = transform.GetComponent<SpriteRenderer>();
		ToppingTrans = transform.GetChild(2).GetComponent<Transform>();
		ToppingSPRender = transform.GetChild(2).GetComponent<SpriteRenderer>();
		// The cone starts empty, so OnMouseDrag ignores it until MachineIcecream fills it.
		hasIcecream = false;
	}
	
	// Update is called once per frame
	void Update () {
	
		// A levelCone outside 0 to 3 matches no case, which leaves the scoop and topping
		// transforms as they were, but it is still used to index the cone sprite arrays below.
		switch(levelCone){
		case 0:
			// Types below 13 sit lower and get a topping layout. Types 13 and above sit higher and
			// leave the topping transform untouched, for example level 0 with type 15 puts the
			// scoop at y 3.29.
			if(typeIcecream < 13){
				icecreamTrans.localPosition = new Vector2(0, 2.29f);
				// Toppings 1 and 2 are centred at normal scale and drawn at order 11; topping 3 is
				// shifted right, enlarged to 1.3 and drawn at order 9, behind them.
				if(typeTopping == 1 || typeTopping == 2){
					ToppingTrans.localPosition = new Vector2(0,2.1f);
					ToppingTrans.localScale = new Vector2(1,1);
					ToppingSPRender.sortingOrder = 11;
				}else if(typeTopping == 3){
					ToppingTrans.localPosition = new Vector2(0.55f,2.1f);
					ToppingTrans.localScale = new Vector2(1.3f,1.3f);
					ToppingSPRender.sortingOrder = 9;
				}
			}else{
				icecreamTrans.localPosition = new Vector2(0, 3.29f);
			}
			icecreamSPRender.sprite = icecreamSprite[typeIcecream];
			break;
		case 1:
			if(typeIcecream < 13){
				icecreamTrans.localPosition = new Vector2(0, 2.22f);
				if(typeTopping == 1 || typeTopping == 2){
					ToppingTrans.localPosition = new Vector2(0,2f);
					ToppingTrans.localScale = new Vector2(1,1);
					ToppingSPRender.sortingOrder = 11;
				}else if(typeTopping == 3){
					ToppingTrans.localPosition = new Vector2(0.55f,2.1f);
					ToppingTrans.localScale = new Vector2(1.3f,1.3f);
					ToppingSPRender.sortingOrder = 9;
				}
			}else{
				icecreamTrans.localPosition = new Vector2(0, 3.25f);
			}
			icecreamSPRender.sprite = icecreamSprite[typeIcecream];
			break;
		case 2:
			// At levels 2 and 3, type 0 keeps sprite 0 and does not move the scoop. Other types
			// read one slot further, so type 5 shows icecreamSprite[6], and the array needs
			// typeIcecream+2 entries to stay in range.
			if(typeIcecream == 0){
				icecreamSPRender.sprite = icecreamSprite[typeIcecream] ;
			}else{
				if(typeIcecream < 13){
					icecreamTrans.localPosition = new Vector2(0, 2.18f);
					if(typeTopping == 1 || typeTopping == 2){
						ToppingTrans.localPosition = new Vector2(0,2f);
						ToppingTrans.localScale = new Vector2(1,1);
						ToppingSPRender.sortingOrder = 11;
					}else if(typeTopping == 3){
						ToppingTrans.localPosition = new Vector2(0.55f,2.1f);
						ToppingTrans.localScale = new Vector2(1.3f,1.3f);
						ToppingSPRender.sortingOrder = 9;
					}
				}else{
					icecreamTrans.localPosition = new Vector2(0, 3.5f);
				}
				icecreamSPRender.sprite = icecreamSprite[typeIcecream+1];
			}
			break;
		case 3:
			if(typeIcecream == 0){
				icecreamSPRender.sprite = icecreamSprite[typeIcecream] ;
			}else{
				if(typeIcecream < 13){
					icecreamTrans.localPosition = new Vector2(0, 2.18f);
					if(typeTopping == 1 || typeTopping == 2){
						ToppingTrans.localPosition = new Vector2(0,2f);
						ToppingTrans.localScale = new Vector2(1,1);
						ToppingSPRender.sortingOrder = 11;
					}else if(typeTopping == 3){
						ToppingTrans.localPosition = new Vector2(0.55f,2.1f);
						ToppingTrans.localScale = new Vector2(1.3f,1.3f);
						ToppingSPRender.sortingOrder = 9;
					}
				}else{
					icecreamTrans.localPosition = new Vector2(0, 3.45f);
				}
				icecreamSPRender.sprite = icecreamSprite[typeIcecream+1];
			}
			break;
		}
		// These run every frame whatever the case, so ToppingSprite needs an entry for topping 0
		// as well, and both cone arrays need one per level used.
		coneTopSPRender.sprite = coneTopSprite[levelCone];
		coneBottomSPRender.sprite = coneBottomSprite[levelCone];
		ToppingSPRender.sprite = ToppingSprite[typeTopping];
	}

	public void OnMouseDrag(){
		
		if (!PauseMenuGame.pauseGame) {
			if (hasIcecream) {
				draging = true;
				// Assigning a Vector2 to position sets z to 0, so the cone is dragged on the z = 0
				// plane.
				transform.position = new Vector2 (Camera.main.ScreenToWorldPoint (Input.mousePosition).x, Camera.main.ScreenToWorldPoint (Input.mousePosition).y);

			}
		}
	}
	public void OnMouseUp(){
		// Release works even when the cone is empty, unlike dragging.
		if (!PauseMenuGame.pauseGame) {
			draging = false;
			// This sets localPosition, not world position, so a drop outside every slot snaps back
			// to the last slot the triggers recorded.
			transform.localPosition = startPos;
			
			CollisionObject = null;
		}
	}
}
