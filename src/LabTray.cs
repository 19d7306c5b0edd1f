/*
 * A tray slot that holds at most one bowl. While unlocked, the first overlapping BowlLaab with no
 * tray gets linked both ways, and havePlate becomes true. BowlLaab clears havePlate when it is
 * served or binned. LogicLabTray clears LockTray in its Start, and SetUpTrayLock runs 0.3 s after
 * this Start, so the lock icon is hidden using the LockTray value as it stands then.
 */
using UnityEngine;

public class LabTray : MonoBehaviour
{
    public bool havePlate;
    public GameObject labInTray;
    public bool LockTray = true;
    private GameObject lockIcon;

    public float scalePlusFloat;
    private Vector2 scalePlus;
    private Vector2 scaleOrigin;
    private CoreGameManager coreGame;
    private CoreTutorialSomtum coreTutorial;

    void Start()
    {
        scalePlus = new Vector2(transform.localScale.x * scalePlusFloat, transform.localScale.y * scalePlusFloat);
        scaleOrigin = new Vector2(transform.localScale.x, transform.localScale.y);
        // The delayed call reads LockTray only after the other scripts' Start methods have run.
        Invoke("SetUpTrayLock", 0.3f);
        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManager>();
        coreTutorial = GameObject.Find("CounterCoreGame").GetComponent<CoreTutorialSomtum>();
        // Below level 6 the tray goes to layer 0, the Default layer.
        if (coreGame.level < 6)
        {
            gameObject.layer = 0;
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Only the first child is used as the lock icon; the counter just skips the rest. A tray with
    /// no children would leave lockIcon null.
    /// </summary>
    private void SetUpTrayLock()
    {
        int num = 0;
        foreach (Transform gg in transform)
        {

            if (num == 0)
            {
                lockIcon = gg.gameObject;
            }


            num++;
        }

        if (!LockTray)
        {
            lockIcon.SetActive(false);
        }
        havePlate = false;
    }

    public void ScalePlus()
    {
        transform.localScale = scalePlus;
    }

    public void ScaleReduce()
    {
        transform.localScale = scaleOrigin;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "BowlLaab")
        {
            if (LockTray == false)
            {
                if (other.gameObject.GetComponent<BowlLaab>().tray == null)
                {
                    // labInTray is never cleared here. Once the linked bowl is destroyed, Unity's
                    // object comparison treats it as null, which frees the slot for a new bowl.
                    if (labInTray == null)
                    {
                        havePlate = true;
                        labInTray = other.gameObject;
                        labInTray.GetComponent<BowlLaab>().tray = this.gameObject;

                    }

                }

            }
        }
    }
    /// <summary>
    /// Repeats the Enter check every physics step, so a bowl already overlapping when the slot
    /// becomes free still gets linked.
    /// </summary>
    void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.tag == "BowlLaab")
        {
            if (LockTray == false)
            {
                if (other.gameObject.GetComponent<BowlLaab>().tray == null)
                {
                    if (labInTray == null)
                    {
                        havePlate = true;
                        labInTray = other.gameObject;
                        labInTray.GetComponent<BowlLaab>().tray = this.gameObject;

                    }

                }

            }
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {

        if (other.gameObject.tag == "BowlLaab")
        {

            if (LockTray == false)
            {
                // Acts only when neither side holds a link, so a linked bowl leaving the tray does
                // not unlink it.
                if (labInTray == null)
                {
                    if (other.gameObject.GetComponent<BowlLaab>().tray == null)
                    {
                        havePlate = false;
                        labInTray = null;
                        other.gameObject.GetComponent<BowlLaab>().tray = null;
                    }
                }

            }
        }
    }

    private void OnMouseDown()
    {
        if (!PauseMenuGame.pauseGame)
        {
            if (coreGame.level < 20)
            {
                if (!coreGame.tutorial)
                {
                    coreGame.ShowUnlockNextLevel(0);
                }
            }

        }
    }
}
