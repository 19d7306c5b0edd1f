/*
 * A mango stock dish with a limited, persisted number of mango portions that the player taps to
 * add mango to tray dishes. Its capacity comes from a saved upgrade level: 3, 6, 9 or 12 portions.
 * The count is saved to PlayerPrefs on every change, so stock carries over between sessions.
 * CeateMangoInDish refills the stock in steps of 3, and a tap moves one portion into the first
 * tray dish without mango. Tap routing and tutorial collider sizing follow the same level 7 and
 * tutorial-step rules as the other stations, here at step 4.
 */
using UnityEngine;
using UnityEngine.UI;

public class DishMangoIcePop : MonoBehaviour
{
    public int levelDishMango;
    public int numBerMangoInDish;
    /// <summary>
    /// Capacity set in SettUp from the saved level. A saved level outside 0 to 3 leaves its
    /// previous value unchanged.
    /// </summary>
    public int maxNumBerMangoInDish;

    public SpriteRenderer sp;
    public SpriteRenderer mangoInDish;

    public Sprite[] spDish = new Sprite[4];
    public Sprite[] spMangoInDish = new Sprite[4];

    private CoreGameManagerIcePop coreGame;
    private CoreTutorialIcePop coreTutorial;
    public AudioClip MangoPlace_Audio;
    public TrayMangoCocoNutMilkIcePop[] trayBowl = new TrayMangoCocoNutMilkIcePop[3];
    void Start()
    {
        SettUp();
        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerIcePop>();
        coreTutorial = coreGame.GetComponent<CoreTutorialIcePop>();
    }

    void SettUp()
    {

        levelDishMango = (PlayerPrefs.GetInt("LevelNumBerMangoInDishIcePop"));
        // This sprite is only an initial value. Update picks between the filled and empty sprites
        // every frame.
        sp.sprite = spMangoInDish[levelDishMango];
        switch (levelDishMango)
        {
            case 0:
                maxNumBerMangoInDish = 3;
                break;
            case 1:
                maxNumBerMangoInDish = 6;
                break;
            case 2:
                maxNumBerMangoInDish = 9;
                break;
            case 3:
                maxNumBerMangoInDish = 12;
                break;
        }

        numBerMangoInDish = PlayerPrefs.GetInt("NumBerMangoInDish");

    }

    void Update()
    {
        // Shows the mango sprite while any portion remains, and the empty dish sprite at zero.
        if (numBerMangoInDish != 0)
        {
            sp.sprite = spMangoInDish[levelDishMango];
        }
        else
        {
            sp.sprite = spDish[levelDishMango];
        }

        if (coreGame.tutorial == true)
        {
            if (coreGame.level == 7)
            {
                if (coreTutorial.countTutorial == 4)
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0, 0.2f);
                    GetComponent<BoxCollider2D>().size = new Vector2(7f, 7f);
                }
                else
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0, 0);
                    GetComponent<BoxCollider2D>().size = new Vector2(3.2f, 2f);
                }
            }
        }
        else
        {
            GetComponent<BoxCollider2D>().offset = new Vector2(0, 0);
            GetComponent<BoxCollider2D>().size = new Vector2(3.2f, 2f);
        }

    }

    /// <summary>
    /// Adds 3 portions and clamps at capacity. For example, with capacity 6 and 5 in stock, 5 + 3 =
    /// 8 exceeds 6, so the count becomes 6; with 2 in stock it becomes 5. The result is saved at
    /// once.
    /// </summary>
    public void CeateMangoInDish()
    {
        if ((numBerMangoInDish + 3) <= maxNumBerMangoInDish)
        {
            numBerMangoInDish = numBerMangoInDish + 3;
        }
        else if ((numBerMangoInDish + 3) > maxNumBerMangoInDish)
        {
            numBerMangoInDish = maxNumBerMangoInDish;
        }

        PlayerPrefs.SetInt("NumBerMangoInDish", numBerMangoInDish);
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
                    PutInDish();
                }
                else
                {
                    if (coreGame.level == 7)
                    {
                        if (!coreGame.endGame)
                        {

                            // In the level 7 tutorial, mango is placed only at step 4, and the
                            // step then advances to 5, which is the coconut milk step.
                            if (coreTutorial.countTutorial == 4)
                            {
                                PutInDish();
                                coreTutorial.countTutorial++;
                            }
                        }
                    }
                    else
                    {
                        PutInDish();
                    }
                }
            }
        }

    }

    /// <summary>
    /// Does nothing when the stock is empty. Otherwise it gives mango to the first unlocked tray
    /// whose dish has none, uses up one portion, saves the count and plays a sound. For example,
    /// with 3 portions and two empty dishes, one tap leaves 2 portions and fills only the first
    /// dish.
    /// </summary>
    private void PutInDish()
    {
        if (numBerMangoInDish > 0)
        {
            for (int i = 0; i < trayBowl.Length; i++)
            {
                if (trayBowl[i].lockTray == false)
                {
                    if (trayBowl[i].dish != null)
                    {
                        if (trayBowl[i].dish.GetComponent<DishMangoCocoNutMilk>().haveMango == 0)
                        {
                            trayBowl[i].dish.GetComponent<DishMangoCocoNutMilk>().haveMango = 1;
                            // Ends the loop so a tap never uses more than one portion.
                            i = trayBowl.Length;
                            numBerMangoInDish = numBerMangoInDish - 1;
                            PlayerPrefs.SetInt("NumBerMangoInDish", numBerMangoInDish);
                            IcePopSoundManager.Instance.PlaysoundFX(MangoPlace_Audio, 3f);
                        }
                    }
                }
            }
        }
    }
}
