/*
 * The sweet on a stove, whose stageCook its IcePopStove copies in every frame. Its sprite comes
 * from one of four arrays chosen by the stored stove level and indexed by stage, and its collider
 * grows for one tutorial step. From level 16 on, clicking a ready sweet (stage 2) puts one or two
 * pieces onto the tray it overlaps and empties the stove. A burnt sweet (stage 3) can instead be
 * dragged to the bin, which charges 10 and empties the stove. The tray and bin are found through
 * trigger callbacks, which also scale those objects up as a highlight.
 */
using UnityEngine;

public class SweetCoconutDrag : MonoBehaviour {
    public GameObject coconutSweetDrag;

    /// <summary>
    /// There is one array per stove level from 0 to 3, each with four sprites indexed by stage 0 to
    /// 3.
    /// </summary>
    public Sprite[] spCoconutSweetZero = new Sprite[4];
    public Sprite[] spCoconutSweetOne = new Sprite[4];
    public Sprite[] spCoconutSweetTwo = new Sprite[4];
    public Sprite[] spCoconutSweetTree = new Sprite[4];

    public int level;
    public int stageCook;       // 1 in cook 2 complete 3 bern

    public IcePopStove stoveParent;
    public bool canPlaceTray;
    public bool canPlaceBin;
    public bool canPlace;
    public TrayKhanomKrok tray;

    public GameObject buyer;
    public Vector2 startVector;
    public bool dragging;
    int sortSp;

    CoreGameManagerIcePop coreGame;
    CoreTutorialIcePop coreTutorial;

    /// <summary>
    /// Counts the empty tray slots during a click and is set back to 0 whenever pieces are placed.
    /// </summary>
    int numGrabTray;

    GameObject binGameObj;
    // Use this for initialization
    void Start () {
        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerIcePop>();
        coreTutorial = coreGame.GetComponent<CoreTutorialIcePop>();

        // This reads the same key the stove uses, so the sprite set matches the stove level.
        level = PlayerPrefs.GetInt("LevelSpeedStoveIcePop");
        sortSp = GetComponent<SpriteRenderer>().sortingOrder;
    }
	
	// Update is called once per frame
	void Update () {
        if (!dragging)
        {
            GetComponent<SpriteRenderer>().sortingOrder = sortSp;

            // When not dragged, the sweet shows the sprite for its current stage at full scale.
            switch (level)
            {
                case 0:
                    GetComponent<SpriteRenderer>().sprite = spCoconutSweetZero[stageCook];
                    break;
                case 1:
                    GetComponent<SpriteRenderer>().sprite = spCoconutSweetOne[stageCook];
                    break;
                case 2:
                    GetComponent<SpriteRenderer>().sprite = spCoconutSweetTwo[stageCook];
                    break;
                case 3:
                    GetComponent<SpriteRenderer>().sprite = spCoconutSweetTree[stageCook];
                    break;
            }
            gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
        }
        else if (dragging)
        {
            GetComponent<SpriteRenderer>().sortingOrder = 10;    //line layer
            switch (stageCook)
            {
                case 0:
                case 1:
                    switch (level)
                    {
                        case 0:
                            GetComponent<SpriteRenderer>().sprite = spCoconutSweetZero[stageCook];
                            break;
                        case 1:
                            GetComponent<SpriteRenderer>().sprite = spCoconutSweetOne[stageCook];
                            break;
                        case 2:
                            GetComponent<SpriteRenderer>().sprite = spCoconutSweetTwo[stageCook];
                            break;
                        case 3:
                            GetComponent<SpriteRenderer>().sprite = spCoconutSweetTree[stageCook];
                            break;
                    }
                    gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
                    break;
                // While dragged, stage 2 shows sprite index 3 at 94% scale, and stages 0, 1 and 3
                // show their own index at full scale.
                case 2:
                    switch (level)
                    {
                        case 0:
                            GetComponent<SpriteRenderer>().sprite = spCoconutSweetZero[3];
                            break;
                        case 1:
                            GetComponent<SpriteRenderer>().sprite = spCoconutSweetOne[3];
                            break;
                        case 2:
                            GetComponent<SpriteRenderer>().sprite = spCoconutSweetTwo[3];
                            break;
                        case 3:
                            GetComponent<SpriteRenderer>().sprite = spCoconutSweetTree[3];
                            break;
                    }
                    gameObject.transform.localScale = new Vector3(0.94f, 0.94f, 1f);
                    break;
                case 3:
                    switch (level)
                    {
                        case 0:
                            GetComponent<SpriteRenderer>().sprite = spCoconutSweetZero[stageCook];
                            break;
                        case 1:
                            GetComponent<SpriteRenderer>().sprite = spCoconutSweetOne[stageCook];
                            break;
                        case 2:
                            GetComponent<SpriteRenderer>().sprite = spCoconutSweetTwo[stageCook];
                            break;
                        case 3:
                            GetComponent<SpriteRenderer>().sprite = spCoconutSweetTree[stageCook];
                            break;
                    }
                    gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
                    break;
            }
        }

        if(coreGame.tutorial)
        {
            if (coreGame.level == 16)
            {
                // In tutorial step 3 on level 16 the box grows to 3.5 by 3.5 and shifts down by
                // 0.7. Otherwise it is 2.5 by 1.5.
                if (coreTutorial.countTutorial == 3)
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0, -0.7f);
                    GetComponent<BoxCollider2D>().size = new Vector2(3.5f, 3.5f);
                }
                else
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0, 0);
                    GetComponent<BoxCollider2D>().size = new Vector2(2.5f, 1.5f);
                }
            }

        }
        else
        {
            GetComponent<BoxCollider2D>().offset = new Vector2(0, 0);
            GetComponent<BoxCollider2D>().size = new Vector2(2.5f, 1.5f);
        }

        
    }
    private void OnMouseDown()
    {
        if (!PauseMenuGame.pauseGame && !PauseMenuGame.pauseGame)
        {
            // Below level 16, a click outside the tutorial only shows the unlock prompt with
            // argument 3, and the sweet cannot be collected.
            if (coreGame.level < 16)
            {
                if (!coreGame.tutorial)
                {
                    coreGame.ShowUnlockNextLevel(3);
                }
            }
            else
            {
                switch (stageCook)
                {
                    case 0:
                        break;
                    case 1:
                        break;
                    case 2:
                        // Stove levels 0 to 2 place one piece per batch, and level 3 places up to
                        // two.
                        if (level != 3)
                        {
                            // Slots 0 to tray.level are checked, which matches the tray's array
                            // size of level+1. The tray must already be set by a trigger or in the
                            // Inspector.
                            for (int i = 0; i < tray.level + 1; i++)
                            {
                                if (tray.khaNomKrok[i] == null)
                                {
                                    numGrabTray++;
                                }
                            }
                            // One free slot is enough: a piece is placed, the stove returns to
                            // stage 0, and its achievement counters reset. With no free slot
                            // nothing changes and the sweet stays ready.
                            if (numGrabTray > 0)
                            {
                                tray.PlaceOnCheck();
                                stoveParent.stageCook = 0;
                                numGrabTray = 0;
                                stoveParent.Reset();
                            }

                        }
                        else
                        {
                            for (int i = 0; i < tray.level + 1; i++)
                            {
                                if (tray.khaNomKrok[i] == null)
                                {
                                    numGrabTray++;
                                }
                            }
                            // For example, a tray at level 2 has 3 slots. With 2 or 3 of them
                            // empty, two pieces go on it. With only 1 empty, one piece goes on and
                            // the stove still empties.
                            if (numGrabTray > 0 && numGrabTray >= 2)
                            {
                                tray.PlaceOnCheck();
                                tray.PlaceOnCheck();
                                stoveParent.stageCook = 0;
                                numGrabTray = 0;
                                stoveParent.Reset();
                            }
                            else if (numGrabTray > 0 && numGrabTray < 2)
                            {
                                tray.PlaceOnCheck();
                                stoveParent.stageCook = 0;
                                numGrabTray = 0;
                                stoveParent.Reset();
                            }
                        }
                        // Tutorial step 3 advances on any click at the ready stage, whether or not
                        // a piece was placed.
                        if (coreGame.tutorial && coreGame.level == 16 && !coreGame.endGame && coreTutorial.countTutorial == 3)
                        {
                            coreTutorial.countTutorial++;
                        }
                        break;
                    case 3:
                        break;
                }
            }
         
            
        }   
    }
    public void OnMouseDrag()
    {
        if (!PauseMenuGame.pauseGame)
        {
            // Only a burnt sweet can be dragged, and earlier stages ignore the drag.
            switch (stageCook)
            {
                case 0:
                    break;
                case 1:
                    break;
                case 2:
                    break;
                case 3:
                    dragging = true;
                    this.transform.position = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
                    break;
            }
        }  
    }
    public void OnMouseUp()
    {
        if (!PauseMenuGame.pauseGame)
        {
            dragging = false;
            // The sweet always returns to its place on the stove, even when binned. It is not
            // destroyed; the stove goes back to stage 0, and the same object serves the next
            // batch.
            transform.localPosition = startVector;

            // Binning needs the bin overlap with both canPlaceTray and canPlace false, and it
            // costs 10 through LogicBinIcePop.
            if (!canPlaceTray && canPlaceBin && !canPlace)
            {
                stoveParent.stageCook = 0;
                canPlaceBin = false;
                binGameObj.GetComponent<LogicBinIcePop>().ScaleReduce();
                binGameObj.GetComponent<LogicBinIcePop>().moneyMinus = 10;
                binGameObj.GetComponent<LogicBinIcePop>().CallMinusMoney();
                binGameObj = null;
            }


        }
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        // A tray is captured only while the sweet is ready and no tray is held. The loop looks for
        // an empty slot, highlights the tray and exits by setting i to tray.level.
        if (other.gameObject.name == "TrayKhanomKrok" && tray == null && stageCook == 2)
        {
            
            tray = other.gameObject.GetComponent<TrayKhanomKrok>();
            for (int i = 0; i < tray.level; i++)
            {
                if (tray.khaNomKrok[i] == null)
                {
                    canPlaceTray = true;
                    tray.ScalePlus();
                    i = tray.level;
                }
            }
        }
        if (other.gameObject.name == "Bin" && stageCook == 3)
        {
            canPlaceBin = true;
            binGameObj = other.gameObject;
            binGameObj.GetComponent<LogicBinIcePop>().ScalePlus();
        }
    }
    private void OnTriggerStay2D(Collider2D other)
    {
        // Stay repeats the capture, so a tray the sweet already overlapped is picked up once the
        // sweet becomes ready.
        if (other.gameObject.name == "TrayKhanomKrok" && tray == null && stageCook == 2)
        {
            tray = other.gameObject.GetComponent<TrayKhanomKrok>();
            for (int i = 0; i < tray.level; i++)
            {
                if (tray.khaNomKrok[i] == null)
                {
                    canPlaceTray = true;
                    tray.ScalePlus();
                    i = tray.level;
                }
            }
        }
        if (other.gameObject.name == "Bin" && stageCook == 3)
        {
            canPlaceBin = true;
            binGameObj = other.gameObject;
            binGameObj.GetComponent<LogicBinIcePop>().ScalePlus();
        }
    }
    private void OnTriggerExit2D(Collider2D other)
    {
        // Leaving the tray releases it and removes its highlight, whatever the stage.
        if (other.gameObject.name == "TrayKhanomKrok" && tray != null)
        {
            tray.ScaleReduce();
            canPlaceTray = false;
            tray = null;
        }
        if (other.gameObject.name == "Bin" && stageCook == 3)
        {
            canPlaceBin = false;
            binGameObj.GetComponent<LogicBinIcePop>().ScaleReduce();
            binGameObj = null;

            
        }
    }
}
