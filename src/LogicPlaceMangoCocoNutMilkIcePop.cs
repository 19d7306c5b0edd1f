/*
 * Dish spawner for the mango coconut milk station. In Start it reads the saved tray upgrade to
 * decide how many of its child trays (1 to 3) are unlocked, and shows a dish sprite for the saved
 * dish level. A tap, routed by game level and tutorial state like the other stations and limited
 * to step 3 in the level 7 tutorial, spawns a new dish on the first unlocked tray without one. The
 * spawned dish is given that tray position as its return point.
 */
using UnityEngine;

public class LogicPlaceMangoCocoNutMilkIcePop : MonoBehaviour
{
    public GameObject prefebBowlIcePop;

    /// <summary>
    /// Number of unlocked trays. PutDish and SetUpLogicTray index Trays up to this count, so it
    /// must not exceed the number of filled slots.
    /// </summary>
    public int level;
    public int levelCoconutMilk;
    public GameObject[] Trays;
    private int coutTray;
    public Sprite[] spTotalDish = new Sprite[4];
    public SpriteRenderer spR;
    public AudioClip PlatePlace_Audio;
    private CoreGameManagerIcePop coreGame;
    private CoreTutorialIcePop coreTutorial;


    void Start()
    {
        SetUpLogicTray();
        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerIcePop>();
        coreTutorial = coreGame.GetComponent<CoreTutorialIcePop>();
    }

    void Update()
    {
        if (coreGame.tutorial == true)
        {
            if (coreGame.level == 7)
            {
                if (coreTutorial.countTutorial == 3)
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0.1f, 0);
                    GetComponent<BoxCollider2D>().size = new Vector2(3.7f, 3.8f);
                }
                else
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0, 0);
                    GetComponent<BoxCollider2D>().size = new Vector2(1.8f, 1.3f);
                }
            }
        }
        else
        {
            GetComponent<BoxCollider2D>().offset = new Vector2(0, 0);
            GetComponent<BoxCollider2D>().size = new Vector2(1.8f, 1.3f);
        }
    }

    private void SetUpLogicTray()
    {
        // Maps saved tray levels 0, 1 and 2 to 1, 2 and 3 unlocked trays. Any other value leaves
        // level at its Inspector value.
        switch (PlayerPrefs.GetInt("LevelTrayeMangoCocoNutMilkIcePop"))
        {
            case 0:
                level = 1;
                break;
            case 1:
                level = 2;
                break;
            case 2:
                level = 3;
                break;
        }

        levelCoconutMilk = PlayerPrefs.GetInt("LevelMangoCocoNutMilkIcePop");
        spR.sprite = spTotalDish[levelCoconutMilk];

        // The array is sized to the child count, but only the first three children are stored. Any
        // further slots stay null.
        coutTray = transform.childCount;
        Trays = new GameObject[coutTray];
        int n = 0;
        foreach (Transform children in transform)
        {
            if (n < 3)
            {
                Trays[n] = children.gameObject;
            }
            n++;
        }

        // Unlocks the first level trays in child order. For example, saved tray level 1 gives
        // level 2, so trays 0 and 1 unlock and tray 2 keeps its own lock state.
        for (int i = 0; i < level; i++)
        {
            Trays[i].GetComponent<TrayMangoCocoNutMilkIcePop>().lockTray = false;
            Trays[i].GetComponent<TrayMangoCocoNutMilkIcePop>().SetUpTrayLock();
        }
    }



    private void OnMouseDown()
    {
        if (!PauseMenuGame.pauseGame)
        {
            if (coreGame.level < 7)
            {
                if (coreGame.tutorial == false)
                {
                    coreGame.ShowUnlockNextLevel(2);
                }
            }
            else
            {
                if (coreGame.tutorial == false)
                {
                    PutDish();
                }
                else
                {
                    if (coreGame.level == 7)
                    {
                        if (!coreGame.endGame)
                        {
                            // In the level 7 tutorial, a dish is spawned only at step 3, which
                            // then advances to step 4, the mango step.
                            if (coreTutorial.countTutorial == 3)
                            {
                                PutDish();
                                coreTutorial.countTutorial++;
                            }
                        }
                    }
                    else
                    {
                        PutDish();
                    }
                }
            }
        }

    }

    /// <summary>
    /// Walks the unlocked trays in order and spawns one dish on the first tray whose haveDish is
    /// false. When every tray already holds a dish, nothing is spawned and no sound plays.
    /// </summary>
    private void PutDish()
    {
        for (int i = 0; i < level; i++)
        {
            if (Trays[i].GetComponent<TrayMangoCocoNutMilkIcePop>().lockTray == false)
            {
                if (Trays[i].GetComponent<TrayMangoCocoNutMilkIcePop>().haveDish == false)
                {
                    var dish = (GameObject)Instantiate(prefebBowlIcePop, transform.position, Quaternion.identity);
                    // The dish is created without a parent, so its local position is its world
                    // position. It sits 0.12 above the tray, and that spot becomes the point the
                    // dish returns to after a failed drop.
                    dish.transform.localPosition = new Vector2(Trays[i].transform.position.x, Trays[i].transform.position.y + 0.12f);
                    dish.GetComponent<DishMangoCocoNutMilk>().startVector = dish.transform.localPosition;
                    // Jumps the index to level to stop after spawning one dish.
                    i = level;
                    IcePopSoundManager.Instance.PlaysoundFX(PlatePlace_Audio, 3f);
                }
            }
        }
    }
}
