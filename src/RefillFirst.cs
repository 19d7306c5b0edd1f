/*
 * Shows a refill prompt once. The first Createa call instantiates the panel under this object,
 * offset from ii, and blinks it. Later calls do nothing because iii becomes 1. Destroyy removes
 * the panel.
 */
using UnityEngine;
using System.Collections;

public class RefillFirst : MonoBehaviour
{
	public GameObject prefebUiShowRefill;
	GameObject penel;
	public GameObject ii;
	int iii;
	// Use this for initialization
	void Start () {
		iii = 0;
	}
	
	public void Createa()
	{
		switch (iii) 
		{
		case 0:
		{
			penel = Instantiate (prefebUiShowRefill, gameObject.transform.position, Quaternion.identity) as GameObject;
			penel.transform.parent = gameObject.transform;
			
			// The panel sits 180 left of and 185 below ii's local position, in this object's local
			// space, at z 1.
			penel.transform.localPosition = new Vector3 (ii.transform.localPosition.x - 180, ii.transform.localPosition.y - 185, 1f);
			penel.transform.localScale = new Vector3 (1f, 1f, 1f);

			StartCoroutine(BlinkAnimate());
			iii =  1;
			break;
		}
		}
	}
	/// <summary>
	/// Hides and shows the panel twice at 0.4-second steps, about 1.6 seconds in total, and ends
	/// with it visible.
	/// </summary>
	IEnumerator BlinkAnimate(){
		yield return new WaitForSeconds(0.4f);
		penel.SetActive(false);
		yield return new WaitForSeconds(0.4f);
		penel.SetActive(true);
		yield return new WaitForSeconds(0.4f);
		penel.SetActive(false);
		yield return new WaitForSeconds(0.4f);
		penel.SetActive(true);
	}
	
	public void Destroyy()
	{
		Destroy (penel);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
