/*
 * Drives a draggable serving bowl. Each frame it picks the dish sprite from the saved food level,
 * shows the filling only when haveLaab is 1, and resizes its collider for one tutorial step.
 * Dragging follows the mouse only while haveLaab is nonzero. On release the bowl snaps back to
 * startVector and then either serves the buyer and frees its tray, or, when over a bin, charges a
 * penalty and frees the tray. canPlace and buyer are public fields that are read on release but
 * never set here.
 */
using UnityEngine;

public class BowlLaab : MonoBehaviour
{
    public Vector2 startVector;
    public GameObject[] elementPlate;
    /// <summary>
    /// Index 0 is the empty-plate look and index level+1 is the filled look. With the highest dish
    /// level, 3, index 4 is used.
    /// </summary>
    public Sprite[] spriteElementPlate = new Sprite[6];
    public Sprite[] dishSp = new Sprite[4];
    private SpriteRenderer sp;
    /// <summary>
    /// A value of 0 blocks dragging and shows the empty plate. A value of 1 shows the filling. Any
    /// other nonzero value allows dragging but leaves the filling sprite unchanged.
    /// </summary>
    public int haveLaab;
    public bool canPlace;
    public bool drag;
    public GameObject buyer;
    public GameObject tray;
    private int level;
    public float scalePlusFloat;
    private Vector2 scalePlus;
    private Vector2 scaleOrigin;
    public bool canPlaceBin;
    private GameObject binGameObj;
    private CoreGameManager coreGame;
    private CoreTutorialSomtum coreTutorial;
    /// <summary>
    /// A latch so that this bowl advances the shared tutorial counter at most once.
    /// </summary>
    private int countTutorial;
    // Start is called before the first frame update
    void Start()
    {
        // Runs first so elementPlate is filled before Update reads elementPlate[0].
        SetPlateSomtum();
        // Both scales are captured from the starting scale. For example, scale 1 with
        // scalePlusFloat 1.2 gives 1.2, and ScaleReduce later restores the original 1.
        scalePlus = new Vector2(transform.localScale.x * scalePlusFloat, transform.localScale.y * scalePlusFloat);
        scaleOrigin = new Vector2(transform.localScale.x, transform.localScale.y);
        sp = GetComponent<SpriteRenderer>();
        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManager>();
        coreTutorial = GameObject.Find("CounterCoreGame").GetComponent<CoreTutorialSomtum>();
    }

    // Update is called once per frame
    void Update()
    {
        // Read every frame, so a level saved elsewhere shows up without a reload. It indexes
        // dishSp directly, which has four entries, so only levels 0 to 3 fit.
        level = PlayerPrefs.GetInt("LevelLabFood");
        sp.sprite = dishSp[level];
        switch (haveLaab)
        {
            case 0:
                elementPlate[0].GetComponent<SpriteRenderer>().sprite = spriteElementPlate[0];

                break;
            case 1:
                elementPlate[0].GetComponent<SpriteRenderer>().sprite = spriteElementPlate[level + 1];

                break;

        }

        // In the level-20 tutorial, step 9 grows the collider to 4 by 4 so the bowl is easy to
        // grab; the other steps use the normal size. Tutorial scenes at other levels leave the
        // collider unchanged.
        if (coreGame.tutorial)
        {
            if (coreGame.level == 20)
            {
                if (coreTutorial.countTutorial == 9)
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0f, 0f);
                    GetComponent<BoxCollider2D>().size = new Vector2(4f, 4f);
                }
                else
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0f, 0f);
                    GetComponent<BoxCollider2D>().size = new Vector2(2.59f, 1.27f);
                }

            }
        }
        else
        {
            GetComponent<BoxCollider2D>().offset = new Vector2(0f, 0f);
            GetComponent<BoxCollider2D>().size = new Vector2(2.59f, 1.27f);
        }
    }

    public void ScalePlus()
    {
        transform.localScale = scalePlus;
    }

    public void ScaleReduce()
    {
        transform.localScale = scaleOrigin;
    }

    private void SetPlateSomtum()
    {
        // Filled in hierarchy order, so the first child is the filling renderer that Update swaps.
        elementPlate = new GameObject[gameObject.transform.childCount];

        int number = 0;
        foreach (Transform child in gameObject.transform)
        {
            elementPlate[number] = child.gameObject;
            number++;
        }


    }
    private void OnMouseDrag()
    {
        if (!PauseMenuGame.pauseGame)
        {
            if (haveLaab != 0)
            {
                // Building a Vector2 drops the z from ScreenToWorldPoint, so the bowl sits at z 0
                // while it is dragged.
                transform.position = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
                drag = true;
            }
        }
    }
    private void OnMouseUp()
    {
        if (!PauseMenuGame.pauseGame)
        {
            // The bowl returns to its slot before any checks, so a drop onto nothing just puts it
            // back.
            transform.localPosition = startVector;
            drag = false;
            if (canPlace)
            {
                buyer.GetComponent<BuyerSomtum>().PlaceFood(4);

                // Clearing havePlate lets LogicLabTray spawn a new bowl on this tray.
                tray.GetComponent<LabTray>().havePlate = false;

                // The counter only grows while it is below 100 and saleLaab is 0, so it stops at
                // 100.
                if (PlayerPrefs.GetInt("noSaleLaab") < 100 && PlayerPrefs.GetInt("saleLaab") == 0)
                {
                    int newVal = PlayerPrefs.GetInt("noSaleLaab");

                    newVal++;

                    PlayerPrefs.SetInt("noSaleLaab", newVal);
                }
                // Destroy takes effect at the end of the frame, so the tutorial check below still
                // runs on this object.
                DestroySomtum();

                if (coreGame.tutorial)
                {

                    if (coreGame.level == 20)
                    {
                        if (coreTutorial.countTutorial == 9)
                        {
                            if (!coreGame.endGame)
                            {
                                if (countTutorial == 0)
                                {
                                    coreTutorial.countTutorial++;
                                    countTutorial = 1;
                                }

                            }
                        }
                    }

                }

            }

            // binGameObj is kept after the trigger exit, so canPlaceBin is what decides whether
            // the bin drop applies. The penalty is passed through the bin's moneyMinus before
            // CallMinusMoney.
            if (canPlaceBin)
            {
                if (binGameObj != null)
                {
                    binGameObj.GetComponent<LogicBinSomtum>().ScaleReduce();
                    binGameObj.GetComponent<LogicBinSomtum>().moneyMinus = CoreGameManager.priceSomtumMinus;
                    binGameObj.GetComponent<LogicBinSomtum>().CallMinusMoney();
                    tray.GetComponent<LabTray>().havePlate = false;
                    DestroySomtum();

                }

            }
        }
    }
    public void DestroySomtum()
    {
        Destroy(gameObject);
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Bin")
        {
            canPlaceBin = true;
            binGameObj = other.gameObject;
            binGameObj.GetComponent<LogicBinSomtum>().ScalePlus();
        }

    }
    /// <summary>
    /// Repeats the Enter handling every physics step while overlapping, so the bin stays enlarged
    /// during the hover.
    /// </summary>
    private void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.tag == "Bin")
        {
            canPlaceBin = true;
            binGameObj = other.gameObject;
            binGameObj.GetComponent<LogicBinSomtum>().ScalePlus();
        }

    }
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "Bin")
        {
            canPlaceBin = false;
            binGameObj = other.gameObject;
            binGameObj.GetComponent<LogicBinSomtum>().ScaleReduce();
        }

    }
}
