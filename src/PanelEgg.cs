/*
 * Forwards drag and release on this panel to an EggDrag taken from its children. Each frame it
 * also resizes its box collider: enlarged at tutorial step 1 of levels 5 and 10, normal size
 * outside the tutorial.
 */
using UnityEngine;

public class PanelEgg : MonoBehaviour
{
	public EggDrag eggDrag;
	
	CoreGameManagerCurryRice coreGame;
	CoreTutorialCurryRice coreTutorial;
	
	// Use this for initialization
	void Start () 
	{
		coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerCurryRice>();
		coreTutorial = GameObject.Find("CounterCoreGame").GetComponent<CoreTutorialCurryRice>();
		int i = 0;
		// Each pass overwrites eggDrag, so the last child's component is the one kept.
		foreach (Transform child in transform){
			eggDrag = child.gameObject.GetComponent<EggDrag>();
			i++;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(coreGame.tutorial)
		{
			// Tutorial levels other than 5 and 10 leave the collider at whatever size it last had.
			switch (coreGame.level) 
			{
			case 5:
			{
				if(coreTutorial.countTutorial == 1)
				{
					GetComponent<BoxCollider2D>().offset= new Vector2 (0f,0.1f);
					GetComponent<BoxCollider2D>().size= new Vector2 (2.2f,2.2f);
				}else
				{
					GetComponent<BoxCollider2D>().offset= new Vector2 (0f,0.1f);
					GetComponent<BoxCollider2D>().size= new Vector2 (1.4f,1f);
				}
				break;
			}
				
			case 10:
			{
				if(coreTutorial.countTutorial == 1)
				{
					GetComponent<BoxCollider2D>().offset= new Vector2 (0f,0.1f);
					GetComponent<BoxCollider2D>().size= new Vector2 (2.2f,2.2f);
				}else
				{
					GetComponent<BoxCollider2D>().offset= new Vector2 (0f,0.1f);
					GetComponent<BoxCollider2D>().size= new Vector2 (1.4f,1f);
				}
				break;
			}
			}
			
		}else
		{
			GetComponent<BoxCollider2D>().offset= new Vector2 (0f,0.1f);
			GetComponent<BoxCollider2D>().size= new Vector2 (1.4f,1f);
		}
	}
	
	void OnMouseDrag()
	{
		eggDrag.OnMouseDrag();
	}
	
	void OnMouseUp()
	{
		eggDrag.OnMouseUp();
	}
}
