/*
 * Clickable puk source that puts puk straight into the assigned PotObj by setting pukkHave and
 * showing the pot's first child, without any drag. Below level 20, a click outside the tutorial
 * calls ShowUnlockNextLevel(0) instead. In level 20's tutorial it works only at step 4, which also
 * enlarges the collider, and it advances the tutorial once.
 */
using UnityEngine;

public class PukLab : MonoBehaviour
{
    public string namePukDrag;
    private CoreGameManager coreGame;
    private CoreTutorialSomtum coreTutorial;
    public GameObject PotObj;
    private int countTutorial;
    void Start()
    {
        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManager>();
        coreTutorial = GameObject.Find("CounterCoreGame").GetComponent<CoreTutorialSomtum>();
    }
    void Update()
    {
        if (coreGame.tutorial)
        {
            if (coreGame.level == 20)
            {
                // At step 4 the collider grows to 3.35 by 3.35 with a small offset; otherwise it
                // keeps the 2.56 by 1.56 box.
                if (coreTutorial.countTutorial == 4)
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(-0.1f, 0.15f);
                    GetComponent<BoxCollider2D>().size = new Vector2(3.35f, 3.35f);

                }
                else
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0, 0);
                    GetComponent<BoxCollider2D>().size = new Vector2(2.56f, 1.56f);
                }
            }
        }
        else
        {
            GetComponent<BoxCollider2D>().offset = new Vector2(0, 0);
            GetComponent<BoxCollider2D>().size = new Vector2(2.56f, 1.56f);
        }
    }
    void OnMouseDown()
    {
        if (!PauseMenuGame.pauseGame)
        {
            if (coreGame.level < 20)
            {
                if (coreGame.tutorial == false)
                {
                    coreGame.ShowUnlockNextLevel(0);
                }
            }
            else
            {
                // Only an idle pot without puk accepts it, so clicks during cooking or after puk
                // is added do nothing.
                if ((PotObj.GetComponent<PotCookLab>().pukkHave == false) && (PotObj.GetComponent<PotCookLab>().cooking == 0))
                {
                    if (!coreGame.tutorial)
                    {
                        PotObj.GetComponent<PotCookLab>().pukkHave = true;
                        PotObj.GetComponent<PotCookLab>().childInPotObj[0].SetActive(true);
                    }
                    else
                    {
                        if ((coreGame.level == 20) && (coreTutorial.countTutorial == 4))
                        {
                            PotObj.GetComponent<PotCookLab>().pukkHave = true;
                            PotObj.GetComponent<PotCookLab>().childInPotObj[0].SetActive(true);
                            // The latch lets only the first tutorial click move the counter from 4
                            // to 5.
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
