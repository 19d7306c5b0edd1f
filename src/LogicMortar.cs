/*
 * Builds the row of mortars for the current stage and keeps the papaya and garnish controllers
 * pointed at them. Start reads the mortar upgrade level, spawns one to three mortar prefabs as
 * children of this object at fixed local x offsets, then asks LogicPapaya and LogicGarnish to
 * re-scan those children. CreateNewMortar rebuilds the row later by destroying the children,
 * waiting briefly, and running the same build-and-relink step.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LogicMortar : MonoBehaviour
{
    public GameObject mortarPrefeb;
    public int mortarLevel = 1;
    public LogicPapaya logicPapaya;
    public LogicGarnish logicGarnish;
    Vector2[] positionChickVector;
    CoreGameManager coreGame;

    CoreTutorialSomtum coreTutorial;

    // Use this for initialization
    void Start()
    {
        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManager>();
        coreTutorial = GameObject.Find("CounterCoreGame").GetComponent<CoreTutorialSomtum>();

        CreateMortarAndSettingSomtum();
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Unity defers Destroy to the end of the frame, so childCount stays constant during this loop
    /// and every child is removed.
    /// </summary>
    void ResetMortar()
    {
        if (transform.childCount > 0)
        {
            for (int i = 0; i < transform.childCount; i++)
            {
                Destroy(transform.GetChild(i).gameObject);
            }
        }
    }

    void CreateMortarAndSettingSomtum()
    {
        // In the level 1 tutorial the saved upgrade is ignored and one mortar is used; every other
        // level or mode reads the saved value.
        int levelPlus = 0;
        if (coreGame.tutorial)
        {
            if (coreGame.level == 1)
            {
                levelPlus = 0;
            }
            else
            {
                levelPlus = PlayerPrefs.GetInt("LevelNoMortar");
            }
        }
        else
        {
            levelPlus = PlayerPrefs.GetInt("LevelNoMortar");
        }


        // Saved values 0, 1 or 2 give 1, 2 or 3 mortars; any other value leaves mortarLevel as it
        // was, and the array and switch below use that.
        switch (levelPlus)
        {
            case 0:
                mortarLevel = 1;
                break;

            case 1:
                mortarLevel = 2;
                break;

            case 2:
                mortarLevel = 3;
                break;
        }

        positionChickVector = new Vector2[mortarLevel];
        switch (mortarLevel)
        {
            case 1:
                positionChickVector[0] = new Vector2(0, 0);

                GameObject toCreate1 = (GameObject)Instantiate(mortarPrefeb, transform.position, Quaternion.identity);
                toCreate1.transform.parent = gameObject.transform;
                toCreate1.transform.localPosition = positionChickVector[0];

                break;

            case 2:
                // Two mortars are placed 2 units apart; three are placed 1.6 units apart, starting
                // further left.
                positionChickVector[0] = new Vector2(-1.6f, 0);
                positionChickVector[1] = new Vector2(0.4f, 0);

                for (int i = 0; i < mortarLevel; i++)
                {
                    GameObject toCreate2 = (GameObject)Instantiate(mortarPrefeb, transform.position, Quaternion.identity);
                    toCreate2.transform.parent = gameObject.transform;
                    toCreate2.transform.localPosition = positionChickVector[i];
                }
                break;

            case 3:
                positionChickVector[0] = new Vector2(-2.3f, 0);
                positionChickVector[1] = new Vector2(-0.7f, 0);
                positionChickVector[2] = new Vector2(0.9f, 0);

                for (int i = 0; i < mortarLevel; i++)
                {
                    GameObject toCreate3 = (GameObject)Instantiate(mortarPrefeb, transform.position, Quaternion.identity);
                    toCreate3.transform.parent = gameObject.transform;
                    toCreate3.transform.localPosition = positionChickVector[i];
                }
                break;
        }

        // Linking must come after instantiation, because both calls collect this object's children
        // as their mortar list.
        logicPapaya.LinkLogicMortarFindMortar();
        logicGarnish.LinkLogicMortarFindMortar();
    }

    public void CreateNewMortar()
    {
        StartCoroutine(CreateNewMortarCoroutine());
    }

    IEnumerator CreateNewMortarCoroutine()
    {
        ResetMortar();
        // The wait lets the deferred destroys complete, so the relink sees only the new mortars
        // and not old ones still pending removal.
        yield return new WaitForSeconds(0.1f);
        CreateMortarAndSettingSomtum();
    }
}
