/*
 * Coconut milk pot the player taps to pour milk into the first dish that lacks it. Every frame it
 * sizes its click collider from the tutorial state, enlarging it at tutorial step 5 of level 7. A
 * tap is routed by game level and tutorial state: below level 7 it only asks the game manager to
 * show the unlock prompt, and from level 7 it fills a dish. Both references are looked up in Start
 * from the object named "CounterCoreGame".
 */
using UnityEngine;

public class CocoNutMilkPot : MonoBehaviour
{
    private CoreGameManagerIcePop coreGame;
    private CoreTutorialIcePop coreTutorial;
    public AudioClip MangoSauce_Audio;

    /// <summary>
    /// Trays searched in index order when pouring. Lower indices are filled first.
    /// </summary>
    public TrayMangoCocoNutMilkIcePop[] trayBowl = new TrayMangoCocoNutMilkIcePop[3];

    void Start()
    {
        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerIcePop>();
        coreTutorial = coreGame.GetComponent<CoreTutorialIcePop>();
    }

    private void Update()
    {
        // At tutorial step 5 of level 7 the collider grows to 6 by 6 so the highlighted pot is
        // easy to hit. In a tutorial on any other level the collider is not touched here.
        if (coreGame.tutorial == true)
        {
            if (coreGame.level == 7)
            {
                if (coreTutorial.countTutorial == 5)
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0, 0.2f);
                    GetComponent<BoxCollider2D>().size = new Vector2(6f, 6f);
                }
                else
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0, 0.2f);
                    GetComponent<BoxCollider2D>().size = new Vector2(3.3f, 2.5f);
                }
            }
        }
        else
        {
            GetComponent<BoxCollider2D>().offset = new Vector2(0, 0.2f);
            GetComponent<BoxCollider2D>().size = new Vector2(3.3f, 2.5f);
        }
    }



    private void OnMouseDrag()
    {

    }


    private void OnMouseUp()
    {
       
    }

    private void OnMouseDown()
    {
        if (!PauseMenuGame.pauseGame)
        {
            // Below level 7, a tap outside the tutorial only calls ShowUnlockNextLevel(2). During
            // a tutorial on those levels the tap does nothing.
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
                    // In the level 7 tutorial, pouring is accepted only at step 5 and only before
                    // endGame. The step then advances to 6, which lets the finished dish be
                    // dragged. Tutorials on later levels pour without restriction.
                    if (coreGame.level == 7)
                    {
                        if (!coreGame.endGame)
                        {
                            if (coreTutorial.countTutorial == 5)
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
    /// Scans unlocked trays in order and fills the first dish whose haveCoconutMilk is 0. For
    /// example, if tray 0 is already filled and tray 1 is empty, tray 1 gets the milk and tray 2 is
    /// left alone. No sound plays when no dish qualifies.
    /// </summary>
    private void PutInDish()
    {
        for (int i = 0; i < trayBowl.Length; i++)
        {
            if (trayBowl[i].lockTray == false)
            {
                if (trayBowl[i].dish != null)
                {
                    if (trayBowl[i].dish.GetComponent<DishMangoCocoNutMilk>().haveCoconutMilk == 0)
                    {
                        trayBowl[i].dish.GetComponent<DishMangoCocoNutMilk>().haveCoconutMilk = 1;
                        // Setting i to the array length ends the loop after the first fill, so one
                        // tap fills one dish.
                        i = trayBowl.Length;
                        IcePopSoundManager.Instance.PlaysoundFX(MangoSauce_Audio, 3f);
                    }
                }
            }
        }
    }
}
