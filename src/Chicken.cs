using UnityEngine;

/// <summary>
/// One place on the chicken grill (a child of CoreGameManager.ObjChickens[0]). state: 0 empty,
/// 2 grilling, 1 ready to serve. A tap on an empty place puts a chicken on the grill, while the grill
/// size upgrade leaves room; a grilled one is ready once the chicken tray upgrade leaves room, and
/// waits on the grill till then. A ready one can be dragged onto a customer, which BuyerSomtum marks
/// with canPlaceBuyer and buyers. Released anywhere else, it goes back to its place.
/// </summary>
public class Chicken : MonoBehaviour
{
    public int state;
    public bool canPlaceBuyer;
    public BuyerSomtum buyers;
    public float setUpDelayGrill;
    public float delayGrill;
    public Sprite rawSp;
    public Sprite[] chickenSp = new Sprite[4];
    private SpriteRenderer sp;
    private Vector2 startVector;
    private CoreGameManager coreGame;
    private CoreTutorialSomtum coreTutorial;
    private int countTutorial;

    void Start()
    {
        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManager>();
        coreTutorial = GameObject.Find("CounterCoreGame").GetComponent<CoreTutorialSomtum>();
        sp = GetComponent<SpriteRenderer>();
        startVector = transform.localPosition;
        state = 0;

        // The grill speed upgrade: 11, 10, 9 or 8 seconds for levels 0 to 3.
        switch (PlayerPrefs.GetInt("LevelSpeedChickenSomtum"))
        {
            case 0:
                setUpDelayGrill = 11f;
                break;
            case 1:
                setUpDelayGrill = 10f;
                break;
            case 2:
                setUpDelayGrill = 9f;
                break;
            case 3:
                setUpDelayGrill = 8f;
                break;
        }
    }

    void Update()
    {
        switch (state)
        {
            case 0:
                sp.sprite = null;
                break;
            case 1:
                // The chicken upgrade level picks the dish, as it picks its price.
                sp.sprite = chickenSp[PlayerPrefs.GetInt("LevelChickenFood")];
                break;
            case 2:
                sp.sprite = rawSp;
                break;
        }

        if (!PauseMenuGame.pauseGame && state == 2)
        {
            if (delayGrill > 0)
            {
                delayGrill -= Time.deltaTime;
            }
            else if (CountState(1) <= PlayerPrefs.GetInt("LevelTrayChickenSomtum"))
            {
                state = 1;

                // Only the chicken whose tap moved step 1 on may move step 2 on.
                if (coreGame.tutorial && coreGame.level == 6 && coreTutorial.countTutorial == 2 && !coreGame.endGame && countTutorial == 1)
                {
                    coreTutorial.countTutorial++;
                    countTutorial = 2;
                }
            }
        }
    }

    void OnMouseDown()
    {
        if (!PauseMenuGame.pauseGame)
        {
            // Below level 6 the grill is locked and a tap only shows the unlock prompt.
            if (coreGame.level < 6)
            {
                if (!coreGame.tutorial)
                {
                    coreGame.ShowUnlockNextLevel(0);
                }
            }
            else if (state == 0 && CountState(2) <= PlayerPrefs.GetInt("LevelGrillSomtum"))
            {
                state = 2;
                // The tutorial grills in a fixed 4 seconds.
                if (!coreGame.tutorial)
                {
                    delayGrill = setUpDelayGrill;
                }
                else
                {
                    delayGrill = 4f;
                }

                if (coreGame.tutorial && coreGame.level == 6 && coreTutorial.countTutorial == 1 && !coreGame.endGame && countTutorial == 0)
                {
                    coreTutorial.countTutorial++;
                    countTutorial = 1;
                }
            }
        }
    }

    void OnMouseDrag()
    {
        if (!PauseMenuGame.pauseGame && state == 1)
        {
            transform.position = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
        }
    }

    void OnMouseUp()
    {
        if (!PauseMenuGame.pauseGame && state == 1)
        {
            transform.localPosition = startVector;
            if (canPlaceBuyer)
            {
                buyers.PlaceFood(3);
                state = 0;

                if (coreGame.tutorial && coreGame.level == 6 && coreTutorial.countTutorial == 4 && !coreGame.endGame && countTutorial == 2)
                {
                    coreTutorial.countTutorial++;
                    countTutorial = 3;
                }
            }
        }
    }

    // How many places of the grill are in the state given: one to four grill and wait ready, by the
    // upgrades' levels 0 to 3.
    int CountState(int value)
    {
        int count = 0;
        foreach (Transform place in transform.parent)
        {
            if (place.GetComponent<Chicken>().state == value)
            {
                count++;
            }
        }
        return count;
    }
}
