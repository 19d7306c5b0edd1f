/*
 * Drags the chili sauce with the mouse and, on release while canPlace is set, gives the food to
 * the buyer object. Start caches the shared game and tutorial managers and the sauce level. The
 * mouse handlers set drag, and Update draws from it: no sprite at rest, and the level's sprite on
 * top while held.
 */
using UnityEngine;

public class ChiliSauceDrag : MonoBehaviour {

    public Vector2 startVector = new Vector2(0, 0);
    public Sprite[] chiliSauceSp = new Sprite[4];
	public bool canPlace;

    public bool drag;
	public GameObject buyer;
	/// <summary>
	/// Sorting order captured in Start and restored whenever the object is not being dragged.
	/// </summary>
	int sortSP;

    int level;

    public CoreGameManagerCurryRice coreGame;
    public CoreTutorialCurryRice coreTutorial;
    int countTutorial = 0;

    // Use this for initialization
    void Start()
    {
        sortSP = GetComponent<SpriteRenderer>().sortingOrder;

        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerCurryRice>();
        coreTutorial = GameObject.Find("CounterCoreGame").GetComponent<CoreTutorialCurryRice>();
        // Indexes chiliSauceSp in Update, so the saved value must be a valid index into that
        // array.
        level = PlayerPrefs.GetInt("LevelChilliSauceCurryRice");
    }

    // Update is called once per frame
    void Update()
    {
        if (!drag)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = null;
			GetComponent<SpriteRenderer>().sortingOrder = sortSP;
        }else{
            gameObject.GetComponent<SpriteRenderer>().sprite = chiliSauceSp[level];
			GetComponent<SpriteRenderer>().sortingOrder = 10;
        }
    }

    public void OnMouseDrag()
    {
        if (PauseMenuGame.pauseGame == false)
        {
            // Net effect: dragging works whenever the game is not paused, except in a tutorial
            // whose endGame flag is set.
            if (coreGame.tutorial == false)
            {
                transform.position = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x,
                        Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
                drag = true;
            }
            else if (coreGame.tutorial == true && coreGame.endGame == false)
            {
                transform.position = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x,
                        Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
                drag = true;
            }
        }
    }

    public void OnMouseUp()
    {
        drag = false;

        transform.localPosition = startVector;

		if(canPlace){
			buyer.GetComponent<BuyerCurryRice>().PlaceFood(2);

            // Counts the level 13 tutorial step once per instance, and only while the shared step
            // counter is still 0.
            if (coreGame.tutorial == true && coreGame.level == 13 && countTutorial == 0 && coreTutorial.countTutorial == 0)
            {
                coreTutorial.countTutorial += 1;
                countTutorial = 1;
            }
		}
	}
}
