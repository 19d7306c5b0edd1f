/*
 * Runs one mortar: it collects garnish, papaya and chillies, pounds them for a timed delay, then
 * exposes the finished somtum through SomtumChild. GarnishPlace and PapayaPlace each run
 * CheckCanPound, which sets canPound once garnish, papaya and at least one chilli are present. A
 * click then starts pounding, and Update drives PoundSomtum each frame until delayPound runs out.
 * After that, haveSontum blocks ingredients and pounding until RestartMotar clears it. Progress is
 * drawn on WaitingTime_Img, or on the tutorial's own image in tutorial mode.
 */
using UnityEngine;
using UnityEngine.UI;

public class MortarSomtum : MonoBehaviour
{
    public int chilliNum;
    public bool papaya;
    public bool garnish;
    public bool pound;
    public bool canPound;
    public bool haveSontum;
    public float setUpDelayPound;
    public float delayPound;
    public GameObject[] resource = new GameObject[2];
    GameObject positionChilli;
    public Vector2[] positionVecChilli;
    public GameObject[] childChilli;
    public Animator anim;

    public float scalePlusFloat;

    public GameObject SomtumChild;
    Vector2 scalePlus;
    Vector2 scaleOrigin;

    CoreGameManager coreGame;

    CoreTutorialSomtum coreTutorial;

    public AudioClip CrocHerb_Audio;
    public AudioClip CrocPapaya_Audio;
    public AudioClip CrocSmashing_Audio;
    public AudioClip CrocSmashingFinish_Audio;
    AudioSource source;

    float delayPoundWaitingSomtum;
    public GameObject WaitingTimePanel;
    public Image WaitingTime_Img;

    int countTutorial;

    void Start()
    {
        //reset                 
        garnish = false;
        // The ingredient and result flags start cleared, whatever the inspector set.
        papaya = false;
        haveSontum = false;

        SetUpPositionChilliAndSetUp();

        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManager>();

        coreTutorial = GameObject.Find("CounterCoreGame").GetComponent<CoreTutorialSomtum>();

        anim = GetComponent<Animator>();

        // Speed upgrades 0 to 3 give a pounding time of 10, 8, 7 or 6 seconds; any other saved
        // value leaves setUpDelayPound at its inspector value.
        switch (PlayerPrefs.GetInt("LevelSpeedMortar"))
        {
            case 0:
                setUpDelayPound = 10f;
                break;

            case 1:
                setUpDelayPound = 8f;
                break;

            case 2:
                setUpDelayPound = 7f;
                break;

            case 3:
                setUpDelayPound = 6f;
                break;
        }

        // resource[0] is the garnish visual and resource[1] the papaya visual; both start hidden.
        for (int i = 0; i < resource.Length; i++)
        {
            resource[i].SetActive(false);
        }

        SomtumChild.SetActive(false);

        source = GetComponent<AudioSource>();

        delayPoundWaitingSomtum = 0;

        WaitingTimePanel.SetActive(false);
    }

    void Update()
    {
        anim.SetBool("Pound", pound);

        if (!PauseMenuGame.pauseGame)
        {
            // Pounding advances only while the game is not paused and has not ended; once it ends,
            // the progress panel is hidden instead.
            if (!coreGame.endGame)
            {
                if (pound)
                {
                    PoundSomtum();
                }
            }
            else
            {
                if (WaitingTimePanel.activeSelf)
                {
                    WaitingTimePanel.SetActive(false);
                }
            }
        }

        // At level 1 tutorial step 11 the click area grows to 7.34 by 7.52. Other tutorial levels
        // leave it as is, and outside the tutorial it is reset every frame.
        if (coreGame.tutorial)
        {
            if (coreGame.level == 1)
            {
                if (coreTutorial.countTutorial == 11)
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0, 0.78f);
                    GetComponent<BoxCollider2D>().size = new Vector2(7.34f, 7.52f);
                }
                else
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0, 0f);
                    GetComponent<BoxCollider2D>().size = new Vector2(2.6f, 3.6f);
                }
            }
        }
        else
        {
            GetComponent<BoxCollider2D>().offset = new Vector2(0, 0f);
            GetComponent<BoxCollider2D>().size = new Vector2(2.6f, 3.6f);
        }
    }

    public void GarnishPlace()
    {
        if (!haveSontum)
        {
            SomtumSoundManager.Instance.PlaysoundFX(CrocHerb_Audio, 4f);
            garnish = true;
            resource[0].SetActive(true);
            CheckCanPound();

            // This hint check runs on level 1 in both normal and tutorial play, advancing the hint
            // from step 2 when none is shown.
            if (coreGame.level == 1)
            {
                if (!coreTutorial.canShowTutorialLv1)
                {
                    if (coreTutorial.stepTutorialLv1 == 2)
                    {
                        coreTutorial.canShowTutorialLv1 = true;
                        coreTutorial.stepTutorialLv1++;
                    }
                }
            }
        }

    }

    public void PapayaPlace()
    {
        if (!haveSontum)
        {
            SomtumSoundManager.Instance.PlaysoundFX(CrocPapaya_Audio, 4f);
            papaya = true;
            resource[1].SetActive(true);
            CheckCanPound();
        }

    }

    void SetUpPositionChilliAndSetUp()
    {
        // For example, scale (1, 1) with scalePlusFloat 1.2 gives a highlight size of (1.2, 1.2),
        // while scaleOrigin keeps the start size for ScaleReduce.
        scalePlus = new Vector2(transform.localScale.x * scalePlusFloat, transform.localScale.y * scalePlusFloat);
        scaleOrigin = new Vector2(transform.localScale.x, transform.localScale.y);
        // Five chilli slots sit 0.6 apart from x -1.2 to 1.2, at the height of the PositionChilli
        // child.
        positionVecChilli = new Vector2[5];
        childChilli = new GameObject[CoreGameManager.maxChilli];
        positionChilli = gameObject.transform.Find("PositionChilli").gameObject;
        positionVecChilli[0] = new Vector2(-1.2f, positionChilli.transform.localPosition.y);
        positionVecChilli[1] = new Vector2(-0.6f, positionChilli.transform.localPosition.y);
        positionVecChilli[2] = new Vector2(0f, positionChilli.transform.localPosition.y);
        positionVecChilli[3] = new Vector2(0.6f, positionChilli.transform.localPosition.y);
        positionVecChilli[4] = new Vector2(1.2f, positionChilli.transform.localPosition.y);
    }

    public void CheckCanPound()
    {
        int check = 0;
        // The conditions are counted only while canPound is false; if it is already true, check
        // stays 0 and canPound stays true. For example, garnish and papaya with no chilli give 2,
        // so pounding stays unavailable.
        if (!canPound)
        {
            if (garnish)
            {
                check += 1;
            }

            if (papaya)
            {
                check += 1;
            }

            if (chilliNum > 0)
            {
                check += 1;
            }
        }

        // canPound is never cleared here; PoundSomtum clears it when pounding ends.
        if (check >= 3)
        {
            canPound = true;
        }
    }

    public void ScalePlus()
    {
        transform.localScale = scalePlus;
    }

    public void ScaleReduce()
    {
        transform.localScale = scaleOrigin;
    }

    void OnMouseDown()
    {
        if (!PauseMenuGame.pauseGame)
        {
            // A click on a mortar holding a finished somtum is forwarded to that somtum's own
            // click handler.
            if (haveSontum)
            {
                SomtumChild.GetComponent<Somtum>().OnMouseDown();
            }

            if (canPound)
            {
                if (!pound)
                {
                    if (!haveSontum)
                    {
                        delayPoundWaitingSomtum = 0;
                        if (!coreGame.tutorial)
                        {
                            // Normal play uses the upgrade duration, hides the chillies already
                            // placed and shows the progress panel. On level 1 it also advances the
                            // hint from step 4.
                            delayPound = setUpDelayPound;
                            pound = true;
                            for (int i = 0; i < chilliNum; i++)
                            {
                                childChilli[i].SetActive(false);
                            }

                            if (coreGame.level == 1)
                            {
                                if (!coreTutorial.canShowTutorialLv1)
                                {
                                    if (coreTutorial.stepTutorialLv1 == 4)
                                    {
                                        coreTutorial.canShowTutorialLv1 = true;
                                        coreTutorial.stepTutorialLv1++;
                                    }
                                }
                            }

                            WaitingTimePanel.SetActive(true);
                        }
                        else if (coreGame.tutorial)
                        {
                            if (coreGame.level == 1)
                            {
                                if (coreTutorial.countTutorial == 11)
                                {
                                    if (!coreGame.endGame)
                                    {
                                        // The level 1 tutorial uses a fixed 5 seconds, matching
                                        // the divisor of the tutorial progress image. It advances
                                        // the shared step once and sets countTutorial to 1, which
                                        // PoundSomtum checks at step 12.
                                        delayPound = 5f;
                                        pound = true;
                                        for (int i = 0; i < chilliNum; i++)
                                        {
                                            childChilli[i].SetActive(false);
                                        }

                                        if (countTutorial == 0)
                                        {
                                            coreTutorial.countTutorial++;
                                            countTutorial = 1;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Other tutorial levels use the upgrade duration but do not show
                                // the progress panel.
                                delayPound = setUpDelayPound;
                                pound = true;
                                for (int i = 0; i < chilliNum; i++)
                                {
                                    childChilli[i].SetActive(false);
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    void PoundSomtum()
    {
        if (delayPound > 0)
        {
            // Each frame moves the frame time from delayPound to delayPoundWaitingSomtum, so fill
            // is elapsed time over total time: with an 8 second duration, the image is at 0.25
            // after 2 seconds. The pounding sound restarts whenever it stops.
            delayPound = delayPound - Time.deltaTime;

            if (!source.isPlaying)
            {
                source.Play();
            }

            if (coreGame.tutorial)
            {
                delayPoundWaitingSomtum = delayPoundWaitingSomtum + Time.deltaTime;
                coreTutorial.WaitingTimePound_Image.fillAmount = delayPoundWaitingSomtum / 5f;
            }
            else
            {
                delayPoundWaitingSomtum = delayPoundWaitingSomtum + Time.deltaTime;
                WaitingTime_Img.fillAmount = delayPoundWaitingSomtum / setUpDelayPound;
            }
        }

        // Finishing runs in the same frame in which the timer reaches zero or below.
        if (delayPound <= 0)
        {
            // The four-chilli counter grows only while it is below 20 and "somtumFourChilli" is 0,
            // so it stops at 20.
            if (PlayerPrefs.GetInt("noSomtumFourChilli") < 20)
            {
                if (PlayerPrefs.GetInt("somtumFourChilli") == 0)
                {
                    if (chilliNum == 4)
                    {
                        int _count = PlayerPrefs.GetInt("noSomtumFourChilli");
                        _count++;
                        PlayerPrefs.SetInt("noSomtumFourChilli", _count);
                    }
                }
            }

            if (source.isPlaying)
            {
                source.Stop();
            }

            SomtumSoundManager.Instance.PlaysoundFX(CrocSmashingFinish_Audio, 2f);
            pound = false;
            canPound = false;
            SomtumChild.SetActive(true);
            // chilliNum is handed to the somtum before it is reset to 0 below; moving this after
            // the reset would pass 0.
            SomtumChild.GetComponent<Somtum>().chilliNum = chilliNum;
            SomtumChild.GetComponent<Somtum>().mortarCheckHave = gameObject.GetComponent<MortarSomtum>();
            SomtumChild.transform.localPosition = SomtumChild.GetComponent<Somtum>().startVecter;
            papaya = false;
            garnish = false;
            chilliNum = 0;
            haveSontum = true;
            delayPoundWaitingSomtum = 0;
            WaitingTime_Img.fillAmount = 0;
            WaitingTimePanel.SetActive(false);
            // Every entry of the chilli array is destroyed, not only the chilliNum hidden ones.
            for (int i = 0; i < childChilli.Length; i++)
            {
                Destroy(childChilli[i]);
            }

            for (int i = 0; i < resource.Length; i++)
            {
                resource[i].SetActive(false);
            }

            if (coreGame.tutorial)
            {
                if (coreGame.level == 1)
                {
                    if (coreTutorial.countTutorial == 12)
                    {
                        if (!coreGame.endGame)
                        {
                            // countTutorial is 1 only if this mortar started the step 11 pound, so
                            // only that mortar advances step 12, and only once.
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

    public void RestartMotar()
    {
        // Clearing the result lets the mortar accept ingredients again; pound and canPound are not
        // touched here.
        haveSontum = false;
        papaya = false;
        garnish = false;
        chilliNum = 0;

        SomtumChild.SetActive(false);
    }

    void OnTriggerEnter2D(Collider2D chilli)
    {
        // A chilli can target this mortar only if the mortar has no finished somtum, is not
        // pounding, and holds fewer than CoreGameManager.maxChilli chillies.
        if (chilli.gameObject.tag == "Chilli" && !haveSontum && chilliNum < CoreGameManager.maxChilli && !pound)
        {
            if (!chilli.gameObject.GetComponent<ChilliSomtum>().canPlaceMortar)
            {
                chilli.gameObject.GetComponent<ChilliSomtum>().canPlaceMortar = true;

            }
            ScalePlus();
            chilli.gameObject.GetComponent<ChilliSomtum>().mortar = gameObject;
        }
    }

    void OnTriggerStay2D(Collider2D chilli)
    {
        if (chilli.gameObject.tag == "Chilli" && !haveSontum && chilliNum < CoreGameManager.maxChilli && !pound)
        {
            if (!chilli.gameObject.GetComponent<ChilliSomtum>().canPlaceMortar)
            {
                chilli.gameObject.GetComponent<ChilliSomtum>().canPlaceMortar = true;
            }
            // The claim is renewed on every physics step. If the chilli leaves another overlapping
            // mortar whose exit cleared the target, this mortar takes it back.
            chilli.gameObject.GetComponent<ChilliSomtum>().mortar = gameObject;
        }
    }

    void OnTriggerExit2D(Collider2D chilli)
    {
        if (chilli.gameObject.tag == "Chilli")
        {
            // Leaving always clears the chilli's target and restores the normal size, whether or
            // not this mortar had accepted the chilli.
            chilli.GetComponent<ChilliSomtum>().canPlaceMortar = false;
            chilli.gameObject.GetComponent<ChilliSomtum>().mortar = null;
            ScaleReduce();
        }
    }
}
