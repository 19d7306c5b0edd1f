/*
 * Controls a fried fish that sits either in a pan or in a tray slot, shows its cook stage, and can
 * be dragged to a buyer, the tray or the bin. GasFish and TrayFish write stage. Update turns stage
 * into a sprite chosen by the saved fish upgrade level, and enables the collider only at stages 2
 * and 3. The trigger callbacks set canPlaceTray and canPlaceBin and remember the tray and the bin.
 * OnMouseUp acts on the one target flag that is set, then snaps the fish back.
 */
using UnityEngine;

public class FishFriedDrag : MonoBehaviour {

    /// <summary>
    /// InPan is the fish shown on a GasFish pan. InTrat is a fish that TrayFish spawns into a tray
    /// slot.
    /// </summary>
    public enum typeFishFried {
        InPan,
        InTrat
    }
    public typeFishFried type;
    public Vector2 startVector;
    /// <summary>
    /// Cook stage from 0 to 3, used as the index into every sprite array, so each array needs four
    /// entries. Only stages 2 and 3 can be dragged.
    /// </summary>
    public int stage;
    public bool drag;
    public bool canPlace;
    public bool canPlaceTray;
    public bool canPlaceBin;
    public Sprite[] fishFriedSpZero;
    public Sprite[] fishFriedSpOne;
    public Sprite[] fishFriedSpTwo;
    public Sprite[] fishFriedSpTree = new Sprite[4];
    private int sortSP;
    public GasFish gas;
    public GameObject buyer;
    public int inTrayNumber;

    private Collider2D coll;
    private int levelfish;
    private CoreGameManagerCurryRice coreGame;
    private CoreTutorialCurryRice coreTutorial;
    public AudioClip FishMovePlate_Audio;
    private int countTutorial;

    //Tray
    public TrayFish trayFishFried;

    //Bin
    private GameObject binGameObj;
   
	
	// Use this for initialization
	void Start () {
        sortSP = GetComponent<SpriteRenderer>().sortingOrder;
        coll = GetComponent<Collider2D>();

        // The lookup is guarded so the fish still works in a scene without CounterCoreGame. In
        // that case coreGame stays null and Update skips resizing the collider.
        if (GameObject.Find("CounterCoreGame") != null) {
            coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerCurryRice>();
            coreTutorial = GameObject.Find("CounterCoreGame").GetComponent<CoreTutorialCurryRice>();
        }

        // Read only once, so a new upgrade shows only on a fish created later. Values outside 0 to
        // 3 leave the sprite unchanged.
        levelfish = PlayerPrefs.GetInt("LevelFishFriedCurryRice");
	}
	
	// Update is called once per frame
	void Update () {
        switch (levelfish) {
            case 0:
                GetComponent<SpriteRenderer>().sprite = fishFriedSpZero[stage];
                break;
            case 1:
                GetComponent<SpriteRenderer>().sprite = fishFriedSpOne[stage];
                break;
            case 2:
                GetComponent<SpriteRenderer>().sprite = fishFriedSpTwo[stage];
                break;
            case 3:
                GetComponent<SpriteRenderer>().sprite = fishFriedSpTree[stage];
                break;
	    }

        if(drag){
            GetComponent<SpriteRenderer>().sortingOrder = 10;
        } else {
            GetComponent<SpriteRenderer>().sortingOrder = sortSP;
        }

        // Disabling the collider at stages 0 and 1 stops mouse and trigger events, so a fish at
        // those stages can't be picked up.
        switch(stage){
            case 2:
            case 3:
                coll.enabled = true;
                break;
            default:
                coll.enabled = false;
                break;
        }

        if (coreGame != null) {
            if (coreGame.tutorial) {
                if (coreGame.level == 22) {
                    // At step 4 of the level 22 tutorial the box grows to 8.4 by 8.4 with a small
                    // offset. Other steps and non-tutorial play use 3 by 2.3 at zero offset. Other
                    // tutorial levels leave the box unchanged.
                    if (coreTutorial.countTutorial == 4) {
                        GetComponent<BoxCollider2D>().offset = new Vector2(-0.25f, -0.1f);
                        GetComponent<BoxCollider2D>().size = new Vector2(8.4f, 8.4f);
                    } else {
                        GetComponent<BoxCollider2D>().offset = new Vector2(0f, 0f);
                        GetComponent<BoxCollider2D>().size = new Vector2(3f, 2.3f);
                    }
                }
            } else {
                GetComponent<BoxCollider2D>().offset = new Vector2(0f, 0f);
                GetComponent<BoxCollider2D>().size = new Vector2(3f, 2.3f);
            }

        }
	}

    public void OnMouseDrag() {
        if (!PauseMenuGame.pauseGame) {
            switch (stage) {
                case 2:
                case 3:
                    transform.position = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
                    drag = true;
                    break;

            }
        }
    }

    public void OnMouseUp() {
        
        // Each branch needs exactly one target flag. If the fish overlaps both the tray and the
        // bin, no branch runs and the fish just returns to startVector.
        if(canPlace && !canPlaceTray && !canPlaceBin){
            switch(type){
                case typeFishFried.InPan:
                    // During the tutorial a pan fish is not served to a buyer, and canPlace stays
                    // set.
                    if (!coreGame.tutorial) {
                        buyer.GetComponent<BuyerCurryRice>().PlaceFood(3);
                        gas.Reset();
                        canPlace = false;
                    }
                    break;
                case typeFishFried.InTrat:
                    canPlace = false;
                    buyer.GetComponent<BuyerCurryRice>().PlaceFood(3);
                    trayFishFried.ResetFishPlaceInTray(inTrayNumber);
                    // Moves the level 22 tutorial from step 4 to step 5, once per fish.
                    if (coreGame.tutorial && coreGame.level == 22 && countTutorial == 0 && coreTutorial.countTutorial == 4) {
                        coreTutorial.countTutorial += 1;
                        countTutorial = 1;
                    }
                    break;
            }
        }
        // Only a pan fish can get canPlaceTray. This branch puts it into the first free tray slot,
        // where TrayFish shows it at stage 2, and frees the pan.
        if (!canPlace && canPlaceTray && !canPlaceBin && trayFishFried != null) {
            RadkhaoSoundManager.Instance.PlaysoundFX(FishMovePlate_Audio, 4f);
            trayFishFried.PlaceKaiDaow();
            trayFishFried.ScaleReduce();
            gas.Reset();
            canPlaceTray = false;
            trayFishFried = null;

            //Tutorial
            if (coreGame.tutorial && coreGame.level == 22 && countTutorial == 0 && coreTutorial.countTutorial == 3) {
                coreTutorial.countTutorial += 1;
                countTutorial = 1;
            }
        }
        // Dropping the fish in the bin costs 5 through LogicBinCurryRice. A pan fish frees its
        // pan, and a tray fish frees its slot.
        if (!canPlace && !canPlaceTray && canPlaceBin) {
            switch (type) {
                case typeFishFried.InPan:
                    canPlaceBin = false;
                    binGameObj.GetComponent<LogicBinCurryRice>().ScaleReduce();
                    binGameObj.GetComponent<LogicBinCurryRice>().moneyMinus = 5;
                    binGameObj.GetComponent<LogicBinCurryRice>().CallMinusMoney();
                    gas.Reset();
                    break;
                case typeFishFried.InTrat:
                    canPlaceBin = false;
                    binGameObj.GetComponent<LogicBinCurryRice>().ScaleReduce();
                    binGameObj.GetComponent<LogicBinCurryRice>().moneyMinus = 5;
                    binGameObj.GetComponent<LogicBinCurryRice>().CallMinusMoney();
                    trayFishFried.ResetFishPlaceInTray(inTrayNumber);
                    break;
            }

        }

        transform.localPosition = startVector;
        drag = false;
    }

    void OnTriggerEnter2D(Collider2D other) {
        // Only a pan fish that is not burned can claim a tray. At the first slot with stageFish 0
        // the loop sets canPlaceTray and enlarges the tray, and setting i to level ends the loop.
        // A full tray is still kept in trayFishFried, so Stay doesn't check it again until Exit
        // clears it.
        if (other.gameObject.name == "TrayFishDishOk" && type == typeFishFried.InPan && trayFishFried == null && stage != 3) {
            trayFishFried = other.gameObject.GetComponent<TrayFish>();
            for (int i = 0; i < trayFishFried.level; i++) {
                if (trayFishFried.stageFish[i] == 0) {
                    canPlaceTray = true;
                    trayFishFried.ScalePlus();
                    i = trayFishFried.level;
                }
            }
        }
        // Any object tagged Bin is remembered and enlarged. Stay repeats this on every frame of
        // the overlap.
        if (other.gameObject.tag == "Bin") {
            canPlaceBin = true;
            binGameObj = other.gameObject;
            binGameObj.GetComponent<LogicBinCurryRice>().ScalePlus();
        }
    }
    void OnTriggerStay2D(Collider2D other) {
        if (other.gameObject.name == "TrayFishDishOk" && type == typeFishFried.InPan && trayFishFried == null && stage != 3) {
            trayFishFried = other.gameObject.GetComponent<TrayFish>();
            for (int i = 0; i < trayFishFried.level; i++) {
                if (trayFishFried.stageFish[i] == 0) {
                    canPlaceTray = true;
                    trayFishFried.ScalePlus();
                    i = trayFishFried.level;
                }
            }
        }
        if (other.gameObject.tag == "Bin") {
            canPlaceBin = true;
            binGameObj = other.gameObject;
            binGameObj.GetComponent<LogicBinCurryRice>().ScalePlus();
        }

    }
    void OnTriggerExit2D(Collider2D other) {
        if (other.gameObject.name == "TrayFishDishOk" && type == typeFishFried.InPan && trayFishFried != null) {
            canPlaceTray = false;
            trayFishFried.ScaleReduce();
            trayFishFried = null;
        }
        if (other.gameObject.tag == "Bin") {
            canPlaceBin = false;
            binGameObj.GetComponent<LogicBinCurryRice>().ScaleReduce();
        }

    }
}
