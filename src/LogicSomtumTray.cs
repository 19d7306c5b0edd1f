/*
 * Controls the serving trays: a click places an empty plate on the first unlocked tray that has
 * none. SetUpLogicTray, run from Start, collects the child trays in transform order and unlocks as
 * many as the saved "LevelTraySomtum" upgrade allows. It then starts a coroutine that, in the
 * level 8 tutorial, pre-places one plate already holding somtum. Update resizes the click collider
 * for the level 1 tutorial, and clicks advance the level 1 tutorial counters in
 * CoreTutorialSomtum.
 */
using UnityEngine;
using System.Collections;

public class LogicSomtumTray : MonoBehaviour
{
    public AudioClip PlatePlace_Audio;
    public int levelSomtumTray;
    public GameObject prefebPlateSomtum;
    public GameObject[] somtumTrays;
    int coutTray;
    CoreGameManager coreGame;
    CoreTutorialSomtum coreTutorial;

    int countTutorial;

    void Start()
    {
        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManager>();
        coreTutorial = GameObject.Find("CounterCoreGame").GetComponent<CoreTutorialSomtum>();

        SetUpLogicTray();
    }

    void Update()
    {
        // At level 1 tutorial step 13 the click area grows to 3.7 by 3.75. Other tutorial levels
        // leave it unchanged, and outside the tutorial it is reset every frame.
        if (coreGame.tutorial)
        {
            if (coreGame.level == 1)
            {
                if (coreTutorial.countTutorial == 13)
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0, 0.21f);
                    GetComponent<BoxCollider2D>().size = new Vector2(3.7f, 3.75f);
                }
                else
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0, 0f);
                    GetComponent<BoxCollider2D>().size = new Vector2(2.56f, 1.88f);
                }
            }
        }
        else
        {
            GetComponent<BoxCollider2D>().offset = new Vector2(0, 0f);
            GetComponent<BoxCollider2D>().size = new Vector2(2.56f, 1.88f);
        }
    }

    void SetUpLogicTray()
    {
        coutTray = transform.childCount;
        somtumTrays = new GameObject[coutTray];

        int cout = 0;
        // The loop visits exactly the children counted above, so somtumTrays[i] is the i-th child.
        foreach (Transform child in transform)
        {
            if (cout < coutTray)
            {
                somtumTrays[cout] = child.gameObject;
            }

            cout += 1;
        }


        // Saved values 0, 1 or 2 unlock 1, 2 or 3 trays; other values keep the previous
        // levelSomtumTray. Trays are only unlocked here, never locked, and at least that many
        // child trays must exist.
        int levelPlus = PlayerPrefs.GetInt("LevelTraySomtum");
        switch (levelPlus)
        {
            case 0:
                levelSomtumTray = 1;
                break;

            case 1:
                levelSomtumTray = 2;
                break;

            case 2:
                levelSomtumTray = 3;
                break;
        }

        for (int i = 0; i < levelSomtumTray; i++)
        {
            somtumTrays[i].GetComponent<SomtumTray>().lockTray = false;
        }

        StartCoroutine(CreateFreeSomtum());
    }

    IEnumerator CreateFreeSomtum()
    {
        // The free plate is placed one second after setup, and only in the level 8 tutorial.
        yield return new WaitForSeconds(1f);
        if (coreGame.tutorial)
        {
            if (coreGame.level == 8)
            {
                for (int i = 0; i < levelSomtumTray; i++)
                {
                    if (!somtumTrays[i].GetComponent<SomtumTray>().lockTray)
                    {
                        if (!somtumTrays[i].GetComponent<SomtumTray>().havePlate)
                        {
                            GameObject toCreate = (GameObject)Instantiate(prefebPlateSomtum, transform.position, Quaternion.identity);
                            // The plate has no parent, so its localPosition is a world position:
                            // 0.15 above the tray, recorded as its startVector.
                            toCreate.transform.localPosition = new Vector2(somtumTrays[i].transform.position.x, somtumTrays[i].transform.position.y + 0.15f);
                            toCreate.GetComponent<PlateSomtum>().startVector = toCreate.transform.localPosition;
                            // This free plate starts with haveSomtum 1 and chilli 1, while clicked
                            // plates keep the prefab's values.
                            toCreate.GetComponent<PlateSomtum>().haveSomtum = 1;
                            toCreate.GetComponent<PlateSomtum>().chilli = 1;
                            // Setting i to levelSomtumTray stops after the first unlocked, empty
                            // tray, so at most one plate is placed.
                            i = levelSomtumTray;
                        }
                    }
                }
            }
        }
    }

    void OnMouseDown()
    {
        if (!PauseMenuGame.pauseGame)
        {
            //dont tutorial mode
            if (!coreGame.tutorial)
            {
                // Each click places at most one plate, on the first unlocked tray without one. If
                // every tray is full, nothing is created and no sound plays.
                for (int i = 0; i < levelSomtumTray; i++)
                {
                    if (!somtumTrays[i].GetComponent<SomtumTray>().lockTray)
                    {
                        if (!somtumTrays[i].GetComponent<SomtumTray>().havePlate)
                        {
                            GameObject toCreate = (GameObject)Instantiate(prefebPlateSomtum, transform.position, Quaternion.identity);
                            toCreate.transform.localPosition = new Vector2(somtumTrays[i].transform.position.x, somtumTrays[i].transform.position.y + 0.15f);
                            toCreate.GetComponent<PlateSomtum>().startVector = toCreate.transform.localPosition;
                            i = levelSomtumTray;

                            SomtumSoundManager.Instance.PlaysoundFX(PlatePlace_Audio, 5f);

                            // On level 1, placing a plate also advances the hint from step 5 when
                            // no hint is currently shown.
                            if (coreGame.level == 1)
                            {
                                if (!coreTutorial.canShowTutorialLv1)
                                {
                                    if (coreTutorial.stepTutorialLv1 == 5)
                                    {
                                        coreTutorial.canShowTutorialLv1 = true;
                                        coreTutorial.stepTutorialLv1++;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            //for tutorial mode
            else if (coreGame.tutorial)
            {

                if (coreGame.level == 1)
                {
                    // At level 1 in the tutorial, plates are placed only at step 13.
                    if (coreTutorial.countTutorial == 13)
                    {
                        for (int i = 0; i < levelSomtumTray; i++)
                        {
                            if (!somtumTrays[i].GetComponent<SomtumTray>().lockTray)
                            {
                                if (!somtumTrays[i].GetComponent<SomtumTray>().havePlate)
                                {
                                    GameObject toCreate = (GameObject)Instantiate(prefebPlateSomtum, transform.position, Quaternion.identity);
                                    toCreate.transform.localPosition = new Vector2(somtumTrays[i].transform.position.x, somtumTrays[i].transform.position.y + 0.15f);
                                    toCreate.GetComponent<PlateSomtum>().startVector = toCreate.transform.localPosition;
                                    i = levelSomtumTray;
                                    SomtumSoundManager.Instance.PlaysoundFX(PlatePlace_Audio, 5f);
                                }
                            }
                        }

                        // The shared step counter advances once, on the first click at step 13,
                        // even if no tray was free and no plate was placed.
                        if (countTutorial == 0)
                        {
                            coreTutorial.countTutorial++;
                            countTutorial = 1;
                        }
                    }
                }
                else
                {
                    // Other tutorial levels place plates as in normal play, without hint handling.
                    for (int i = 0; i < levelSomtumTray; i++)
                    {
                        if (!somtumTrays[i].GetComponent<SomtumTray>().lockTray)
                        {
                            if (!somtumTrays[i].GetComponent<SomtumTray>().havePlate)
                            {
                                GameObject toCreate = (GameObject)Instantiate(prefebPlateSomtum, transform.position, Quaternion.identity);
                                toCreate.transform.localPosition = new Vector2(somtumTrays[i].transform.position.x, somtumTrays[i].transform.position.y + 0.15f);
                                toCreate.GetComponent<PlateSomtum>().startVector = toCreate.transform.localPosition;
                                i = levelSomtumTray;
                                SomtumSoundManager.Instance.PlaysoundFX(PlatePlace_Audio, 5f);
                            }
                        }
                    }
                }
            }
        }
    }
}
