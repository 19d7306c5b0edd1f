/*
 * Runs the mango peeling station in the ice pop stage. On Start it reads upgrade levels from
 * PlayerPrefs to pick the peel time and stock size, and restores or initialises the saved mango
 * count. A click starts a timed peel when stock remains and the dish has room, or refills an empty
 * stock for money. Update shows the empty panel, advances the peel through MadeMango, and reshapes
 * the collider during the level 7 tutorial. Each finished peel plays a sound, lowers the saved
 * stock, adds a mango to the dish and updates a counter of mangoes made.
 */
using UnityEngine;
using System;

public class MangoIcePop : MonoBehaviour {

    public int levelDelay;
    public int levelNumberMango;
    public GameObject panelUi;
    public float setUpTimerDelayMade;
    public float delayMade;
    public int numberMango;
    public int numBerMaxMango;
    public bool made;
    public DishMangoIcePop dishMango;

    Animator anim;
    CoreGameManagerIcePop coreGame;
    CoreTutorialIcePop coreTutorial;
    AudioSource source;
    public AudioClip MangoReady_Audio;

    /// <summary>
    /// SetUp runs before coreGame is found, which works only because SetUp touches PlayerPrefs
    /// alone.
    /// </summary>
    void Start()
    {
        SetUp();
        anim = GetComponent<Animator>();
        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerIcePop>();
        coreTutorial = coreGame.GetComponent<CoreTutorialIcePop>();
        source = GetComponent<AudioSource>();
    }

    void SetUp()
    {
        //setup timer made
        levelDelay = PlayerPrefs.GetInt("LevelSpeedMangoIcePop");
        // A higher speed upgrade shortens the peel: level 0 takes 10 seconds and level 3 takes 4.
        // Any other value keeps the Inspector value.
        switch (levelDelay)
        {
            case 0:
                setUpTimerDelayMade = 10.0f;
                break;
            case 1:
                setUpTimerDelayMade = 8.0f;
                break;
            case 2:
                setUpTimerDelayMade = 6.0f;
                break;
            case 3:
                setUpTimerDelayMade = 4.0f;
                break;
        }
        //setup number mango
        levelNumberMango = PlayerPrefs.GetInt("LevelNumberMangoIcePop");
        // Stock capacity by upgrade level: 5, 7, 10 or 15 mangoes.
        switch (levelNumberMango)
        {
            case 0:
                numBerMaxMango = 5;
                break;
            case 1:
                numBerMaxMango = 7;
                break;
            case 2:
                numBerMaxMango = 10;
                break;
            case 3:
                numBerMaxMango = 15;
                break;
        }

        // On the very first run the stock starts full and is saved; after that the saved count is
        // restored, so stock carries over between sessions.
        switch (PlayerPrefs.GetInt("FirstTimeNumberMango"))
        {
            case 0:
                numberMango = numBerMaxMango;
                PlayerPrefs.SetInt("NumBerMangoIcePop", numberMango);
                PlayerPrefs.SetInt("FirstTimeNumberMango", 1);
                break;
            case 1:
            default:
                numberMango = PlayerPrefs.GetInt("NumBerMangoIcePop");
                break;
        }
    }

    void Update()
    {

        //reup number mango when empty
        if (numberMango > 0)
        {
            panelUi.SetActive(false);
        }
        else if (numberMango <= 0)
        {
            panelUi.SetActive(true);
        }
        //check made
        if (made)
        {
            MadeMango();
        }
        // Driving the Peel animation from made keeps it playing for exactly as long as a peel is
        // in progress.
        anim.SetBool("Peel", made);

        if (coreGame.tutorial == true)
        {
            switch (coreGame.level)
            {
                case 7:
                    // During step 1 of the level 7 tutorial, the collider grows to 3.7x3.8 so the
                    // guided tap is easy to hit; otherwise it returns to 2.0x1.2.
                    if (coreTutorial.countTutorial == 1)
                    {
                        GetComponent<BoxCollider2D>().offset = new Vector2(0.1f, 0.0f);
                        GetComponent<BoxCollider2D>().size = new Vector2(3.7f, 3.8f);
                    }
                    else
                    {
                        GetComponent<BoxCollider2D>().offset = new Vector2(0.0f, 0.0f);
                        GetComponent<BoxCollider2D>().size = new Vector2(2.0f, 1.2f);
                    }
                    break;
            }
        }
        else
        {
            GetComponent<BoxCollider2D>().offset = new Vector2(0.0f, 0.0f);
            GetComponent<BoxCollider2D>().size = new Vector2(2.0f, 1.2f);
        }
    }

    void OnMouseDown()
    {
        if (PauseMenuGame.pauseGame == false)
        {
            // Below level 7 the station is locked, and outside the tutorial a click only shows the
            // unlock prompt.
            if (coreGame.level < 7)
            {
                if (coreGame.tutorial == false)
                {
                    coreGame.ShowUnlockNextLevel(2);
                }
            }
            else
            {
                if (!made)
                {
                    if (numberMango > 0)
                    {
                        // A peel starts only when not already peeling, stock is above 0, and the
                        // dish count is not exactly at its maximum.
                        if (!dishMango.numBerMangoInDish.Equals(dishMango.maxNumBerMangoInDish))
                        {
                            if (!coreGame.tutorial)
                            {
                                made = true;
                                delayMade = setUpTimerDelayMade;
                            }
                            else
                            {
                                switch (coreGame.level)
                                {
                                    case 7:
                                        if (!coreGame.endGame)
                                        {
                                            made = true;
                                            // The tutorial peel uses a fixed 3 seconds, whatever
                                            // the speed upgrade.
                                            delayMade = 3.0f;

                                            if (coreTutorial.countTutorial == 1)
                                            {
                                                coreTutorial.countTutorial++;//Click Mango
                                            }
                                        }
                                        break;
                                }
                            }
                        }
                    }
                    else if (numberMango <= 0)
                    {
                        //refill number mango
                        numberMango = numBerMaxMango;
                        PlayerPrefs.SetInt("NumBerMangoIcePop", numberMango);
                        int m = PlayerPrefs.GetInt("Money") - 30;
                        PlayerPrefs.SetInt("Money", m);
                        coreGame.RefillUpdate();
                    }
                }
            }
        }
    }

    void MadeMango()
    {
        // The loop sound restarts whenever it stops, for as long as the countdown runs; delayMade
        // is lowered by frame time each Update.
        if (delayMade > 0)
        {
            delayMade -= Time.deltaTime;

            if (!source.isPlaying)
            {
                source.Play();
            }
        }
        else if (delayMade <= 0)
        {
            if (source.isPlaying)
            {
                source.Stop();
            }
            // Completion: stop the loop, play the ready sound, clear made, and take one mango from
            // stock before placing it in the dish.
            IcePopSoundManager.Instance.PlaysoundFX(MangoReady_Audio, 3.0f);

            made = false;
            //number mango --
            numberMango--;
            PlayerPrefs.SetInt("NumBerMangoIcePop", numberMango);

            //make mango
            dishMango.CeateMangoInDish();

            if (coreGame.tutorial == true)
            {
                switch (coreGame.level)
                {
                    case 7:
                        if(!coreGame.endGame)
                        {
                            if(coreTutorial.countTutorial == 2)
                            {
                                coreTutorial.countTutorial++;
                            }
                        }
                        break;
                }
            }

            // Every fourth mango raises "noUseMangoKG" by one, but only while "useMangoKG" is 0
            // and the value is below 10. For example, a counter at 3 becomes 4, the value goes
            // from 2 to 3, and the counter resets to 0.
            int countMango = PlayerPrefs.GetInt("countMango");
            countMango++;
            if (countMango == 4)
            {
                if(PlayerPrefs.GetInt("noUseMangoKG") < 10)
                {
                    if(PlayerPrefs.GetInt("useMangoKG") == 0)
                    {
                        int useMangoKG = PlayerPrefs.GetInt("noUseMangoKG");
                        useMangoKG++;
                        PlayerPrefs.SetInt("noUseMangoKG", useMangoKG);
                    }
                }
                countMango = 0;
                PlayerPrefs.SetInt("countMango", countMango);
            }
            else
            {
                PlayerPrefs.SetInt("countMango", countMango);
            }
        }
    }

    /// <summary>
    /// Setting the delay to 0 makes an ongoing peel finish on the next Update; it has no effect
    /// when made is false.
    /// </summary>
    public void EndFinishedRefillEndGame()
    {
        delayMade = 0.0f;
    }
}
