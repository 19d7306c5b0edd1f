/*
 * Runs one stove: it reads the stove upgrade level from PlayerPrefs, sets the cook value, pan
 * sprite and positions, and links its child SweetCoconutDrag back to itself. Each frame it copies
 * its stageCook into that child, which draws and takes input from it. While in stage 1 or 2 and
 * not being dragged, it runs a timer that moves the sweet from cooking to ready to burnt. The
 * child empties the stove by writing stageCook to 0 and calling Reset.
 */
using UnityEngine;

public class IcePopStove : MonoBehaviour {

    public int level;

    public float delayCook;
    public float setUpDlayCook;
    public int stageCook;       // 1 in cook 2 complete 3 bern

    public float scalePlusFloat = 1.1f;

    public Sprite[] KrokPan = new Sprite[4];

    public SweetCoconutDrag sweetDrag;

    private Vector2 scalePlus;
    private Vector2 scaleOrigin;

    //private
    private CoreGameManagerIcePop coreGame;
    private CoreTutorialIcePop coreTutorial;

    public AudioClip WaffleReady_Audio;
    public AudioClip WaffleBurn_Audio;
    bool CanPlayWaffleReady_Bool;

    //Achivement
    int coutAchivement75;
    int coutAchivement200;
    void Start()
    {
        SetUp();
        scalePlus = new Vector2(this.transform.localScale.x * scalePlusFloat, this.transform.localScale.y * scalePlusFloat);
        scaleOrigin = new Vector2(this.transform.localScale.x, this.transform.localScale.y);
        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerIcePop>();
        coreTutorial = coreGame.GetComponent<CoreTutorialIcePop>();
    }
    public void ScalePlus()
    {
        this.transform.localScale = scalePlus;
    }
    public void ScaleReduce()
    {
        this.transform.localScale = scaleOrigin;
    }
    private void SetUp()
    {
        level = PlayerPrefs.GetInt("LevelSpeedStoveIcePop");
        // Every child gets stoveParent, but sweetDrag keeps only the last child visited, and each
        // child needs a SweetCoconutDrag for the assignment to succeed.
        foreach(Transform child in transform)
        {
            sweetDrag = child.GetComponent<SweetCoconutDrag>();
            sweetDrag.stoveParent = this.gameObject.GetComponent<IcePopStove>();
        }

        // Levels 0 to 3 give setUpDlayCook values of 15, 12, 9 and 6. startVector is copied from
        // the sweet's new local position, so a dropped sweet snaps back onto this pan.
        switch (level)
        {
            case 0:
                setUpDlayCook = 15;
                this.sweetDrag.transform.localPosition = new Vector3(0, 0.06f, 0);
                sweetDrag.startVector = new Vector2(this.sweetDrag.transform.localPosition.x, this.sweetDrag.transform.localPosition.y);
                this.transform.localPosition = new Vector2(0.05f, 0.6f);
                break;
            case 1:
                setUpDlayCook = 12;
                this.sweetDrag.transform.localPosition = new Vector3(0, 0.075f, 0);
                sweetDrag.startVector = new Vector2(this.sweetDrag.transform.localPosition.x, this.sweetDrag.transform.localPosition.y);
                this.transform.localPosition = new Vector2(0.03f, 0.73f);
                break;
            case 2:
                setUpDlayCook = 9;
                this.sweetDrag.transform.localPosition = new Vector3(-0.015f, 0.092f, 0);
                sweetDrag.startVector = new Vector2(this.sweetDrag.transform.localPosition.x, this.sweetDrag.transform.localPosition.y);
                this.transform.localPosition = new Vector2(0.03f, 0.83f);
                break;
            case 3:
                setUpDlayCook = 6;
                this.sweetDrag.transform.localPosition = new Vector3(-0.03f, 0.116f, 0);
                sweetDrag.startVector = new Vector2(this.sweetDrag.transform.localPosition.x, this.sweetDrag.transform.localPosition.y);
                this.transform.localPosition = new Vector2(0.03f, 0.98f);
                break;
        }

        // KrokPan holds one sprite per level from 0 to 3 and is indexed directly by level.
        this.GetComponent<SpriteRenderer>().sprite = KrokPan[level];
    }
	// Update is called once per frame
	void Update () {
        // The stove owns the stage, and the sweet reads it from here every frame.
        sweetDrag.stageCook = stageCook;
        switch (stageCook)
        {
            case 0:
                //none
                break;
            case 1:
            case 2:
                if (!sweetDrag.dragging)
                {
                    CookingCoconutSweet();
                    if (Input.GetKey(KeyCode.S))
                    {
                        // Holding S resets the remaining time to 0.2 seconds on every frame, so
                        // the sweet becomes ready about 0.2 seconds after the key is released.
                        delayCook = 0.2f;
                    }
                }
                break;
            case 3:
                //wate drag
                break;
        }
    }
    //Loading
    private void CookingCoconutSweet()
    {
        if (!PauseMenuGame.pauseGame)
        {
            // For example, with delayCook at 9 the sweet becomes ready after 9 seconds. Outside
            // the tutorial it burns once the value reaches -10, about 19 seconds in.
            if (delayCook > 0)
            {
                CanPlayWaffleReady_Bool = true;
                delayCook -= Time.deltaTime;
            }
            else if (delayCook < 0 && delayCook > -10)   // if complete
            {
                delayCook -= Time.deltaTime;
                // This branch runs on every frame of the ready window, so the sound flag and the
                // achievement flags limit their effects to once per batch.
                stageCook = 2;
                if (CanPlayWaffleReady_Bool)
                {
                    IcePopSoundManager.Instance.PlaysoundFX(WaffleReady_Audio, 2f);
                    CanPlayWaffleReady_Bool = false;
                }
                // Tutorial step 2 on level 16 advances when a sweet becomes ready.
                if (coreGame.tutorial && coreGame.level == 16 && !coreGame.endGame && coreTutorial.countTutorial == 2)
                {
                    coreTutorial.countTutorial++;
                }

                //Achivement
                if (coutAchivement75 == 0 && PlayerPrefs.GetInt("noMake75KanomKrok") < 75 && PlayerPrefs.GetInt("make75KanomKrok") == 0)
                {
                    // The stored count grows only while that achievement's make flag is still 0
                    // and the count is below its target.
                    int getNum = PlayerPrefs.GetInt("noMake75KanomKrok");
                    getNum++;
                    PlayerPrefs.SetInt("noMake75KanomKrok", getNum);
                    coutAchivement75 = 1;
                }
                if (coutAchivement200 == 0 && PlayerPrefs.GetInt("noMake200KanomKrok") < 200 && PlayerPrefs.GetInt("make200KanomKrok") == 0)
                {
                    int getNum = PlayerPrefs.GetInt("noMake200KanomKrok");
                    getNum++;
                    PlayerPrefs.SetInt("noMake200KanomKrok", getNum);
                    coutAchivement200 = 1;
                }
            }
            else if (delayCook <= -10 && !coreGame.tutorial)    //if that burn
            {
                // Stage 3 stops Update from calling this method, so the burn sound and counter
                // reset happen once. In the tutorial the sweet never burns and stays ready.
                stageCook = 3;
                IcePopSoundManager.Instance.PlaysoundFX(WaffleBurn_Audio, 2f);

                //Achivement
                if (coutAchivement75 == 1 && PlayerPrefs.GetInt("noMake75KanomKrok") < 75 && PlayerPrefs.GetInt("make75KanomKrok") == 0)
                {
                    // A burn after a counted batch sets the stored count back to 0, so only an
                    // unbroken run of unburned batches reaches the target.
                    PlayerPrefs.SetInt("noMake75KanomKrok", 0);
                    coutAchivement75 = 2;
                }
                if (coutAchivement200 == 1 && PlayerPrefs.GetInt("noMake200KanomKrok") < 200 && PlayerPrefs.GetInt("make200KanomKrok") == 0)
                {
                    PlayerPrefs.SetInt("noMake200KanomKrok", 0);
                    coutAchivement200 = 2;
                }
            }
        }
    }
    public void Reset()
    {
        // SweetCoconutDrag calls this after moving a ready sweet to the tray, so the next batch is
        // counted afresh.
        coutAchivement75 = 0;
        coutAchivement200 = 0;
    }
}
