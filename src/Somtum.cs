/*
 * Represents the finished somtum sitting in the mortar. Clicking it finds the trays that are open
 * at the current tray level and puts this somtum, with its chilli level, on the first empty plate.
 * If the mortar holds somtum it is then reset and a plating sound plays. Trays with no plate raise
 * the shared SomtumTray.clickplate flag. In the level-1 tutorial the click also moves the shared
 * tutorial counter from 14 to 15.
 */
using UnityEngine;

public class Somtum : MonoBehaviour
{
    /// <summary>
    /// Chilli level carried to the plate; it is reset to 0 once a plate receives it.
    /// </summary>
    public int chilliNum;
    public GameObject[] plate;
    public Sprite[] chilliSp = new Sprite[6];
    public Vector2 startVecter = new Vector2(0f, 1.95f);

    public MortarSomtum mortarCheckHave;

    public SpriteRenderer chilli;

    //? Sound
    public AudioClip SomtumPlate_Audio;

    private CoreGameManager coreGame;

    //? Tutorial
    private CoreTutorialSomtum coreTutorial;

    private int levelTray;
    private GameObject[] tray;
    private int countTutorial;

    void Start()
    {
        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManager>();
        coreTutorial = GameObject.Find("CounterCoreGame").GetComponent<CoreTutorialSomtum>();
    }

    void Update()
    {
        // chilliNum must be a valid index into chilliSp.
        chilli.sprite = chilliSp[chilliNum];

        if (coreGame.tutorial)
        {
            if(coreGame.level == 1)
            {
                if(coreTutorial.countTutorial == 14)
                {
                    // At tutorial step 14 the hitbox is enlarged and shifted down.
                    GetComponent<BoxCollider2D>().offset = new Vector2(0, -0.5f);
                    GetComponent<BoxCollider2D>().size = new Vector2(3.3f, 6f);
                }
                else
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0, 0);
                    GetComponent<BoxCollider2D>().size = new Vector2(2.56f, 1.88f);
                }
            }
        }
        else
        {
            GetComponent<BoxCollider2D>().offset = new Vector2(0, 0);
            GetComponent<BoxCollider2D>().size = new Vector2(2.56f, 1.88f);
        }
    }

    public void OnMouseDown()
    {
        if (PauseMenuGame.pauseGame == false)
        {
            levelTray = PlayerPrefs.GetInt("LevelTraySomtum");

            // Tray level n opens n + 1 trays, found by name as somtumTray_1 up to
            // somtumTray_(n+1).
            tray = new GameObject[levelTray + 1];
            plate = new GameObject[levelTray + 1];

            //? Catch Plate
            for (int i = 0; i < levelTray + 1; i++)
            {
                int j = i + 1;
                tray[i] = GameObject.Find("somtumTray_" + j);

                if (tray[i].GetComponent<SomtumTray>().plat != null)
                {
                    plate[i] = tray[i].GetComponent<SomtumTray>().plat;
                }
                else
                {
                    // Any tray without a plate sets the static flag, which is shared by every
                    // tray.
                    SomtumTray.clickplate = true;
                }
            }

            //? Create Somtum On Plate
            for (int i = 0; i < levelTray + 1; i++)
            {

                // Only a plate with neither somtum nor chilli is filled; a missing plate leaves a
                // null slot that is skipped.
                if (plate[i] != null && plate[i].GetComponent<PlateSomtum>().haveSomtum == 0 && plate[i].GetComponent<PlateSomtum>().chilli == 0)
                {
                    plate[i].GetComponent<PlateSomtum>().haveSomtum = 1;
                    plate[i].GetComponent<PlateSomtum>().chilli = chilliNum;

                    //? Stop Loop
                    i = levelTray + 1;
                    chilliNum = 0;

                    //? Tutorial
                    if (coreGame.level == 1)
                    {
                        // Advances the level-1 tip from step 6 to 7 when a plate is filled.
                        if (!coreTutorial.canShowTutorialLv1 && coreTutorial.stepTutorialLv1 == 6)
                        {
                            coreTutorial.canShowTutorialLv1 = true;
                            coreTutorial.stepTutorialLv1++;
                        }
                    }
                    //? ---------------------

                    if (mortarCheckHave.haveSontum)
                    {
                        mortarCheckHave.RestartMotar();
                        SomtumSoundManager.Instance.PlaysoundFX(SomtumPlate_Audio ,4f);
                    }
                }
            }

            //?Tutorial 
            if (coreGame.tutorial)
            {
                if (coreGame.level == 1)
                {
                    // This step advances on any click at step 14, whether or not a plate was
                    // filled.
                    if (coreTutorial.countTutorial == 14 && !coreGame.endGame && countTutorial == 0)
                    {
                        coreTutorial.countTutorial += 1;
                        countTutorial = 1;
                    }
                }
            }
            //? ---------------------

        }
    }

    public void DestroySomtum()
    {
        Destroy(this.gameObject);
    }
}
