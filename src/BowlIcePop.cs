/*
 * Makes a bowl the player can drag. Its child sprites show the ice and up to two pops. On release
 * it goes one of three ways. If canPlace is set and no bin is overlapped, it is handed to the
 * buyer. If it is over the bin, it is thrown away and 15 money is taken. Otherwise it snaps back
 * to startVector. Other scripts fill the bowl by writing iceHave, popOne and popTwo. They also
 * call ScalePlus/ScaleReduce to highlight it while something hovers over it.
 */
using UnityEngine;
using UnityEngine.UI;

public class BowlIcePop : MonoBehaviour {

    /// <summary>
    /// 0 clears the ice sprite and 1 shows spIceInBolw[sodaWater]. Any other value leaves the ice
    /// sprite as it was. Dragging needs a nonzero value.
    /// </summary>
    public int iceHave;
    public int sodaWater;
    /// <summary>
    /// Index into spIcePop for the first and second pop. 0 counts as an empty slot when checking
    /// whether the bowl can be dragged.
    /// </summary>
    public int popOne;
    public int popTwo;

    public GameObject buyer;
    public GameObject tray;

    public bool canPlace;
    public bool canPlaceBin;
    bool draging;
    /// <summary>
    /// Sorting order read at Start, restored each frame once a drag ends.
    /// </summary>
    int sortSP;

    /// <summary>
    /// Filled in SetUp from the children in hierarchy order: [0] ice, [1] first pop, [2] second
    /// pop. A fourth child would throw IndexOutOfRangeException.
    /// </summary>
    public GameObject[] childObj = new GameObject[3];
    public Sprite[] spIceInBolw = new Sprite[3];
    public Sprite[] spIcePop = new Sprite[6];

    public Vector2 startVector;
    Vector2 scalePlus;
    Vector2 scaleOrigin;
    public float scalePlusFloat = 1.1f;

    CoreGameManagerIcePop coreGame;
    CoreTutorialIcePop coreTutorial;
    GameObject binGameObj;

    void Start () 
    {
        SetUp();

        sortSP = GetComponent<SpriteRenderer>().sortingOrder;
        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerIcePop>();
        coreTutorial = coreGame.GetComponent<CoreTutorialIcePop>();
    }

    void SetUp()
    {
        int count = 0;
        foreach(Transform child in transform)
        {
            childObj[count] = child.gameObject;
            count ++;
        }

        // Both scales are fixed from the scale at Start. Repeated ScalePlus calls therefore never
        // compound: with localScale 2 and factor 1.1 it always sets 2.2.
        scalePlus = new Vector2(transform.localScale.x * scalePlusFloat,transform.localScale.y * scalePlusFloat);
        scaleOrigin = new Vector2(transform.localScale.x,transform.localScale.y);
    }

    public void ScalePlus()
    {
        transform.localScale = scalePlus;
    }

    public void ScaleReduce()
    {
        transform.localScale = scaleOrigin;
    }

	void Update () 
    {
        SetSpriteIcePop();

        // During level 1 of the tutorial, step 6 widens the collider to 5×5 to make the drop easy.
        // Every other case uses the normal box. The box is reapplied each frame.
        if(coreGame.tutorial)
        {
            if(coreGame.level == 1)
            {
                if(coreTutorial.countTutorial == 6)
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2 (0,0);
                    GetComponent<BoxCollider2D>().size = new Vector2(5,5);
                }
                else 
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2 (0,0.25f);
                    GetComponent<BoxCollider2D>().size = new Vector2(2.4f,1.85f);
                }
            }
        }
        else
        {
            GetComponent<BoxCollider2D>().offset = new Vector2 (0,0.25f);
            GetComponent<BoxCollider2D>().size = new Vector2(2.4f,1.85f);
        }
	}


    /// <summary>
    /// Runs every frame, so sprites always follow the current ice and pop values written by other
    /// scripts.
    /// </summary>
    void SetSpriteIcePop()
    {
        switch (iceHave)
        {
            case 0:
                childObj[0].GetComponent<SpriteRenderer>().sprite = null;
                break;

            case 1:
                childObj[0].GetComponent<SpriteRenderer>().sprite = spIceInBolw[sodaWater];
                break;
        }

        childObj[1].GetComponent<SpriteRenderer>().sprite = spIcePop[popOne];
        childObj[2].GetComponent<SpriteRenderer>().sprite = spIcePop[popTwo];

        // While dragged, the body is drawn at order 10, the ice at 11 and both pops at 12, so the
        // pops stay on top of the ice.
        if (draging)
        {
            GetComponent<SpriteRenderer>().sortingOrder = 10;
            childObj[0].GetComponent<SpriteRenderer>().sortingOrder = GetComponent<SpriteRenderer>().sortingOrder + 1;
            childObj[1].GetComponent<SpriteRenderer>().sortingOrder = GetComponent<SpriteRenderer>().sortingOrder + 2;
            childObj[2].GetComponent<SpriteRenderer>().sortingOrder = GetComponent<SpriteRenderer>().sortingOrder + 2;
        }
        else
        {
            GetComponent<SpriteRenderer>().sortingOrder = sortSP;
            childObj[0].GetComponent<SpriteRenderer>().sortingOrder = GetComponent<SpriteRenderer>().sortingOrder + 1;
            childObj[1].GetComponent<SpriteRenderer>().sortingOrder = GetComponent<SpriteRenderer>().sortingOrder + 2;
            childObj[2].GetComponent<SpriteRenderer>().sortingOrder = GetComponent<SpriteRenderer>().sortingOrder + 2;
        }
    }

    void OnMouseDrag()
    {
        if (!PauseMenuGame.pauseGame)
        {
            // A bowl cannot be picked up until it has ice and at least the first pop.
            if (iceHave != 0 && popOne != 0)
            {
                draging = true;
                transform.position = new Vector2 (Camera.main.ScreenToWorldPoint(Input.mousePosition).x,Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
            }
        }
    }

    void OnMouseUp()
    {
        if (!PauseMenuGame.pauseGame)
        {
            draging = false;
            // Delivery frees the tray before the bowl is destroyed. In level 1 of the tutorial it
            // moves step 6 on to 7.
            if (canPlace && !canPlaceBin)
            {
                buyer.GetComponent<BuyerIcePop>().PlaceFood(1);
                tray.GetComponent<TrayIcePop>().haveDish = false;

                if (coreGame.tutorial && coreGame.level == 1)
                {
                    if (!coreGame.endGame && coreTutorial.countTutorial == 6)
                    {
                        coreTutorial.countTutorial++;
                    }
                }
                DestroyObj();
            }

            if (!canPlace && canPlaceBin)
            {
                canPlaceBin = false;
                binGameObj.GetComponent<LogicBinIcePop>().ScaleReduce();
                // moneyMinus is set before CallMinusMoney so the bin deducts 15 for this bowl.
                binGameObj.GetComponent<LogicBinIcePop>().moneyMinus = 15;
                binGameObj.GetComponent<LogicBinIcePop>().CallMinusMoney();
                tray.GetComponent<TrayIcePop>().haveDish = false;
                binGameObj = null;
                DestroyObj();
            }
            else
            {
                // A bowl not dropped in the bin returns to the local position stored by the
                // spawner.
                transform.localPosition = startVector;
            }
        }
    }

    public void DestroyObj()
    {
        Destroy(gameObject);
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // The bin is matched by object name. Stay repeats the same work every physics step, and
        // ScalePlus sets a fixed scale, so repeating it is harmless.
        if (other.gameObject.name == "Bin")
        {
            canPlaceBin = true;
            binGameObj = other.gameObject;
            binGameObj.GetComponent<LogicBinIcePop>().ScalePlus();
        }
    }

    void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.name == "Bin")
        {
            canPlaceBin = true;
            binGameObj = other.gameObject;
            binGameObj.GetComponent<LogicBinIcePop>().ScalePlus();
        }
    }

    /// <summary>
    /// Leaving the bin removes its highlight and forgets it, so a later release snaps back instead
    /// of discarding.
    /// </summary>
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.name == "Bin")
        {
            canPlaceBin = false;
            binGameObj.GetComponent<LogicBinIcePop>().ScaleReduce();
            binGameObj = null;
        }
    }

}
