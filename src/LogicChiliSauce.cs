/*
 * Serves as a second click target for the chili sauce: its mouse drag and release are forwarded to
 * ChiliSauceDrag, while Update resizes its BoxCollider2D every frame according to the tutorial
 * state.
 */
using UnityEngine;

public class LogicChiliSauce : MonoBehaviour {

    public Sprite[] spSprite = new Sprite[4];

    public ChiliSauceDrag chiliSauceDrag;

    public int level;
	CoreGameManagerCurryRice coreGame;
    CoreTutorialCurryRice coreTutorial;
	
	// Use this for initialization
	void Start () {
        level = PlayerPrefs.GetInt("LevelChilliSauceCurryRice");
		coreGame = GameObject.Find ("CounterCoreGame").GetComponent<CoreGameManagerCurryRice>();
        coreTutorial = GameObject.Find("CounterCoreGame").GetComponent<CoreTutorialCurryRice>();
    }
	
	// Update is called once per frame
	void Update () {
        if (coreGame.tutorial == true)
        {
            // Tutorial levels other than 13 leave the collider as it is.
            if (coreGame.level == 13)
            {
                // Before the first tutorial step, a 3 by 3 box makes the sauce easy to grab; once
                // countTutorial moves past 0 it shrinks to the normal size.
                if (coreTutorial.countTutorial == 0)
                {
                    gameObject.GetComponent<BoxCollider2D>().offset = new Vector2(0, 0);
                    gameObject.GetComponent<BoxCollider2D>().size = new Vector2(3, 3);
                }
                else
                {
                    gameObject.GetComponent<BoxCollider2D>().offset = new Vector2(0, 0);
                    gameObject.GetComponent<BoxCollider2D>().size = new Vector2(1.4f, 1.7f);
                }
            }
        }
        else
        {
            // Outside the tutorial, the normal 1.4 by 1.7 box is set again on every frame.
            gameObject.GetComponent<BoxCollider2D>().offset = new Vector2(0, 0);
            gameObject.GetComponent<BoxCollider2D>().size = new Vector2(1.4f, 1.7f);
        }
	}

    void OnMouseDrag()
    {
        chiliSauceDrag.OnMouseDrag();
    }

    void OnMouseUp()
    {
        chiliSauceDrag.OnMouseUp();
    }
}
