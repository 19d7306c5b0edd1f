/*
 * Button UI for the soda dispenser. It shows the remaining soda as a fill bar and handles refills.
 * Each frame BarShow sets the bar fill to timeToUse over setUpTimeToUse and, during a refill,
 * blinks PanelRefill once per second and mirrors the fill on the circle image. When the soda is
 * empty and no refill is running, ShowUiRefill oscillates ii and shows the first-time refill hint.
 * A click on the button starts a refill whenever the soda is not full.
 */
using UnityEngine;
using UnityEngine.UI;


public class UiIceSoda : MonoBehaviour
{
    public SodaWaterDrag soda;
    public GameObject barStateUse;
    public Sprite[] barSprite = new Sprite[2];
    private Outline outline;
    private Color colorOutline;
    public RefillFirst refillFirst;
    public GameObject PanelRefill;
    public Image RefillCircleImage;
    public AudioClip SoundRefill;

    private float bar;
    private float x;
    public float ii = 1; private float curBar; private float delayBlink; private bool t;

    void Start()
    {
        int i = 0;
        // The second child (index 1) becomes the fill bar, replacing any value set in the
        // Inspector.
        foreach (Transform children in transform)
        {
            if (i == 1)
            {
                barStateUse = children.gameObject;
            }
            i++;
        }

        gameObject.GetComponent<Button>().onClick.AddListener(UiRefillCall);
        outline = gameObject.GetComponent<Outline>();
        PanelRefill.SetActive(false);
        RefillCircleImage.fillAmount = 0f;
        delayBlink = 0;
    }

    private void Update()
    {
        BarShow();

        if (soda.timeToUse <= 0)
        {
            if (soda.refill == false)
            {
                ShowUiRefill();
            }
        }
    }

    private void BarShow()
    {
        // The three steps reduce to timeToUse / setUpTimeToUse. For example, with setUpTimeToUse
        // 20 and timeToUse 5, x is 5, bar is 25 and the fill is 0.25.
        x = 100 / soda.setUpTimeToUse;   
        bar = soda.timeToUse * x;
        curBar = bar / 100;
        barStateUse.GetComponent<Image>().fillAmount = curBar;
        if (soda.refill == false)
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

            // delayBlink counts down in seconds. Each time it reaches zero the panel toggles and
            // the timer resets to 1, so during a refill the panel is on for one second and off for
            // the next.
            if (delayBlink > 0)
            {
                delayBlink -= Time.deltaTime;
            }
            else if (delayBlink <= 0)
            {
                if (PanelRefill.activeSelf == false)
                {
                    PanelRefill.SetActive(true);
                }
                else if (PanelRefill.activeSelf == true)
                {
                    PanelRefill.SetActive(false);
                }
                delayBlink = 1;
            }
                       
            RefillCircleImage.fillAmount = curBar;
        }
    }

    /// <summary>
    /// ii ping-pongs between about 0 and 1, falling at 3 per second and rising at 4 per second,
    /// with t marking the rising half.
    /// </summary>
    private void ShowUiRefill()
    {        
        if (t == false)
        {
            ii -= 3 * Time.deltaTime;
            if (ii <= 0)
            {
                t = true;
            }
        }
        else if (t == true)
        {
            ii+= 4* Time.deltaTime;
            if(ii >= 1)
            {
                t = false;
            }
        }

        int refillFirstInt = PlayerPrefs.GetInt("RefillFirstTimeIcepop");
        // While the first-refill flag is still 0, Createa is called on every frame that the soda
        // is empty and not refilling.
        if (refillFirstInt == 0)
        {
            refillFirst.Createa();
        }
    }

    private void UiRefillCall()
    {
        // Refills are accepted only when the soda is below full. The click resets the ii cycle to
        // its start. On the first refill it removes the hint and saves the flag so the hint does
        // not return.
        if (soda.timeToUse < soda.setUpTimeToUse)
        {
            soda.RefillCall();
            ii = 1;
            t = false;
            int refillFirstInt = PlayerPrefs.GetInt("RefillFirstTimeIcepop");
            if (refillFirstInt == 0)
            {
                refillFirst.Destroyy();
                PlayerPrefs.SetInt("RefillFirstTimeIcepop", 1);
            }
            IcePopSoundManager.Instance.PlaysoundFX(SoundRefill, 2f);
        }        
    }

}
