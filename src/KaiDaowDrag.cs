/*
 * Handles a draggable egg sprite that sits either in the pan (InPan) or on an egg tray (InTray),
 * and can be dropped onto a rice dish, onto an empty egg tray, or, from the pan only, into the
 * bin. Each frame Update picks a sprite from typeStyle, an upgrade level stored in PlayerPrefs and
 * stage. It also turns the collider on only at stages 2 and 3, so only those eggs react to the
 * mouse and to triggers. Trigger callbacks record one candidate target, scale it up and set one of
 * canPlace, canPlaceTray or canPlaceBin. OnMouseUp snaps the egg back and acts only when exactly
 * one of those flags is set.
 */
using UnityEngine;

public class KaiDaowDrag : MonoBehaviour
{
	public typeKaiDaow type;
	public enum typeKaiDaow
	{
		InPan,
		InTray,
	};


	/// <summary>
	/// Chooses the sprite family: 1 uses the kaiDaow arrays, 2 the omelet arrays, and any other
	/// value clears the sprite. It is also copied into dishRice.kai on a drop, where 0 means the
	/// dish has no egg.
	/// </summary>
	public int typeStyle;

	
	/// <summary>
	/// Local position restored on every mouse release. A successful drop changes the target's state
	/// rather than where this object ends up.
	/// </summary>
	public Vector3 startVector;
	/// <summary>
	/// Indexes the sprite arrays, so it must stay below each array's length (the Tree arrays hold
	/// 4). Only 2 and 3 enable dragging.
	/// </summary>
	public int stage;

	public bool drag;
	public bool canPlace;
	public bool canPlaceTray;
	public bool canPlaceBin;

	public Sprite[] kaiDaowSpZero;
	public Sprite[] kaiDaowSpOne;
	public Sprite[] kaiDaowSpTwo;
	public Sprite[] kaiDaowSpTree = new Sprite[4];
	
	public Sprite[] omeletSpZero;
	public Sprite[] omeletSpOne;
	public Sprite[] omeletSpTwo;
	public Sprite[] omeletSpTree = new Sprite[4];
	
	/// <summary>
	/// Sorting order captured in Start and restored whenever the egg is not being dragged.
	/// </summary>
	int sortSP;
	public GasKaiDaow gas;
	Collider2D coll;
	int levelKaiDaow;
	int levelOmlet;
	CoreGameManagerCurryRice coreGame;
	CoreTutorialCurryRice coreTutorial;
	public AudioClip EggMovePlate_Audio;
	int countTutorial;
	
	public DishRice dishRice;
	public TrayEgg trayEgg;
	GameObject binGameObj;

	// Use this for initialization
	void Start () {
		sortSP = GetComponent<SpriteRenderer>().sortingOrder;
		coll = GetComponent<Collider2D>();
		drag = false;
		canPlace = false;
		canPlaceTray = false;
		canPlaceBin = false;
		// When CounterCoreGame is not found, coreGame stays null. The tutorial checks in OnMouseUp
		// read coreGame after pan drops, so those drops expect the object to exist.
		if(GameObject.Find("CounterCoreGame") != null)
		{
			coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerCurryRice>();
			coreTutorial = GameObject.Find("CounterCoreGame").GetComponent<CoreTutorialCurryRice>();
		}

		
		// PlayerPrefs.GetInt returns 0 for a missing key, so the level-0 sprites are the default.
		// A level above 3 matches no case in Update, which leaves the sprite as it was.
		levelKaiDaow = PlayerPrefs.GetInt("LevelKaiDaowCurryRice");
		levelOmlet = PlayerPrefs.GetInt("LevelOmeletCurryRice");
	}
	
	// Update is called once per frame
	void Update () 
	{
		switch (typeStyle) 
		{
		default:
		{
				GetComponent<SpriteRenderer>().sprite = null;
			break;
		}
		case 1:
		{
			// Example: typeStyle 1, levelKaiDaow 2 and stage 3 show kaiDaowSpTwo[3].
			switch (levelKaiDaow) 
			{
			case 0:
			{
				GetComponent<SpriteRenderer>().sprite = kaiDaowSpZero[stage];
				break;
			}
			case 1:
			{
				GetComponent<SpriteRenderer>().sprite = kaiDaowSpOne[stage];
				break;
			}
			case 2:
			{
				GetComponent<SpriteRenderer>().sprite = kaiDaowSpTwo[stage];
				break;
			}
			case 3:
			{
				GetComponent<SpriteRenderer>().sprite = kaiDaowSpTree[stage];
				break;
			}
			}
			break;
		}
		case 2:
		{
			switch (levelOmlet) 
			{
			case 0:
			{
				GetComponent<SpriteRenderer>().sprite = omeletSpZero[stage];
				break;
			}
			case 1:
			{
				GetComponent<SpriteRenderer>().sprite = omeletSpOne[stage];
				break;
			}
			case 2:
			{
				GetComponent<SpriteRenderer>().sprite = omeletSpTwo[stage];
				break;
			}
			case 3:
			{
				GetComponent<SpriteRenderer>().sprite = omeletSpTree[stage];
				break;
			}
			}
			break;
		}
		}


		
		if(drag)
		{
			// A sorting order of 10 while dragging draws the egg above objects with lower orders.
			GetComponent<SpriteRenderer>().sortingOrder = 10;
		}
		else
		{
			GetComponent<SpriteRenderer>().sortingOrder = sortSP;
		}
		
		// With the collider off, the egg gets no mouse or trigger events, so a stage-0 egg on an
		// empty tray cannot be grabbed or matched.
		switch (stage) 
		{
		case 2:
		{
			coll.enabled = true;
			break;
		}
		case 3:
		{
			coll.enabled = true;
			break;
		}

		default:
		{
			coll.enabled = false;
			break;
		}
		}
	}
	
	public void OnMouseDrag()
	{
		if(!PauseMenuGame.pauseGame)
		{
			switch (stage) 
			{
			case 2:
			{
				// Assigning a Vector2 puts z at 0, keeping the egg on the 2D plane under the
				// pointer. Nothing moves while the game is paused.
				transform.position = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
				drag = true;
				break;
			}
			
			case 3:
			{
				transform.position = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
				drag = true;
				break;
			}
			}
		}
	}
	
	public void OnMouseUp()
	{
		drag = false;
		// The snap back happens first and whatever the outcome. A drop is carried out by the
		// target, not by leaving the egg where it was released.
		gameObject.transform.localPosition = startVector;
		// The three branches need exactly one flag set. If the egg overlaps, say, a dish and the
		// bin at once, nothing is placed.
		if(canPlace && !canPlaceTray && !canPlaceBin)
		{
			// Pan to dish: writes the style into kai, shrinks the dish back to normal size, drops
			// the reference and calls gas.Reset to empty the pan.
			if( type == KaiDaowDrag.typeKaiDaow.InPan && dishRice != null && dishRice.kai == 0)
			{
				dishRice.kai = typeStyle;
				dishRice.ScaleReduce();
				dishRice = null;
				canPlace = false;
				gas.Reset();
				// Advances the tutorial only at step 3 of level 5 or step 5 of level 10. The local
				// countTutorial makes each instance advance it at most once.
				if(coreGame.tutorial && coreGame.level == 5)
				{
					if(countTutorial == 0 && coreTutorial.countTutorial == 3)
					{
						coreTutorial.countTutorial+=1;
						countTutorial = 1;
					}
				}else if(coreGame.tutorial && coreGame.level == 10 && countTutorial == 0 && coreTutorial.countTutorial == 5)
				{
					coreTutorial.countTutorial+=1;
					countTutorial = 1;
				}
			}
			
			// Tray to dish: ResetEggPlaceInTray sets this egg back to stage 0 and style 0, which
			// hides it and disables its collider. It also re-enables the tray's collider so the
			// tray can take a new egg.
			if( type == KaiDaowDrag.typeKaiDaow.InTray && dishRice != null && dishRice.kai == 0)
			{
				dishRice.kai = typeStyle;
				dishRice.ScaleReduce();
				trayEgg.ResetEggPlaceInTray(0);
				dishRice = null;
				canPlace = false;
				
			}
		}
		if(!canPlace && canPlaceTray && !canPlaceBin)
		{
			// Pan to tray: the tray's own child egg takes typeStyle and becomes visible through
			// PlaceKaiDaow. This pan egg is only cleared through gas.Reset.
			if (  type == KaiDaowDrag.typeKaiDaow.InPan && trayEgg != null )
			{
				RadkhaoSoundManager.Instance.PlaysoundFX (EggMovePlate_Audio, 4);
				trayEgg.getTypeStyle = typeStyle;
				trayEgg.PlaceKaiDaow();
				gas.Reset();
				trayEgg = null;
				canPlaceTray = false;
				if(coreGame.tutorial && coreGame.level == 5)
				{
					if(countTutorial == 0 && coreTutorial.countTutorial == 3)
					{
						coreTutorial.countTutorial+=1;
						countTutorial = 1;
					}
				}else if(coreGame.tutorial && coreGame.level == 10 && countTutorial == 0 && coreTutorial.countTutorial == 5)
				{
					coreTutorial.countTutorial+=1;
					countTutorial = 1;
				}
			}

			
		}
		if(!canPlace && !canPlaceTray && canPlaceBin)
		{
			if(type == KaiDaowDrag.typeKaiDaow.InPan)
			{
				// The bin discards the egg at a cost. moneyMinus is set to 5 before CallMinusMoney
				// runs.
				binGameObj.GetComponent<LogicBinCurryRice>().ScaleReduce();
				binGameObj.GetComponent<LogicBinCurryRice>().moneyMinus = 5;
				binGameObj.GetComponent<LogicBinCurryRice>().CallMinusMoney();
				gas.Reset();
				canPlaceBin = false;
			}
		}
	}

	void OnTriggerEnter2D(Collider2D other){
		if( other.gameObject.tag == "DishRice" ){
			// A dish qualifies only if it has rice (rice != 0) and no egg (kai == 0). Pan eggs
			// must also be at stage 2. Because dishRice must be null, only the first qualifying
			// dish is kept.
			if(type == KaiDaowDrag.typeKaiDaow.InPan && stage == 2 && dishRice == null && other.gameObject.GetComponent<DishRice>().rice != 0 && other.gameObject.GetComponent<DishRice>().kai == 0)
			{
				dishRice = other.gameObject.GetComponent<DishRice> ();
				dishRice.ScalePlus();
				canPlace = true;
			}
			
			if( type == KaiDaowDrag.typeKaiDaow.InTray && dishRice == null && other.gameObject.GetComponent<DishRice>().rice != 0 && other.gameObject.GetComponent<DishRice>().kai == 0)
			{
				dishRice = other.gameObject.GetComponent<DishRice> ();
				dishRice.ScalePlus();
				canPlace = true;
			}
		}
		if( other.gameObject.tag == "TrayEgg" )
		{
			if(type == KaiDaowDrag.typeKaiDaow.InPan && stage == 2 && trayEgg == null)
			{
				trayEgg = other.gameObject.GetComponent<TrayEgg>();
				// The tray reference is kept even when the tray is full, but only an empty tray
				// (stageEgg 0) enables the drop. A full tray therefore blocks other trays until
				// the egg leaves it.
				if(trayEgg.stageEgg == 0)
				{
					canPlaceTray = true;
					trayEgg.ScalePlus();
				}
			}
		}
		if( other.gameObject.tag == "Bin" && type == KaiDaowDrag.typeKaiDaow.InPan )
		{
			canPlaceBin = true;
			binGameObj = other.gameObject;
			binGameObj.GetComponent<LogicBinCurryRice>().ScalePlus();
		}
	}
	/// <summary>
	/// Repeats the Enter checks every frame of contact. A target becomes valid while already
	/// overlapped, for example once rice is added to a dish that lies under the egg.
	/// </summary>
	void OnTriggerStay2D(Collider2D other){
		if( other.gameObject.tag == "DishRice" ){
			if(type == KaiDaowDrag.typeKaiDaow.InPan && stage == 2 && dishRice == null && other.gameObject.GetComponent<DishRice>().rice != 0 && other.gameObject.GetComponent<DishRice>().kai == 0)
			{
				dishRice = other.gameObject.GetComponent<DishRice> ();
				dishRice.ScalePlus();
				canPlace = true;
			}
			
			if( type == KaiDaowDrag.typeKaiDaow.InTray && dishRice == null && other.gameObject.GetComponent<DishRice>().rice != 0 && other.gameObject.GetComponent<DishRice>().kai == 0)
			{
				dishRice = other.gameObject.GetComponent<DishRice> ();
				dishRice.ScalePlus();
				canPlace = true;
			}
		}
		if( other.gameObject.tag == "TrayEgg" )
		{
			if(type == KaiDaowDrag.typeKaiDaow.InPan && stage == 2 && trayEgg == null)
			{
				trayEgg = other.gameObject.GetComponent<TrayEgg>();
				if(trayEgg.stageEgg == 0)
				{
					canPlaceTray = true;
					trayEgg.ScalePlus();
				}
			}
		}
		if( other.gameObject.tag == "Bin" && type == KaiDaowDrag.typeKaiDaow.InPan )
		{
			canPlaceBin = true;
			binGameObj = other.gameObject;
			binGameObj.GetComponent<LogicBinCurryRice>().ScalePlus();
		}
	}
	void OnTriggerExit2D(Collider2D other){
		// Exit of any object with this tag clears the stored reference and its flag, whether or
		// not it is the object that was stored.
		if( other.gameObject.tag == "DishRice" ){
			if(type == KaiDaowDrag.typeKaiDaow.InPan && dishRice != null)
			{
				dishRice.ScaleReduce();
				canPlace = false;
				dishRice = null;
			}
			
			if( type == KaiDaowDrag.typeKaiDaow.InTray && dishRice != null)
			{
				dishRice.ScaleReduce();
				canPlace = false;
				dishRice = null;
			}
		}
		if( other.gameObject.tag == "TrayEgg" )
		{
			if(type == KaiDaowDrag.typeKaiDaow.InPan && trayEgg != null)
			{
				canPlaceTray = false;
				trayEgg.ScaleReduce();
				trayEgg = null;
			}
		}
		if( other.gameObject.tag == "Bin" && type == KaiDaowDrag.typeKaiDaow.InPan )
		{
			canPlaceBin = false;
			binGameObj.GetComponent<LogicBinCurryRice>().ScaleReduce();
		}
	}
}
