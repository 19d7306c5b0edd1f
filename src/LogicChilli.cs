/*
 * Acts as a chilli source the player presses, drags and releases. A press spawns a chilli from
 * chilliPrefeb at this object's position, and chilliCreate carries it from OnMouseDown through
 * OnMouseDrag to OnMouseUp. On release, a chilli whose ChilliSomtum reports canPlaceMortar goes to
 * PlaceChilliOnMortar; otherwise it is destroyed. In level 1's tutorial every step is gated on
 * tutorial step 7, and all input is skipped while PauseMenuGame.pauseGame is set.
 */
using UnityEngine;

public class LogicChilli : MonoBehaviour
{
    public GameObject chilliPrefeb;
    public GameObject chilliCreate;
    private CoreGameManager coreGame;
    private CoreTutorialSomtum coreTutorial;
    /// <summary>
    /// Local latch, 0 until this object first advances the shared tutorial counter and then 1, so
    /// that advance happens once.
    /// </summary>
    private int countTutorial;
    void Start()
    {
        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManager>();
        coreTutorial = GameObject.Find("CounterCoreGame").GetComponent<CoreTutorialSomtum>();
    }
    void Update()
    {
        // The collider is rewritten every frame: 3.35 by 3.35 during level 1's tutorial step 7 and
        // the normal 2.40 by 1.74 elsewhere. In tutorial mode on other levels this method leaves
        // the collider unchanged.
        if (coreGame.tutorial)
        {
            if (coreGame.level == 1)
            {
                if (coreTutorial.countTutorial == 7)
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0, 0.18f);
                    GetComponent<BoxCollider2D>().size = new Vector2(3.35f, 3.35f);
                }
                else
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0, 0.18f);
                    GetComponent<BoxCollider2D>().size = new Vector2(2.40f, 1.74f);
                }
            }
        }
        else
        {
            GetComponent<BoxCollider2D>().offset = new Vector2(0, 0.18f);
            GetComponent<BoxCollider2D>().size = new Vector2(2.40f, 1.74f);
        }
    }
    void OnMouseDown()
    {
        if (!PauseMenuGame.pauseGame)
        {
            if (!coreGame.tutorial)
            {
                // Outside the tutorial every press spawns a new chilli, and chilliCreate keeps
                // only the latest one.
                chilliCreate = Instantiate(chilliPrefeb, transform.position, Quaternion.identity);
            }
            else
            {
                if (coreGame.level == 1)
                {
                    if ((coreTutorial.countTutorial == 7) && (!coreGame.endGame))
                    {
                        chilliCreate = Instantiate(chilliPrefeb, transform.position, Quaternion.identity);
                    }
                }
                else
                {
                    chilliCreate = Instantiate(chilliPrefeb, transform.position, Quaternion.identity);
                }

            }
        }
    }
    void OnMouseDrag()
    {
        if (!PauseMenuGame.pauseGame)
        {
            if (!coreGame.tutorial)
            {
                if (chilliCreate != null)
                {
                    // The pointer is converted to world space and only x and y are kept; assigning
                    // the Vector2 to position sets z to 0.
                    chilliCreate.transform.position = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
                }
            }
            else
            {
                if (coreGame.level == 1)
                {
                    if ((coreTutorial.countTutorial == 7) && (!coreGame.endGame))
                    {
                        chilliCreate.transform.position = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
                    }
                }
                else
                {
                    if (chilliCreate != null)
                    {
                        chilliCreate.transform.position = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
                    }
                }

            }
        }
    }
    void OnMouseUp()
    {
        if (!PauseMenuGame.pauseGame)
        {
            if (chilliCreate != null)
            {
                if (chilliCreate.GetComponent<ChilliSomtum>().canPlaceMortar)
                {
                    if (!coreGame.tutorial)
                    {
                        chilliCreate.GetComponent<ChilliSomtum>().PlaceChilliOnMortar();
                    }
                    else if (coreGame.tutorial)
                    {
                        if (coreGame.level == 1)
                        {
                            if ((coreTutorial.countTutorial == 7) && (!coreGame.endGame))
                            {
                                chilliCreate.GetComponent<ChilliSomtum>().PlaceChilliOnMortar();
                                // Only the first placement in level 1's tutorial moves the counter
                                // from 7 to 8, which also stops later presses at step 7 from
                                // spawning.
                                if (countTutorial == 0)
                                {
                                    coreTutorial.countTutorial++;
                                    countTutorial = 1;
                                }
                            }

                        }
                        else
                        {
                            chilliCreate.GetComponent<ChilliSomtum>().PlaceChilliOnMortar();
                        }
                    }
                    // This runs for any release while canPlaceMortar is true, independent of the
                    // tutorial branches above. The count rises only while "useChilli" is 0 and
                    // stops growing once it reaches 600.
                    if (PlayerPrefs.GetInt("noUseChilli") < 600)
                    {
                        if (PlayerPrefs.GetInt("useChilli") == 0)
                        {
                            int save = PlayerPrefs.GetInt("noUseChilli");
                            save++;
                            PlayerPrefs.SetInt("noUseChilli", save);
                        }
                    }

                }
                else if (!coreGame.tutorial)
                {
                    // Released away from a mortar: the chilli is destroyed outside the tutorial,
                    // in level 1's tutorial only at step 7, and on other tutorial levels always.
                    Destroy(chilliCreate);
                }
                else
                {
                    if (coreGame.level == 1)
                    {
                        if (coreTutorial.countTutorial == 7)
                        {
                            Destroy(chilliCreate);
                        }
                    }
                    else
                    {
                        Destroy(chilliCreate);
                    }
                }
            }
        }
    }
}
