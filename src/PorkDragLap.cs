/*
 * Tracks whether the dragged pork is over the bin. canPlace is 2 while it overlaps an object named
 * Bin and 0 after it leaves one tagged Bin. GasLabLogic reads canPlace on release. PlaceOnBin
 * shrinks the bin and charges priceLabMinus through it, and it needs binObj to have been set by an
 * earlier trigger.
 */
using UnityEngine;

public class PorkDragLap : MonoBehaviour
{
    public int stagePork;
    public int canPlace;
    GameObject binObj;

    void Start()
    {
        stagePork = 0;
    }
    private void Update()
    {
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.name == "Bin")
        {
            binObj = other.gameObject;
            binObj.GetComponent<LogicBinSomtum>().ScalePlus();
            canPlace = 2;
        }
    }
    private void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.name == "Bin")
        {
            binObj = other.gameObject;
            binObj.GetComponent<LogicBinSomtum>().ScalePlus();
            canPlace = 2;
        }
    }
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "Bin")
        {
            canPlace = 0;
            binObj.GetComponent<LogicBinSomtum>().ScaleReduce();
        }

    }
    public void PlaceOnBin()
    {
        binObj.GetComponent<LogicBinSomtum>().ScaleReduce();
        binObj.GetComponent<LogicBinSomtum>().moneyMinus = CoreGameManager.priceLabMinus;
        binObj.GetComponent<LogicBinSomtum>().CallMinusMoney();
    }
}
