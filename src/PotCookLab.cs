/*
 * Runs a cooking pot whose state is cooking: 0 idle, 1 cooking, 2 done. With both porkHave and
 * pukkHave set, a click starts a countdown; Update runs it while unpaused, and CreateLap then
 * switches to done and hides the ingredient children. A click when done gives laab to the first
 * empty bowl on the active lab trays and resets through ReStartPotCook. Below level 20, clicks
 * only call ShowUnlockNextLevel outside the tutorial. In level 20's tutorial the pot advances
 * steps 5, 6 and 8 in order.
 */
using UnityEngine;

public class PotCookLab : MonoBehaviour
{
    public int cooking;
    public bool porkHave;
    public bool pukkHave;
    public float setUpdelayCook;
    public float delayCook;
    public GameObject LapDrag;
    public GameObject[] bowlLap;
    public GameObject[] childInPotObj = new GameObject[2];
    private SpriteRenderer sp;
    public Sprite[] potSP = new Sprite[4];
    private int level;
    public float scalePlusFloat;
    private Vector2 scalePlus;
    private Vector2 scaleOrigin;
    public GameObject[] labTray = new GameObject[3];
    private CoreGameManager coreGame;
    private CoreTutorialSomtum coreTutorial;
    private Animator anim;
    public AudioClip PotStir_Audio;
    /// <summary>
    /// Local progress 0, 1, 2, 3 tied to tutorial steps 5, 6 and 8, so each step is advanced once
    /// and only in that sequence.
    /// </summary>
    private int countTutorial;
    void Start()
    {
        for (int i = 0; i < childInPotObj.Length; i++)
        {
            childInPotObj[i].SetActive(false);
        }
        // Both scales are taken once from the starting scale; for example, scale 1 and
        // scalePlusFloat 1.2 give 1.2 while hovered.
        scalePlus = new Vector2(transform.localScale.x * scalePlusFloat, transform.localScale.y * scalePlusFloat);
        scaleOrigin = new Vector2(transform.localScale.x, transform.localScale.y);
        cooking = 0;
        // Higher saved speed means a shorter cook: 0 gives 13 s, 1 gives 12, 2 gives 10, 3 gives
        // 8. Any other value keeps the serialized setUpdelayCook.
        switch (PlayerPrefs.GetInt("LevelSpeedPotInSomtum"))
        {
            case 0:
                setUpdelayCook = 13;
                break;
            case 1:
                setUpdelayCook = 12;
                break;
            case 2:
                setUpdelayCook = 10;
                break;
            case 3:
                setUpdelayCook = 8;
                break;
        }
        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManager>();
        coreTutorial = GameObject.Find("CounterCoreGame").GetComponent<CoreTutorialSomtum>();
        anim = GetComponent<Animator>();
        // Gives the LabScript a reference back to this pot; CreateLap sets it again when cooking
        // finishes.
        LapDrag.GetComponent<LabScript>().potCheckHave = gameObject.GetComponent<PotCookLab>();
        sp = GetComponent<SpriteRenderer>();

    }
    public void ScalePlus()
    {
        transform.localScale = scalePlus;
    }
    public void ScaleReduce()
    {
        transform.localScale = scaleOrigin;
    }
    void Update()
    {
        // The saved level is read every frame and used as an index into potSP, so it must stay
        // within 0 to 3.
        level = PlayerPrefs.GetInt("LevelSpeedPotInSomtum");
        sp.sprite = potSP[level];
        if ((!PauseMenuGame.pauseGame) && (cooking == 1))
        {
            CookingLap();
        }
        anim.SetInteger("Cooking", cooking);
        if (coreGame.tutorial)
        {
            if (coreGame.level == 20)
            {
                if (coreTutorial.countTutorial == 5)
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0, 0.55f);
                    GetComponent<BoxCollider2D>().size = new Vector2(3.8f, 3.8f);

                }
                else if (coreTutorial.countTutorial == 8)
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0, 0.55f);
                    GetComponent<BoxCollider2D>().size = new Vector2(3.8f, 3.8f);
                }
                else
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0, 0.25f);
                    GetComponent<BoxCollider2D>().size = new Vector2(2.43f, 1.7f);
                }
            }
        }
        else
        {
            GetComponent<BoxCollider2D>().offset = new Vector2(0, 0.25f);
            GetComponent<BoxCollider2D>().size = new Vector2(2.43f, 1.7f);
        }

    }
    void CookingLap()
    {
        // With delayCook 4, about 4 s of unpaused frames pass in state 1. The first frame at or
        // below 0 calls CreateLap, which sets cooking to 2 and so stops further calls.
        if (delayCook > 0)
        {
            delayCook -= Time.deltaTime;
        }
        else if (delayCook <= 0)
        {
            CreateLap();
        }
    }


    void OnMouseDown()
    {
        if (!PauseMenuGame.pauseGame)
        {
            if (coreGame.level < 20)
            {
                if (coreGame.tutorial == false)
                {
                    coreGame.ShowUnlockNextLevel(0);
                }
            }
            else
            {
                switch (cooking)
                {
                    case 0:
                        if ((porkHave) && (pukkHave))
                        {
                            if (!coreGame.tutorial)
                            {
                                delayCook = setUpdelayCook;
                            }
                            else
                            {
                                delayCook = 4;
                            }
                            cooking = 1;

                            SomtumSoundManager.Instance.PlaysoundFX(PotStir_Audio, 3f);
                        }
                        break;
                    case 2:
                        if ((porkHave) && (pukkHave))
                        {
                            // Tray level L makes L + 1 trays active; for example, level 1 checks
                            // trays 0 and 1. The labTray array must be at least that long.
                            int labTrayLevel = PlayerPrefs.GetInt("LevelTrayLabInSomtum");
                            bowlLap = new GameObject[labTrayLevel + 1];
                            for (int i = 0; i < labTrayLevel + 1; i++)
                            {
                                if (labTray[i].GetComponent<LabTray>().labInTray != null)
                                {
                                    bowlLap[i] = labTray[i].GetComponent<LabTray>().labInTray;
                                }

                            }
                            for (int j = 0; j < labTrayLevel + 1; j++)
                            {

                                // Only the first bowl with haveLaab 0 is filled before the loop is
                                // ended and the pot reset; with no empty bowl the pot stays done.
                                if ((bowlLap[j] != null) && (bowlLap[j].GetComponent<BowlLaab>().haveLaab == 0))
                                {
                                    bowlLap[j].GetComponent<BowlLaab>().haveLaab = 1;
                                    j = labTrayLevel + 1;
                                    ReStartPotCook();

                                }
                            }
                        }
                        break;
                }
                // These checks run after the switch whether or not it changed state, so a click at
                // step 5 advances the tutorial on its own.
                if ((coreGame.tutorial) && (coreGame.level == 20))
                {
                    if ((coreTutorial.countTutorial == 5) && (countTutorial == 0))
                    {
                        coreTutorial.countTutorial++;
                        countTutorial = 1;
                    }
                    if ((coreTutorial.countTutorial == 8) && (countTutorial == 2))
                    {
                        coreTutorial.countTutorial++;
                        countTutorial = 3;
                    }
                }

            }
        }
    }
    void CreateLap()
    {

        cooking = 2;
        LapDrag.GetComponent<LabScript>().potCheckHave = gameObject.GetComponent<PotCookLab>();
        for (int i = 0; i < childInPotObj.Length; i++)
        {
            childInPotObj[i].SetActive(false);
        }

        if ((coreGame.tutorial) && (coreGame.level == 20) && (coreTutorial.countTutorial == 6) && (countTutorial == 1))
        {
            coreTutorial.countTutorial++;
            countTutorial = 2;
        }

    }
    public void ReStartPotCook()
    {
        cooking = 0;
        // Clearing both ingredients means pork and puk must be added again before the next cook.
        porkHave = false;
        pukkHave = false;
        bowlLap = new GameObject[0];
    }
}
