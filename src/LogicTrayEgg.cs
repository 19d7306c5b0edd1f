/*
 * Builds the egg trays at startup. LevelTrayEggNumberCurryRice gives level, and level+1 trays are
 * laid out at fixed positions, growing smaller per slot. Slot 0 is the prefebTray object itself,
 * set up with its egg. The other slots are clones parented to this object and drawn behind it.
 */
using UnityEngine;

public class LogicTrayEgg : MonoBehaviour
{
	public GameObject prefebTray;
	public int level;
	public Vector3[] vectorStart;
	public Vector3[] scaleStart;
	
	public GameObject[] trayEgg;

	// Use this for initialization
	void Start () {
		
		SetUpTray ();
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void SetUpTray()
	{
		level = PlayerPrefs.GetInt ("LevelTrayEggNumberCurryRice");
		
		// Both arrays hold level+1 entries. scaleStart has three entries and only cases 0 to 2 set
		// positions, so level is expected to be 0 to 2.
		vectorStart = new Vector3[level + 1];
		trayEgg = new GameObject[level + 1];


		scaleStart = new Vector3[3];

		scaleStart [0] = new Vector3 (1.15f, 1.15f, 1f);
		scaleStart [1] = new Vector3 (1f, 1f, 1f);
		scaleStart [2] = new Vector3 (0.9f, 0.9f, 1f);

		switch (level) 
		{
			
		case 0:
		{
			vectorStart[0] = new Vector3(-0.4f, -1f, 0);
			
			break;
		}
		case 1:
		{
			vectorStart[0] = new Vector3 (-0.4f, -1f, 0);
			vectorStart[1] = new Vector3(0.075f, -0.2f, 0);
			
			break;
		}
		case 2:
		{
			vectorStart[0] = new Vector3 (-0.4f, -1f, 0);
			vectorStart[1] = new Vector3 (0.075f, -0.2f, 0);
			vectorStart[2] = new Vector3(0.5f, 0.5f, 0);
			
			break;
		}
			
		}
		
		for (int i = 0; i < level+1; i++) 
		{
			if(i == 0)
			{
				// Slot 0 reuses prefebTray in place, and only it calls SetUpTayEgg to spawn its
				// egg.
				trayEgg[i] = prefebTray;
				trayEgg[i].transform.localPosition = vectorStart[i];
				trayEgg[i].transform.localScale = scaleStart[i];
				trayEgg[i].GetComponent<TrayEgg>().SetUpTayEgg();
			}else
			{
				GameObject cup = Instantiate (prefebTray, transform.position, Quaternion.identity) as GameObject;
				
				cup.transform.SetParent(transform);
				
				
				
				trayEgg[i] = cup;
				trayEgg[i].transform.localPosition = vectorStart[i];
				trayEgg[i].transform.localScale = scaleStart[i];
				
				// Example: slot 1 gets sorting order 4 and slot 2 gets 3, so later trays draw
				// underneath earlier ones.
				trayEgg[i].GetComponent<SpriteRenderer>().sortingOrder = 5 - i;
				
				
				
				
			}
		}
		
	}
}
