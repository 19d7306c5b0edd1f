/*
 * Runs one omelet bowl through three cooking stages and then hands the egg to a pan. CallCooking
 * moves the bowl from idle to cooking. Update then runs the Cooking countdown each frame until the
 * bowl is ready. Once ready, the bowl can be dragged onto an object named "PanKai", and the
 * trigger callbacks record which pan it overlaps. On release, OnMouseUp gives the egg to that pan,
 * takes one of the pan's uses and stores the new count. In level 10 of the tutorial, both the
 * countdown and the drop can each advance the shared tutorial counter once.
 */
using UnityEngine;

public class BowlOmelet : MonoBehaviour {
	/// <summary>
	/// Stage 0 is idle, 1 is counting down and 2 is ready to drag. Update uses it as an index into
	/// spOmeletStir, so it must stay within 0–2.
	/// </summary>
	public int stageCooking;
	public int level;
	public float setDelayCooking;
	/// <summary>
	/// Seconds left in stage 1, reduced by frame time in Cooking.
	/// </summary>
	public float deleyCooking;
	public Sprite[] spOmeletStir = new Sprite[3];
	public SpriteRenderer omeletStir;
	public SpriteRenderer cutlery;
	public GasKaiDaow gasKaiDaow;
	/// <summary>
	/// Set by the trigger callbacks only while the overlapped pan has uses left and is not cooking.
	/// </summary>
	public bool canPlacePan;
	public float scalePlusFloat = 1.1f;
	private Vector2 scalePlus;
	private Vector2 scaleOrigin;
	private Vector2 startVector;
	private int sortSP;
	private bool dragging;
	private Animator anim;

	private CoreGameManagerCurryRice coreGame;
	private CoreTutorialCurryRice coreTutorial;

	public AudioClip EggFry_Audio;
	/// <summary>
	/// Tracks this bowl's tutorial progress: 0 at the start, 1 after the countdown step, 2 after
	/// the drop step. Each tutorial advance therefore fires only once per bowl.
	/// </summary>
	private int countTutorial;

	void Start()
	{
		startVector = transform.localPosition;
		sortSP = GetComponent<SpriteRenderer> ().sortingOrder;
		anim = GetComponent<Animator> ();

		SetUp ();

		// Both scales come from the scale at Start, so a scale of 2 with the default factor of 1.1
		// gives 2.2.
		scalePlus = new Vector2 (transform.localScale.x * scalePlusFloat, transform.localScale.y * scalePlusFloat);
		scaleOrigin = new Vector2 (transform.localScale.x, transform.localScale.y);

		coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerCurryRice>();
		coreTutorial = GameObject.Find("CounterCoreGame").GetComponent<CoreTutorialCurryRice>();
	}

	public void ScalePlus()
	{
		transform.localScale = scalePlus;
	}

	public void ScaleReduce()
	{
		transform.localScale = scaleOrigin;
	}

	void SetUp()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so an unset level gives 10 seconds. A
		// level outside 0–3 keeps the inspector value.
		level = PlayerPrefs.GetInt ("LevelBowlOmeletCurryRice");
		switch (level) {
		case 0:
			setDelayCooking = 10f;
			break;
		case 1:
			setDelayCooking = 8f;
			break;
		case 2:
			setDelayCooking = 6f;
			break;
		case 3:
			setDelayCooking = 4f;
			break;
		}
	}

	void Update()
	{
		anim.SetInteger ("Cook", stageCooking);
		omeletStir.sprite = spOmeletStir [stageCooking];

		// These offsets use the bowl's order before the lines below change it, so the stir and
		// cutlery layers catch up one frame after dragging starts or stops.
		cutlery.sortingOrder = GetComponent<SpriteRenderer> ().sortingOrder + 1;
		omeletStir.sortingOrder = GetComponent<SpriteRenderer> ().sortingOrder + 2;

		switch (stageCooking) {
		case 1:
			Cooking ();
			break;
		}

		if (dragging) {
			GetComponent<SpriteRenderer> ().sortingOrder = 13;
		} else {
			GetComponent<SpriteRenderer> ().sortingOrder = sortSP;
		}

		if (coreGame.tutorial) {
			if (coreGame.level == 10) {
				if (coreTutorial.countTutorial == 3) {
					// At tutorial step 3 in level 10, the collider doubles to make the drop
					// easier. During other tutorial levels the collider is left as it was.
					GetComponent<BoxCollider2D> ().offset = new Vector2 (0f, 0f);
					GetComponent<BoxCollider2D> ().size = new Vector2 (2f, 2f);
				} else {
					GetComponent<BoxCollider2D> ().offset = new Vector2 (0f, 0f);
					GetComponent<BoxCollider2D> ().size = new Vector2 (1f, 1f);
				}
			}
		} else {
			GetComponent<BoxCollider2D> ().offset = new Vector2 (0f, 0f);
			GetComponent<BoxCollider2D> ().size = new Vector2 (1f, 1f);
		}
	}

	/// <summary>
	/// Only an idle bowl starts cooking. The level-10 tutorial uses a fixed 3-second countdown
	/// instead of the level delay.
	/// </summary>
	public void CallCooking()
	{
		switch (stageCooking) {
		case 0:
			stageCooking = 1;
			if (!coreGame.tutorial) {
				deleyCooking = setDelayCooking;
			} else {
				switch (coreGame.level) {
				case 10:
					deleyCooking = 3f;
					break;
				default:
					deleyCooking = setDelayCooking;
					break;
				}
			}
			break;
		}
	}

	void Cooking()
	{
		// Counts down by frame time. Once the delay reaches zero or below, the bowl becomes
		// draggable. For example, 4 seconds at 60 frames per second takes about 240 frames.
		if (deleyCooking > 0f) {
			deleyCooking -= Time.deltaTime;
		}
		else if (deleyCooking <= 0f) {
			stageCooking = 2;

			//Tutorial
			if (coreGame.tutorial && coreGame.level == 10 && countTutorial == 0 && coreTutorial.countTutorial == 2) {
				coreTutorial.countTutorial++;
				countTutorial = 1;
			}
		}
	}
		
	void OnMouseDrag()
	{
		if (!PauseMenuGame.pauseGame) {
			switch (stageCooking) {
			case 2:
				dragging = true;

				transform.position = new Vector2 (Camera.main.ScreenToWorldPoint (Input.mousePosition).x, 
					Camera.main.ScreenToWorldPoint (Input.mousePosition).y);
				break;
			}
		}
	}

	void OnMouseUp()
	{
		dragging = false;

		// The bowl always snaps back. Whether the egg reaches a pan depends only on the trigger
		// state set during the drag.
		transform.localPosition = startVector;

		if (canPlacePan) {
			if (gasKaiDaow != null) {
				// A successful drop resets the bowl to idle. It marks the pan as cooking with
				// typeStyle 2, takes one use and saves the count under "timeToCookEgg".
				if (gasKaiDaow.timeToCook > 0 && !gasKaiDaow.cooking) {
					if (!gasKaiDaow.refill) {
						RadkhaoSoundManager.Instance.PlaysoundFX (EggFry_Audio, 2f);

						stageCooking = 0;

						gasKaiDaow.typeStyle = 2;
						gasKaiDaow.cooking = true;

						gasKaiDaow.timeToCook--;
						PlayerPrefs.SetInt ("timeToCookEgg", gasKaiDaow.timeToCook);

						if (coreGame.tutorial && coreGame.level == 10) {
							if (countTutorial == 1 && coreTutorial.countTutorial == 3) {
								coreTutorial.countTutorial++;
								countTutorial = 2;

								gasKaiDaow.delayCook = 3f;
							}
						} else {
							// Outside the level-10 tutorial, the pan gets its normal cook delay.
							// Inside it, the delay is set only on the scripted step.
							gasKaiDaow.delayCook = gasKaiDaow.setUpdelayCook;
						}
					}
				}
			}
		}
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		// The pan is matched by object name. It is only picked up if no pan is held yet.
		if (other.gameObject.name == "PanKai" && gasKaiDaow == null) {
			gasKaiDaow = other.gameObject.GetComponent<GasKaiDaow> ();

			if (gasKaiDaow.timeToCook > 0 && !gasKaiDaow.cooking) {
				canPlacePan = true;

				gasKaiDaow.ScalePlus ();
			}
		}
	}

	void OnTriggerStay2D(Collider2D other)
	{
		// Checking again on every stay frame lets a pan that becomes free during the overlap turn
		// into a valid target.
		if (other.gameObject.name == "PanKai" && (gasKaiDaow == null || (!canPlacePan && gasKaiDaow.gameObject == other.gameObject))) {
			gasKaiDaow = other.gameObject.GetComponent<GasKaiDaow> ();

			if (gasKaiDaow.timeToCook > 0 && !gasKaiDaow.cooking) {
				canPlacePan = true;

				gasKaiDaow.ScalePlus ();
			}
		}
	}

	void OnTriggerExit2D(Collider2D other)
	{
		// Leaving any "PanKai" clears the held pan, even if it is a different one.
		if (other.gameObject.name == "PanKai" && gasKaiDaow != null) {

			gasKaiDaow.ScaleReduce ();

			canPlacePan = false;
			gasKaiDaow = null;
		}
	}

}
