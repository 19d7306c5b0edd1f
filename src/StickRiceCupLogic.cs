/*
 * Sticky rice container that shows one sprite per saved "LevelStickRiceFood" level and lets the
 * player drag out a portion. Each frame it updates the sprite and resizes its BoxCollider2D,
 * enlarging it during certain tutorial steps at game levels 2 and 8 and otherwise keeping 1.6 by
 * 1.7. Below game level 2, a press, drag or release outside the tutorial calls
 * ShowUnlockNextLevel(0). From level 2 on, a press creates a portion, a drag moves it and a
 * release places or destroys it. All three handlers do nothing while PauseMenuGame.pauseGame is
 * set.
 */
using UnityEngine;

public class StickRiceCupLogic : MonoBehaviour {
	
	public GameObject stickRicePrefeb;
	private GameObject stickRiceCreate;
	private CoreGameManager coreGame ;
	private CoreTutorialSomtum coreTutorial;
	private SpriteRenderer sp;
	private int level;
	private int countTutorial; 
	public Sprite[] tankSp = new Sprite[4];
	

	// Use this for initialization
	void Start () {
		// Both components come from the object named "CounterCoreGame", which must exist when this
		// starts.
		coreGame = GameObject.Find ("CounterCoreGame").GetComponent<CoreGameManager> ();
		coreTutorial = GameObject.Find ("CounterCoreGame").GetComponent<CoreTutorialSomtum> ();
		sp = GetComponent<SpriteRenderer> ();
	}

	// Update is called once per frame
	void Update () {
		// Read every frame so an upgrade shows at once; the level indexes tankSp's four sprites,
		// so saved levels run 0 to 3.
		level= PlayerPrefs.GetInt("LevelStickRiceFood"); 
		sp.sprite = tankSp [level];

		if (coreGame.tutorial)
		{
			if(coreGame.level == 2)
			{
				if(coreTutorial.countTutorial == 1)
				{
					// At tutorial step 1 the collider grows to 4.7 square, raised 0.35; any other
					// step restores the default size.
					GetComponent<BoxCollider2D>().offset = new Vector2(0f,0.35f);
					GetComponent<BoxCollider2D>().size = new Vector2(4.7f,4.7f);
				}else
				{
					GetComponent<BoxCollider2D>().offset = new Vector2(0f,0f);
					GetComponent<BoxCollider2D>().size = new Vector2(1.6f,1.7f);
				}
			}
			if(coreGame.level == 8)
			{
				if(coreTutorial.countTutorial == 2)
				{
					GetComponent<BoxCollider2D>().offset = new Vector2(0f,0.4f);
					GetComponent<BoxCollider2D>().size = new Vector2(3.8f,3.8f);
				}else
				{
					GetComponent<BoxCollider2D>().offset = new Vector2(0f,0f);
					GetComponent<BoxCollider2D>().size = new Vector2(1.6f,1.7f);
				}
			}
		}else
		{
			GetComponent<BoxCollider2D>().offset = new Vector2(0f,0f);
			GetComponent<BoxCollider2D>().size = new Vector2(1.6f,1.7f);
		}
	}

	void OnMouseDown()
	{
		if(PauseMenuGame.pauseGame == false)
		{
			if(coreGame.level < 2)
			{
				if(coreGame.tutorial == false)
				{
					coreGame.ShowUnlockNextLevel(0);
				}
			}else
			{
				stickRiceCreate = (GameObject) Instantiate(stickRicePrefeb,transform.position,Quaternion.identity);
			}
		}
	}
	
	void OnMouseDrag()
	{
		if(PauseMenuGame.pauseGame == false)
		{
			if(coreGame.level < 2)
			{
				if(coreGame.tutorial == false)
				{
					coreGame.ShowUnlockNextLevel(0);
				}
			}else
			{
				// Only x and y of the world point are kept, so the portion is placed at z 0.
				Vector2 mousePositions = new Vector2 (Camera.main.ScreenToWorldPoint (Input.mousePosition).x,Camera.main.ScreenToWorldPoint (Input.mousePosition).y);
					stickRiceCreate.transform.position = mousePositions;
			}
		}
	}
	
	void OnMouseUp()
	{
		if(PauseMenuGame.pauseGame == false)
		{
			if(coreGame.level < 2)
			{
				if(coreGame.tutorial == false)
				{
					coreGame.ShowUnlockNextLevel(0);
				}
			}else
			{
				// canPlace on the dragged portion decides the outcome; a rejected drop just
				// destroys it.
				if(stickRiceCreate.GetComponent<StickRice>().canPlace)
				{
					stickRiceCreate.GetComponent<StickRice>().buyers.PlaceFood(2);
					DestroyStickRice();


					// Counts placed portions up to 30 while "saleStickyRice" is 0: at 29 one more
					// makes 30, and later placements are no longer counted.
					if(PlayerPrefs.GetInt("noSaleStickyRice") < 30 && PlayerPrefs.GetInt("saleStickyRice") == 0)
					{
						int i = PlayerPrefs.GetInt("noSaleStickyRice");
						i ++;
						PlayerPrefs.SetInt("noSaleStickyRice",i);
					}
				// The local countTutorial flag makes this object advance the shared tutorial step
				// at most once.
				if(coreGame.tutorial && coreGame.level == 2 && coreTutorial.countTutorial == 1 && coreGame.endGame == false && countTutorial == 0)
				{
					coreTutorial.countTutorial ++;
					countTutorial = 1;
				}
				}else
				{
					DestroyStickRice();
				}
			}
		}
	}

	void DestroyStickRice()
	{
		Destroy (stickRiceCreate);
	}
}
