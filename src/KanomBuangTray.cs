/*
 * Lets one finished kanom buang be placed on this tray. While a piece tagged KanomBuang with
 * stateKanomBuang 1 overlaps an empty tray, the piece is flagged CanPlaceTray and given this tray;
 * KanomBuangDrag completes the move on release and marks the tray full.
 */
using UnityEngine;

public class KanomBuangTray : MonoBehaviour {

    public bool HaveKanomBuangOnTray;

    // Use this for initialization
    void Start()
    {
        HaveKanomBuangOnTray = false;
    }

    void OnTriggerEnter2D(Collider2D other) {
        if (HaveKanomBuangOnTray == false)
        {
            if (other.gameObject.tag == "KanomBuang")
            {
                if (other.transform.GetComponent<KanomBuangDrag>().stateKanomBuang == 1)
                {
                    other.transform.GetComponent<KanomBuangDrag>().CanPlaceTray = true;
                    other.transform.GetComponent<KanomBuangDrag>().Tray = this.transform;
                }
            }
        }
    }

    /// <summary>
    /// Stay repeats the check, so a piece that reaches state 1 while already overlapping still gets
    /// flagged.
    /// </summary>
    void OnTriggerStay2D(Collider2D other)
    {
        if (HaveKanomBuangOnTray == false)
        {
            if (other.gameObject.tag == "KanomBuang")
            {
                if (other.transform.GetComponent<KanomBuangDrag>().stateKanomBuang == 1)
                {
                    other.transform.GetComponent<KanomBuangDrag>().CanPlaceTray = true;
                    other.transform.GetComponent<KanomBuangDrag>().Tray = this.transform;
                }
            }
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if (HaveKanomBuangOnTray == false)
        {
            // Leaving clears the flag so that a release elsewhere does not place the piece.
            other.transform.GetComponent<KanomBuangDrag>().CanPlaceTray = false;
            other.transform.GetComponent<KanomBuangDrag>().Tray = null;
        }
    }
}
