/*
 * Controls the papaya cup: it shows how many papaya portions are stocked and, on click, moves one
 * portion into the first empty mortar. SetPositonPapayaFuzz builds hidden portion sprites for the
 * cup's upgrade level and restores the saved count, SpawnPapayaFuzz refills the cup to
 * papaya.papayaMax, and MovePapaya spends one. numberPapaya is the shared count, mirrored to
 * "PapayaNumberSomtum" once the "PapayaFirstSomtum" flag is 1. LinkLogicMortarFindMortar must fill
 * mortars before any click.
 */
using UnityEngine;

public class LogicPapaya : MonoBehaviour
{
    public Papyasource papaya;
    public Vector2[] positionPapayaVector;
    public int numberPapaya;
    public GameObject[] papayaChild;
    public GameObject papayaFuzz;

    CoreGameManager coreGame;
    CoreTutorialSomtum coreTutorial;

    public LogicMortar logicMortar;
    public MortarSomtum[] mortars;

    public int levelPapaya;
    public Sprite[] cupSp = new Sprite[4];
    SpriteRenderer thisSP;

    int countTutorial;

    void Start()
    {
        papaya = GameObject.Find("Papaya").GetComponent<Papyasource>();
        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManager>();
        coreTutorial = GameObject.Find("CounterCoreGame").GetComponent<CoreTutorialSomtum>();
        thisSP = GetComponent<SpriteRenderer>();
    }

    void Update()
    {
        // At level 1 tutorial step 4 the click area grows to 3.4 by 3.4. Other tutorial levels
        // leave the collider as it is, and outside the tutorial it is reset to the normal size
        // every frame.
        if (coreGame.tutorial)
        {
            if (coreGame.level == 1)
            {
                if (coreTutorial.countTutorial == 4)
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0, 0.38f);
                    GetComponent<BoxCollider2D>().size = new Vector2(3.4f, 3.4f);
                }
                else
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0, 0.24f);
                    GetComponent<BoxCollider2D>().size = new Vector2(2.55f, 1.86f);
                }
            }
        }
        else
        {
            GetComponent<BoxCollider2D>().offset = new Vector2(0, 0.24f);
            GetComponent<BoxCollider2D>().size = new Vector2(2.55f, 1.86f);
        }
    }

    public void SetPositonPapayaFuzz()
    {
        // One more slot than papayaMax is allocated. The switch fills 3 to 6 slots for upgrade
        // levels 0 to 3, and any slot it does not set stays at (0, 0).
        positionPapayaVector = new Vector2[papaya.papayaMax + 1];
        levelPapaya = PlayerPrefs.GetInt("LevelPapaya");

        // The saved level is used directly as an index into cupSp, which holds four sprites.
        thisSP.sprite = cupSp[levelPapaya];

        switch (levelPapaya)
        {
            case 0:
                positionPapayaVector[0] = new Vector2(-0.65f, 0.435f);
                positionPapayaVector[1] = new Vector2(0f, 0.435f);
                positionPapayaVector[2] = new Vector2(0.65f, 0.435f);
                break;
            case 1:
                positionPapayaVector[0] = new Vector2(-0.559f, 0.531f);
                positionPapayaVector[1] = new Vector2(-0.059f, 0.531f);
                positionPapayaVector[2] = new Vector2(0.541f, 0.531f);
                positionPapayaVector[3] = new Vector2(-0.039f, 0.870f);
                break;
            case 2:
                positionPapayaVector[0] = new Vector2(-0.701f, 0.528f);
                positionPapayaVector[1] = new Vector2(-0.171f, 0.528f);
                positionPapayaVector[2] = new Vector2(0.259f, 0.528f);
                positionPapayaVector[3] = new Vector2(0.689f, 0.528f);
                positionPapayaVector[4] = new Vector2(0f, 0.88f);
                break;
            case 3:
                positionPapayaVector[0] = new Vector2(-0.7f, 0.679f);
                positionPapayaVector[1] = new Vector2(-0.15f, 0.679f);
                positionPapayaVector[2] = new Vector2(0.15f, 0.679f);
                positionPapayaVector[3] = new Vector2(0.65f, 0.679f);
                positionPapayaVector[4] = new Vector2(0.4f, 1.019f);
                positionPapayaVector[5] = new Vector2(-0.36f, 1.019f);
                break;
        }

        // Each portion is created hidden at its slot and scaled to 0.4; being visible is what
        // marks a portion as stocked.
        papayaChild = new GameObject[papaya.papayaMax];
        for (int i = 0; i < papaya.papayaMax; i++)
        {
            papayaChild[i] = (GameObject)Instantiate(papayaFuzz, transform.position, Quaternion.identity);
            papayaChild[i].transform.parent = gameObject.transform;
            papayaChild[i].transform.localPosition = positionPapayaVector[i];
            papayaChild[i].transform.localScale = new Vector3(0.4f, 0.4f, 1f);
            papayaChild[i].GetComponent<SpriteRenderer>().enabled = false;
        }

        // On the first run the flag is set and nothing is shown. Later runs restore the saved
        // count and show that many portions, starting at index 0.
        int check = PlayerPrefs.GetInt("PapayaFirstSomtum");

        if (check == 0)
        {
            PlayerPrefs.SetInt("PapayaFirstSomtum", 1);
        }
        else
        {
            numberPapaya = PlayerPrefs.GetInt("PapayaNumberSomtum");
            for (int j = 0; j < numberPapaya; j++)
            {
                papayaChild[j].GetComponent<SpriteRenderer>().enabled = true;
            }
        }
    }

    public void SpawnPapayaFuzz()
    {
        // numberPapaya always ends at papayaMax: with papayaMax 5 and numberPapaya 2, distance is
        // 3 and the count becomes 5.
        int distance = papaya.papayaMax - numberPapaya;
        numberPapaya += distance;

        for (int i = 0; i < numberPapaya; i++)
        {
            papayaChild[i].GetComponent<SpriteRenderer>().enabled = true;
        }

        int check = PlayerPrefs.GetInt("PapayaFirstSomtum");

        // The count is saved only after SetPositonPapayaFuzz has set the first-run flag.
        if (check == 1)
        {
            PlayerPrefs.SetInt("PapayaNumberSomtum", numberPapaya);
        }
    }

    public void LinkLogicMortarFindMortar()
    {
        // The list is rebuilt from the children of "LogicMotar" in transform order, so mortars[i]
        // is the i-th spawned mortar.
        logicMortar = GameObject.Find("LogicMotar").GetComponent<LogicMortar>();
        mortars = new MortarSomtum[logicMortar.gameObject.transform.childCount];
        int i = 0;
        Transform[] childCountGameObject = new Transform[logicMortar.gameObject.transform.childCount];
        foreach (Transform T in logicMortar.transform)
        {
            childCountGameObject[i] = T;
            mortars[i] = childCountGameObject[i].GetComponent<MortarSomtum>();
            i++;
        }
    }

    void OnMouseDown()
    {
        if (!PauseMenuGame.pauseGame)
        {
            //dont tutorial mode
            if (!coreGame.tutorial)
            {
                // Outside the tutorial every click moves papaya. On level 1, if no hint is
                // currently shown and the hint is at step 1, it is set to show and advanced.
                MovePapaya();
                if (coreGame.level == 1)
                {
                    if (!coreTutorial.canShowTutorialLv1)
                    {
                        if (coreTutorial.stepTutorialLv1 == 1)
                        {
                            coreTutorial.canShowTutorialLv1 = true;
                            coreTutorial.stepTutorialLv1++;
                        }
                    }
                }
            }
            //for tutorial mode
            if (coreGame.tutorial)
            {
                // In tutorial mode the current count is saved before the move is attempted.
                int check = PlayerPrefs.GetInt("PapayaFirstSomtum");

                if (check == 1)
                {
                    PlayerPrefs.SetInt("PapayaNumberSomtum", numberPapaya);
                }

                if (coreGame.level == 1)
                {
                    // At level 1 a click works only at tutorial step 4 and before the game ends.
                    // The local countTutorial makes sure only the first such click advances the
                    // shared step counter.
                    if (coreTutorial.countTutorial == 4)
                    {
                        if (!coreGame.endGame)
                        {
                            MovePapaya();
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
                    // Other tutorial levels move papaya on every click.
                    MovePapaya();
                }
            }
        }
    }

    void MovePapaya()
    {
        // A portion is spent only when one is stocked and one of the first mortarLevel mortars has
        // neither papaya nor a finished somtum.
        if (numberPapaya > 0)
        {
            for (int i = 0; i < logicMortar.mortarLevel; i++)
            {
                if (!mortars[i].papaya)
                {
                    if (!mortars[i].haveSontum)
                    {
                        mortars[i].PapayaPlace();
                        numberPapaya -= 1;
                        // Setting i to mortarLevel ends the search at the first free mortar. For
                        // example, with mortars [papaya, free, free] only mortars[1] receives
                        // papaya. The inner loop likewise hides only the first visible portion, so
                        // the shown portions drop by one along with numberPapaya.
                        i = logicMortar.mortarLevel;
                        for (int j = 0; j < papaya.papayaMax; j++)
                        {
                            if (papayaChild[j].GetComponent<SpriteRenderer>().enabled == true)
                            {
                                papayaChild[j].GetComponent<SpriteRenderer>().enabled = false;
                                j = papaya.papayaMax;
                            }
                        }
                    }
                }
            }

            // The count is saved even when no free mortar was found and nothing changed.
            int check = PlayerPrefs.GetInt("PapayaFirstSomtum");

            if (check == 1)
            {
                PlayerPrefs.SetInt("PapayaNumberSomtum", numberPapaya);
            }
        }

    }
}
