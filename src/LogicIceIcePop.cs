/*
 * Manages an ice cup with a melt timer. While delayMelt is positive, clicks put ice into the first
 * unlocked tray bowl that lacks it, and the ice graphic shrinks through stages as time runs out.
 * At zero, ice is disabled and the refill UI appears. A click then starts a refill lasting
 * waitFilling seconds. When it ends, the timer is restored and 5 is taken from moneyTotalInStage.
 * The saved upgrade "LevelBowlIcePop" (0–3) chooses melt time, refill wait, cup sprite and which
 * stage transform tables to use.
 */
using UnityEngine;
using UnityEngine.UI;

public class LogicIceIcePop : MonoBehaviour {

    public TrayIcePop[] trayBowl = new TrayIcePop[3];
    public Sprite[] spCup = new Sprite[4];

	/// <summary>
	/// Seconds of ice left, counted down from setUpDelayMelt.
	/// </summary>
	public float delayMelt;
    public float setUpDelayMelt;
    /// <summary>
    /// Seconds left in the current refill, counted down from setWaitFilling.
    /// </summary>
    public float waitFilling;
    public float setWaitFilling;
    public int level;
    public bool canPutIceInCup;
    public bool filling;
    public SpriteRenderer iceInCup;
    public SpriteRenderer Cup;

    public GameObject showUI;
    public GameObject showUI2;

    int sortSPIceDrag;  

    CoreGameManagerIcePop coreGame;
    CoreTutorialIcePop coreTutorial;   

    public AudioClip IcePlace_Audio;
    public AudioClip IceMakeMore_Audio;
    public Image RefillImage;

    float curX;
    float x;
    float curBar;
    float delayshowRefill;

    /// <summary>
    /// One table per upgrade level. Index 0 is the melted look and 3 the fullest; index 0 is
    /// applied when the timer runs out.
    /// </summary>
    public Vector3[] scaleIceZero = new Vector3[4];
    public Vector3[] positonIceZero = new Vector3[4];
    public Vector3[] scaleIceOne = new Vector3[4];
    public Vector3[] positonIceOne = new Vector3[4];
    public Vector3[] scaleIceTwo = new Vector3[4];
    public Vector3[] positonIceTwo = new Vector3[4];
    public Vector3[] scaleIceTree = new Vector3[4];
    public Vector3[] positonIceTree = new Vector3[4];

	void Start () 
    {
        SetUp();

        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerIcePop>();
        coreTutorial = coreGame.GetComponent<CoreTutorialIcePop>();        
	}

    void SetUp()
    {
        // Only values 0–3 are handled. The saved value also indexes spCup and selects the
        // transform table.
        level = PlayerPrefs.GetInt("LevelBowlIcePop");

        switch (level)
        {
            case 0:
                // Higher upgrades trade longer melt time for shorter refills: 65 s/3 s at level 0
                // up to 160 s/0 s at level 3.
                setUpDelayMelt = 65;
                setWaitFilling = 3;
                break;
            case 1:
                setUpDelayMelt = 80;
                setWaitFilling = 2;
                break;
            case 2:
                setUpDelayMelt = 120;
                setWaitFilling = 1;
                break;
            case 3:
                setUpDelayMelt = 160;
                setWaitFilling = 0;
                break;
        }

        delayMelt = setUpDelayMelt;
        waitFilling = setWaitFilling;

        Cup = GetComponent<SpriteRenderer>();
        Cup.sprite = spCup[level];

        int count = 0;
        // Only the first child is used as the ice renderer.
        foreach (Transform item in transform)
        {
            if (count == 0)
            {
                iceInCup = item.GetComponent<SpriteRenderer>();
            }
            count ++;
        }
    }

	void Update () 
    {
        // While ice remains, clicks can place ice and both refill UI objects stay hidden.
        if (delayMelt > 0)
        {
            delayMelt -= Time.deltaTime;
            canPutIceInCup = true;
            ChangeSpriteIceInCup();

            showUI.SetActive(false);
            showUI2.SetActive(false);
        }
        else if (delayMelt <= 0)
        {
            // Once melted, the stage-0 look is reapplied every frame until a refill completes.
            canPutIceInCup  = false;

            switch (level)
            {
                case 0:
                    iceInCup.transform.localScale = scaleIceZero[0];
                    iceInCup.transform.localPosition = positonIceZero[0];
                    break;
                case 1:
                    iceInCup.transform.localScale = scaleIceOne[0];
                    iceInCup.transform.localPosition = positonIceOne[0];
                    break;
                case 2:
                    iceInCup.transform.localScale = scaleIceTwo[0];
                    iceInCup.transform.localPosition = positonIceTwo[0];
                    break;
                case 3:
                    iceInCup.transform.localScale = scaleIceTree[0];
                    iceInCup.transform.localPosition = positonIceTree[0];
                    break;
            }

            showUI2.SetActive(true);
            showUI.SetActive(true);
        }

        // A refill only progresses after melting, because canPutIceInCup is false then.
        if (filling && !canPutIceInCup)
        {
            showUI.SetActive(true);
            showUI2.SetActive(false);

            if (waitFilling > 0)
            {
                waitFilling-= Time.deltaTime;
                delayshowRefill += Time.deltaTime;
                // The bar always divides elapsed time by 3. At level 0 (3 s wait) it reaches 1. At
                // level 1 (2 s) it ends near 0.67. At level 3 (0 s) the refill completes on the
                // first frame.
                curBar = delayshowRefill/3;
                RefillImage.fillAmount = curBar;
            }
            else
            {
                delayMelt = setUpDelayMelt;
                filling = false;
                waitFilling = setWaitFilling;
                curBar = 0;
                delayshowRefill = 0;
                RefillImage.fillAmount = 0;
                // Each completed refill costs 5 from the stage money.
                CoreGameManagerIcePop.moneyTotalInStage -= 5 ;
            }
        }

        if (coreGame.tutorial)
        {
            if (coreGame.level == 1)
            {
                // At level 1 tutorial step 3 the collider grows to 6.7×6.7 so the cup is easy to
                // click. Every other case uses the normal box.
                if (coreTutorial.countTutorial == 3)
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2 (0, 1.2f);
                    GetComponent<BoxCollider2D>().size = new Vector2(6.7f, 6.7f);
                }
                else
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2 (0, 0.35f);
                    GetComponent<BoxCollider2D>().size = new Vector2(2.9f, 3.7f);
                }
            }
        }
        else
        {
            GetComponent<BoxCollider2D>().offset = new Vector2 (0, 0.35f);
            GetComponent<BoxCollider2D>().size = new Vector2(2.9f, 3.7f);
        }
	}

    void ChangeSpriteIceInCup()
    {
        // curX is the percentage of melt time left. Example: setUpDelayMelt 65 and delayMelt 30
        // give about 46.2, which selects stage 2. At 20 or below no branch matches, so stage 1
        // stays until the timer reaches zero.
        x = 100/setUpDelayMelt;
        curX = delayMelt * x;

        if (curX > 60)
        {
            switch (level)
            {
                case 0:
                    iceInCup.transform.localScale = scaleIceZero[3];
                    iceInCup.transform.localPosition = positonIceZero[3];
                    break;
                case 1:
                    iceInCup.transform.localScale = scaleIceOne[3];
                    iceInCup.transform.localPosition = positonIceOne[3];
                    break;
                case 2:
                    iceInCup.transform.localScale = scaleIceTwo[3];
                    iceInCup.transform.localPosition = positonIceTwo[3];
                    break;
                case 3:
                    iceInCup.transform.localScale = scaleIceTree[3];
                    iceInCup.transform.localPosition = positonIceTree[3];
                    break;
            }
        }
        else if(curX <= 60 && curX > 40)
        {
            switch (level)
            {
                case 0:
                    iceInCup.transform.localScale = scaleIceZero[2];
                    iceInCup.transform.localPosition = positonIceZero[2];
                    break;
                case 1:
                    iceInCup.transform.localScale = scaleIceOne[2];
                    iceInCup.transform.localPosition = positonIceOne[2];
                    break;
                case 2:
                    iceInCup.transform.localScale = scaleIceTwo[2];
                    iceInCup.transform.localPosition = positonIceTwo[2];
                    break;
                case 3:
                    iceInCup.transform.localScale = scaleIceTree[2];
                    iceInCup.transform.localPosition = positonIceTree[2];
                    break;
            }
        }
        else if(curX <= 40 && curX > 20)
        {
            switch (level)
            {
                case 0:
                    iceInCup.transform.localScale = scaleIceZero[1];
                    iceInCup.transform.localPosition = positonIceZero[1];
                    break;
                case 1:
                    iceInCup.transform.localScale = scaleIceOne[1];
                    iceInCup.transform.localPosition = positonIceOne[1];
                    break;
                case 2:
                    iceInCup.transform.localScale = scaleIceTwo[1];
                    iceInCup.transform.localPosition = positonIceTwo[1];
                    break;
                case 3:
                    iceInCup.transform.localScale = scaleIceTree[1];
                    iceInCup.transform.localPosition = positonIceTree[1];
                    break;
            }
        }
    }

	void OnMouseDown () 
    {	
        if (!PauseMenuGame.pauseGame)
        {
            // The first click after melting starts a refill. Clicks during a refill are ignored.
            if (!canPutIceInCup && !filling)
            {
                filling = true;
                IcePopSoundManager.Instance.PlaysoundFX(IceMakeMore_Audio, 1.5f);
            }
            else if (canPutIceInCup)
            {
                for(int i = 0; i < trayBowl.Length; i++)
                {
                    // Fills the first unlocked tray whose bowl has no ice. Setting i = Length
                    // stops after one bowl.
                    if (!trayBowl[i].lockTray && trayBowl[i].bowl != null)
                    {
                        if (trayBowl[i].bowl.GetComponent<BowlIcePop>().iceHave == 0)
                        {
                            trayBowl[i].bowl.GetComponent<BowlIcePop>().iceHave = 1;
                            i = trayBowl.Length;
                            IcePopSoundManager.Instance.PlaysoundFX(IcePlace_Audio, 3);

                            // countIce cycles 0, 1, 2. Every third placement resets it to 0. At
                            // that point noUseIceLitre goes up by one, but only while it is under
                            // 250 and useIceLitre is 0.
                            int ice = PlayerPrefs.GetInt("countIce");
                            ice++;
                            if(ice == 3)
                            {
                                if (PlayerPrefs.GetInt("noUseIceLitre") < 250 && PlayerPrefs.GetInt("useIceLitre") == 0)
		                        {
                                    int icelit = PlayerPrefs.GetInt("noUseIceLitre");
                                    icelit ++;
                                    PlayerPrefs.SetInt("noUseIceLitre", icelit);
                                }
                                ice = 0;
                                PlayerPrefs.SetInt("countIce", ice);
                            }
                            else
                            {
                                PlayerPrefs.SetInt("countIce", ice);
                            }
                        }
                    }
                }

                // The tutorial step moves from 3 to 4 on any click while ice is available, whether
                // or not a bowl received ice.
                if(coreGame.tutorial && coreGame.level == 1)
                {
                    if (!coreGame.endGame && coreTutorial.countTutorial == 3)
                    {
                        coreTutorial.countTutorial ++;
                    }
                }
            }
        }
	}

    /// <summary>
    /// Public entry so a UI element can trigger the same click handling.
    /// </summary>
    public void UiOnMouseDown()
    {
        OnMouseDown();
    }
}
