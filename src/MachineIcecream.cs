/*
 * Drives a soft-serve machine that fills an empty cone after a timed pour. levelMachine, from 0 to
 * 2, picks the machine sprite and decides, through SetupMachine, whether this machine's flavour
 * (typeScoopIcecream 13, 15 or 17) is active and where it and its ShelfMachine slot sit. A click
 * starts a pour only when a cone is assigned, the cone is empty and no pour is running. The click
 * sets the animator State to 1 and picks the soft-serve sprite. Update then counts down two
 * seconds, writes hasIcecream and typeIcecream onto the cone, drops the reference and sets State
 * back to 0.
 */
using UnityEngine;

public class MachineIcecream : MonoBehaviour {
	Animator anim;
	public ConeIcecreamDrag coneicecream;
	public SpriteRenderer SoftcreamSPRen;
	public Sprite[] SoftcreamSprite;
	public GameObject ShelfMachine;
	public int levelMachine;
	public SpriteRenderer MachineSP;
	public Sprite[] MachineSprite;
	/// <summary>
	/// Flavour this machine pours, also written into the cone's typeIcecream; SetupMachine and
	/// OnMouseDown only react to 13, 15 and 17.
	/// </summary>
	public int typeScoopIcecream;
	public bool isFillSoftcream;
	/// <summary>
	/// Seconds left in the current pour; it is reset to 2 after each pour.
	/// </summary>
	public float delayPourIcecream;
	// Use this for initialization
	void Start () {
		// levelMachine is forced to 0 here, whatever the inspector held, before the first layout.
		anim = GetComponent<Animator>();
		isFillSoftcream = false;
		delayPourIcecream = 2.0f;
		levelMachine = 0;
		SetupMachine ();
	}
	
	/// <summary>
	/// Flavour 13 is active from level 0, flavour 15 from level 1, and flavour 17 from level 2. An
	/// active machine enables its collider, its child 0 sprite and its shelf collider and moves
	/// both; an inactive one disables all three. For example, at level 1 flavour 13 sits at x
	/// -0.572 and flavour 15 at 0.145. Any other flavour value changes only the sprite.
	/// </summary>
	void SetupMachine(){
		// MachineSprite needs an entry for each of levels 0 to 2.
		MachineSP.sprite = MachineSprite [levelMachine];
		switch (levelMachine) {
		case 0:
			if (typeScoopIcecream == 13) {
				gameObject.GetComponent<BoxCollider2D>().enabled = true;
				gameObject.transform.GetChild (0).transform.GetComponent<SpriteRenderer> ().enabled = true;
				ShelfMachine.GetComponent<BoxCollider2D>().enabled = true;
				transform.localPosition = new Vector2(-0.312f, 0.4f);
				ShelfMachine.transform.localPosition = new Vector2(-6.67f, -1.165f);
			} else if (typeScoopIcecream == 15) {
				gameObject.GetComponent<BoxCollider2D>().enabled = false;
				gameObject.transform.GetChild (0).transform.GetComponent<SpriteRenderer> ().enabled = false;
				ShelfMachine.GetComponent<BoxCollider2D>().enabled = false;
			} else if (typeScoopIcecream == 17) {
				gameObject.GetComponent<BoxCollider2D>().enabled = false;
				gameObject.transform.GetChild (0).transform.GetComponent<SpriteRenderer> ().enabled = false;
				ShelfMachine.GetComponent<BoxCollider2D>().enabled = false;
			}
			break;
		case 1:
			if (typeScoopIcecream == 13) {
				gameObject.GetComponent<BoxCollider2D>().enabled = true;
				gameObject.transform.GetChild (0).transform.GetComponent<SpriteRenderer> ().enabled = true;
				ShelfMachine.GetComponent<BoxCollider2D>().enabled = true;
				transform.localPosition = new Vector2(-0.572f, 0.4f);
				ShelfMachine.transform.localPosition = new Vector2(-6.96f, -1.22f);
			} else if (typeScoopIcecream == 15) {
				gameObject.GetComponent<BoxCollider2D>().enabled = true;
				gameObject.transform.GetChild (0).transform.GetComponent<SpriteRenderer> ().enabled = true;
				ShelfMachine.GetComponent<BoxCollider2D>().enabled = true;
				transform.localPosition = new Vector2(0.145f, 0.4f);
				ShelfMachine.transform.localPosition = new Vector2(-6.18f, -1.22f);
			} else if (typeScoopIcecream == 17) {
				gameObject.GetComponent<BoxCollider2D>().enabled = false;
				gameObject.transform.GetChild (0).transform.GetComponent<SpriteRenderer> ().enabled = false;
				ShelfMachine.GetComponent<BoxCollider2D>().enabled = false;
			}
			break;
		case 2:
			if (typeScoopIcecream == 13) {
				gameObject.GetComponent<BoxCollider2D>().enabled = true;
				gameObject.transform.GetChild (0).transform.GetComponent<SpriteRenderer> ().enabled = true;
				ShelfMachine.GetComponent<BoxCollider2D>().enabled = true;
				transform.localPosition = new Vector2(-0.916f, 0.4f);
				ShelfMachine.transform.localPosition = new Vector2(-7.355f, -1.22f);
			} else if (typeScoopIcecream == 15) {
				gameObject.GetComponent<BoxCollider2D>().enabled = true;
				gameObject.transform.GetChild (0).transform.GetComponent<SpriteRenderer> ().enabled = true;
				ShelfMachine.GetComponent<BoxCollider2D>().enabled = true;
				transform.localPosition = new Vector2(-0.273f, 0.4f);
				ShelfMachine.transform.localPosition = new Vector2(-6.645f, -1.22f);
			} else if (typeScoopIcecream == 17) {
				gameObject.GetComponent<BoxCollider2D>().enabled = true;
				gameObject.transform.GetChild (0).transform.GetComponent<SpriteRenderer> ().enabled = true;
				ShelfMachine.GetComponent<BoxCollider2D>().enabled = true;
				transform.localPosition = new Vector2(0.387f, 0.4f);
				ShelfMachine.transform.localPosition = new Vector2(-5.928f, -1.22f);
			}
			break;
		}
	}
	// Update is called once per frame
	void Update () {
		// The countdown uses Time.deltaTime, so a pour lasts about two seconds of scaled game
		// time.
		if(isFillSoftcream){
			if(delayPourIcecream > 0){
				delayPourIcecream -= Time.deltaTime;
			}
			else{
				delayPourIcecream = 2.0f;
				isFillSoftcream = false;
				// Setting hasIcecream lets the cone be dragged, and the flavour of 13 or more
				// switches ConeIcecreamDrag to its higher soft-serve layout.
				coneicecream.hasIcecream = true;
				coneicecream.typeIcecream = typeScoopIcecream;
				// The reference is cleared, so the next pour needs a cone assigned again before a
				// click does anything.
				coneicecream = null;
				anim.SetInteger("State", 0);
			}
		}
	}

	void OnMouseDown(){

		// These guards prevent a second pour on the same cone and any click without a cone.
		if(isFillSoftcream == false && coneicecream != null){
			if(!coneicecream.hasIcecream){
				isFillSoftcream = true;
				anim.SetInteger("State", 1);
				// Cone levels 0 and 1 take the even sprite and levels 2 and 3 the next one, so
				// flavour 15 on a level 3 cone shows SoftcreamSprite[3]. Other flavours still
				// start the pour but keep the old sprite.
				switch (typeScoopIcecream) {
				case 13:
					if(coneicecream.levelCone == 0 || coneicecream.levelCone == 1){
						SoftcreamSPRen.sprite = SoftcreamSprite[0];
					}else if(coneicecream.levelCone == 2 || coneicecream.levelCone == 3){
						SoftcreamSPRen.sprite = SoftcreamSprite[1];
					}
					break;
				case 15:
					if(coneicecream.levelCone == 0 || coneicecream.levelCone == 1){
						SoftcreamSPRen.sprite = SoftcreamSprite[2];
					}else if(coneicecream.levelCone == 2 || coneicecream.levelCone == 3){
						SoftcreamSPRen.sprite = SoftcreamSprite[3];
					}
					break;
				case 17:
					if(coneicecream.levelCone == 0 || coneicecream.levelCone == 1){
						SoftcreamSPRen.sprite = SoftcreamSprite[4];
					}else if(coneicecream.levelCone == 2 || coneicecream.levelCone == 3){
						SoftcreamSPRen.sprite = SoftcreamSprite[5];
					}
					break;
				}
			}

		}
	}
	/// <summary>
	/// Levels stop at 2, so calls beyond that do nothing.
	/// </summary>
	public void UpLevelMachine(){
		if(levelMachine < 2){
			levelMachine++;
			MachineSP.sprite = MachineSprite [levelMachine];
			SetupMachine();
		}
	}
}
