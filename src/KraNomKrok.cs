/*
 * A finished piece on the tray that the player drags to a buyer or to the bin. While dragged it
 * follows the mouse and draws at a raised sorting order. On release it snaps back to startVector.
 * It then either calls PlaceFood(3) on the buyer or charges 10 through the bin, destroying itself
 * in both cases. Its sprite follows a stored upgrade level, and its collider grows during one
 * tutorial step.
 */
using UnityEngine;

public class KraNomKrok : MonoBehaviour {
    public bool canPlace;
    public bool canPlaceBin;
    public GameObject buyer;
    public Vector2 startVector;
    bool dragging;
    int sortSP;
    int level;

    public Sprite[] spSprite = new Sprite[4];

    GameObject binGameObj;
    CoreGameManagerIcePop coreGame;
    CoreTutorialIcePop coreTutorial;
    void Start()
    {
        // The scene sorting order is saved so it can be restored after a drag raises it to 10.
        sortSP = GetComponent<SpriteRenderer>().sortingOrder;
        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerIcePop>();
        coreTutorial = coreGame.GetComponent<CoreTutorialIcePop>();

        level = PlayerPrefs.GetInt("LevelKhanomKrokIcePop");

    }
    // Update is called once per frame
    void Update()
    {
        if (dragging)
        {
            GetComponent<SpriteRenderer>().sortingOrder = 10;
        }
        else if (!dragging)
        {
            GetComponent<SpriteRenderer>().sortingOrder = sortSP;
        }
        // spSprite holds four sprites, indexed directly by the stored level.
        GetComponent<SpriteRenderer>().sprite = spSprite[level];

        if(coreGame.tutorial)
        {
            if (coreGame.level == 16)
            {
                // In tutorial step 4 on level 16 the hit box grows to 8 by 8. Other steps use the
                // normal 3.4 by 2.1 box.
                if (coreTutorial.countTutorial == 4)
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0, 0);
                    GetComponent<BoxCollider2D>().size = new Vector2(8, 8);
                }
                else
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0, 0);
                    GetComponent<BoxCollider2D>().size = new Vector2(3.4f, 2.1f);
                }
            }
        }
        else
        {
            GetComponent<BoxCollider2D>().offset = new Vector2(0, 0);
            GetComponent<BoxCollider2D>().size = new Vector2(3.4f, 2.1f);
        }
    }
    private void OnMouseDrag()
    {
        if (!PauseMenuGame.pauseGame)
        {
            dragging = true;
            // Only the x and y of the cursor's world point are used, so z becomes 0.
            this.transform.position = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
        }
    }
    private void OnMouseUp()
    {
        if (!PauseMenuGame.pauseGame)
        {
            dragging = false;
            // The position resets before the checks, so a piece that is neither served nor binned
            // just returns to its slot. If both flags are set, nothing else happens.
            transform.localPosition = startVector;
            if (canPlace && !canPlaceBin)
            {
                buyer.GetComponent<BuyerIcePop>().PlaceFood(3);

                // Serving a piece advances tutorial step 4 on level 16.
                if (coreGame.tutorial && coreGame.level == 16 && !coreGame.endGame && coreTutorial.countTutorial == 4)
                {
                    coreTutorial.countTutorial++;
                }
                this.DestroyObj();
            }
            else if (!canPlace && canPlaceBin)
            {
                canPlaceBin = false;
                binGameObj.GetComponent<LogicBinIcePop>().ScaleReduce();
                binGameObj.GetComponent<LogicBinIcePop>().moneyMinus = 10;
                binGameObj.GetComponent<LogicBinIcePop>().CallMinusMoney();
                binGameObj = null;
                this.DestroyObj();
            }
        }
    }
    public void DestroyObj()
    {
        Destroy(this.gameObject);
    }
    //private
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.name == "Bin")
        {
            canPlaceBin = true;
            binGameObj = other.gameObject;
            binGameObj.GetComponent<LogicBinIcePop>().ScalePlus();
        }
    }
    /// <summary>
    /// Stay repeats the Enter logic on every physics step, keeping the bin enlarged and referenced
    /// while the piece overlaps it.
    /// </summary>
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
            binGameObj.GetComponent<LogicBinIcePop>().ScaleReduce();
            binGameObj = null;
        }
    }
}
