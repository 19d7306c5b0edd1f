using UnityEngine;

/// <summary>
/// Forwards drags on the egg bin to the RotiEgg on its first child.
/// </summary>
public class StorageRotiEgg : MonoBehaviour {

	// Use this for initialization
	public RotiEgg rotieggDrag;


	void Start () {
		// Needs the first child to carry RotiEgg, or every drag throws.
		rotieggDrag = transform.GetChild(0).transform.GetComponent<RotiEgg>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnMouseDrag(){
		rotieggDrag.OnMouseDrag();
	}

	void OnMouseUp(){
		rotieggDrag.OnMouseUp();
	}



}
