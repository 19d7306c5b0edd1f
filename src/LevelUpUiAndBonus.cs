/*
 * Grants and presents a level-up reward. Start reads the stored player level and looks up a cash
 * and a gold bonus for it. PushBonus then adds both to PlayerPrefs right away. In parallel the
 * panel plays an opening sound, then Update counts cash frame by frame once isInAnimation turns
 * on, then SetupLevelUpboard2 counts gold on a timer. The close button stays hidden until the gold
 * count ends, and closing destroys the panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LevelUpUiAndBonus : MonoBehaviour
{
    RectTransform cashText_Rect;
    RectTransform goldText_Rect;

    public Text cashText;
    public Text goldText;

    /// <summary>
    /// Level read from the LevelPlayer key; it selects the row in both bonus tables.
    /// </summary>
    public int lvInt;
    public int cashIntGet;
    public int goldIntGet;

    public Button closeButton;

    /// <summary>
    /// Gates the cash count in Update. SetupLevelUpboard turns it on about 1.1 s after Start, and
    /// Update turns it off when the count reaches cashIntGet.
    /// </summary>
    public bool isInAnimation = false;
    int countdowncoin;
    int countdowngold;

    Animator anim;

    AudioSource source;

    public AudioClip SoundLevelUpOpen;
    public AudioClip SoundCoinSack;
    public AudioClip SoundGoldDrop;
    public AudioClip SoundCountCoin;
    public AudioClip SoundCountGold;

    void Start()
    {
        cashText_Rect = cashText.GetComponent<RectTransform>();
        goldText_Rect = goldText.GetComponent<RectTransform>();

        anim = GetComponent<Animator>();

        source = GetComponent<AudioSource>();

        lvInt = PlayerPrefs.GetInt("LevelPlayer");

        // Both bonuses must be set here, before PushBonus resumes and adds them to the stored
        // totals.
        CalculateCashBonus();
        CalculateGoldBonus();

        closeButton.onClick.AddListener(ClosePanel);
        // The close button and its label stay hidden until SetupLevelUpboard2 finishes the gold
        // count.
        closeButton.GetComponent<Image>().enabled = false;
        closeButton.transform.GetChild(0).transform.GetComponent<Text>().enabled = false;

        countdowncoin = 0;
        countdowngold = 0;
        isInAnimation = false;

        StartCoroutine(PushBonus());
        StartCoroutine(SetupLevelUpboard());
    }
    void CalculateCashBonus()
    {
        // Levels outside 2–14 match no case, so cashIntGet keeps its current value, which is 0
        // unless set in the Inspector; CalculateGoldBonus behaves the same way.
        switch (lvInt)
        {
            case 2: cashIntGet = 100; break;
            case 3: cashIntGet = 200; break;
            case 4: case 5: cashIntGet = 300; break;
            case 6: cashIntGet = 400; break;
            case 7: cashIntGet = 500; break;
            case 8: cashIntGet = 1000; break;
            case 9: cashIntGet = 1200; break;
            case 10: cashIntGet = 1500; break;
            case 11: case 12: cashIntGet = 1700; break;
            case 13: case 14: cashIntGet = 1800; break;
        }
    }
    void CalculateGoldBonus()
    {
        switch (lvInt)
        {
            case 2: goldIntGet = 2; break;
            case 3: goldIntGet = 4; break;
            case 4: case 5: case 6: case 7: goldIntGet = 5; break;
            case 8: case 9: goldIntGet = 8; break;
            case 10: case 11: goldIntGet = 9; break;
            case 12: case 13: goldIntGet = 10; break;
            case 14: goldIntGet = 12; break;
        }
    }
    IEnumerator PushBonus()
    {
        yield return new WaitForSeconds(0.05f);

        // Credits the bonus once, 0.05 s in, apart from the on-screen counting; e.g. stored Money
        // 2000 at level 10 becomes 3500.
        int cash = PlayerPrefs.GetInt("Money") + cashIntGet;
        int gold = PlayerPrefs.GetInt("Gold") + goldIntGet;

        PlayerPrefs.SetInt("Money", cash);
        PlayerPrefs.SetInt("Gold", gold);

        // An object tagged TimeClock with an UpdateDataBase component must exist, or this lookup
        // chain throws.
        GameObject timeClockAndUpdateData = GameObject.FindGameObjectWithTag("TimeClock");
        timeClockAndUpdateData.GetComponent<UpdateDataBase>().StartUpdateCashGold();
    }
    public void ClosePanel()
    {
        Destroy(gameObject);
    }
    IEnumerator SetupLevelUpboard()
    {
        source.PlayOneShot(SoundLevelUpOpen, 1f);

        cashText.text = string.Empty;
        goldText.text = string.Empty;

        yield return new WaitForSeconds(1f);
        source.PlayOneShot(SoundCoinSack, 1f);
        yield return new WaitForSeconds(0.1f);

        isInAnimation = true;
    }
    IEnumerator SetupLevelUpboard2()
    {
        anim.SetInteger("State", 1);

        yield return new WaitForSeconds(0.2f);
        source.PlayOneShot(SoundGoldDrop, 1f);
        // Adds one per 0.2 s with a tick sound; level 8 gives goldIntGet 8, so the count takes
        // about 1.6 s after the first 0.2 s wait.
        for (int i = 0; i < goldIntGet; i++)
        {
            yield return new WaitForSeconds(0.2f);
            source.PlayOneShot(SoundCountGold, 1f);
            countdowngold++;
            goldText.text = countdowngold.ToString();
        }

        yield return new WaitForSeconds(0.2f);
        // Sets the final text from goldIntGet directly, which also covers a bonus of 0 where the
        // loop never runs.
        goldText.text = goldIntGet.ToString();

        closeButton.GetComponent<Image>().enabled = true;
        closeButton.transform.GetChild(0).transform.GetComponent<Text>().enabled = true;
    }
    void Update()
    {
        if (isInAnimation == true)
        {
            // Counts up 10 per frame, so a 1500 bonus takes 150 frames; the counting clip is
            // restarted only when it is not already playing.
            if (countdowncoin < cashIntGet)
            {
                source.clip = SoundCountCoin;
                if (!source.isPlaying)
                {
                    source.Play();
                }
                countdowncoin += 10;
                cashText.text = countdowncoin.ToString();
            }
            else
            {
                if (source.isPlaying)
                {
                    source.Stop();
                }

                source.clip = null;

                // Snaps the text to the exact bonus, so a bonus of 0 shows 0 on the first frame.
                // Clearing isInAnimation here means SetupLevelUpboard2 starts only once.
                cashText.text = cashIntGet.ToString();

                isInAnimation = false;
                StartCoroutine(SetupLevelUpboard2());
            }
        }
    }
}
