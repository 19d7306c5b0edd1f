/*
 * Puts garnish on the first mortar that needs it when this object is clicked. Start schedules
 * LinkLogicMortarFindMortar, which gathers the MortarSomtum of each child of "LogicMotar" into
 * mortars. MoveGarnish then scans the first logicMortar.mortarLevel entries and calls GarnishPlace
 * on the first one without garnish and without somtum. In level 1's tutorial, clicks work only at
 * step 9, which also enlarges the collider.
 */
using UnityEngine;
public class LogicGarnish : MonoBehaviour
{
    public LogicMortar logicMortar;

    public MortarSomtum[] mortars;
    private CoreGameManager coreGame;
    private CoreTutorialSomtum coreTutorial;
    private int countTutorial;
    void Start()
    {


        // Invoke calls the method by name 0.2 s later, so logicMortar and mortars stay unset until
        // then, and renaming the method breaks the link without a compile error.
        Invoke("LinkLogicMortarFindMortar", 0.2f);
        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManager>();
        coreTutorial = GameObject.Find("CounterCoreGame").GetComponent<CoreTutorialSomtum>();
    }
    void Update()
    {
        if (coreGame.tutorial)
        {
            if (coreGame.level == 1)
            {
                // At tutorial step 9 the collider grows to 3.7 by 3.7; otherwise it keeps its
                // normal 2.56 by 1.63 box.
                if (coreTutorial.countTutorial == 9)
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0, 0.23f);
                    GetComponent<BoxCollider2D>().size = new Vector2(3.7f, 3.7f);
                }
                else
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0, 0.08f);
                    GetComponent<BoxCollider2D>().size = new Vector2(2.56f, 1.63f);
                }
            }
        }
        else
        {
            GetComponent<BoxCollider2D>().offset = new Vector2(0, 0.08f);
            GetComponent<BoxCollider2D>().size = new Vector2(2.56f, 1.63f);
        }
    }

    public void LinkLogicMortarFindMortar()
    {
        logicMortar = GameObject.Find("LogicMotar").GetComponent<LogicMortar>();
        // Sized to the child count so index i matches the child order under the mortar parent.
        mortars = new MortarSomtum[logicMortar.gameObject.transform.childCount];
        int i = 0;
        Transform[] mortar = new Transform[logicMortar.gameObject.transform.childCount];
        foreach (Transform mortarChild in logicMortar.transform)
        {
            mortar[i] = mortarChild;
            mortars[i] = mortar[i].GetComponent<MortarSomtum>();
            i++;
        }
    }
    void OnMouseDown()
    {
        if (!PauseMenuGame.pauseGame)
        {
            if (!coreGame.tutorial)
            {
                MoveGarnish();
            }
            else if (coreGame.tutorial)
            {
                if (coreGame.level == 1)
                {
                    if ((coreTutorial.countTutorial == 9) && (!coreGame.endGame))
                    {
                        MoveGarnish();
                        // The latch makes the first tutorial garnish move the counter from 9 to
                        // 10, and only once.
                        if (countTutorial == 0)
                        {
                            coreTutorial.countTutorial++;
                            countTutorial = 1;
                        }
                    }
                }
                else
                {
                    MoveGarnish();
                }

            }

        }
    }
    void MoveGarnish()
    {
        for (int i = 0; i < logicMortar.mortarLevel; i++)
        {
            if ((mortars[i].garnish == false) && (mortars[i].haveSontum == false))
            {
                mortars[i].GarnishPlace();
                // Jumping i to the bound stops after one mortar, so each click garnishes at most
                // one mortar.
                i = logicMortar.mortarLevel;
            }

        }
    }
}
