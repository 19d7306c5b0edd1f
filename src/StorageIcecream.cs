/*
 * Keeps a stock of at most one scoop: clicking an empty storage starts a refill, and once the
 * refill finishes the scoop object is shown for dragging. Mouse drag and release on the storage
 * are forwarded to that scoop's ScoopIcecream.
 */
using UnityEngine;



public class StorageIcecream : MonoBehaviour
{
    public float delayIcecream;
    public int numberIcecream;
    public bool refillIcecream;
    public GameObject icecreamDrag;
    void Start()
    {
        numberIcecream = 0;
        delayIcecream = 2f;
        refillIcecream = false;
        icecreamDrag.SetActive(false);
    }

    void Update()
    {
        if(refillIcecream)
        {
            // Counts down from 2 seconds by frame time; on the first frame at or below 0 it resets
            // the timer, sets the stock to 1 and shows the scoop.
            if(delayIcecream>0)
            {
                delayIcecream = delayIcecream - Time.deltaTime;
            }
            else
            {
                refillIcecream = false;
                delayIcecream = 2f;
                numberIcecream = 1;
                icecreamDrag.SetActive(true);
            }
        }
    }
    private void OnMouseDown()
    {
        if (numberIcecream <= 0)
        {
            refillIcecream = true;
        }
    }
    public void UseScoopIcecream()
    {
        numberIcecream = numberIcecream - 1;
        icecreamDrag.SetActive(false);
    }
    private void OnMouseDrag()
    {
        if (numberIcecream>0 && !refillIcecream)
        {
            icecreamDrag.GetComponent<ScoopIcecream>().OnMouseDrag();
        }
    }
    private void OnMouseUp()
    {
        icecreamDrag.GetComponent<ScoopIcecream>().OnMouseUp();
    }
}
