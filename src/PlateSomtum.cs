/*
 * Handles one serving plate. Its children hold the somtum sprite and the chilli sprite, and these
 * are redrawn every frame from haveSomtum, chilli and the food level. A plate is draggable only
 * once both are set, which Somtum.OnMouseDown does. Releasing it snaps it back to startVector,
 * then either serves the buyer or throws it into a bin for a money penalty; both paths clear the
 * tray's havePlate and destroy the plate. Bin overlap is tracked through trigger callbacks, which
 * also scale the bin up or down.
 */
using UnityEngine;

public class PlateSomtum : MonoBehaviour
{
    /// <summary>
    /// Local position the plate returns to on every mouse release.
    /// </summary>
    public Vector2 startVector; //? StatrPosition
    public GameObject[] elementPlate;
    private int level;
    public Sprite[] dishSp = new Sprite[4];
    public Sprite[] somtumSp = new Sprite[4];
    private SpriteRenderer dish;
    /// <summary>
    /// Chilli sprites indexed directly by chilli.
    /// </summary>
    public Sprite[] spriteElementPlate = new Sprite[6];

    public int haveSomtum;
    /// <summary>
    /// Chilli level served on this plate; 0 together with haveSomtum 0 marks an empty plate that
    /// Somtum can fill.
    /// </summary>
    public int chilli;

    public bool canPlace;
    public bool canPlaceBin;

    public bool drag;

    public GameObject buyer;
    private GameObject binGameObj;

    /// <summary>
    /// Tray holding this plate, written by SomtumTray when it claims the plate.
    /// </summary>
    public GameObject tray;

    //? Scale if need
    public float scalePlusFloat;
    private Vector2 scalePlus;
    private Vector2 scaleOrigin;

    //? spOrder
    private int spOrder;

    private CoreGameManager coreGame;
    private CoreTutorialSomtum coreTutorial;

    private int countTutorial;

    void Start()
    {
        // Hover scale is the start scale times scalePlusFloat, e.g. 2 × 1.1 = 2.2; scaleOrigin
        // restores the start scale.
        scalePlus = new Vector2(transform.localScale.x * scalePlusFloat, transform.localScale.y * scalePlusFloat);
        scaleOrigin = new Vector2(transform.localScale.x, transform.localScale.y);
        SetPlateSomtum();
        dish = GetComponent<SpriteRenderer>();
        // Remembers the editor sorting order so OnMouseUp can restore it after dragging raises it
        // to 9.
        spOrder = GetComponent<SpriteRenderer>().sortingOrder;

        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManager>();
        coreTutorial = GameObject.Find("CounterCoreGame").GetComponent<CoreTutorialSomtum>();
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
        //? try to set level in plate
        level = PlayerPrefs.GetInt("LevelSomtumFood");
        dish.sprite = dishSp[level];
        if (haveSomtum != 0)
        {
            elementPlate[0].GetComponent<SpriteRenderer>().sprite = somtumSp[level];
        }
        else
        {
            elementPlate[0].GetComponent<SpriteRenderer>().sprite = null;
        }
        // chilli must be a valid index into spriteElementPlate; index 0 is what an unfilled plate
        // shows.
        elementPlate[1].GetComponent<SpriteRenderer>().sprite = spriteElementPlate[chilli];

        // The tutorial enlarges the hitbox only at level 1 step 15 and level 8 step 2; every other
        // case uses the normal 2.54 × 1.51 box, except tutorials on other levels, where the
        // collider is left as it is.
        if (coreGame.tutorial)
        {
            if (coreGame.level == 1)
            {
                if (coreTutorial.countTutorial == 15)
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0, 0);
                    GetComponent<BoxCollider2D>().size = new Vector2(3.52f, 3.65f);
                }
                else
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0, 0);
                    GetComponent<BoxCollider2D>().size = new Vector2(2.54f, 1.51f);
                }
            }

            if (coreGame.level == 8)
            {
                if (coreTutorial.countTutorial == 2)
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0, 0);
                    GetComponent<BoxCollider2D>().size = new Vector2(3.5f, 3.7f);
                }
                else
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0, 0);
                    GetComponent<BoxCollider2D>().size = new Vector2(2.54f, 1.51f);
                }
            }

        }
        else
        {
            GetComponent<BoxCollider2D>().offset = new Vector2(0, 0);
            GetComponent<BoxCollider2D>().size = new Vector2(2.54f, 1.51f);
        }

    }

    private void SetPlateSomtum()
    {
        // Children are stored in hierarchy order, so the somtum child must come first and the
        // chilli child second.
        elementPlate = new GameObject[gameObject.transform.childCount];

        int i = 0;
        foreach (Transform child in transform)
        {
            elementPlate[i] = child.gameObject;
            i++;
        }

        level = PlayerPrefs.GetInt("LevelSomtumFood");

        // Moves the chilli child to sit on the dish for each food level; values outside 0–3 leave
        // it where it is.
        switch (level)
        {
            case 0:
                elementPlate[1].transform.localPosition = new Vector3(-0.12f, 0.85f, 0f);
                break;
            case 1:
                elementPlate[1].transform.localPosition = new Vector3(-0.24f, 1f, 0f);
                break;
            case 2:
                elementPlate[1].transform.localPosition = new Vector3(-0.39f, 1.1f, 0f);
                break;
            case 3:
                elementPlate[1].transform.localPosition = new Vector3(-0.45f, 1.39f, 0f);
                break;
        }
    }

    void OnMouseDrag()
    {
        if (PauseMenuGame.pauseGame == false)
        {
            // Only a filled plate with somtum and a chilli level can be dragged.
            if (haveSomtum != 0 && chilli != 0)
            {
                // Order 9 draws the dragged plate above other sprites, and the somtum child is
                // kept one layer above the dish.
                GetComponent<SpriteRenderer>().sortingOrder = 9;
                elementPlate[0].GetComponent<SpriteRenderer>().sortingOrder = GetComponent<SpriteRenderer>().sortingOrder + 1;
                // Follows the mouse in world space while keeping z unchanged.
                transform.position = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
                drag = true;
            }
        }
    }

    void OnMouseUp()
    {
        if (PauseMenuGame.pauseGame == false)
        {
            if (haveSomtum != 0 && chilli != 0)
            {
                GetComponent<SpriteRenderer>().sortingOrder = spOrder;
                elementPlate[0].GetComponent<SpriteRenderer>().sortingOrder = GetComponent<SpriteRenderer>().sortingOrder + 1;
                // Snaps back first; if the drop is not over a buyer or a bin, the plate simply
                // stays on its tray.
                transform.localPosition = startVector;
                drag = false;
                if (canPlace)
                {
                    // Serves one dish to the buyer, frees the tray for a new plate and removes
                    // this plate.
                    buyer.GetComponent<BuyerSomtum>().PlaceFood(1);
                    tray.GetComponent<SomtumTray>().havePlate = false;
                    
                    DestroySomtum();

                    //? Tutorial

                    if (coreGame.level == 1)
                    {
                        // Advances the level-1 tip from step 7 to 8 on a successful serve.
                        if (!coreTutorial.canShowTutorialLv1 && coreTutorial.stepTutorialLv1 == 7)
                        {
                            coreTutorial.canShowTutorialLv1 = true;
                            coreTutorial.stepTutorialLv1++;
                        }

                        if (coreGame.tutorial)
                        {
                            // Moves the tutorial from step 15 to 16, once per plate.
                            if (coreTutorial.countTutorial == 15 && !coreGame.endGame && countTutorial == 0)
                            {
                                coreTutorial.countTutorial += 1;
                                countTutorial = 1;
                            }
                        }
                    }

                    //? ---------------------
                }
                if (canPlaceBin)
                {
                    if (binGameObj != null)
                    {
                        binGameObj.GetComponent<LogicBinSomtum>().ScaleReduce();
                        // Sets the bin's penalty to the global somtum price before charging it.
                        binGameObj.GetComponent<LogicBinSomtum>().moneyMinus = CoreGameManager.priceSomtumMinus;
                        binGameObj.GetComponent<LogicBinSomtum>().CallMinusMoney();
                        tray.GetComponent<SomtumTray>().havePlate = false;
                        DestroySomtum();
                    }
                }
            }
        }
    }

    public void DestroySomtum()
    {
        Destroy(this.gameObject);
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // Enter and Stay both mark the bin as the drop target and enlarge it for as long as the
        // plate overlaps it.
        if (other.gameObject.tag == "Bin")
        {
            canPlaceBin = true;
            binGameObj = other.gameObject;
            binGameObj.GetComponent<LogicBinSomtum>().ScalePlus();
        }
    }

    void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.tag == "Bin")
        {
            canPlaceBin = true;
            binGameObj = other.gameObject;
            binGameObj.GetComponent<LogicBinSomtum>().ScalePlus();
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "Bin")
        {
            // Leaving the bin cancels the discard and shrinks the bin back.
            canPlaceBin = false;
            binGameObj.GetComponent<LogicBinSomtum>().ScaleReduce();
        }
    }
}
