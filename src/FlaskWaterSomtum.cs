using UnityEngine;

/// <summary>
/// The Somtum stall's water flask (CoreGameManager.ObjFlaskWater), open from level 15. It gives a
/// limited number of glasses, then refills after a cooldown set by the saved water level.
/// </summary>
public class FlaskWaterSomtum : MonoBehaviour
{
    public int noGlassWater = 1;
    int SetUpNoGlassWater;
    public float delayCanPlus = 5;
    float SetDelayCanPlus;
    public GameObject waterPrefeb;
    GameObject waterCreate;
    public Sprite[] flaskSP = new Sprite[4];
    SpriteRenderer sp;
    int level;
    CoreGameManager coreGame;
    CoreTutorialSomtum coreTutorial;
    int countTutorial;

    void Start()
    {
        sp = GetComponent<SpriteRenderer>();
        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManager>();
        coreTutorial = coreGame.GetComponent<CoreTutorialSomtum>();

        level = PlayerPrefs.GetInt("LevelWaterSomtum");
        // Level 0 gives 1 glass and 10 s, level 1 gives 1 and 7 s, level 2 gives 1 and 5 s, and
        // level 3 gives 2 and 5 s.
        switch (level)
        {
            case 0:
                SetUpNoGlassWater = 1;
                SetDelayCanPlus = 10;
                noGlassWater = SetUpNoGlassWater;
                break;
            case 1:
                SetUpNoGlassWater = 1;
                SetDelayCanPlus = 7;
                noGlassWater = SetUpNoGlassWater;
                break;
            case 2:
                SetUpNoGlassWater = 1;
                SetDelayCanPlus = 5;
                noGlassWater = SetUpNoGlassWater;
                break;
            case 3:
                SetUpNoGlassWater = 2;
                SetDelayCanPlus = 5;
                noGlassWater = SetUpNoGlassWater;
                break;
        }
    }

    void Update()
    {
        sp.sprite = flaskSP[level];
        if (!PauseMenuGame.pauseGame)
        {
            // The cooldown runs only while the flask is empty; refilling restores the full count
            // and resets the timer.
            if (noGlassWater <= 0)
            {
                if (delayCanPlus > 0)
                {
                    delayCanPlus -= Time.deltaTime;
                }

                if (delayCanPlus <= 0)
                {
                    noGlassWater = SetUpNoGlassWater;
                    delayCanPlus = SetDelayCanPlus;
                }
            }
        }
    }

    void OnMouseDown()
    {
        if (!PauseMenuGame.pauseGame)
        {
            if (coreGame.level < 15)
            {
                if (!coreGame.tutorial)
                {
                    coreGame.ShowUnlockNextLevel(0);
                }
            }
            else
            {
                // Only one glass can exist at a time.
                if (noGlassWater > 0 && waterCreate == null)
                {
                    waterCreate = Instantiate(waterPrefeb, transform.position, Quaternion.identity) as GameObject;
                }
            }
        }
    }

    void OnMouseDrag()
    {
        if (!PauseMenuGame.pauseGame)
        {
            if (noGlassWater > 0 && waterCreate != null)
            {
                waterCreate.transform.position = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
            }
        }
    }

    void OnMouseUp()
    {
        if (!PauseMenuGame.pauseGame)
        {
            if (noGlassWater > 0 && waterCreate != null)
            {
                // A glass dropped on a customer serves item 5 and uses one glass; any other drop
                // just removes the glass.
                if (waterCreate.GetComponent<GlassWaterSomtum>().canPlace)
                {
                    waterCreate.GetComponent<GlassWaterSomtum>().buyers.PlaceFood(5);
                    noGlassWater -= 1;
                    DestroyGlassWater();

                    // The level 15 tutorial ends with the first glass served.
                    if (coreGame.tutorial && coreGame.level == 15 && coreTutorial.countTutorial == 0 && !coreGame.endGame && countTutorial == 0)
                    {
                        coreTutorial.countTutorial++;
                        countTutorial = 1;
                    }
                }
                else
                {
                    DestroyGlassWater();
                }
            }
        }
    }

    void DestroyGlassWater()
    {
        Destroy(waterCreate);
    }
}
