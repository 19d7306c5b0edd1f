/*
 * Clicking the cream storage fills cream into the first piece in the pan's list that is still raw
 * and has no cream; the counter stops further fills in the same click and is reset afterwards.
 */
using UnityEngine;

public class StorageCreamKanomBuang : MonoBehaviour {

    public KanomBuangPan kanombuangPan;

    private int currentCream;

    // Use this for initialization
    void Start () {
        currentCream = 0;
    }

    void OnMouseDown()
    {
        for (int i = 0; i < kanombuangPan.kanombuangObj.Count; i++)
        {
            if (currentCream == 0)
            {
                if (kanombuangPan.kanombuangObj[i].typeCream == 0 && kanombuangPan.kanombuangObj[i].stateKanomBuang == 0)
                {
                    kanombuangPan.kanombuangObj[i].FillCream();
                    currentCream++;
                }
            }
        }
        currentCream = 0;
    }
}
