/*
 * Clicking the powder storage spawns a new piece when the pan is below its cap.
 */
using UnityEngine;

public class StoragePowderKanomBuang : MonoBehaviour {

    public KanomBuangPan kanombuangPan;

    void OnMouseDown()
    {
        if (kanombuangPan.currentKanomBuang < kanombuangPan.maxKanomBuang)
        {
            kanombuangPan.CreateKanomBuang();
        }
    }
}
