/*
 * Clicking this storage adds foy thong to the first raw piece in the pan's list that already has
 * cream but no foy thong, at most one piece per click. A typeFoyThong of 0 picks the sweet fill,
 * and any other value picks the salty one.
 */
using UnityEngine;

public class StorageFoyThong : MonoBehaviour {

    public KanomBuangPan kanombuangPan;
    public int typeFoyThong;

    private int currentFoyThong;

    // Use this for initialization
    void Start()
    {
        currentFoyThong = 0;
    }

    void OnMouseDown()
    {
        for (int i = 0; i < kanombuangPan.kanombuangObj.Count; i++)
        {
            if (currentFoyThong == 0)
            {
                if (kanombuangPan.kanombuangObj[i].typeFoyThong == 0 && kanombuangPan.kanombuangObj[i].stateKanomBuang == 0 && kanombuangPan.kanombuangObj[i].typeCream >= 1)
                {
                    if(typeFoyThong == 0)
                    {
                        kanombuangPan.kanombuangObj[i].FillSweatFoyThong();
                    }
                    else
                    {
                        kanombuangPan.kanombuangObj[i].FillSaltyFoyThong();
                    }
                    currentFoyThong++;
                }
            }
        }
        currentFoyThong = 0;
    }
}
