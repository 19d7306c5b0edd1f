/*
 * Runs the in-game tutorial as a per-frame state machine. While CoreGameManager.tutorial is set
 * and the game has not ended, Update picks a routine by level (1, 2, 6, 8, 15 or 20). That routine
 * shows the panel for the current countTutorial step and hides the previous one. Steps advance in
 * one of three ways: a mouse click gated by the canclick/delayclick debounce, a timer, or another
 * script raising the public countTutorial (as MoneyPay does). Each routine's last step clears
 * coreGame.tutorial, and SkipTutorial does the same at once. With the tutorial off, levels 1 and 2
 * instead flash a hint panel after each plate click.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CoreTutorialSomtum : MonoBehaviour
{
    /// <summary>
    /// Taken from the same GameObject in Start; its tutorial, endGame and level fields decide which
    /// branch Update runs.
    /// </summary>
    public CoreGameManager coreGame;
    public GameObject buttonSkip;
    /// <summary>
    /// Step index for whichever level routine is running. It is public so other scripts can advance
    /// steps that wait on gameplay. It starts at 0 and is not reset here or in SkipTutorial.
    /// </summary>
    public int countTutorial;
    /// <summary>
    /// Seconds left before canclick turns true. It is reset to 0.2 each time the gate opens and set
    /// to 1 when a timed step starts.
    /// </summary>
    public float delayclick;
    /// <summary>
    /// A click or timed advance only happens while this is true, and every advance sets it false,
    /// so one press cannot run through several panels.
    /// </summary>
    public bool canclick;

    // Panel Tutorial
    public GameObject[] TutorialLv1_Panel;
    /// <summary>
    /// Each array is indexed by panel number within its routine. SomtumTutorial_Panel needs at
    /// least 17 entries, because index 16 is the panel shown after the level 1 tutorial ends.
    /// </summary>
    public GameObject[] SomtumTutorial_Panel;
    public GameObject[] StickriceTutorial_Panel;
    public GameObject[] ChickenTutorial_Panel;
    public GameObject[] HomelessTutorial_Panel;
    public GameObject WaterTutorial_Panel;
    public GameObject[] LaabTutorial_Panel;

    // Level 1
    private LogicPapaya checkpapaya_Script;
    /// <summary>
    /// Filled by SetupCoroutine 0.2 s after Start, so all four are null for the first frames.
    /// SkipTutorial and step 17 of SomtumTutorial call CreateNewMortar on logicmortar_Script and
    /// need it set by then.
    /// </summary>
    private MortarSomtum checkmortar_Script;
    private SomtumTray checksomtumtray_Script;
    private LogicMortar logicmortar_Script;
    /// <summary>
    /// Index into TutorialLv1_Panel of the hint last flashed by a blink coroutine.
    /// </summary>
    public int stepTutorialLv1;
    /// <summary>
    /// Enables the hint countdown in Update; the blink coroutines turn it off while they run.
    /// </summary>
    public bool canShowTutorialLv1;
    /// <summary>
    /// Seconds during which all hint panels are forced hidden. It starts at 7 and is set back to 3
    /// by the blink coroutines.
    /// </summary>
    public float delayShowTutorialLv1;
    public Image WaitingTimePound_Image;

    void Start()
    {
        // Resets the debounce and hint counters, then hides every panel so only the step logic
        // turns them on. Every array entry and WaterTutorial_Panel must be assigned, or the
        // SetActive calls throw.
        coreGame = GetComponent<CoreGameManager>();
        countTutorial = 0;
        delayclick = 0.2f;
        canclick = false;

        stepTutorialLv1 = 0;
        delayShowTutorialLv1 = 7;
        canShowTutorialLv1 = true;

        buttonSkip.SetActive(false);

        foreach(GameObject p in TutorialLv1_Panel)
        {
            p.SetActive(false);
        }

        foreach (GameObject p in SomtumTutorial_Panel)
        {
            p.SetActive(false);
        }

        foreach (GameObject p in StickriceTutorial_Panel)
        {
            p.SetActive(false);
        }

        foreach (GameObject p in ChickenTutorial_Panel)
        {
            p.SetActive(false);
        }

        foreach (GameObject p in HomelessTutorial_Panel)
        {
            p.SetActive(false);
        }

        WaterTutorial_Panel.SetActive(false);

        foreach (GameObject p in LaabTutorial_Panel)
        {
            p.SetActive(false);
        }

        StartCoroutine(SetupCoroutine());
    }

    IEnumerator SetupCoroutine()
    {
        // The lookups run 0.2 s after Start, not in it. GameObject.Find returns null when no
        // active object has the name, and the GetComponent call would then throw.
        yield return new WaitForSeconds(0.2f);
        checkpapaya_Script = GameObject.Find("A bowl Papaya").GetComponent<LogicPapaya>();
        checkmortar_Script = GameObject.Find("Mortar(Clone)").GetComponent<MortarSomtum>();
        checksomtumtray_Script = GameObject.Find("somtumTray_1").GetComponent<SomtumTray>();
        logicmortar_Script = GameObject.Find("LogicMotar").GetComponent<LogicMortar>();
    }

    void Update()
    {
        if (coreGame.tutorial)
        {
            if (!coreGame.endGame)
            {
                // Levels without a case here run no tutorial logic, even while coreGame.tutorial
                // is true.
                switch (coreGame.level)
                {
                    case 1:
                        SomtumTutorial();
                        break;

                    case 2:
                        StickRiceTutorial();
                        break;

                    case 6:
                        ChickenTutorial();
                        break;

                    case 8:
                        HomeLessTutorial();
                        break;

                    case 15:
                        WaterTutorial();
                        break;

                    case 20:
                        LaabTutorial();
                        break;
                }
            }
        }
        else
        {
            // With the tutorial off, levels 1 and 2 manage the hints. A click hides the panel that
            // SomtumTutorial shows at its last step, and a plate click flashes hint 5.
            if (coreGame.level == 1 || coreGame.level == 2)
            {
                if (Input.GetMouseButtonDown(0) && SomtumTutorial_Panel[16].activeSelf)
                {
                    SomtumTutorial_Panel[16].SetActive(false);
                }

                if (canShowTutorialLv1)
                {
                    // Counts down from 7 s after Start, or from 3 s after a blink, hiding every
                    // hint panel each frame meanwhile.
                    if (delayShowTutorialLv1 > 0)
                    {
                        delayShowTutorialLv1 -= Time.deltaTime;

                        foreach (GameObject g in TutorialLv1_Panel)
                        {
                            g.SetActive(false);
                        }
                    }
                    else if (checkpapaya_Script != null && checkmortar_Script != null && checksomtumtray_Script != null)
                    {
                    }
                }

                // SomtumTray.clickplate is a static flag that is cleared here, so each plate click
                // starts one blink. The countdown stays off until BlinkTutorialClick turns it back
                // on about 2 s later.
                if (SomtumTray.clickplate)
                {
                    StartCoroutine(BlinkTutorialClick(5));
                    SomtumTray.clickplate = false;
                    canShowTutorialLv1 = false;
                }
            }

            // The skip button is hidden every frame whenever no tutorial is running.
            buttonSkip.SetActive(false);
        }
    }

    /// <summary>
    /// Hides every tutorial panel and clears coreGame.tutorial, so Update stops calling the level
    /// routines from the next frame. On level 1 it also spawns a mortar, as the last step of
    /// SomtumTutorial does.
    /// </summary>
    public void SkipTutorial()
    {
        foreach (GameObject p in TutorialLv1_Panel)
        {
            p.SetActive(false);
        }

        foreach (GameObject p in SomtumTutorial_Panel)
        {
            p.SetActive(false);
        }

        foreach (GameObject p in StickriceTutorial_Panel)
        {
            p.SetActive(false);
        }

        foreach (GameObject p in ChickenTutorial_Panel)
        {
            p.SetActive(false);
        }

        foreach (GameObject p in HomelessTutorial_Panel)
        {
            p.SetActive(false);
        }

        WaterTutorial_Panel.SetActive(false);

        foreach (GameObject p in LaabTutorial_Panel)
        {
            p.SetActive(false);
        }
        coreGame.tutorial = false;
        if (coreGame.level == 1)
        {
            logicmortar_Script.CreateNewMortar();
        }
    }

    /// <summary>
    /// Flashes hint panel step on and off at 0.4 s intervals and leaves it visible. It keeps the
    /// countdown off and sets it to 3 s for when it is turned back on.
    /// </summary>
    IEnumerator BlinkTutorialLv1(int step)
    {
        stepTutorialLv1 = step;
        canShowTutorialLv1 = false;
        delayShowTutorialLv1 = 3;

        TutorialLv1_Panel[step].SetActive(true);
        yield return new WaitForSeconds(0.4f);
        TutorialLv1_Panel[step].SetActive(false);
        yield return new WaitForSeconds(0.4f);
        TutorialLv1_Panel[step].SetActive(true);
        yield return new WaitForSeconds(0.4f);
        TutorialLv1_Panel[step].SetActive(false);
        yield return new WaitForSeconds(0.4f);
        TutorialLv1_Panel[step].SetActive(true);
        yield return null;
    }

    /// <summary>
    /// Shows and hides panel step three times over five 0.4 s waits (2 s), ending hidden. It then
    /// restarts the 3 s hide countdown by setting canShowTutorialLv1.
    /// </summary>
    IEnumerator BlinkTutorialClick(int step)
    {
        stepTutorialLv1 = step;

        TutorialLv1_Panel[step].SetActive(true);
        yield return new WaitForSeconds(0.4f);
        TutorialLv1_Panel[step].SetActive(false);
        yield return new WaitForSeconds(0.4f);
        TutorialLv1_Panel[step].SetActive(true);
        yield return new WaitForSeconds(0.4f);
        TutorialLv1_Panel[step].SetActive(false);
        yield return new WaitForSeconds(0.4f);
        TutorialLv1_Panel[step].SetActive(true);
        yield return new WaitForSeconds(0.4f);
        TutorialLv1_Panel[step].SetActive(false);
        canShowTutorialLv1 = true;
        delayShowTutorialLv1 = 3;
        yield return null;
    }

    /// <summary>
    /// Level 1 tutorial. The skip button is shown every frame while it runs.
    /// </summary>
    void SomtumTutorial()
    {
        buttonSkip.SetActive(true);

        // Debounce used by the click-driven routines. After any advance canclick is false, and it
        // turns true once delayclick runs out: 0.2 s after a click step, or 1 s after a timed step
        // starts.
        if (!canclick)
        {
            if (delayclick > 0)
            {
                delayclick -= Time.deltaTime;
            }
            else
            {
                delayclick = 0.2f;
                canclick = true;
            }
        }

        // Steps 0 and 1 advance on a click. Steps 5, 6, 8 and 10 advance themselves through
        // MovetoNextTutorialSomtum. All other steps only change panels and wait for another script
        // to raise countTutorial; for example, MoneyPay moves it from 16 to 17.
        switch (countTutorial)
        {
            case 0:
                SomtumTutorial_Panel[0].SetActive(true);

                if (canclick)
                {
                    if (Input.GetMouseButtonDown(0))
                    {
                        countTutorial++;
                        canclick = false;
                    }
                }
                break;

            case 1:
                SomtumTutorial_Panel[0].SetActive(false);
                SomtumTutorial_Panel[1].SetActive(true);
                if (canclick)
                {
                    if (Input.GetMouseButtonDown(0))
                    {
                        countTutorial++;
                        canclick = false;
                    }
                }
                break;

            case 2:
                SomtumTutorial_Panel[1].SetActive(false);
                SomtumTutorial_Panel[2].SetActive(true);
                break;

            case 3:
                SomtumTutorial_Panel[2].SetActive(false);
                break;

            case 4:
                SomtumTutorial_Panel[3].SetActive(true);
                break;

            case 5:
                SomtumTutorial_Panel[3].SetActive(false);
                SomtumTutorial_Panel[4].SetActive(true);

                // Example: step 5 opens its gate at time t, the coroutine makes it step 6 at t+0.5
                // s, and the 1 s delay opens step 6's gate near t+1 s. Step 6 then reaches step 7
                // near t+1.5 s.
                if (canclick)
                {
                    StartCoroutine(MovetoNextTutorialSomtum());
                    delayclick = 1f;
                    canclick = false;
                }
                break;

            case 6:
                SomtumTutorial_Panel[5].SetActive(true);

                if (canclick)
                {
                    StartCoroutine(MovetoNextTutorialSomtum());
                    delayclick = 1f;
                    canclick = false;
                }
                break;

            case 7:
                SomtumTutorial_Panel[5].SetActive(false);
                SomtumTutorial_Panel[6].SetActive(true);
                break;

            case 8:
                SomtumTutorial_Panel[6].SetActive(false);
                SomtumTutorial_Panel[7].SetActive(true);

                if (canclick)
                {
                    StartCoroutine(MovetoNextTutorialSomtum());
                    delayclick = 1f;
                    canclick = false;
                }
                break;

            case 9:
                SomtumTutorial_Panel[8].SetActive(true);
                break;

            case 10:
                SomtumTutorial_Panel[8].SetActive(false);
                SomtumTutorial_Panel[9].SetActive(true);

                if (canclick)
                {
                    StartCoroutine(MovetoNextTutorialSomtum());
                    delayclick = 1f;
                    canclick = false;
                }
                break;

            case 11:
                SomtumTutorial_Panel[10].SetActive(true);
                break;

            case 12:
                SomtumTutorial_Panel[10].SetActive(false);
                SomtumTutorial_Panel[11].SetActive(true);
                break;

            case 13:
                SomtumTutorial_Panel[11].SetActive(false);
                SomtumTutorial_Panel[12].SetActive(true);
                break;

            case 14:
                SomtumTutorial_Panel[12].SetActive(false);
                SomtumTutorial_Panel[13].SetActive(true);
                break;

            case 15:
                SomtumTutorial_Panel[13].SetActive(false);
                SomtumTutorial_Panel[14].SetActive(true);
                break;

            case 16:
                SomtumTutorial_Panel[14].SetActive(false);
                SomtumTutorial_Panel[15].SetActive(true);
                break;

            case 17:
                // Final step: hides every panel and ends the tutorial, so Update moves to the hint
                // branch next frame. It then spawns a mortar and shows panel 16, which that branch
                // hides on the next click.
                foreach (GameObject g in SomtumTutorial_Panel)
                {
                    g.SetActive(false);
                }
                coreGame.tutorial = false;
                logicmortar_Script.CreateNewMortar();
                SomtumTutorial_Panel[16].SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Advances one step after 0.5 s and clears canclick, so the new step waits out the rest of
    /// delayclick before it can act.
    /// </summary>
    IEnumerator MovetoNextTutorialSomtum()
    {
        yield return new WaitForSeconds(0.5f);
        countTutorial++;
        canclick = false;
        StopCoroutine(MovetoNextTutorialSomtum());
    }

    /// <summary>
    /// Level 2 tutorial. Step 0 advances on a click, and step 1 shows its panel until another
    /// script raises countTutorial. Step 2 hides that panel and ends the tutorial.
    /// </summary>
    void StickRiceTutorial()
    {
        buttonSkip.SetActive(true);

        if (!canclick)
        {
            if (delayclick > 0)
            {
                delayclick -= Time.deltaTime;
            }
            else
            {
                delayclick = 0.2f;
                canclick = true;
            }
        }

        switch (countTutorial)
        {
            case 0:
                StickriceTutorial_Panel[0].SetActive(true);

                if (canclick)
                {
                    if (Input.GetMouseButtonDown(0))
                    {
                        countTutorial++;
                        canclick = false;
                    }
                }
                break;

            case 1:
                StickriceTutorial_Panel[0].SetActive(false);
                StickriceTutorial_Panel[1].SetActive(true);
                break;

            case 2:
                StickriceTutorial_Panel[1].SetActive(false);
                coreGame.tutorial = false;
                break;
        }
    }

    /// <summary>
    /// Level 6 tutorial. Step 0 advances on a click. Steps 1 and 4 wait for another script, and
    /// step 2 also waits while holding the gate closed. Step 3 advances by itself, and step 5 ends
    /// the tutorial.
    /// </summary>
    void ChickenTutorial()
    {
        buttonSkip.SetActive(true);

        if (!canclick)
        {
            if (delayclick > 0)
            {
                delayclick -= Time.deltaTime;
            }
            else
            {
                delayclick = 0.2f;
                canclick = true;
            }
        }

        switch (countTutorial)
        {
            case 0:
                ChickenTutorial_Panel[0].SetActive(true);

                if (canclick)
                {
                    if (Input.GetMouseButtonDown(0))
                    {
                        countTutorial++;
                        canclick = false;
                    }
                }
                break;

            case 1:
                ChickenTutorial_Panel[0].SetActive(false);
                ChickenTutorial_Panel[1].SetActive(true);
                break;

            case 2:
                ChickenTutorial_Panel[1].SetActive(false);
                ChickenTutorial_Panel[2].SetActive(true);
                // Resetting the gate every frame keeps canclick false for as long as step 2 lasts.
                // Step 3 therefore shows panel 3 for a full 0.2 s and then advances without a
                // click.
                canclick = false;
                delayclick = 0.2f;
                break;

            case 3:
                ChickenTutorial_Panel[2].SetActive(false);
                ChickenTutorial_Panel[3].SetActive(true);

                if (canclick)
                {
                    countTutorial++;
                    canclick = false;
                }
                break;

            case 4:
                ChickenTutorial_Panel[3].SetActive(false);
                ChickenTutorial_Panel[4].SetActive(true);
                break;

            case 5:
                ChickenTutorial_Panel[4].SetActive(false);
                coreGame.tutorial = false;
                break;
        }
    }

    /// <summary>
    /// Level 8 tutorial. Step 0 advances by itself once the 0.2 s gate opens, so panel 0 appears
    /// without a click. Step 2 waits for MoneyPay.CommantSpriteGift to raise the count.
    /// </summary>
    void HomeLessTutorial()
    {
        buttonSkip.SetActive(true);
        
        if (!canclick)
        {
            if (delayclick > 0)
            {
                delayclick -= Time.deltaTime;
            }
            else
            {
                delayclick = 0.2f;
                canclick = true;
            }
        }

        switch (countTutorial)
        {
            case 0:
                // No click is checked here, so the first step passes as soon as the debounce
                // opens.
                if (canclick)
                {
                    countTutorial++;
                    delayclick = 0.2f;
                    canclick = false;
                }
                break;

            case 1:
                HomelessTutorial_Panel[0].SetActive(true);
                if (canclick)
                {
                    if (Input.GetMouseButtonDown(0))
                    {
                        countTutorial++;
                        canclick = false;
                    }
                }
                break;

            case 2:
                HomelessTutorial_Panel[0].SetActive(false);
                HomelessTutorial_Panel[1].SetActive(true);
                break;

            case 3:
                HomelessTutorial_Panel[1].SetActive(false);
                HomelessTutorial_Panel[2].SetActive(true);

                if (canclick)
                {
                    if (Input.GetMouseButtonDown(0))
                    {
                        countTutorial++;
                        canclick = false;
                    }
                }
                break;

            case 4:
                HomelessTutorial_Panel[2].SetActive(false);
                coreGame.tutorial = false;
                break;
        }
    }

    /// <summary>
    /// Level 15 tutorial. It has no debounce: the panel stays up until another script sets
    /// countTutorial to 1, and the next frame ends the tutorial.
    /// </summary>
    void WaterTutorial()
    {
        buttonSkip.SetActive(true);

        switch (countTutorial)
        {
            case 0:
                WaterTutorial_Panel.SetActive(true);
                break;

            case 1:
                WaterTutorial_Panel.SetActive(false);
                coreGame.tutorial = false;
                break;
        }
    }

    /// <summary>
    /// Level 20 tutorial. Step 0 and step 10 advance on clicks, and steps 1 to 9 wait for another
    /// script to raise countTutorial.
    /// </summary>
    void LaabTutorial()
    {
        buttonSkip.SetActive(true);

        if (!canclick)
        {
            if (delayclick > 0)
            {
                delayclick -= Time.deltaTime;
            }
            else
            {
                delayclick = 0.2f;
                canclick = true;
            }
        }

        switch (countTutorial)
        {
            case 0:
                LaabTutorial_Panel[0].SetActive(true);

                if (canclick)
                {
                    if (Input.GetMouseButtonDown(0))
                    {
                        countTutorial++;
                        canclick = false;
                    }
                }
                break;

            case 1:
                LaabTutorial_Panel[0].SetActive(false);
                LaabTutorial_Panel[1].SetActive(true);
                break;

            case 2:
                LaabTutorial_Panel[1].SetActive(false);
                LaabTutorial_Panel[2].SetActive(true);
                break;

            case 3:
                LaabTutorial_Panel[2].SetActive(false);
                LaabTutorial_Panel[3].SetActive(true);
                break;

            case 4:
                LaabTutorial_Panel[3].SetActive(false);
                LaabTutorial_Panel[4].SetActive(true);
                break;

            case 5:
                LaabTutorial_Panel[4].SetActive(false);
                LaabTutorial_Panel[5].SetActive(true);
                break;

            case 6:
                LaabTutorial_Panel[5].SetActive(false);
                LaabTutorial_Panel[6].SetActive(true);
                break;

            case 7:
                LaabTutorial_Panel[6].SetActive(false);
                LaabTutorial_Panel[7].SetActive(true);
                break;

            case 8:
                LaabTutorial_Panel[7].SetActive(false);
                LaabTutorial_Panel[8].SetActive(true);
                break;

            case 9:
                LaabTutorial_Panel[8].SetActive(false);
                LaabTutorial_Panel[9].SetActive(true);
                // Held every frame during step 9, so step 10 ignores clicks for its first 0.2 s.
                delayclick = 0.2f;
                canclick = false;
                break;

            case 10:
                LaabTutorial_Panel[9].SetActive(false);
                LaabTutorial_Panel[10].SetActive(true);

                if (canclick)
                {
                    if (Input.GetMouseButtonDown(0))
                    {
                        countTutorial++;
                        canclick = false;
                    }
                }
                break;

            case 11:
                LaabTutorial_Panel[10].SetActive(false);
                coreGame.tutorial = false;
                break;
        }
    }
}
