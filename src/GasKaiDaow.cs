/*
 * Runs the egg frying pan: a limited number of fries, a cook timer that moves the egg through
 * stages, and a paid refill once the uses run out. EggDrag starts a fry by setting cooking,
 * typeStyle and delayCook. Update then runs CookingKaiDaow, which counts delayCook down and pushes
 * stageCook and typeStyle to the KaiDaowDrag on elementKaiDaow. Clicking an empty, idle pan starts
 * RefillGas, which fills RefillImage and restores timeToCook. Reset readies the pan for the next
 * egg, and the remaining uses are kept in PlayerPrefs under timeToCookEgg.
 */
using UnityEngine;
using UnityEngine.UI;

public class GasKaiDaow : MonoBehaviour
{
    public bool cooking;
    public bool refill;

    /// <summary>
    /// 0 when idle, 1 while cooking, 2 once delayCook drops below zero, and 3 once it reaches -10.
    /// OnMouseDrag and OnMouseUp forward events only at 2 or 3.
    /// </summary>
    public int stageCook;

    /// <summary>
    /// Fries left before a refill. It is set from setUpTimeToCook or from the saved value, and
    /// EggDrag decrements it.
    /// </summary>
    public int timeToCook;
    public int setUpTimeToCook;
    public int setUpTimerRifill;
    /// <summary>
    /// Seconds left before the egg reaches stage 2. The value keeps running into negative numbers,
    /// and -10 marks stage 3.
    /// </summary>
    public float delayCook;
    public float delayRefill;
    
    public int typeStyle;

    public GameObject elementKaiDaow;

    public float setUpdelayCook;

    public float scalePlusFloat = 1.1f;

    private Vector2 scalePlus, scaleOrigin;

    public GameObject[] board = new GameObject[2];

    public GameObject CanvasUI;

    public Sprite[] PanSprite;

    private CoreGameManagerCurryRice coreGame;
    private CoreTutorialCurryRice coreTutorial;

    private bool CanPlayAudioEggReady_Bool;
    private bool CanPlayAudioEggBurn_Bool;
    public AudioClip EggReady_Audio,EggBurn_Audio;

    public Image RefillImage;

    private int countTutorial;

    // Achievement
    private int coutAchivement;

    // Start is called before the first frame update
    void Start()
    {
        scalePlus = new Vector2(transform.localScale.x * scalePlusFloat, transform.localScale.y * scalePlusFloat);
        scaleOrigin = new Vector2(transform.localScale.x, transform.localScale.y);

        if(GameObject.Find("CounterCoreGame") != null)
        {
            coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerCurryRice>();
            coreTutorial = GameObject.Find("CounterCoreGame").GetComponent<CoreTutorialCurryRice>();
        }
        SetUpPanKaidDaow();
    }

    public void ScalePlus()
    {
        transform.localScale = scalePlus;
    }

    public void ScaleReduce()
    {
        transform.localScale = scaleOrigin;
    }

    private void SetUpPanKaidDaow()
    {

        // Each audio flag lets its clip play once, until Reset sets the flag again.
        CanPlayAudioEggReady_Bool = true;
        CanPlayAudioEggBurn_Bool = true;

        // Setup timeup Egg follow Gas cook time and timer rifill
            switch (PlayerPrefs.GetInt("LevelGasTimesCurryRice"))
            {
                // Gas level maps to fries and refill seconds: level 0 gives 10 fries and 7 s, 1
                // gives 13 and 5, 2 gives 15 and 3, and 3 gives 20 and 0. Any other saved value
                // leaves the inspector values in place.
                case 0:
                    setUpTimeToCook = 10;
                    setUpTimerRifill = 7;
                    break;
                case 1:
                    setUpTimeToCook = 13;
                    setUpTimerRifill = 5;
                    break;
                case 2:
                    setUpTimeToCook = 15;
                    setUpTimerRifill = 3;
                    break;
                case 3:
                    setUpTimeToCook = 20;
                    setUpTimerRifill = 0;
                    break;

                
            }

        //เช็คเงือนว่าเป็นเล่นครั้งแรกไหม
        if (PlayerPrefs.GetInt("FirstTimeGasKaiDaow") == 0)
        {
            // On the first run the pan starts full, and the saved flag stops this from repeating.
            // Later runs resume the saved count, which is 0 after the last fry until a refill.
            timeToCook = setUpTimeToCook;

            PlayerPrefs.SetInt("FirstTimeGasKaiDaow",1);
            PlayerPrefs.SetInt("timeToCookEgg",timeToCook);
        }
        else
        {
            timeToCook = PlayerPrefs.GetInt("timeToCookEgg");
        }

        // setup speed time follow speed pan
        GetComponent<SpriteRenderer>().sprite = PanSprite[PlayerPrefs.GetInt("LevelSpeedPanCurryRice")];
        // The pan speed level selects both the pan sprite and the cook delay: 7, 5, 3 or 1 seconds
        // for levels 0 to 3. The level must also be a valid index into PanSprite.
        switch (PlayerPrefs.GetInt("LevelSpeedPanCurryRice"))
        {
           case 0:
                    setUpdelayCook = 7;
                    break;
                case 1:
                    setUpdelayCook = 5;
                    break;
                case 2:
                    setUpdelayCook = 3;
                    break;
                case 3:
                    setUpdelayCook = 1;
                    break;
        }
        
    }

    // Update is called once per frame
    void Update()
    {

        if (PauseMenuGame.pauseGame == false)
        {
            // Both timers pause while the egg is dragged off the pan.
            if (elementKaiDaow.GetComponent<KaiDaowDrag>().drag == false)
            {
                if (cooking == true && refill == false)
                {
                    CookingKaiDaow();
                }
                else if (cooking == false && refill == true)
                {
                    RefillGas();
                }
            }

            // With uses left, the panel shows only during a refill. With none left, an idle pan
            // shows both boards and saves the 0 count, and a refilling pan shows only board[0].
            // While the last egg is still cooking, the panel is left unchanged.
            if (timeToCook != 0)
            {
                if (refill == true)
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
            }
            else
            {
                if (cooking == false && refill == false)
                {
                    CanvasUI.SetActive(true);
                    board[0].SetActive(true);
                    board[1].SetActive(true);
                    PlayerPrefs.SetInt("timeToCookEgg",timeToCook);
                }
                else if (cooking == false && refill == true)
                {
                    CanvasUI.SetActive(true);
                    board[0].SetActive(true);
                    board[1].SetActive(false);
                }
            }
        }
        else
        {
        }

        #region TUtorial

            // coreGame is null when the scene has no CounterCoreGame, and then the collider
            // resizing is skipped.
            if(coreGame != null)
            {
                if(coreGame.tutorial ==true)
                {
                    if(coreGame.level == 5)
                    {
                        // The collider grows at step 3 of level 5 and at step 5 of level 10, the
                        // steps that follow the egg becoming ready, so the pan is easy to press;
                        // otherwise it keeps the normal size.
                        if(coreTutorial.countTutorial == 3)
                        {
                            GetComponent<BoxCollider2D>().offset = new Vector2(0.1f, -0.3f);
                            GetComponent<BoxCollider2D>().size = new Vector2(4f,4.2f);
                        }
                        else
                        {
                            GetComponent<BoxCollider2D>().offset = new Vector2(-0.1f, -0.6f);
                            GetComponent<BoxCollider2D>().size = new Vector2(2.4f, 3f);
                        }
                        
                    }
                     else if(coreGame.level == 10)
                    {
                        if(coreTutorial.countTutorial == 5)
                        {
                            GetComponent<BoxCollider2D>().offset = new Vector2(0.1f, -0.3f);
                            GetComponent<BoxCollider2D>().size = new Vector2(4f,4.2f);
                        }
                        else
                        {
                            GetComponent<BoxCollider2D>().offset = new Vector2(-0.1f, -0.6f);
                            GetComponent<BoxCollider2D>().size = new Vector2(2.4f, 3f);
                        }
                        
                    }
                }
                else
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(-0.1f, -0.6f);
                    GetComponent<BoxCollider2D>().size = new Vector2(2.4f, 3f);
                }
            }

        #endregion 


    }

    private void CookingKaiDaow()
    {

       // Outside the tutorial, delayCook runs down until it reaches -10. In the tutorial it stops
       // as soon as it is no longer above 0, so a tutorial egg reaches stage 2 and never stage 3.
       // Example: with setUpdelayCook 7 the egg is at stage 1 for 7 s, at stage 2 for the next 10
       // s, and at stage 3 after 17 s.
       if(delayCook > -10)
        {
            if(coreGame.tutorial ==false)
            {
                if (delayCook > -10)
                {
                    delayCook -= Time.deltaTime;
                }
                
            }
            else if(coreGame.tutorial ==true)
            {
                if (delayCook > -0)
                {
                    delayCook -= Time.deltaTime;
                }  
            }
                // Stage 1 is written every frame while the timer runs; once delayCook is negative,
                // the checks below overwrite it in the same frame.
                stageCook = 1;
    
                elementKaiDaow.GetComponent<KaiDaowDrag>().typeStyle = typeStyle;
                elementKaiDaow.GetComponent<KaiDaowDrag>().stage = stageCook;
        }
       
        

        if (delayCook > -10 && delayCook < 0)
        {
            if(CanPlayAudioEggReady_Bool)
            {
                RadkhaoSoundManager.Instance.PlaysoundFX(EggReady_Audio, 2F);
                CanPlayAudioEggReady_Bool = false;
            }
            
            stageCook = 2;

            elementKaiDaow.GetComponent<KaiDaowDrag>().typeStyle = typeStyle;
            elementKaiDaow.GetComponent<KaiDaowDrag>().stage = stageCook;

            #region tutorial

            if(coreGame.tutorial ==true)
            {
                switch (coreGame.level)
                {
                    case 5:
                        // Each pan advances the tutorial at most once: at step 2 on level 5, or at
                        // step 4 on level 10.
                        if(countTutorial == 0 && coreTutorial.countTutorial == 2)
                        {
                            coreTutorial.countTutorial +=1;
                            countTutorial = 1;
                        }

                        break;
                    case 10:
                        if(countTutorial == 0 && coreTutorial.countTutorial == 4)
                        {
                            coreTutorial.countTutorial +=1;
                            countTutorial = 1;

                        }

                        break;
                }
 
            }
            #endregion

            // coutAchivement makes each egg count once. Reaching stage 2 adds one to noCookEggs,
            // but only below a cap of 150 and while cookEggs is 0. If the same egg then reaches
            // stage 3, the count resets to 0, so noCookEggs counts the eggs since the last one
            // that reached stage 3.
            if(coutAchivement == 0 && PlayerPrefs.GetInt("noCookEggs") < 150 && PlayerPrefs.GetInt("cookEggs") == 0)
            {
                int cookEggs = PlayerPrefs.GetInt("noCookEggs");
                cookEggs +=  1;
                PlayerPrefs.SetInt("noCookEggs",cookEggs);  
                coutAchivement = 1;
            }


        }

        if (delayCook <= -10)
        {
            if(CanPlayAudioEggBurn_Bool)
            {
                RadkhaoSoundManager.Instance.PlaysoundFX(EggBurn_Audio, 2F);
                CanPlayAudioEggBurn_Bool = false;
            }
            
            stageCook = 3;    
            elementKaiDaow.GetComponent<KaiDaowDrag>().typeStyle = typeStyle;
            elementKaiDaow.GetComponent<KaiDaowDrag>().stage = stageCook;

            if(coutAchivement == 1 && PlayerPrefs.GetInt("noCookEggs") < 150 && PlayerPrefs.GetInt("cookEggs") == 0)
            {
                int cookEggs = 0;
                PlayerPrefs.SetInt("noCookEggs",cookEggs);  
                coutAchivement = 2;
            }


        }
    }

    /// <summary>
    /// Pressing on the pan lets the player grab the egg once it is at stage 2 or 3, by forwarding
    /// the events to KaiDaowDrag.
    /// </summary>
    private void OnMouseDrag()
    {
        switch (stageCook)
        {
            case 2 :
            elementKaiDaow.GetComponent<KaiDaowDrag>().OnMouseDrag();
            break;
            case 3:
            elementKaiDaow.GetComponent<KaiDaowDrag>().OnMouseDrag();
            break;
        }
    }

    private void OnMouseUp()
    {
        switch (stageCook)
        {
            case 2 :
            elementKaiDaow.GetComponent<KaiDaowDrag>().OnMouseUp();
            break;
            case 3:
            elementKaiDaow.GetComponent<KaiDaowDrag>().OnMouseUp();
            break;

        }
    }

    private void OnMouseDown()
    {

        if(PauseMenuGame.pauseGame == false)
        {
            // A refill starts only when the uses are gone and the pan is idle, and 50 is taken
            // from the shared stage money at once.
            if (timeToCook <= 0 && cooking == false && refill == false)
            {
                delayRefill = setUpTimerRifill;
                refill = true;
                cooking = false;
                CoreGameManagerCurryRice.moneyTotalInStage -= 50;
            }
        }
        
    }


    /// <summary>
    /// Refill progress kept between frames: delayshowRefill counts up while delayRefill counts
    /// down.
    /// </summary>
    float delayshowRefill, x, bar, curBar;
    
    private void RefillGas()
    { 
        // fillAmount is elapsed time divided by refill time. With setUpTimerRifill 5, after 2 s x
        // is 20, bar is 40 and fillAmount is 0.4. With a refill time of 0 this branch is skipped,
        // and the refill ends on the next call.
        if (delayRefill > 0)
        {
            delayRefill -= Time.deltaTime;
            delayshowRefill += Time.deltaTime;
            x = 100f / setUpTimerRifill;
            bar = delayshowRefill * x;
            curBar = bar / 100;
            RefillImage.fillAmount = curBar;
        }
        else if (delayRefill <= 0)
        {
            // Completion clears the progress values so the next refill starts from an empty bar,
            // then restores the uses and saves them.
            refill = false;
            cooking = false;
            bar = 0;
            curBar = 0;
            delayshowRefill = 0;
            RefillImage.fillAmount = 0;

            timeToCook = setUpTimeToCook;


            PlayerPrefs.SetInt("timeToCookEgg",timeToCook);
        }

    }

    /// <summary>
    /// Zeroing delayRefill makes a pending RefillGas finish on its next call, while the uses are
    /// restored and saved right away.
    /// </summary>
    public void EndFinishedRefillEndGame()
    {
        delayRefill = 0;
        timeToCook = setUpTimeToCook;
        PlayerPrefs.SetInt("timeToCookEgg",timeToCook);
    }

        /// <summary>
        /// Readies the pan for another egg: the delay returns to setUpdelayCook, both stages go
        /// back to 0, and the audio and achievement guards are set again. timeToCook and typeStyle
        /// are not changed.
        /// </summary>
        public void Reset()
    {

        CanPlayAudioEggReady_Bool = true;
        CanPlayAudioEggBurn_Bool = true;

        cooking = false;
        stageCook = 0;
        delayCook = setUpdelayCook;
        elementKaiDaow.GetComponent<KaiDaowDrag>().stage = 0;

        coutAchivement = 0;
    }
}
