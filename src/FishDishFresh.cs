using UnityEngine;

/// <summary>
/// Forwards mouse drag and release on this object to the FishDrag it points at, so the raw fish can
/// be grabbed from here.
/// </summary>
public class FishDishFresh : MonoBehaviour {


    public FishDrag fishDrag;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDrag() {
        fishDrag.OnMouseDrag();
    }

    void OnMouseUp() {
        fishDrag.OnMouseUp();
    }
}
