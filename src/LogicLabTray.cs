/*
 * Spawns a bowl onto the first free unlocked tray when clicked. In Start it turns the saved tray
 * upgrade into one to three unlocked trays, collects the child trays in hierarchy order and
 * unlocks the first ones. A click at level 20 or above instantiates prefebBowlLab just above the
 * first unlocked tray whose havePlate is false. It then stores that spot as the bowl's return
 * position and plays a sound. In the tutorial this happens only on step 7, and the step then
 * advances once.
 */
using UnityEngine;

public class LogicLabTray : MonoBehaviour
{
    public GameObject prefebBowlLab;
    public int levelLapTray;
    public GameObject[] LapTrays;
    private int coutTray;
    private CoreGameManager coreGame;
    private CoreTutorialSomtum coreTutorial;
    private int countTutorial;

    public AudioClip PlatePlace_Audio;
    // Start is called before the first frame update
    void Start()
    {
        SetUpLogicTray();
        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManager>();
        coreTutorial = GameObject.Find("CounterCoreGame").GetComponent<CoreTutorialSomtum>();
    }

    // Update is called once per frame
    void Update()
    {
    }
    private void SetUpLogicTray()
    {

        // Saved values 0, 1 and 2 unlock 1, 2 and 3 trays. Any other value keeps the serialized
        // levelLapTray.
        switch (PlayerPrefs.GetInt("LevelTrayLabInSomtum"))
        {
            case 0:
                levelLapTray = 1;

                break;
            case 1:
                levelLapTray = 2;
                break;
            case 2:
                levelLapTray = 3;
                break;
        }

        coutTray = transform.childCount;

        LapTrays = new GameObject[coutTray];
        int number = 0;
        foreach (Transform gg in transform)
        {
            if (number < coutTray)
            {

                LapTrays[number] = gg.gameObject;


            }
            number++;
        }

        // Unlocks the first levelLapTray children; for example, a saved value of 1 unlocks trays 0
        // and 1. There must be at least that many children.
        for (int i = 0; i < levelLapTray; i++)
        {
            LapTrays[i].GetComponent<LabTray>().LockTray = false;
        }


    }
    private void OnMouseDown()
    {
        if (!PauseMenuGame.pauseGame)
        {
            if (coreGame.level < 20)
            {
                if (!coreGame.tutorial)
                {
                    coreGame.ShowUnlockNextLevel(0);
                }


            }
            else
            {
                if (!coreGame.tutorial)
                {
                    for (int i = 0; i < levelLapTray; i++)
                    {
                        if (LapTrays[i].GetComponent<LabTray>().LockTray == false)
                        {
                            if (LapTrays[i].GetComponent<LabTray>().havePlate == false)
                            {
                                // The bowl has no parent, so setting localPosition places it in
                                // world space, 0.15 above the tray. startVector keeps this spot
                                // for BowlLaab to snap back to.
                                GameObject newplate = Instantiate(prefebBowlLab, transform.position, Quaternion.identity);
                                newplate.transform.localPosition = new Vector2(LapTrays[i].transform.position.x, LapTrays[i].transform.position.y + 0.15f);
                                newplate.GetComponent<BowlLaab>().startVector = newplate.transform.localPosition;
                                // Pushing i to the limit ends the loop, so one click spawns at
                                // most one bowl.
                                i = levelLapTray;
                                SomtumSoundManager.Instance.PlaysoundFX(PlatePlace_Audio, 5);
                            }
                        }
                    }

                }
                else
                {
                    if (coreGame.tutorial)
                    {
                        if (coreGame.level == 20)
                        {
                            if (coreTutorial.countTutorial == 7)
                            {
                                if (!coreGame.endGame)
                                {
                                    for (int i = 0; i < levelLapTray; i++)
                                    {
                                        if (LapTrays[i].GetComponent<LabTray>().LockTray == false)
                                        {
                                            if (LapTrays[i].GetComponent<LabTray>().havePlate == false)
                                            {
                                                GameObject newplate = Instantiate(prefebBowlLab, transform.position, Quaternion.identity);
                                                newplate.transform.localPosition = new Vector2(LapTrays[i].transform.position.x, LapTrays[i].transform.position.y + 0.1f);
                                                newplate.GetComponent<BowlLaab>().startVector = newplate.transform.localPosition;
                                                i = levelLapTray;
                                                SomtumSoundManager.Instance.PlaysoundFX(PlatePlace_Audio, 5);
                                            }
                                        }
                                    }

                                    // The step advances once on the first step-7 click, even if
                                    // every tray is full.
                                    if (countTutorial == 0)
                                    {
                                        coreTutorial.countTutorial++;
                                        countTutorial = 1;
                                    }

                                }
                            }
                        }
                    }
                }


            }

        }
    }
}
