/*
 * Runs a stove that cooks pork, with a limited stock of uses (timeToCook) saved in PlayerPrefs and
 * a paid refill. LogicPorkLab starts a cook by setting cooking, clearing canCook and loading
 * delayCook. Update then calls CookingPork, which moves the pork from raw to done to burnt as
 * delayCook counts down. Clicking done pork hands it to PotCookLab. Burnt pork must be dragged
 * onto a bin through PorkDragLap before the stove frees up. When the stock hits zero, a click
 * starts RefillGas, which restores the stock after setUpTimerRifill seconds; the cooking, canCook
 * and refill flags together pick which timer runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class GasLabLogic : MonoBehaviour
{
    public bool canCook = true;
    public int level, levelSpeed;
    public int setUpTimeToCook;
    public int timeToCook;
    public bool cooking, drag;
    public bool refill;
    public string porkCookName, porkDragName, potCookName;
    public GameObject porkObjCook, porkObjDrag, potCook;
    /// <summary>
    /// Indexed by stageCook: 0 raw, 1 done, 2 burnt.
    /// </summary>
    public Sprite[] porkObjSprite = new Sprite[3];
    public Sprite porkObjSpriteDragBurn;
    public float setUpdelayCook;
    public float delayCook;
    public float setUpTimerRifill;
    public float delayRefill;
    public CoreGameManager coreGame;
    public CoreTutorialSomtum coreTutorial;
    public int stageCook;
    public GameObject[] board = new GameObject[2];
    public GameObject CanvasUI;
    /// <summary>
    /// Is 0 on a fresh save, which makes Start seed the stock from the level table.
    /// </summary>
    private int firsttime;
    public ParticleSystem smoke;
    public Image RefillImage;
    private int countTutorial;
    private float bar, x, curBar;
    private float delayshowRefill;
    // Start is called before the first frame update
    void Start()
    {
        porkObjCook.SetActive(false);
        porkObjDrag.SetActive(false);
        // These saved values are read only here, so later upgrades apply on the next scene load.
        level = PlayerPrefs.GetInt("LevelGasInSomtum");
        firsttime = PlayerPrefs.GetInt("FirstTimeGasLaabSomtum");
        levelSpeed = PlayerPrefs.GetInt("LevelSpeedGasInSomtum");



        // A higher gas level gives more uses and a shorter refill; level 3 has a refill time of 0.
        // Any level outside 0 to 3 leaves both fields at their serialized values.
        switch (level)
        {
            case 0:

                setUpTimeToCook = 10;
                setUpTimerRifill = 7f;

                break;
            case 1:

                setUpTimeToCook = 13;
                setUpTimerRifill = 5f;

                break;
            case 2:

                setUpTimeToCook = 15;
                setUpTimerRifill = 3f;

                break;
            case 3:

                setUpTimeToCook = 20;
                setUpTimerRifill = 0f;

                break;

        }
        // On the first run the stock is seeded and saved. After that, levels 0 to 2 restore the
        // saved remaining uses, while level 3 always starts full. LogicPorkLab never spends a use
        // at level 3.
        if (firsttime == 0)
        {
            timeToCook = setUpTimeToCook;
            PlayerPrefs.SetInt("FirstTimeGasLaabSomtum", 1);
            PlayerPrefs.SetInt("timeToCookGasInSomtum", timeToCook);
        }
        else
        {
            switch (level)
            {
                case 0:
                    timeToCook = PlayerPrefs.GetInt("timeToCookGasInSomtum");
                    break;
                case 1:
                    timeToCook = PlayerPrefs.GetInt("timeToCookGasInSomtum");
                    break;
                case 2:
                    timeToCook = PlayerPrefs.GetInt("timeToCookGasInSomtum");
                    break;
                default:
                    timeToCook = setUpTimeToCook;
                    break;
            }
        }

        stageCook = 0;

        // A saved stock of 0 leaves canCook false, so nothing cooks until a refill.
        if (timeToCook > 0)
        {
            cooking = false;
            canCook = true;
            drag = false;
            refill = false;
        }
        else
        {
            cooking = false;
            canCook = false;
            drag = false;
            refill = false;
        }


        // The speed upgrade sets the cook delay, from 11 s at level 0 to 8 s at level 3. Other
        // values keep the serialized delay.
        if (levelSpeed == 0)
        {
            setUpdelayCook = 11f;
        }
        else if (levelSpeed == 1)
        {
            setUpdelayCook = 10f;
        }
        else if (levelSpeed == 2)
        {
            setUpdelayCook = 9f;
        }
        else if (levelSpeed == 3)
        {
            setUpdelayCook = 8f;
        }


        RefillImage.fillAmount = 0f;


    }

    // Update is called once per frame
    void Update()
    {
        if (!PauseMenuGame.pauseGame)
        {
            // The cook timer needs cooking set with canCook and refill clear. The refill timer
            // needs refill set with cooking and canCook clear. While paused neither timer
            // advances, but the UI switch below still runs.
            if (cooking && !canCook && !refill)
            {
                CookingPork();
            }
            else if (!cooking && !canCook && refill)
            {
                RefillGas();
            }
        }
        // With an empty stock and an idle stove, both boards show and the collider grows so the
        // refill click is easy to hit. During a refill only board 0 shows.
        switch (timeToCook)
        {
            case 0:
                if (!cooking && !refill && canCook)
                {
                    CanvasUI.SetActive(true);

                    board[0].SetActive(true);
                    board[1].SetActive(true);

                    GetComponent<BoxCollider2D>().offset = new Vector2(0f, 0.62f);
                    GetComponent<BoxCollider2D>().size = new Vector2(2.5f, 2f);
                    // Saves the empty stock every frame while the stove sits idle and empty.
                    PlayerPrefs.SetInt("timeToCookGasInSomtum", timeToCook);

                }
                else if (!cooking && refill)
                {
                    CanvasUI.SetActive(true);

                    board[0].SetActive(true);
                    board[1].SetActive(false);
                }

                break;



            default:
                if (refill)
                {
                    CanvasUI.SetActive(true);

                    board[0].SetActive(true);
                    board[1].SetActive(false);
                }
                else
                {
                    CanvasUI.SetActive(false);

                    board[0].SetActive(false);
                    board[1].SetActive(false);
                }


                if (coreGame.tutorial)
                {

                    if (coreGame.level == 20)
                    {
                        // Tutorial step 3 enlarges the collider so the click on the done pork is
                        // easy to hit.
                        if (coreTutorial.countTutorial == 3)
                        {
                            GetComponent<BoxCollider2D>().offset = new Vector2(0.36f, 0.18f);
                            GetComponent<BoxCollider2D>().size = new Vector2(3.25f, 3f);
                        }
                        else
                        {
                            GetComponent<BoxCollider2D>().offset = new Vector2(0f, 0.22f);
                            GetComponent<BoxCollider2D>().size = new Vector2(2.5f, 1.2f);
                        }

                    }
                }
                else
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0f, 0.22f);
                    GetComponent<BoxCollider2D>().size = new Vector2(2.5f, 1.2f);
                }




                break;


        }


    }

    private void CookingPork()
    {
        porkObjCook.SetActive(true);

        // delayCook starts at setUpdelayCook. It is raw above 0, done from 0 down to -10, and
        // burnt at -10. With an 11 s delay the pork is done after 11 s and burnt after 21 s. The
        // stage is reset to 0 here and then overwritten below within the same frame.
        if (delayCook > -10f)
        {
            if (!coreGame.tutorial)
            {
                delayCook -= Time.deltaTime;
            }
            else if (coreGame.tutorial)
            {
                // In the tutorial the timer runs only while the previous frame ended at stage 0.
                // Once the pork is done, stageCook stays 1 and the countdown halts, so tutorial
                // pork never burns.
                if (stageCook == 0)
                {
                    delayCook -= Time.deltaTime;
                }

            }




            // Checking isPlaying keeps the smoke from restarting every frame.
            if (smoke.isPlaying == false)
            {
                smoke.Play();
            }

            stageCook = 0;
            porkObjCook.GetComponent<SpriteRenderer>().sprite = porkObjSprite[stageCook];
        }

        if (delayCook <= 0 && delayCook > -10)
        {
            stageCook = 1;
            porkObjCook.GetComponent<SpriteRenderer>().sprite = porkObjSprite[stageCook];

            if (coreGame.tutorial)
            {
                if (coreGame.level == 20)
                {
                    if (coreTutorial.countTutorial == 2)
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
        if (delayCook <= -10f)
        {

            stageCook = 2;
            porkObjCook.GetComponent<SpriteRenderer>().sprite = porkObjSprite[stageCook];

            // Clearing cooking stops the CookingPork calls, but canCook stays false. The stove
            // stays blocked until the burnt pork is dropped in a bin in OnMouseUp.
            cooking = false;
            smoke.Stop();

        }


    }

    /// <summary>
    /// The fill equals the elapsed time over setUpTimerRifill, because x, bar and the division by
    /// 100 cancel out. For example, a 7 s refill after 3.5 s gives 0.5. When setUpTimerRifill is 0,
    /// delayRefill starts at 0 and the completion branch runs at once, so the division is never
    /// reached.
    /// </summary>
    private void RefillGas()
    {
        smoke.Stop();
        if (delayRefill > 0f)
        {
            delayRefill -= Time.deltaTime;
            delayshowRefill += Time.deltaTime;

            x = 100 / setUpTimerRifill;
            bar = delayshowRefill * x;
            curBar = bar / 100;

            RefillImage.fillAmount = curBar;

        }
        else if (delayRefill <= 0f)
        {

            // Completion makes the stove idle again with a full stock, saves that stock and
            // empties the bar.
            refill = false;
            canCook = true;
            cooking = false;

            bar = 0;
            curBar = 0;
            delayshowRefill = 0;
            RefillImage.fillAmount = 0;
            timeToCook = setUpTimeToCook;
            PlayerPrefs.SetInt("timeToCookGasInSomtum", timeToCook);

        }
    }
    /// <summary>
    /// Zeroing the remaining time makes the next RefillGas call finish the refill, but only if
    /// refill is set and the game is not paused.
    /// </summary>
    public void EndFinishedRefillEndGame()
    {
        delayRefill = 0f;
    }

    private void OnMouseDown()
    {
        if (!PauseMenuGame.pauseGame)
        {
            // Below level 20 the stove is locked; outside the tutorial a click only shows the
            // unlock prompt.
            if (coreGame.level < 20)
            {
                if (!coreGame.tutorial)
                {
                    coreGame.ShowUnlockNextLevel(0);
                }

            }
            else
            {
                switch (stageCook)
                {
                    case 0:
                        // A stage-0 click with an empty stock starts a refill and takes 50 from
                        // the stage money. The refill check stops repeated clicks from charging
                        // again.
                        if (timeToCook <= 0 && !cooking)
                        {
                            if (!refill)
                            {
                                delayRefill = setUpTimerRifill;
                                refill = true;
                                canCook = false;
                                CoreGameManager.moneyTotalInStage -= 50;
                            }

                        }

                        break;
                    case 1:

                        if (!potCook.GetComponent<PotCookLab>().porkHave)
                        {
                            // Done pork moves only if the pot holds no pork and its cooking value
                            // is below 1. Otherwise the click is ignored and the pork keeps
                            // heading toward burnt outside the tutorial.
                            if (potCook.GetComponent<PotCookLab>().cooking < 1)
                            {

                                cooking = false;
                                canCook = true;
                                stageCook = 0;
                                smoke.Stop();
                                porkObjDrag.transform.position = porkObjCook.transform.position;



                                porkObjCook.SetActive(false);
                                porkObjDrag.SetActive(false);
                                potCook.GetComponent<PotCookLab>().porkHave = true;
                                potCook.GetComponent<PotCookLab>().childInPotObj[1].SetActive(true);


                                if (coreGame.tutorial)
                                {
                                    if (coreGame.level == 20)
                                    {
                                        if (coreTutorial.countTutorial == 3)
                                        {
                                            if (!coreGame.endGame)
                                            {
                                                // countTutorial must already be 1, which happens
                                                // only after this stove has advanced the done-pork
                                                // step.
                                                if (countTutorial == 1)
                                                {
                                                    coreTutorial.countTutorial++;
                                                    countTutorial = 2;
                                                }
                                            }
                                        }
                                    }
                                }


                            }
                        }
                        break;
                }
            }

        }
    }
    private void OnMouseDrag()
    {
        if (!PauseMenuGame.pauseGame)
        {
            switch (stageCook)
            {
                // Only burnt pork can be dragged. A separate drag object follows the mouse with
                // the burnt sprite, and clearing cooking freezes the timer.
                case 2:

                    smoke.Stop();
                    cooking = false;
                    porkObjDrag.SetActive(true);
                    porkObjCook.SetActive(false);
                    porkObjDrag.GetComponent<PorkDragLap>().stagePork = stageCook;
                    porkObjDrag.GetComponent<SpriteRenderer>().sprite = porkObjSpriteDragBurn;
                    porkObjDrag.transform.position = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);

                    break;
            }
        }

    }
    private void OnMouseUp()
    {
        if (!PauseMenuGame.pauseGame)
        {
            switch (stageCook)
            {
                case 2:
                    switch (porkObjDrag.GetComponent<PorkDragLap>().canPlace)
                    {
                        // Dropped away from the bin: setting cooking restarts CookingPork. Because
                        // delayCook is still at or below -10, that call shows the burnt pork back
                        // on the stove and clears cooking again.
                        case 0:
                            cooking = true;
                            porkObjDrag.SetActive(false);
                            break;
                        // Dropped on the bin: the bin charges the penalty and the stove resets to
                        // idle with canCook true. The drag object's state is cleared for the next
                        // use. Any other canPlace value does nothing.
                        case 2:
                            cooking = false;
                            canCook = true;
                            stageCook = 0;
                            porkObjDrag.GetComponent<PorkDragLap>().PlaceOnBin();
                            porkObjDrag.transform.position = porkObjCook.transform.position;
                            porkObjDrag.GetComponent<PorkDragLap>().canPlace = 0;
                            porkObjDrag.GetComponent<PorkDragLap>().stagePork = 0;
                            porkObjCook.SetActive(false);
                            porkObjDrag.SetActive(false);

                            break;
                    }
                    break;
            }
        }
    }
}
