/*
 * Pours milk onto a roti mix: the can tilts 50 degrees while dragged and snaps home upright on
 * release. The triggers link the first overlapping object tagged RotiMixDrag and mark it placeable
 * if stateRoti is 0 and it has no milk. A drop there sets hasMilk, calls RotiEggFillMilk, moves
 * stateRoti to 1 and clears the link.
 */
using UnityEngine;

public class RotiMilkCan : MonoBehaviour
{
    public RotiMixDrag roti;
    public bool canPlaceRoti;
    private bool drag;
    private Vector2 startVector = new Vector2(4.04f, -4.35f);

    public void OnMouseDrag()
    {
        this.transform.position = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
        this.transform.eulerAngles = new Vector3(0, 0, 50);
        drag = true;
    }

    public void OnMouseUp()
    {
        drag = false;
        this.transform.localPosition = startVector;
        this.transform.eulerAngles = new Vector3(0, 0, 0);
        if (canPlaceRoti == true && roti != null)
        {
            roti.hasMilk = true;
            roti.RotiEggFillMilk();
            // Moving to state 1, with hasMilk set, keeps the triggers from accepting this mix
            // again.
            roti.stateRoti = 1;
            canPlaceRoti = false;
            roti = null;
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "RotiMixDrag" && roti == null)
        {
            roti = other.gameObject.GetComponent<RotiMixDrag>();
            if (roti.stateRoti == 0 && roti.hasMilk == false)
            {
                canPlaceRoti = true;
            }
        }
    }

    void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.tag == "RotiMixDrag" && roti == null)
        {
            roti = other.gameObject.GetComponent<RotiMixDrag>();
            if (roti.stateRoti == 0 && roti.hasMilk == false)
            {
                canPlaceRoti = true;
            }
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "RotiMixDrag" && roti != null)
        {
            roti = null;
            canPlaceRoti = false;
        }
    }

}
