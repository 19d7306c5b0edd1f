/*
 * Runs the papaya-scraping station. A click starts one scrape if the bowl has room and uses
 * remain. Update then slides the object above the bowl, counts down delayMade, and calls
 * logicPapaya.SpawnPapayaFuzz when the countdown ends. Each scrape uses one of timeToCook; at
 * zero, a click buys a full refill for 50 money. The remaining count is saved to PlayerPrefs so it
 * carries over between sessions. The level-1 tutorial is advanced through the shared
 * CoreTutorialSomtum.countTutorial counter.
 */
using UnityEngine;

public class Papyasource : MonoBehaviour
{
    //? Setup time
    public int papayaMax;
    /// <summary>
    /// Scrapes left; each scrape decrements it, and a refill restores it to setUpTimeToCook.
    /// </summary>
    public int timeToCook;
    /// <summary>
    /// Full stock for one refill; its half is also the threshold for the middle sprite in Update.
    /// </summary>
    public int setUpTimeToCook;
    
    public Animator anim;
    private LogicPapaya logicPapaya;
    /// <summary>
    /// True while a scrape is running; it drives the Animator "Scrape" bool, the movement in Update
    /// and the countdown.
    /// </summary>
    public bool scrape;

    public float setUpdelayMade;
    /// <summary>
    /// Seconds left in the current scrape; it is reset from setUpdelayMade, or to 5 in the
    /// tutorial, each time a scrape starts.
    /// </summary>
    public float delayMade;

    private CoreGameManager coreGame;

    private CoreTutorialSomtum coreTutorial;

    //? effect
    public ParticleSystem par;
    public GameObject CanvasUI;

    public Sprite[] Papaya_Sprite;

    /// <summary>
    /// [0] is the resting position captured in Start; [1] is the scraping position above the bowl.
    /// </summary>
    public Vector2[] moveIt = new Vector2[2];

    //? Sound
    private AudioSource source;
    public AudioClip PapayaChop_Audio;
    public AudioClip PapayaScrape_Audio;

    //? Tutorial
    private int countTutorial;

    void Start()
    {

        //? Sound
        source = GetComponent<AudioSource>();
        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManager>();
        coreTutorial = GameObject.Find("CounterCoreGame").GetComponent<CoreTutorialSomtum>();
        logicPapaya = GameObject.Find("A bowl Papaya").GetComponent<LogicPapaya>();
        scrape = false;

        //? Setting position moveIt
        moveIt[0] = new Vector2(transform.localPosition.x ,transform.localPosition.y);
        // Sits 0.9 units above the bowl's local position, so both objects must share a parent
        // space for this to line up.
        moveIt[1] = new Vector2(logicPapaya.transform.localPosition.x, logicPapaya.transform.localPosition.y + 0.9f);

        //? Set Data Speed To Cook
        switch (PlayerPrefs.GetInt("LevelSpeedPapaya"))
        {
            case 0:
                setUpdelayMade = 13;
                setUpTimeToCook = 10;
                break;
            case 1:
                setUpdelayMade = 12;
                setUpTimeToCook = 13;
                break;
            case 2:
                setUpdelayMade = 11;
                setUpTimeToCook = 15;
                break;
            case 3:
                setUpdelayMade = 9;
                setUpTimeToCook = 20;
                break;
        }

        // Levels 0–3 map to a bowl capacity of 3 to 6.
        switch (PlayerPrefs.GetInt("LevelPapaya"))
        {
            case 0:
                papayaMax = 3;
                break;
            case 1:
                papayaMax = 4;
                break;
            case 2:
                papayaMax = 5;
                break;
            case 3:
                papayaMax = 6;
                break;
        }

        //? Check for Tutorial
        int CheckFirstTime = PlayerPrefs.GetInt("FirstTimePapayaSomtum");

        // On the first run the stock starts full and the flag is set, so from then on Update saves
        // timeToCook every frame and later runs restore it.
        if (CheckFirstTime == 0)
        {
            timeToCook = setUpTimeToCook;
            PlayerPrefs.SetInt("FirstTimePapayaSomtum", 1);
        }
        else
        {
            timeToCook = PlayerPrefs.GetInt("timeToCookPapaya");
        }
        logicPapaya.SetPositonPapayaFuzz();
    }

    void Update()
    {
        // The Animator is fed every frame, even while paused, so the animation state always
        // mirrors scrape and the speed level.
        anim.SetBool("Scrape", scrape);
        anim.SetInteger("SpeedPapaya", PlayerPrefs.GetInt("LevelSpeedPapaya"));

        // Pausing freezes movement and the countdown, but the sprite and collider logic below
        // keeps running.
        if (PauseMenuGame.pauseGame == false)
        {
            if (scrape)
            {
                transform.localPosition = Vector2.MoveTowards(transform.localPosition, moveIt[1], 10 * Time.deltaTime);
                // Once delayMade drops to zero or below, the next unpaused frame ends the scrape
                // and spawns exactly one papaya through logicPapaya.
                if (delayMade > 0)
                {
                    delayMade -= Time.deltaTime;
                }
                else if (delayMade <= 0)
                {
                    scrape = false;

                    logicPapaya.SpawnPapayaFuzz();

                    // This is the second tutorial step: it only fires if this instance's own click
                    // already moved countTutorial to 1 while the shared counter was 2.
                    if (coreGame.tutorial && coreGame.level == 1 && (coreTutorial.countTutorial == 3) && !coreGame.endGame && (countTutorial == 1))
                    {
                        coreTutorial.countTutorial += 1;
                        countTutorial = 2;
                    }
                }
            }
            else
            {
                //? Back To First
                transform.localPosition = Vector2.MoveTowards(transform.localPosition, moveIt[0], 10 * Time.deltaTime);
            }

        }

        // Chooses the look from the remaining uses: at 0 the empty sprite plus the refill UI and a
        // taller hitbox; at 1–2 the empty sprite; otherwise full or half. For example, with a
        // stock of 15 the threshold is 15/2 = 7, so 8–15 shows sprite 0 and 3–7 shows sprite 1.
        switch (timeToCook)
        {
            case 0:
                GetComponent<SpriteRenderer>().sprite = Papaya_Sprite[2];
                
                // The refill UI and the tall hitbox wait until the last scrape has finished moving
                // back.
                if (!scrape)
                {
                    CanvasUI.SetActive(true);
                    GetComponent<BoxCollider2D>().offset = new Vector2(0, 0.9f);
                    GetComponent<BoxCollider2D>().size = new Vector2(3.76f, 5.3f);
                }

                break;
            case 1:
            case 2:
                GetComponent<SpriteRenderer>().sprite = Papaya_Sprite[2];
                CanvasUI.SetActive(false);
                GetComponent<BoxCollider2D>().offset = new Vector2(0, 0);
                GetComponent<BoxCollider2D>().size = new Vector2(3.76f, 2.63f);
                break;
            default:
                if(timeToCook <= (setUpTimeToCook / 2))
                {
                    GetComponent<SpriteRenderer>().sprite = Papaya_Sprite[1];
                }
                else
                {
                    GetComponent<SpriteRenderer>().sprite = Papaya_Sprite[0];
                }
                CanvasUI.SetActive(false);

                // During the level-1 tutorial the hitbox is enlarged only at tutorial step 2; in
                // tutorials on other levels the collider is left unchanged here.
                if (coreGame.tutorial)
                {
                    if(coreGame.level == 1)
                    {
                        if(coreTutorial.countTutorial == 2)
                        {
                            GetComponent<BoxCollider2D>().offset = new Vector2(0, 1);
                            GetComponent<BoxCollider2D>().size = new Vector2(7.4f, 7.4f);
                        }
                        else
                        {
                            GetComponent<BoxCollider2D>().offset = new Vector2(0, 0);
                            GetComponent<BoxCollider2D>().size = new Vector2(3.76f, 2.63f);
                        }
                    }
                }
                else
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0, 0);
                    GetComponent<BoxCollider2D>().size = new Vector2(3.76f, 2.63f);
                }
                break;
        }

        //? Check for Tutorial
        int CheckFirstTime = PlayerPrefs.GetInt("FirstTimePapayaSomtum");

        // Writes the count back every frame, so a refill or a scrape is persisted without a
        // separate save call.
        if (CheckFirstTime == 1)
        {
            PlayerPrefs.SetInt("timeToCookPapaya", timeToCook);
        }

    }

    void OnMouseDown()
    {
        if (PauseMenuGame.pauseGame == false)
        {
            // With uses left a click tries to scrape; otherwise the same click becomes the paid
            // refill.
            if (timeToCook > 0)
            {
                if (!coreGame.tutorial)
                {
                    CreatPapaya();

                    //? Tutorial
                    if (coreGame.level == 1)
                    {
                        // Outside the tutorial, the first level-1 click opens the first tip (step
                        // 0 → 1), even if CreatPapaya declined to scrape.
                        if (!coreTutorial.canShowTutorialLv1 && coreTutorial.stepTutorialLv1 == 0)
                        {
                            coreTutorial.canShowTutorialLv1 = true;
                            coreTutorial.stepTutorialLv1++;
                        }
                    }
                    //?--------------------
                }
                else
                {
                    if (coreGame.level == 1)
                    {
                        // In the level-1 tutorial, clicks only count at tutorial step 2, and only
                        // while the game is still running.
                        if (coreTutorial.countTutorial == 2 && !coreGame.endGame)
                        {
                            CreatPapaya();

                            //? Tutorial 2
                            if (countTutorial == 0)
                            {
                                coreTutorial.countTutorial += 1;
                                countTutorial = 1;
                            }
                            //? --------------------
                        }
                    }
                    else
                    {
                        CreatPapaya();
                    }
                }
            }
            else if (timeToCook <= 0)
            {
                // The refill restores the full stock and takes 50 from the stage total, whatever
                // the current money is.
                timeToCook = setUpTimeToCook;
                CoreGameManager.moneyTotalInStage -= 50;

                //? Beginner
                if (PlayerPrefs.GetInt("noUsePapaya") < 10)
                {
                    // Counts refills, up to 10, for as long as PlayerPrefs "usePapaya" is 0.
                    if (PlayerPrefs.GetInt("usePapaya") == 0)
                    {
                        int noUsePapaya = PlayerPrefs.GetInt("noUsePapaya");
                        noUsePapaya++;
                        PlayerPrefs.SetInt("noUsePapaya", noUsePapaya);
                    }
                }
            }
        }
    }

    private void CreatPapaya()
    {
        // Free bowl slots, e.g. capacity 4 with 4 papayas gives 0, so the click does nothing.
        int noPapaya = papayaMax - logicPapaya.numberPapaya;

        if (noPapaya != 0)
        {
            //? Not have Papaya in scene
            if (!scrape)
            {
                // Tutorial scrapes use a fixed 5 s delay instead of the speed-level delay.
                if (!coreGame.tutorial)
                {
                    delayMade = setUpdelayMade;
                }
                else
                {
                    delayMade = 5f;
                }
                scrape = true;
                // The use is consumed when the scrape starts, not when the papaya spawns.
                timeToCook--;
            }
        }
    }

    public void EndFinishedRefillEndGame()
    {
        // Zeroing the countdown makes any running scrape finish and spawn on the next unpaused
        // Update.
        delayMade = 0f;
    }

    //? Call Particle
    public void PlayParticle()
    {
        // The guard avoids restarting a system that is already playing; StopParticle mirrors it.
        if (par.isPlaying == false)
        {
            par.Play();
        }
    }

    public void StopParticle()
    {
        if (par.isPlaying == true)
        {
            par.Stop();
        }
    }

    //? Common Sound
    public void PlaySoundPapayaChop()
    {
        // Plays on this object's own AudioSource with a volume scale of 4, without going through
        // SomtumSoundManager.
        source.PlayOneShot(PapayaChop_Audio, 4f);
    }
    public void PlaySoundPapayaScrape()
    {
        source.PlayOneShot(PapayaScrape_Audio, 3f);
    }

}
