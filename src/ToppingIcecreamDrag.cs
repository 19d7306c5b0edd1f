/*
 * Tracks which cone, cup or bread item a dragged topping is over and whether that item can take
 * the topping; StorageToppingIcecream reads these fields on release. The trigger callbacks lock
 * onto the first tagged container while none is held and clear it on exit.
 */
using UnityEngine;

public class ToppingIcecreamDrag : MonoBehaviour
{
    /// <summary>
    /// Set by StorageToppingIcecream while the topping follows the pointer; nothing in this class
    /// reads it.
    /// </summary>
    public bool draging;

    public bool canPlace;
    public ConeIcecreamDrag coneIcecream;
    public CupIcecreamDrag cupIcecream;
    public BreadIcecreamDrag breadIcecream;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // canPlace needs ice cream already in the container and no topping yet; cones also need
        // typeIcecream below 13, a limit cups and bread do not have.
        if (other.gameObject.tag == "ConeIcecream")
        {
            // A container is held even when it cannot take the topping, which keeps canPlace false
            // and stops other containers being picked until this one is left.
            if(coneIcecream==null && cupIcecream==null && breadIcecream==null)
            {
                coneIcecream = other.gameObject.GetComponent<ConeIcecreamDrag>();
                if (coneIcecream.hasIcecream && !coneIcecream.hasTopping && coneIcecream.typeIcecream<13)
                {
                    canPlace = true;
                }
            }
            
        }

        if (other.gameObject.tag == "CupIcecream")
        {
            if (coneIcecream == null && cupIcecream == null && breadIcecream == null)
            {
                cupIcecream = other.gameObject.GetComponent<CupIcecreamDrag>();
                if (cupIcecream.hasIcecream && !cupIcecream.hasTopping)
                {
                    canPlace = true;
                }
            }
        }
        if (other.gameObject.tag == "BreadIcecream")
        {
            if (coneIcecream == null && cupIcecream == null && breadIcecream == null)
            {
                breadIcecream = other.gameObject.GetComponent<BreadIcecreamDrag>();
                if (breadIcecream.hasIcecream && !breadIcecream.hasTopping)
                {
                    canPlace = true;
                }
            }
        }
    }

    /// <summary>
    /// Same checks as on entry, repeated each physics step, so a container still overlapping is
    /// picked up once the exit callback releases the held one.
    /// </summary>
    void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.tag == "ConeIcecream")
        {
            if (coneIcecream == null && cupIcecream == null && breadIcecream == null)
            {
                coneIcecream = other.gameObject.GetComponent<ConeIcecreamDrag>();
                if (coneIcecream.hasIcecream && !coneIcecream.hasTopping && coneIcecream.typeIcecream < 13)
                {
                    canPlace = true;
                }
            }
        }
        if (other.gameObject.tag == "CupIcecream")
        {
            if (coneIcecream == null && cupIcecream == null && breadIcecream == null)
            {
                cupIcecream = other.gameObject.GetComponent<CupIcecreamDrag>();
                if (cupIcecream.hasIcecream && !cupIcecream.hasTopping)
                {
                    canPlace = true;
                }
            }
        }
        if (other.gameObject.tag == "BreadIcecream")
        {
            if (coneIcecream == null && cupIcecream == null && breadIcecream == null)
            {
                breadIcecream = other.gameObject.GetComponent<BreadIcecreamDrag>();
                if (breadIcecream.hasIcecream && !breadIcecream.hasTopping)
                {
                    canPlace = true;
                }
            }
        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        // Exit matches by tag, not by object, so leaving any cone clears the held cone and
        // canPlace; the stay callback can then pick a container again.
        if (other.gameObject.tag == "ConeIcecream")
        {
            if (coneIcecream != null)
            {
                canPlace = false;
                coneIcecream = null;
            }
        }
        if (other.gameObject.tag == "CupIcecream")
        {
            if (cupIcecream != null)
            {
                canPlace = false;
                cupIcecream = null;
            }
        }
        if (other.gameObject.tag == "BreadIcecream")
        {
            if (breadIcecream != null)
            {
                canPlace = false;
                breadIcecream = null;
            }
        }
    }
}
