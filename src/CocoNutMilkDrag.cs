/*
 * Lets the player drag a coconut milk item onto a mango dish. While the item overlaps an object
 * tagged "DishMango" that has no coconut milk yet, the trigger handlers keep a reference to that
 * dish, enlarge it and set canPlaceOnDis. On release the item snaps back to its start position,
 * and if placement is allowed the dish is marked as having coconut milk. Update raises the sprite
 * and its child above other sprites while dragging and restores them afterwards.
 */
using UnityEngine;

public class CocoNutMilkDrag : MonoBehaviour
{
    public DishMangoCocoNutMilk dishMango;
    /// <summary>
    /// Set true only while overlapping a dish whose haveCoconutMilk is 0. OnMouseUp reads it to
    /// decide whether to fill the dish.
    /// </summary>
    public bool canPlaceOnDis;
    public SpriteRenderer schild;

    /// <summary>
    /// Local position recorded in Start; the item returns here on every release.
    /// </summary>
    private Vector2 startVector;
    private bool dragging;
   /// <summary>
   /// Sorting order the sprite had at Start, restored whenever it is not being dragged.
   /// </summary>
   private int sortSp;


    void Start()
    {
        startVector = new Vector2(transform.localPosition.x, transform.localPosition.y);
        sortSp = GetComponent<SpriteRenderer>().sortingOrder;
    }

    void Update()
    {
        // While dragging, the sprite is drawn at order 10 so it sits above the dishes. The child
        // is always kept one order above the parent so it stays visible in both states.
        if (dragging == true)
        {
            GetComponent<SpriteRenderer>().sortingOrder = 10;
            schild.sortingOrder = GetComponent<SpriteRenderer>().sortingOrder + 1;
        }
        else
        {
            GetComponent<SpriteRenderer>().sortingOrder = sortSp;
            schild.sortingOrder = GetComponent<SpriteRenderer>().sortingOrder + 1;
        }
    }

    public void OnMouseDrag()
    {
        if (!PauseMenuGame.pauseGame)
        {
            dragging = true;
            print("f");
            // Follows the cursor in world space, dropping the z from ScreenToWorldPoint so the
            // item stays on the 2D plane.
            transform.position = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
        }
    }

    public void OnMouseUp()
    {
        dragging = false;
        // Snaps back whether or not the drop succeeded. Only the dish's flag records a successful
        // drop.
        transform.localPosition = startVector;
        if (canPlaceOnDis == true)
        {
            dishMango.haveCoconutMilk = 1;
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "DishMango")
        {
            // Only the first dish entered is tracked. Other dishes are ignored until
            // OnTriggerExit2D clears the reference. A dish that already has coconut milk is still
            // stored, but it is neither enlarged nor made placeable.
            if(dishMango == null)
            {
                dishMango = other.gameObject.GetComponent<DishMangoCocoNutMilk>();
                if (dishMango.haveCoconutMilk == 0)
                {
                    dishMango.ScalePlus();
                    canPlaceOnDis = true;
                }
            }
            
        }
    }

    /// <summary>
    /// Same logic as OnTriggerEnter2D, run every frame of contact. This picks up a dish again after
    /// an exit from another overlapping dish has cleared the reference.
    /// </summary>
    private void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.tag == "DishMango")
        {
            if (dishMango == null)
            {
                dishMango = other.gameObject.GetComponent<DishMangoCocoNutMilk>();
                if (dishMango.haveCoconutMilk == 0)
                {
                    dishMango.ScalePlus();
                    canPlaceOnDis = true;
                }
            }
        }
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        // The null check keeps an exit from an untracked dish from calling into a missing
        // reference. A tracked dish is shrunk back whether or not it was enlarged.
        if (other.gameObject.tag == "DishMango" && dishMango != null)
        {
            dishMango.ScaleReduce();
            canPlaceOnDis = false;
            dishMango = null;
        }
       
    }

}
