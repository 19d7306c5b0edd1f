/*
 * Handles dragging one waffle topping onto a waffle. The sprite is shown only while dragging, and
 * each topping type is gated behind a minimum level. Trigger callbacks record which waffle is
 * under the topping and whether it can take it. On release, the topping's type is written into
 * that waffle and the topping snaps back to its parent's origin. LogicElementWaffle forwards its
 * mouse events here.
 */
using UnityEngine;

public class ElementWaffleDrag : MonoBehaviour
{

    /// <summary>
    /// 1 or 2; any other value makes OnMouseDrag do nothing.
    /// </summary>
    public int typeElement;
    public bool draging;
    public bool canPlace;

    private SpriteRenderer sp;

    /// <summary>
    /// The sprite's original sorting order, saved so it can be restored after a drag raises it to
    /// 10.
    /// </summary>
    private int sortOrder;

    public IcepopWaffle waffle;

    public AudioClip WaffleTopping_Audio;

    /// <summary>
    /// Local position (0,0), so release returns the topping to its parent's origin.
    /// </summary>
    Vector2 startVector = new Vector2(0, 0);

    CoreGameManagerIcePop coreGame;
    CoreTutorialIcePop coreTutorial;

    // Use this for initialization
    void Start()
    {
        sp = GetComponent<SpriteRenderer>();
        sortOrder = sp.sortingOrder;

        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerIcePop>();
        coreTutorial = coreGame.GetComponent<CoreTutorialIcePop>();
    }

    // Update is called once per frame
    void Update()
    {
        // The topping is visible only while being dragged; at rest it is hidden.
        sp.enabled = draging;

        if (draging)
        {
            sp.sortingOrder = 10;
        }
        else
        {
            sp.sortingOrder = sortOrder;
        }
    }

    /// <summary>
    /// Public so LogicElementWaffle can forward drags. Type 1 unlocks at level 25 and type 2 at
    /// level 27. Below that, the unlock prompt appears only outside the tutorial.
    /// </summary>
    public void OnMouseDrag()
    {
        if (!PauseMenuGame.pauseGame)
        {
            switch (typeElement)
            {
                case 1:
                    if (coreGame.level < 25)
                    {
                        if (!coreGame.tutorial)
                            coreGame.ShowUnlockNextLevel(5);
                    }
                    else
                    {
                        draging = true;
                        transform.position = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
                    }
                    break;
                case 2:
                    if (coreGame.level < 27)
                    {
                        if (!coreGame.tutorial)
                            coreGame.ShowUnlockNextLevel(5);
                    }
                    else
                    {
                        draging = true;
                        transform.position = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
                    }
                    break;
            }

        }
    }

    public void OnMouseUp()
    {
        if (!PauseMenuGame.pauseGame)
        {
            // canPlace is true only while over an empty, uncooked waffle. In that case, dropping
            // writes the topping type into it and restores the waffle's scale.
            if (canPlace)
            {
                IcePopSoundManager.Instance.PlaysoundFX(WaffleTopping_Audio, 3.0f);
                draging = false;
                transform.localPosition = startVector;
                waffle.elementWaffle = typeElement;
                waffle.ScaleReduce();

                canPlace = false;
                waffle = null;
            }
            else
            {
                draging = false;
                transform.localPosition = startVector;
            }

        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        {
            // Only the first waffle entered is tracked. The reference is kept even when that
            // waffle already has a topping or a stage, so other waffles are ignored until exit.
            if (other.gameObject.tag == "Waffle" && waffle == null)
            {
                waffle = other.gameObject.GetComponent<IcepopWaffle>();
                if (waffle.elementWaffle == 0 && waffle.stageWaffle == 0)
                {
                    canPlace = true;
                    waffle.ScalePlus();
                }
            }
        }
    }

    /// <summary>
    /// Mirrors OnTriggerEnter2D, so a waffle is still picked up if the topping was already
    /// overlapping it when the tracked one was cleared.
    /// </summary>
    void OnTriggerStay2D(Collider2D other)
    {
        {
            if (other.gameObject.tag == "Waffle" && waffle == null)
            {
                waffle = other.gameObject.GetComponent<IcepopWaffle>();
                if (waffle.elementWaffle == 0 && waffle.stageWaffle == 0)
                {
                    canPlace = true;
                    print("Stay");
                    waffle.ScalePlus();
                }
            }
        }
    }

    /// <summary>
    /// Leaving any waffle clears the tracked one and undoes its highlight scale.
    /// </summary>
    void OnTriggerExit2D(Collider2D other)
    {
        {
            if (other.gameObject.tag == "Waffle" && waffle != null)
            {
                print("Exit");
                waffle.ScaleReduce();
                canPlace = false;
                waffle = null;
            }
        }
    }
}
