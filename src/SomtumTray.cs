/*
 * Handles one tray slot that can hold a single plate. Once unlocked, a tray claims the first
 * unowned plate that overlaps it and links the plate back to itself. While it holds a plate its
 * collider shrinks to nothing, and an empty tray clicked outside the tutorial raises the static
 * clickplate flag.
 */
using UnityEngine;

public class SomtumTray : MonoBehaviour
{
    /// <summary>
    /// Locked trays ignore plates; the lock icon is hidden only when this is false.
    /// </summary>
    public bool lockTray = true;
    public bool havePlate;
    public GameObject plat;
    private GameObject lockIcon;

    /// <summary>
    /// Shared by every tray and also set by Somtum; nothing in this class resets it.
    /// </summary>
    public static bool clickplate;

    private CoreGameManager coreGame;

    void Start()
    {
        // The delay runs the lock setup 0.2 s after Start, and it also clears havePlate at that
        // point.
        Invoke("SetUpTrayLock", .2f);
        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManager>();
    }

    void Update()
    {
        if (!havePlate)
        {
            GetComponent<BoxCollider2D>().size = new Vector2(2.17f, 0.74f);
        }
        else
        {
            // A zero-size box stops the tray from taking clicks or overlaps while it holds a
            // plate.
            GetComponent<BoxCollider2D>().size = new Vector2(0f, 0f);
        }
    }

    private void SetUpTrayLock()
    {
        int i = 0;

        foreach (Transform child in transform)
        {
            // The first child is taken as the lock icon.
            if (i == 0)
            {
                lockIcon = child.gameObject;
            }
            i++;
        }

        if (lockTray == false)
        {
            lockIcon.SetActive(false);
        }

        havePlate = false;
    }

    private void OnMouseDown()
    {
        if (PauseMenuGame.pauseGame == false)
        {
            //? not tutorial
            if (coreGame.tutorial == false)
            {
                if (havePlate == false)
                {
                    if (clickplate == false)
                    {
                        clickplate = true;
                    }
                }
            }
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "PlateSomtum")
        {
            if (lockTray == false)
            {
                // A plate is claimed only if no tray owns it and this tray is empty, so a plate
                // can never sit on two trays.
                if (other.gameObject.GetComponent<PlateSomtum>().tray == null)
                {
                    if (plat == null)
                    {
                        havePlate = true;
                        plat = other.gameObject;
                        plat.GetComponent<PlateSomtum>().tray = this.gameObject;
                    }
                }
            }
        }
    }

    void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.tag == "PlateSomtum")
        {
            if (lockTray == false)
            {
                if (other.gameObject.GetComponent<PlateSomtum>().tray == null)
                {
                    if (plat == null)
                    {
                        havePlate = true;
                        plat = other.gameObject;
                        plat.GetComponent<PlateSomtum>().tray = this.gameObject;
                    }
                }
            }
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "PlateSomtum")
        {
            if (lockTray == false)
            {
                // The reset only runs when neither side holds a link.
                if (plat == null)
                {
                    if (other.gameObject.GetComponent<PlateSomtum>().tray == null)
                    {
                        havePlate = false;
                        plat = null;
                        other.gameObject.GetComponent<PlateSomtum>().tray = null;
                    }
                }
            }
        }
    }
}
