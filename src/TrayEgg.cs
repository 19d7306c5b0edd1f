/*
 * Manages one egg-tray slot and the KaiDaowDrag egg it owns as a child. SetUpTayEgg spawns that
 * egg at stage 0, which is hidden and inactive. PlaceKaiDaow, called when a pan egg is dropped
 * here, shows the egg at stage 2 with the dropped style and disables the tray collider so no
 * second egg can land. ResetEggPlaceInTray, called after that egg goes to a dish, returns both to
 * empty. ScalePlus and ScaleReduce highlight the tray during hover.
 */
using UnityEngine;

public class TrayEgg : MonoBehaviour
{
	public float scalePlusFloat = 1.1f;
	
	public GameObject prefebKaiDaow;
	public Vector3 startVector;

	public GameObject kaiDaow;

	public int stageEgg;

	private Vector2 scalePlus;
	private Vector2 scaleOrigin;

	public int getTypeStyle;

	// Use this for initialization
	void Start ()  
	{
		// Both scales are taken from the parent at Start and applied to the parent, so the whole
		// tray grows. Example: a parent scale of 1.15 times 1.1 gives 1.265.
		scalePlus = new Vector2 (transform.parent.transform.localScale.x * scalePlusFloat,
		                         transform.parent.transform.localScale.y * scalePlusFloat);
		
		scaleOrigin = new Vector2 (transform.parent.transform.localScale.x, 
		                           transform.parent.transform.localScale.y);
	}
	
	public void ScalePlus()
	{
		transform.parent.transform.localScale = scalePlus;
	}
	public void ScaleReduce()
	{
		transform.parent.transform.localScale = scaleOrigin;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void SetUpTayEgg()
	{
		startVector = new Vector3 (0, 0.1f, 1);
		
		GameObject cup = Instantiate (prefebKaiDaow, transform.position, Quaternion.identity) as GameObject;
		
		cup.transform.parent = gameObject.transform;
		
		
		// set postion from transform of obj
		cup.transform.localPosition = startVector;
		
		// set variable on third cs
		cup.GetComponent<KaiDaowDrag> ().startVector = startVector;
		// A negative x scale mirrors the egg horizontally at half size.
		cup.transform.localScale = new Vector3 (-0.5f, 0.5f , 1f);
		cup.GetComponent<KaiDaowDrag> ().type = KaiDaowDrag.typeKaiDaow.InTray;
		cup.GetComponent<KaiDaowDrag> ().trayEgg = gameObject.GetComponent<TrayEgg> ();
		cup.GetComponent<KaiDaowDrag> ().stage = 0;
		
		
		
		kaiDaow = cup;
		
		// set number egg in this tray
		stageEgg = 0;
	}
	
	public void PlaceKaiDaow()
	{
		// Only an empty tray accepts an egg. getTypeStyle is cleared either way, so each drop must
		// set it again.
		if (stageEgg == 0) {
			stageEgg = 1;
			kaiDaow.GetComponent<KaiDaowDrag>().stage = 2;
			kaiDaow.GetComponent<KaiDaowDrag> ().typeStyle = getTypeStyle;
			kaiDaow.GetComponent<KaiDaowDrag> ().startVector = startVector;
			
			GetComponent<PolygonCollider2D> ().enabled = false;
			
		}
		getTypeStyle = 0;
	}
	
	public void ResetEggPlaceInTray(int numberReset)
	{
		kaiDaow.GetComponent<KaiDaowDrag> ().typeStyle = 0;
		kaiDaow.GetComponent<KaiDaowDrag> ().stage = 0;
		GetComponent<PolygonCollider2D> ().enabled = true;
		stageEgg = 0;
	}
}
