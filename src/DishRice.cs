/*
 * Shows a plated dish built from its child sprites and lets the player drag it to serve or throw
 * away. Start caches the sprite renderer, the two scales, the tutorial managers and the saved
 * upgrade levels. Update then redraws the plate, rice, two curry slots and egg slot each frame
 * from the integer fields, and resizes the collider for the level 1 tutorial. Releasing with
 * canPlace set calls PlaceFood(1) on the buyer, releasing over a latched bin charges 10 through
 * LogicBinCurryRice, and both free the tray and destroy the dish; any other release snaps it back
 * to startVector.
 */
using UnityEngine;
using UnityEngine.UI;

public class DishRice : MonoBehaviour
{
    public Vector2 startVector;
    /// <summary>
    /// Filled by SetDish in child order. Update expects child 0 to be the rice, 1 and 2 the curry
    /// slots and 3 the egg slot, so the object needs at least four children.
    /// </summary>
    public GameObject[] elementDishRice;
    /// <summary>
    /// Indexed by levelDish, so the saved rice level must stay below the array length; the same
    /// holds for every level-indexed sprite array below.
    /// </summary>
    public Sprite[] dishSP = new Sprite[4];
    public Sprite[] riceSP = new Sprite[2];
    /// <summary>
    /// Index into riceSP, so 0 or 1 with the default size; 0 also blocks dragging and releasing in
    /// OnMouseDrag and OnMouseUp.
    /// </summary>
    public int rice;

    public Sprite[] kraPaoSP = new Sprite[4];
    public Sprite[] padPukSP = new Sprite[4];
    public Sprite[] mooWanSP = new Sprite[4];
    public Sprite[] yumSP = new Sprite[4];
    public Sprite[] keowWanSP = new Sprite[4];
    /// <summary>
    /// 0, or any value outside 1 to 6, clears the first curry sprite; 1 to 6 select kraPaoSP,
    /// padPukSP, mooWanSP, yumSP, keowWanSP and joodSP in that order. typeCurryTwo works the same
    /// way for the second slot.
    /// </summary>
    public int typeCurryOne;
    public int typeCurryTwo;
    /// <summary>
    /// 1 shows kaiDaowSP, 2 shows omletSP, and any other value clears the egg slot.
    /// </summary>
    public int kai;
    public Sprite[] joodSP = new Sprite[4];
    public Sprite[] kaiDaowSP = new Sprite[4];
    public Sprite[] omletSP = new Sprite[4];

    public SpriteRenderer Dish;
    public float scalePlusFloat = 1.1f;

    private Vector2 scalePlus, scaleOrigin;

    public bool canPlace;
    public bool canPlaceBin;
    public GameObject buyer;

    public GameObject binGameObj;

    public GameObject tray;
    private int levelDish,levelKraPao,levelPadPuk,levelMooWan,levelYum,levelKeowWan,levelJood,levelKaiDaow,levelOmlet;

    private CoreGameManagerCurryRice coreGame;
    private CoreTutorialCurryRice coreTutorial;

    public bool dragging;
    /// <summary>
    /// Per-dish flag that lets this dish advance the shared tutorial counter at most once.
    /// </summary>
    private int countTutorial;

    // Start is called before the first frame update
    void Start()
    {
        // Builds elementDishRice before Update first indexes it.
        SetDish();

        Dish = this.GetComponent<SpriteRenderer>();
        // Both scales come from the scale the dish has when Start runs: with scale 1 and the
        // default factor 1.1, ScalePlus sets 1.1 and ScaleReduce restores 1.
        scalePlus = new Vector2(transform.localScale.x * scalePlusFloat,transform.localScale.y * scalePlusFloat);
        scaleOrigin = new Vector2(transform.localScale.x,transform.localScale.y);
        // Both managers come from the same scene object, which must exist under this name or Start
        // throws.
        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerCurryRice>();
        coreTutorial = GameObject.Find("CounterCoreGame").GetComponent<CoreTutorialCurryRice>();

        // PlayerPrefs.GetInt returns 0 for a missing key, so a fresh save shows level 0 sprites.
        // The levels are read only here, so upgrades saved later show only on dishes created after
        // them.
        levelDish = PlayerPrefs.GetInt("LevelRiceCurryRice");
        levelKraPao = PlayerPrefs.GetInt("LevelKraPaoCurryRice");
        levelPadPuk = PlayerPrefs.GetInt("LevelPudPhukCurryRice");
        levelMooWan = PlayerPrefs.GetInt("LevelMooWanCurryRice");
        levelYum = PlayerPrefs.GetInt("LevelYumCurryRice");
        levelKeowWan = PlayerPrefs.GetInt("LevelGaengKeowWanCurryRice");
        levelJood = PlayerPrefs.GetInt("LevelGangJudCurryRice");
        levelKaiDaow = PlayerPrefs.GetInt("LevelKaiDaowCurryRice");
        levelOmlet = PlayerPrefs.GetInt("LevelOmeletCurryRice");
    }

    private void SetDish()
    {
        elementDishRice = new GameObject[gameObject.transform.childCount];
        int i = 0;
        foreach (Transform t in transform)
        {
            elementDishRice[i] = t.gameObject;
            i++;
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
    // Update is called once per frame
    void Update()
    {
        // The sprites are rebuilt every frame from the fields. Other code changes a dish's look
        // only by setting rice, typeCurryOne, typeCurryTwo and kai.
        Dish.sprite = dishSP[levelDish];
        elementDishRice[0].GetComponent<SpriteRenderer>().sprite = riceSP[rice];

        switch (typeCurryOne)
        {
            default:
                elementDishRice[1].GetComponent<SpriteRenderer>().sprite = null;
            break;
            case 1:
                elementDishRice[1].GetComponent<SpriteRenderer>().sprite = kraPaoSP[levelKraPao];
                break;
            case 2:
                elementDishRice[1].GetComponent<SpriteRenderer>().sprite = padPukSP[levelPadPuk];
                break;
            case 3:
                elementDishRice[1].GetComponent<SpriteRenderer>().sprite = mooWanSP[levelMooWan];
                break;
            case 4:
                elementDishRice[1].GetComponent<SpriteRenderer>().sprite = yumSP[levelYum];
                break;
            case 5:
                elementDishRice[1].GetComponent<SpriteRenderer>().sprite = keowWanSP[levelKeowWan];
                break;
            case 6:
                elementDishRice[1].GetComponent<SpriteRenderer>().sprite = joodSP[levelJood];
                break;
        }

        switch (typeCurryTwo)
        {
            default:
                elementDishRice[2].GetComponent<SpriteRenderer>().sprite = null;
            break;
            case 1:
                elementDishRice[2].GetComponent<SpriteRenderer>().sprite = kraPaoSP[levelKraPao]; 
                break;
            case 2:
                elementDishRice[2].GetComponent<SpriteRenderer>().sprite = padPukSP[levelPadPuk];
                break;
            case 3:
                elementDishRice[2].GetComponent<SpriteRenderer>().sprite = mooWanSP[levelMooWan];
                break;
            case 4:
                elementDishRice[2].GetComponent<SpriteRenderer>().sprite = yumSP[levelYum];
                break;
            case 5:
                elementDishRice[2].GetComponent<SpriteRenderer>().sprite = keowWanSP[levelKeowWan];
                break;
            case 6:
                elementDishRice[2].GetComponent<SpriteRenderer>().sprite = joodSP[levelJood];
                break;
        }

        switch (kai)
        {
            default:
                elementDishRice[3].GetComponent<SpriteRenderer>().sprite = null;
                break;
            case 1:
                elementDishRice[3].GetComponent<SpriteRenderer>().sprite = kaiDaowSP[levelKaiDaow];
                break;
            case 2:
                elementDishRice[3].GetComponent<SpriteRenderer>().sprite = omletSP[levelOmlet];
                break;
        }

        #region Tutorial

            // At step 4 of the level 1 tutorial the collider grows into a larger target; outside
            // the tutorial it is held at the normal size. During the tutorial on other levels it
            // is left as it is.
            if(coreGame.tutorial == true )
            {
                if(coreGame.level == 1)
                {
                    if(coreTutorial.countTutorial == 4)
                    {
                         GetComponent<BoxCollider2D>().offset = new Vector2(-0.15f, -0.25f);
                         GetComponent<BoxCollider2D>().size = new Vector2(3.4f, 3.75f);
                    }
                    else
                    {
                         GetComponent<BoxCollider2D>().offset = new Vector2(0f, -0.5f);
                         GetComponent<BoxCollider2D>().size = new Vector2(1.8f, 2f);
                    }   
                      
                }
                
            }
            else
            {
                 GetComponent<BoxCollider2D>().offset = new Vector2(0f, -0.5f);
                 GetComponent<BoxCollider2D>().size = new Vector2(1.8f, 2f);
            }

        #endregion

    }

    public void OnMouseDrag()
    {
        // PauseMenuGame.pauseGame is a static flag, so one pause stops every dish from moving.
        if (!PauseMenuGame.pauseGame)
        {
            if (rice != 0)
            {
                // Only the x and y of the pointer's world point are used, so the dish follows the
                // pointer without leaving its plane.
                transform.position = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);

                dragging = true;
            }
        }
    }

    public void OnMouseUp()
    {
        if (!PauseMenuGame.pauseGame)
        {
            if (rice != 0)
            {
                dragging = false;
                // canPlace is never set in this class, while canPlaceBin comes from the bin
                // triggers below. Serving requires that the dish is not over a bin at the same
                // time.
                if (canPlace == true && canPlaceBin == false)
                {
                    buyer.GetComponent<BuyerCurryRice>().PlaceFood(1);
                    tray.GetComponent<TrayCurryRice>().haveDish = false;

                    if(coreGame.tutorial == true && coreGame.level == 1)
                    {
                        // Advances the tutorial only from step 4, the step that enlarges the
                        // collider, and only once per dish.
                        if(countTutorial == 0 && coreTutorial.countTutorial == 4)
                        {
                            coreTutorial.countTutorial ++;
                            countTutorial = 1;
                        }
                        
                    }
                    // Destroy takes effect at the end of the frame, so the checks below still run,
                    // but canPlace is true here and neither of them matches.
                    DestroyObj();

                }
                if (canPlace == false && canPlaceBin == false)
                {
                    // This is a localPosition, so startVector is relative to the dish's parent.
                    transform.localPosition = startVector;
                }
                else if (canPlace == false && canPlaceBin == true)
                {

                    tray.GetComponent<TrayCurryRice>().haveDish = false;

                    binGameObj.GetComponent<LogicBinCurryRice>().ScaleReduce();
                    // The charge is set right before CallMinusMoney, which is how this class tells
                    // the bin how much to deduct.
                    binGameObj.GetComponent<LogicBinCurryRice>().moneyMinus = 10;
                    binGameObj.GetComponent<LogicBinCurryRice>().CallMinusMoney();



                    DestroyObj();
                }
            }
        }
    }

    public void DestroyObj()
    {
        Destroy(this.gameObject);
    }



    /// <summary>
    /// Only the first bin touched is latched while binGameObj is null. Repeating the
    /// OnTriggerEnter2D check here picks up a bin the dish already overlaps.
    /// </summary>
    private void OnTriggerStay2D(Collider2D other)
    {
        if(other.gameObject.tag == "Bin" && binGameObj == null){
            canPlaceBin = true;
            binGameObj = other.gameObject;
            binGameObj.GetComponent<LogicBinCurryRice>().ScalePlus();
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.tag == "Bin" && binGameObj == null){
            canPlaceBin = true;
            binGameObj = other.gameObject;
            binGameObj.GetComponent<LogicBinCurryRice>().ScalePlus();
        }
    }


    private void OnTriggerExit2D(Collider2D other)
    {
        // Any collider tagged Bin clears the latch and restores the latched bin's scale.
        if(other.gameObject.tag == "Bin")
        {                
                canPlaceBin = false;
                binGameObj.GetComponent<LogicBinCurryRice>().ScaleReduce();
                binGameObj = null;
        }
    }
}
