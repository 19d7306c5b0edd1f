/*
 * A mango and coconut-milk dish that is assembled on a tray and then dragged to a buyer or a bin.
 * Each frame, Update draws the dish and its mango and coconut milk layers from sprite arrays
 * indexed by the saved level, and sizes the collider for the tutorial. Other objects set haveMango
 * and haveCoconutMilk and call ScalePlus and ScaleReduce. The dish can only be dragged once both
 * toppings are present. On release it either serves the buyer, is thrown into the bin for a
 * 10-coin penalty, or snaps back to its tray position.
 */
using UnityEngine;

public class DishMangoCocoNutMilk : MonoBehaviour
{
    /// <summary>
    /// Used as a flag: 0 means the topping is absent, and any other value shows its layer.
    /// </summary>
    public int haveMango;
    public int haveCoconutMilk;

    /// <summary>
    /// Tray position assigned by the spawner at creation. The dish returns here when a drop fails.
    /// </summary>
    public Vector2 startVector;
    /// <summary>
    /// Index 0 is the mango layer, 1 the sticky rice and 2 the coconut milk, drawn in that order
    /// above the dish.
    /// </summary>
    public SpriteRenderer[] childDish = new SpriteRenderer[3];

    public Sprite[] spCoconutMilk = new Sprite[4];
    public Sprite[] spCoconutStickyRice = new Sprite[4];
    public Sprite[] spMangoInDish = new Sprite[4];
    public Sprite[] spDish = new Sprite[4];

    public SpriteRenderer Dish;
    public GameObject buyer;
    public GameObject tray;

    /// <summary>
    /// canPlace, buyer and tray are public and only read in this class. canPlaceBin is driven by
    /// the "Bin" triggers. A drop needs exactly one of the two flags set.
    /// </summary>
    public bool canPlace, canPlaceBin;

    private bool dragging;
    private int sortSP;

    public int level;

    /// <summary>
    /// Scale derived once in Start. With scalePlusFloat 1.1 and a start scale of 1, ScalePlus sets
    /// 1.1 and ScaleReduce restores 1.
    /// </summary>
    private Vector2 scalePlus;
    private Vector2 scaleOrigin;
    public float scalePlusFloat = 1.1f;
    private CoreGameManagerIcePop coreGame;
    private CoreTutorialIcePop coreTutorial;
    private GameObject binGameObj;


    void Start()
    {
        sortSP = GetComponent<SpriteRenderer>().sortingOrder;
        scalePlus = new Vector2(transform.localScale.x * scalePlusFloat, transform.localScale.y * scalePlusFloat);
        scaleOrigin = new Vector2(transform.localScale.x, transform.localScale.y);
        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerIcePop>();
        coreTutorial = coreGame.GetComponent<CoreTutorialIcePop>();
        // The saved level indexes every four-entry sprite array in Update, so it must be between 0
        // and 3.
        level = PlayerPrefs.GetInt("LevelMangoCocoNutMilkIcePop");
    }


    public void ScalePlus()
    {
        transform.localScale = scalePlus;
    }

    public void ScaleReduce()
    {
        transform.localScale = scaleOrigin;
    }


    void Update()
    {
        childDish[1].sprite = spCoconutStickyRice[level];
        Dish.sprite = spDish[level];

        if (haveCoconutMilk != 0)
        {
            childDish[2].sprite = spCoconutMilk[level];
        }
        else
        {
            childDish[2].sprite = null;
        }

        if (haveMango != 0)
        {
            childDish[0].sprite = spMangoInDish[level];
        }
        else
        {
            childDish[0].sprite = null;
        }

        // The dish is drawn at order 10 while dragged. The three layers always sit at +1, +2 and
        // +3 over the dish, so the coconut milk draws on top of the sticky rice, which draws on
        // top of the mango.
        if (dragging == true)
        {
            GetComponent<SpriteRenderer>().sortingOrder = 10;
            childDish[0].sortingOrder = GetComponent<SpriteRenderer>().sortingOrder + 1;
            childDish[1].sortingOrder = GetComponent<SpriteRenderer>().sortingOrder + 2;
            childDish[2].sortingOrder = GetComponent<SpriteRenderer>().sortingOrder + 3;
        }
        else if (dragging == false)
        {
            GetComponent<SpriteRenderer>().sortingOrder = sortSP;
            childDish[0].sortingOrder = GetComponent<SpriteRenderer>().sortingOrder + 1;
            childDish[1].sortingOrder = GetComponent<SpriteRenderer>().sortingOrder + 2;
            childDish[2].sortingOrder = GetComponent<SpriteRenderer>().sortingOrder + 3;
        }


        if (coreGame.tutorial == true)
        {
            if (coreGame.level == 7)
            {
                // Step 6 of the level 7 tutorial is the serving step, so the collider grows to 6
                // by 6 to make the dish easy to grab.
                if (coreTutorial.countTutorial == 6)
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0, 0);
                    GetComponent<BoxCollider2D>().size = new Vector2(6f, 6f);
                }
                else
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0, 0);
                    GetComponent<BoxCollider2D>().size = new Vector2(3.52f, 1.8f);
                }
            }
        }
        else
        {
            GetComponent<BoxCollider2D>().offset = new Vector2(0, 0);
            GetComponent<BoxCollider2D>().size = new Vector2(3.52f, 1.8f);
        }
    }

    private void OnMouseDrag()
    {
        if (!PauseMenuGame.pauseGame)
        {
            // Dragging requires both mango and coconut milk. An incomplete dish ignores drags and
            // stays on its tray.
            if (haveMango != 0)
            {
                if (haveCoconutMilk != 0)
                {
                    dragging = true;
                    transform.position = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
                }
            }
        }
    }


    private void OnMouseUp()
    {
        if (!PauseMenuGame.pauseGame)
        {
            dragging = false;
            // The dish returns to its tray first. It is then destroyed if the drop counted.
            transform.localPosition = startVector;
            if (canPlace == true && canPlaceBin == false)
            {
                // Serves the buyer with PlaceFood(2) and frees the tray so the spawner can place a
                // new dish there. During the level 7 tutorial, step 6 advances before the dish is
                // destroyed.
                buyer.GetComponent<BuyerIcePop>().PlaceFood(2);
                tray.GetComponent<TrayMangoCocoNutMilkIcePop>().haveDish = false;

                if (coreGame.tutorial == true)
                {
                    if (coreGame.level == 7)
                    {
                        if (!coreGame.endGame)
                        {
                            if (coreTutorial.countTutorial == 6)
                            {
                                coreTutorial.countTutorial++;
                            }
                        }
                    }
                }
                DestroyObj();
            }
            else if (canPlace == false && canPlaceBin == true)
            {
                // Throwing away the dish shrinks the bin back, sets a 10-coin penalty, charges it
                // and clears the bin reference before the dish is destroyed.
                canPlaceBin = false;
                binGameObj.GetComponent<LogicBinIcePop>().ScaleReduce();
                binGameObj.GetComponent<LogicBinIcePop>().moneyMinus = 10;
                binGameObj.GetComponent<LogicBinIcePop>().CallMinusMoney();
                binGameObj = null;
                DestroyObj();
            }
        }
    }

    public void DestroyObj()
    {
        Destroy(this.gameObject);
    }


    private void OnTriggerEnter2D(Collider2D other)
    {
        // The bin is matched by object name, not by tag. Stay repeats the same logic every frame
        // so the flag and scale stay set while overlapping.
        if (other.gameObject.name == "Bin")
        {
            canPlaceBin = true;
            binGameObj = other.gameObject;
            binGameObj.GetComponent<LogicBinIcePop>().ScalePlus();
        }
    }

    private void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.name == "Bin")
        {
            canPlaceBin = true;
            binGameObj = other.gameObject;
            binGameObj.GetComponent<LogicBinIcePop>().ScalePlus();
        }
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.name == "Bin")
        {
            canPlaceBin = false;
            // Assumes binGameObj was set by the matching enter or stay call on the same bin.
            binGameObj.GetComponent<LogicBinIcePop>().ScaleReduce();
            binGameObj = null;
        }
    }

}
