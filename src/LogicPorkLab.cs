/*
 * The click target for putting pork on the stove. Clicking at level 20 or above calls MovePork,
 * which starts a cook on the linked GasLabLogic if it has uses left and is idle. Outside the
 * tutorial a use is taken and saved for gas levels 0 to 2, and the timer gets the stove's
 * speed-based delay. In the tutorial no use is spent and the delay is 4 s. In the level-20
 * tutorial the click works only on step 1, which it advances once, and the collider is enlarged
 * during that step.
 */
using UnityEngine;

public class LogicPorkLab : MonoBehaviour
{
    public GasLabLogic gas;
    private CoreGameManager coreGame;
    private CoreTutorialSomtum coreTutorial;

    public AudioClip PotStartCooking_Audio;
    private int countTutorial;

    void Start()
    {
        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManager>();
        coreTutorial = GameObject.Find("CounterCoreGame").GetComponent<CoreTutorialSomtum>();
    }
    private void Update()
    {
        if (coreGame.tutorial)
        {

            if (coreGame.level == 20)
            {
                // Step 1 enlarges the collider so the first pork click is easy to hit.
                if (coreTutorial.countTutorial == 1)
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0f, 0.35f);
                    GetComponent<BoxCollider2D>().size = new Vector2(3.35f, 3.35f);
                }
                else
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0f, 0.31f);
                    GetComponent<BoxCollider2D>().size = new Vector2(2.63f, 1.66f);
                }

            }
        }
        else
        {
            GetComponent<BoxCollider2D>().offset = new Vector2(0f, 0.31f);
            GetComponent<BoxCollider2D>().size = new Vector2(2.63f, 1.66f);
        }


    }

    private void OnMouseDown()
    {
        if (!PauseMenuGame.pauseGame)
        {
            if (coreGame.level < 20)
            {
                if (!coreGame.tutorial)
                {
                    coreGame.ShowUnlockNextLevel(0);
                }

            }
            else
            {
                if (!coreGame.tutorial)
                {
                    if (gas.timeToCook > 0)
                    {
                        MovePork();
                    }

                }
                else
                {
                    if (coreGame.level == 20)
                    {
                        if (coreTutorial.countTutorial == 1)
                        {
                            if (!coreGame.endGame)
                            {
                                MovePork();

                                if (countTutorial == 0)
                                {
                                    coreTutorial.countTutorial++;
                                    countTutorial = 1;
                                }

                            }

                        }

                    }
                    else
                    {
                        // Tutorial scenes at other levels skip the step gating.
                        MovePork();
                    }
                }
            }
        }

    }
    private void MovePork()
    {
        // All three conditions must hold, so a click during cooking or a refill, or while burnt
        // pork is still on the stove, does nothing.
        if (gas.timeToCook > 0 && !gas.cooking && gas.canCook)
        {
            gas.cooking = true;
            gas.canCook = false;
            SomtumSoundManager.Instance.PlaysoundFX(PotStartCooking_Audio, 2);

            // Only gas levels 0 to 2 spend a use. At level 3 the stock never drops, which matches
            // GasLabLogic starting level 3 full every time.
            switch (PlayerPrefs.GetInt("LevelGasInSomtum"))
            {
                case 0:
                    if (!coreGame.tutorial)
                    {
                        gas.timeToCook--;
                        PlayerPrefs.SetInt("timeToCookGasInSomtum", gas.timeToCook);
                    }

                    break;
                case 1:
                    if (!coreGame.tutorial)
                    {
                        gas.timeToCook--;
                        PlayerPrefs.SetInt("timeToCookGasInSomtum", gas.timeToCook);
                    }

                    break;
                case 2:
                    if (!coreGame.tutorial)
                    {
                        gas.timeToCook--;
                        PlayerPrefs.SetInt("timeToCookGasInSomtum", gas.timeToCook);
                    }

                    break;

            }

            // Loading delayCook is what lets CookingPork count down from the full delay.
            if (!coreGame.tutorial)
            {
                gas.delayCook = gas.setUpdelayCook;
            }
            else
            {
                gas.delayCook = 4f;
            }
        }

    }

}
