/*
 * Tracks whether a dragged puk is over the object named "PotLapCook". While it overlaps an idle
 * pot without puk, canPlace is 1 and the pot is scaled up; leaving sets canPlace to 0 and restores
 * the scale. PlaceOnPot marks the pot as having puk and shows its first ingredient child.
 */
using UnityEngine;

public class PukDrag : MonoBehaviour
{
    public int canPlace;
    public GameObject PotObj;
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.name == "PotLapCook")
        {
            PotObj = other.gameObject;
            if ((PotObj.GetComponent<PotCookLab>().pukkHave == false) && (PotObj.GetComponent<PotCookLab>().cooking == 0))
            {
                canPlace = 1;
                PotObj.GetComponent<PotCookLab>().ScalePlus();
            }

        }
    }
    /// <summary>
    /// Repeats the Enter check each physics step, so canPlace returns to 1 if the pot becomes idle
    /// during the overlap.
    /// </summary>
    void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.name == "PotLapCook")
        {
            PotObj = other.gameObject;
            if ((PotObj.GetComponent<PotCookLab>().pukkHave == false) && (PotObj.GetComponent<PotCookLab>().cooking == 0))
            {
                canPlace = 1;
                PotObj.GetComponent<PotCookLab>().ScalePlus();
            }

        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.name == "PotLapCook")
        {
            canPlace = 0;
            PotObj.GetComponent<PotCookLab>().ScaleReduce();
        }
    }
    /// <summary>
    /// Uses the PotObj from the last overlap, so it must run after a trigger has set it.
    /// </summary>
    public void PlaceOnPot()
    {
        PotObj.GetComponent<PotCookLab>().pukkHave = true;
        canPlace = 0;
        PotObj.GetComponent<PotCookLab>().childInPotObj[0].SetActive(true);
    }
}
