/*
 * Clicking the pot puts rice on the first unlocked slot whose dish has none. Update enlarges the
 * collider at tutorial step 2 of level 1. Each serving also increments a PlayerPrefs counter.
 */
using UnityEngine;

public class PotRice : MonoBehaviour
{
	public TrayCurryRice[] trayCurryRice = new TrayCurryRice[3];
	CoreGameManagerCurryRice coreGame;
	CoreTutorialCurryRice coreTutorial;
	public AudioClip RiceOnPlate_Audio;
	int countTutorial;
	// Use this for initialization
	void Start () {
		coreGame = GameObject.Find ("CounterCoreGame").GetComponent<CoreGameManagerCurryRice> ();
		coreTutorial = GameObject.Find ("CounterCoreGame").GetComponent<CoreTutorialCurryRice> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (coreGame.tutorial) {
			switch (coreGame.level) {
			case 1:
			{
				if(coreTutorial.countTutorial == 2)
					{
						GetComponent<BoxCollider2D>().offset= new Vector2 (0f,0.25f);
						GetComponent<BoxCollider2D>().size= new Vector2 (3.4f,3.4f);
					}else
					{
						GetComponent<BoxCollider2D>().offset= new Vector2 (0.1f,0.3f);
						GetComponent<BoxCollider2D>().size= new Vector2 (1.8f,1.55f);
					}
				break;
			}
			}
		} else {
			GetComponent<BoxCollider2D>().offset= new Vector2 (0.1f,0.3f);
			GetComponent<BoxCollider2D>().size= new Vector2 (1.8f,1.55f);
		}
	}
	
	public void OnMouseDown()
	{
		if(!PauseMenuGame.pauseGame)
		{
			for (int i = 0; i < trayCurryRice.Length; i++) 
			{
				// A slot qualifies when it is unlocked, holds a dish, and that dish has no rice
				// yet.
				if(!trayCurryRice[i].lockTray && 
				   trayCurryRice[i].dish != null && 
				   trayCurryRice[i].dish.GetComponent<DishRice>().rice == 0)
				{
					RadkhaoSoundManager.Instance.PlaysoundFX (RiceOnPlate_Audio, 4);
					
					trayCurryRice[i].dish.GetComponent<DishRice>().rice = 1;
					// Setting i to the length ends the loop, so one click fills one dish.
					i = trayCurryRice.Length;
					
					if(coreGame.tutorial && coreGame.level == 1 && countTutorial == 0 && coreTutorial.countTutorial == 2)
					{
						coreTutorial.countTutorial+=1;
						countTutorial = 1;
					}
					
					// Every 20th serving resets countRice to 0. It also adds one to noUseRiceKG,
					// but only while useRiceKG is 0 and noUseRiceKG is below 15. Example:
					// countRice 19 becomes 20, which is saved as 0, and noUseRiceKG goes from 3 to
					// 4.
					int countCountRice = PlayerPrefs.GetInt ("countRice");
					countCountRice +=1;
					if(countCountRice == 20)
					{
						if(PlayerPrefs.GetInt ("noUseRiceKG") < 15 && PlayerPrefs.GetInt ("useRiceKG") == 0)
						{
							int countInKG = PlayerPrefs.GetInt ("noUseRiceKG");
							countInKG += 1;
							PlayerPrefs.SetInt ("noUseRiceKG", countInKG);
						}
						countCountRice = 0;
						PlayerPrefs.SetInt ("countRice",countCountRice);
					}else
					{
						PlayerPrefs.SetInt ("countRice",countCountRice);
					}
				}
			}
		}
			
		
	}
}
