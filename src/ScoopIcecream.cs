/*
 * Moves one scoop of ice cream from its storage onto a cone, cup or bread item and records the
 * flavour there. Trigger callbacks lock the scoop onto the first tagged container it touches and
 * set canPlace when that container is still empty. The mouse handlers, which StorageIcecream also
 * calls directly, drag the scoop under the pointer and, on release, snap it back and fill the held
 * container, taking one scoop from StorageIcecream. The static PauseMenuGame.pauseGame flag gates
 * all mouse handling.
 */
using UnityEngine;

public class ScoopIcecream : MonoBehaviour
{
    public bool canDrag;
    public bool draging;
    public bool canPlace;

    /// <summary>
    /// Flavour codes copied into the target's typeIcecream; each container kind has its own value,
    /// so one scoop records a different code for a cone, a cup or bread.
    /// </summary>
    public int typeScoopConeIcecream;
    public int typeScoopCupIcecream;
    public int typeScoopBreadIcecream;

    public Vector2 startVector;

    public StorageIcecream icecreamStorage;
    public ConeIcecreamDrag coneIcecream;
    public CupIcecreamDrag cupIcecream;
    public BreadIcecreamDrag breadIcecream;
    private void Start()
    {
        
    }
    void Update()
    {
        if(!PauseMenuGame.pauseGame)
        {
            canDrag = true;
        }
    }
    public void OnMouseDrag()
    {
        if (!PauseMenuGame.pauseGame)
        {
            if (canDrag)
            {
                // Dragging needs a scoop in stock and no refill running, so an empty or refilling
                // storage leaves the scoop where it is.
                if (icecreamStorage.numberIcecream > 0 && !icecreamStorage.refillIcecream)
                {
                    // Sorting order 10 draws the scoop above other sprites while it follows the
                    // pointer; release drops it back to 6.
                    GetComponent<SpriteRenderer>().sortingOrder = 10;
                    transform.position = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x,
                        Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
                    draging = true;
                }
            }
        }
    }
    public void OnMouseUp()
    {
        if (!PauseMenuGame.pauseGame)
        {
            GetComponent<SpriteRenderer>().sortingOrder = 6;
            // The reset happens before placement is checked, so the scoop returns home whether or
            // not it filled anything.
            transform.localPosition = startVector;
            draging = false;
            // Each container field is checked in turn; clearing it after filling means a later
            // release cannot fill the same item again or take a second scoop from storage for it.
            if (canPlace)
            {
                if (coneIcecream != null)
                {
                    coneIcecream.hasIcecream = true;
                    coneIcecream.typeIcecream = typeScoopConeIcecream;
                    canPlace = false;
                    coneIcecream = null;
                    icecreamStorage.UseScoopIcecream();
                }
                if (cupIcecream != null)
                {
                    cupIcecream.hasIcecream = true;
                    cupIcecream.typeIcecream = typeScoopCupIcecream;
                    canPlace = false;
                    cupIcecream = null;
                    icecreamStorage.UseScoopIcecream();
                }
                if (breadIcecream != null)
                {
                    breadIcecream.hasIcecream = true;
                    breadIcecream.typeIcecream = typeScoopBreadIcecream;
                    canPlace = false;
                    breadIcecream = null;
                    icecreamStorage.UseScoopIcecream();
                }
            }
        }
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "ConeIcecream")
        {
            // The scoop locks onto the first container it touches; while any field is set, other
            // containers are ignored until the exit callback clears it.
            if(coneIcecream==null && cupIcecream==null && breadIcecream==null)
            {
                coneIcecream = other.gameObject.GetComponent<ConeIcecreamDrag>();
                // A container that already has ice cream is still held with canPlace left false,
                // so it blocks other containers until the scoop leaves it.
                if(!coneIcecream.hasIcecream)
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
                if (!cupIcecream.hasIcecream)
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
                if (!breadIcecream.hasIcecream)
                {
                    canPlace = true;
                }
            }
        }
    }
    /// <summary>
    /// Repeats the entry logic on each physics step, so a container still overlapping after the
    /// previous one was released gets picked up.
    /// </summary>
    void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.tag == "ConeIcecream")
        {
            if (coneIcecream == null && cupIcecream == null && breadIcecream == null)
            {
                coneIcecream = other.gameObject.GetComponent<ConeIcecreamDrag>();
                if (!coneIcecream.hasIcecream)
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
                if (!cupIcecream.hasIcecream)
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
                if (!breadIcecream.hasIcecream)
                {
                    canPlace = true;
                }
            }
        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        // Matching is by tag only, so leaving any object with that tag clears the held container
        // of that kind and resets canPlace.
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
