/*
 * Shows the fill level and refill state of one curry-rice tray and lets the player refill it by
 * tapping. Each frame it turns the tray's remaining use time into a fill fraction and swaps the
 * bar sprite by the refill flag. While refilling, it blinks a refill panel once a second. An empty
 * tray that is not refilling pulses ii and, until the first refill, calls RefillFirst.Createa. A
 * tap starts the refill, resets the pulse, removes the first-time hint and plays the refill sound.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;


public class UiCurryRiceState : MonoBehaviour
{
    public CurryRiceTray trayCurryRice;
    public GameObject barStateUse;

    public Sprite[] barSprite;
    public Sprite[] spUi = new Sprite[4];
    public Image UiCurryRice;
    public string nameLevelPlayerPref;
    Outline outline;
    Color colorOutline;

    public RefillFirst refillFirst;

    public float ii = 1;

    public GameObject PanelRefill;
    public Image RefillCircleImage;

    public AudioClip SoundRefill;


    private CoreGameManagerCurryRice coreGame;
    float bar;
    float x;
    float curBar;

    float delayBlink;
    bool t;
    // Use this for initialization
    void Start()
    {
        if (GameObject.Find("CounterCoreGame") != null)
        {
        
            coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerCurryRice>();
        }
        // The second child (index 1) becomes the bar, replacing any inspector value.
        int i = 0;
        foreach (Transform child in transform)
        {
            if (i == 1)
            {
                barStateUse = child.gameObject;
            }
            i++;
        }

        GetComponent<Button>().onClick.AddListener(UiRefillCall);


        outline = gameObject.GetComponent<Outline>();


        int lvValue = PlayerPrefs.GetInt(nameLevelPlayerPref);
        // The saved level indexes spUi, so it must be 0 to 3.
        UiCurryRice.sprite = spUi[lvValue];

        PanelRefill.SetActive(false);
        RefillCircleImage.fillAmount = 0;

        delayBlink = 0;

    }

    // Update is called once per frame
    void Update()
    {
        BarShow();
        if (trayCurryRice.timeToUse <= 0  && trayCurryRice.refill == false)
        {
            ShowUiRefill();
        }
    }

    void BarShow()
    {
        // With setUpTimeToUse 20, x is 5; a timeToUse of 8 gives bar 40 and a fill of 0.4.
        x = 100 / trayCurryRice.setUpTimeToUse;
        bar = trayCurryRice.timeToUse * x;
        curBar = bar / 100;
        barStateUse.GetComponent<Image>().fillAmount = curBar;
        if (trayCurryRice.refill == false)
        {
            barStateUse.GetComponent<Image>().sprite = barSprite[0];
            if (PanelRefill.activeSelf == true)
            {
                PanelRefill.SetActive(false);
            }
        
        }
        else 
        {
            barStateUse.GetComponent<Image>().sprite = barSprite[1];
            // The timer counts down to zero, then the panel toggles and the timer resets to 1 s,
            // so the panel flips once per second.
            if (delayBlink > 0)
            {
                delayBlink -= Time.deltaTime;
            }
            else
            {
                if (PanelRefill.activeSelf == false)
                {
                    PanelRefill.SetActive(true);
                }
                else
                {
                    PanelRefill.SetActive(false);
                }
                delayBlink = 1f;

            }
            RefillCircleImage.fillAmount = curBar;
        }
    }

    void ShowUiRefill()
    {
        if (t == false)
        {
            // ii falls at 3 per second to 0, then rises at 4 per second to 1, and repeats.
            ii -= (3) * Time.deltaTime;
            if (ii <= 0)
            {
                t = true;
            }
        }
        else if (t == true)
        {
            ii += (4) * Time.deltaTime;
            if (ii >= 1)
            {
                t = false;
            }
        }


        // This runs every frame while the tray is empty and the flag is 0.
        int value = PlayerPrefs.GetInt("RefillFirstTimeCurry");
        if (value == 0)
        {
            refillFirst.Createa();
        }

    }

    void UiRefillCall()
    {
        // A full or refilling tray ignores the tap, so neither the refill nor its sound runs.
        if (trayCurryRice.timeToUse < trayCurryRice.setUpTimeToUse && !trayCurryRice.refill)
        {
            trayCurryRice.RefillCall();
            ii = 1;
            t = false;

            // The first refill removes the hint and sets the flag, so the hint does not come back.
            int value = PlayerPrefs.GetInt("RefillFirstTimeCurry");
            if (value == 0)
            {
                refillFirst.Destroyy();
                PlayerPrefs.SetInt("RefillFirstTimeCurry", 1);
            }

        RadkhaoSoundManager.Instance.PlaysoundFX(SoundRefill, 2f);
        }
    }

}
