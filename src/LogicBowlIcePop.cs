/*
 * Spawns a bowl on a tray when clicked. It uses the first unlocked tray without a dish. The saved
 * tray upgrade "LevelTrayIcePop" (0, 1 or 2) sets how many trays are unlocked at Start (1, 2 or
 * 3). The collider is enlarged at tutorial step 2. A click in level 1 of the tutorial moves that
 * step to 3.
 */
using UnityEngine;
using UnityEngine.UI;

public class LogicBowlIcePop : MonoBehaviour {

    public GameObject prefebBowlIcePop;
    /// <summary>
    /// Number of trays unlocked and searched by PutBowl. Saved values other than 0–2 leave the
    /// inspector value.
    /// </summary>
    public int level;
    public GameObject[] Trays;
    int coutTray;

    CoreGameManagerIcePop coreGame;
    CoreTutorialIcePop coreTutorial;

    public AudioClip PlatePlace_Audio;
    
    void Start () 
    {
        SetUpLogicTray();

        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerIcePop>();
        coreTutorial = coreGame.GetComponent<CoreTutorialIcePop>();
    }

    void Update()
    {
        if (coreGame.tutorial)
        {
            if (coreGame.level == 1)
            {
                if (coreTutorial.countTutorial == 2)
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2 (0, 0.1f);
                    GetComponent<BoxCollider2D>().size = new Vector2(4.6f, 4.6f);
                }
                else
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2 (0, 0.1f);
                    GetComponent<BoxCollider2D>().size = new Vector2(1.55f, 1.75f);
                }
            }
        }
        else
        {
            GetComponent<BoxCollider2D>().offset = new Vector2 (0, 0.1f);
            GetComponent<BoxCollider2D>().size = new Vector2(1.55f, 1.75f);
        }
    }

    void SetUpLogicTray()
    {
        switch (PlayerPrefs.GetInt("LevelTrayIcePop"))
        {
            case 0 :
                level = 1;
                break;

            case 1 :
                level = 2;
                break;

            case 2 :
                level = 3;
                break;
        }

        coutTray = transform.childCount;
        Trays = new GameObject [coutTray];
        int count = 0;
        Transform[] child = new Transform [gameObject.transform.childCount];

        foreach (Transform item in transform)
        {
            // Only the first three children are stored, so any further entries in Trays stay null.
            if (count < 3)
            {
                child[count] = item;
                Trays[count] = child[count].gameObject;
            }
            count ++;
        }

        // Unlocks the first level trays and lets each one refresh its locked appearance.
        for (int i = 0; i < level; i++)
        {
            Trays[i].GetComponent<TrayIcePop>().lockTray = false;
            Trays[i].GetComponent<TrayIcePop>().SetUpTrayLock();
        }
    }

    void OnMouseDown()
    {
        if (!PauseMenuGame.pauseGame)
        {
            if(!coreGame.tutorial)
            {
                PutBowl();
            }
            else if(coreGame.level == 1)
            {
                if(!coreGame.endGame)
                {
                    PutBowl();
                    if(coreTutorial.countTutorial == 2)
                    {
                        coreTutorial.countTutorial ++;
                    }
                }
            }
        }
    }

    void PutBowl()
    {
        // Setting i = level stops the loop after one spawn. Example: level 3, tray 0 has a dish
        // and tray 1 is free, so only tray 1 gets a bowl.
        for (int i = 0; i < level; i++)
        {
            if (!Trays[i].GetComponent<TrayIcePop>().lockTray && !Trays[i].GetComponent<TrayIcePop>().haveDish)
            {
                GameObject temp = Instantiate(prefebBowlIcePop, transform.position, Quaternion.identity);
                // The bowl sits 0.35 units above the tray. The same position becomes its snap-back
                // point in BowlIcePop.
                temp.transform.localPosition = new Vector2 (Trays[i].transform.position.x,Trays[i].transform.position.y + 0.35f);
                temp.GetComponent<BowlIcePop>().startVector = temp.transform.localPosition;
                i = level;
                IcePopSoundManager.Instance.PlaysoundFX(PlatePlace_Audio, 3);
            }
        }
    }
}
