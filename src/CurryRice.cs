/*
 * Lets a curry serving be dragged from its tray onto a rice dish. The tray forwards its mouse
 * events to OnMouseDrag and OnMouseUp here. While dragging, the trigger callbacks find a dish and
 * decide whether the curry fills its first or second slot. On release, the slot is filled, the
 * tray loses one use and the dish is released. Update keeps the drag animation and the topping
 * sprite in step with the tray's remaining uses.
 */
using UnityEngine;

public class CurryRice : MonoBehaviour {
	/// <summary>
	/// child[0] carries the base sorting order. child[1] is drawn above it and swaps between
	/// childSp[0] while the tray has stock and childSp[1] when it is empty.
	/// </summary>
	public GameObject[] child = new GameObject[2];
	public Sprite[] childSp = new Sprite[2];
	public CurryRiceTray tray;
	public Vector2 startVector;
	public int typeCurry;
	public bool canPlace;
	public bool drag;
	public DishRice dishRice;
	public bool canDrag =true;

	private int sortSPRice;
	public int placeType;
	private Animator anim;

	private CoreGameManagerCurryRice coreGame;
	private CoreTutorialCurryRice coreTutorial;

	public AudioClip VegetableOnPlate_Audio;
	private int countTutorial;

	void Start()
	{
		sortSPRice = child[0].GetComponent<SpriteRenderer> ().sortingOrder;
		anim = GetComponent<Animator> ();

		if (GameObject.Find ("CounterCoreGame") != null) {
			coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerCurryRice>();
			coreTutorial = GameObject.Find("CounterCoreGame").GetComponent<CoreTutorialCurryRice>();
		}
	}

	void Update()
	{
		if (!PauseMenuGame.pauseGame) {
			anim.SetBool ("Drag", drag);

			if (tray.timeToUse <= 0) {
				child [1].GetComponent<SpriteRenderer> ().sprite = childSp [1];
			} else if (tray.timeToUse > 0) {
				// Inside this branch timeToUse is already positive, so both refill paths show
				// childSp[0].
				if (tray.refill) {
					if (tray.timeToUse > 0) {
						child [1].GetComponent<SpriteRenderer> ().sprite = childSp [0];
					} else if (tray.timeToUse <= 0) {
						child [1].GetComponent<SpriteRenderer> ().sprite = childSp [1];
					}
				} else {
					child [1].GetComponent<SpriteRenderer> ().sprite = childSp [0];
				}
			}
		}

		if (coreGame != null) {
			if (!coreGame.tutorial) {
				canDrag = true;
			} else if (coreGame.tutorial) {
				// In level 1 of the tutorial, dragging is allowed only at tutorial step 3.
				// Elsewhere it is always allowed.
				switch (coreGame.level) {
				case 1:
					if (coreTutorial.countTutorial == 3) {
						canDrag = true;
					} else {
						canDrag = false;
					}
					break;
				default:
					canDrag = true;
					break;
				}
			}
		}
	}

	//---------------------DragObject---------------
	public void OnMouseDrag()
	{
		// Dragging needs stock left and no refill in progress. The dragged layers move to orders
		// 10 and 12 so they draw above the scene.
		if (!PauseMenuGame.pauseGame) {
			if (canDrag) {
				if (tray.timeToUse > 0 && !tray.refill) {
					child [0].GetComponent<SpriteRenderer> ().sortingOrder = 10;
					child [1].GetComponent<SpriteRenderer> ().sortingOrder = child [0].GetComponent<SpriteRenderer> ().sortingOrder + 2;

					transform.position = new Vector2 (Camera.main.ScreenToWorldPoint (Input.mousePosition).x, 
						Camera.main.ScreenToWorldPoint (Input.mousePosition).y);

					drag = true;
				}
			}
		}
	}

	public void OnMouseUp()
	{
		if (!PauseMenuGame.pauseGame) {
			transform.localPosition = startVector;
			child [0].GetComponent<SpriteRenderer> ().sortingOrder = sortSPRice;
			// On release, child[1] goes back to one above the base order, not two.
			child [1].GetComponent<SpriteRenderer> ().sortingOrder = child [0].GetComponent<SpriteRenderer> ().sortingOrder + 1;
			drag = false;

			if (canPlace) {
				switch (placeType) {
				case 1:
					// The slot is filled only if it is still empty. The dish state is then cleared
					// so the next drag starts fresh.
					if (dishRice != null && dishRice.typeCurryOne == 0) {
						RadkhaoSoundManager.Instance.PlaysoundFX (VegetableOnPlate_Audio, 4f);

						dishRice.typeCurryOne = typeCurry;

						tray.UseTimeTray ();

						dishRice.ScaleReduce ();

						placeType = 0;
						canPlace = false;
						dishRice = null;

						//Tutorial
						if (coreGame.tutorial && coreGame.level == 1 && countTutorial == 0 && coreTutorial.countTutorial == 3) {
							coreTutorial.countTutorial++;
							countTutorial = 1;
						}
					}
					break;
				case 2:
					if (dishRice != null && dishRice.typeCurryTwo == 0) {
						RadkhaoSoundManager.Instance.PlaysoundFX (VegetableOnPlate_Audio, 4f);

						dishRice.typeCurryTwo = typeCurry;

						tray.UseTimeTray ();

						dishRice.ScaleReduce ();

						placeType = 0;
						canPlace = false;
						dishRice = null;
					}
					break;
				}
			}
		}
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		// Slot 1 is chosen if the dish has no first curry. Slot 2 is chosen only if the first
		// curry is a different type and slot 2 is empty. For example, a dish holding type 3
		// rejects another type 3 but accepts type 2 as its second curry.
		if (other.gameObject.tag == "DishRice" && dishRice == null) {
			dishRice = other.gameObject.GetComponent<DishRice> ();

			if (dishRice.typeCurryOne == 0) {
				dishRice.ScalePlus ();

				canPlace = true;
				placeType = 1;
			}
			else if (dishRice.typeCurryOne != 0 && dishRice.typeCurryOne != typeCurry && dishRice.typeCurryTwo == 0) {
				dishRice.ScalePlus ();

				canPlace = true;
				placeType = 2;
			}
		}
	}

	void OnTriggerStay2D(Collider2D other)
	{
		if (other.gameObject.tag == "DishRice" && dishRice == null) {
			dishRice = other.gameObject.GetComponent<DishRice> ();

			if (dishRice.typeCurryOne == 0) {

				// During the level-1 tutorial, the stay callback offers slot 1 only at tutorial
				// step 2.
				if (!coreGame.tutorial) {
					dishRice.ScalePlus ();

					canPlace = true;
					placeType = 1;
				} else if (coreGame.tutorial) {
					switch (coreGame.level) {
					case 1:
						if (coreTutorial.countTutorial == 2) {
							dishRice.ScalePlus ();

							canPlace = true;
							placeType = 1;
						}
						break;
					default:
						dishRice.ScalePlus ();

						canPlace = true;
						placeType = 1;
						break;
					}
				}


			}
			else if (dishRice.typeCurryOne != 0 && dishRice.typeCurryOne != typeCurry && dishRice.typeCurryTwo == 0) {
				dishRice.ScalePlus ();

				canPlace = true;
				placeType = 2;
			}

		}
	}

	void OnTriggerExit2D(Collider2D other)
	{
		// Leaving any dish clears the current target and shrinks it back.
		if (other.gameObject.tag == "DishRice" && dishRice != null) {
			dishRice.ScaleReduce ();

			canPlace = false;
			dishRice = null;
		}
	}

}
