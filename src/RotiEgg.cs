/*
 * A draggable egg for roti that can always be picked up. While dragged it shows its second sprite
 * and draws at sorting order 10, and it restores its own order on release. The triggers link the
 * first overlapping object named RotiDrag and mark it placeable if it has no egg and stateRoti is
 * above zero; dropping the egg there sets hasEgg and calls FillEgg.
 */
using UnityEngine;

public class RotiEgg : MonoBehaviour {

    public RotiDrag roti;
    public bool canPlaceRoti;
    private bool drag;
    private Vector2 startVector = new Vector2(0f, 0.05f);
    public Sprite[] eggDragSP;
    private int sortSP;

    // Use this for initialization
    void Start () {
        // Original sorting order, restored when the drag ends.
        sortSP = this.GetComponent<SpriteRenderer>().sortingOrder; 
    }
	
	// Update is called once per frame
	void Update () {
        // The sprite and sorting order are reapplied every frame from drag.
        if(drag == true)
        {
            this.GetComponent<SpriteRenderer>().sprite = eggDragSP[1];
            this.GetComponent<SpriteRenderer>().sortingOrder = 10;
        }
        else
        {
            this.GetComponent<SpriteRenderer>().sprite = eggDragSP[0];
            this.GetComponent<SpriteRenderer>().sortingOrder = sortSP;
        }
    }

    public void OnMouseDrag()
    {
        this.transform.position = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
        drag = true;
    }

    public void OnMouseUp()
    {
        drag = false;
        // The egg snaps home on every release, whether or not it was placed.
        this.transform.localPosition = startVector;
        if (canPlaceRoti == true && roti != null)
        {
            roti.hasEgg = true;
            roti.FillEgg();
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.name == "RotiDrag" && roti == null)
        {
            // roti is kept from the first overlap even if it is ineligible, until the trigger
            // exits.
            roti = other.gameObject.GetComponent<RotiDrag>();
            if (roti.hasEgg == false && roti.stateRoti > 0)
            {
                canPlaceRoti = true;
            }
        }
    }

    void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.name == "RotiDrag" && roti == null)
        {
            roti = other.gameObject.GetComponent<RotiDrag>();
            if (roti.hasEgg == false && roti.stateRoti > 0)
            {
                canPlaceRoti = true;
            }
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.name == "RotiDrag" && roti != null)
        {
            roti = null;
            canPlaceRoti = false;
        }
    }

}
