/*
 * Manages one tray slot for mango coconut milk dishes. A tray holds at most one dish and takes it
 * through trigger contact, but only when unlocked. The tray and the dish each store a reference to
 * the other, and haveDish follows the dish field every frame. Before level 7 the tray is moved to
 * layer 0, and a click shows the unlock prompt.
 */
using UnityEngine;

public class TrayMangoCocoNutMilkIcePop : MonoBehaviour {

    public bool haveDish;//This is if this tray have dish on it

    GameObject lockIcon;//tag - Lock
    public GameObject dish;//Dish on this tray
    public bool lockTray = true;//if true can't have dish on this tray

    CoreGameManagerIcePop coreGame;
    CoreTutorialIcePop coreTutorial;

    void Start()
    {
        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerIcePop>();
        coreTutorial = coreGame.GetComponent<CoreTutorialIcePop>();
        //prevent tray have collider when locking
        if (coreGame.level < 7)
        {
            // Layer 0 is Default, which takes the tray off any layer-filtered interaction until
            // level 7.
            gameObject.layer = 0;
        }
    }

    void Update()
    {
        // haveDish is derived from dish each frame, so a destroyed dish frees the tray on the next
        // Update.
        if(dish==null)
        {
            haveDish = false;
        }
        if (dish != null)
        {
            haveDish = true;
        }
    }

    public void SetUpTrayLock()
    {
        // The first child is taken as the lock icon. This needs at least one child when lockTray
        // is false, or SetActive has no object to act on.
        int i = 0;
        foreach (Transform child in transform)
        {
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
        haveDish = false;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "DishMango")//Check Dish That can it on tray
        {
            if (lockTray == false)
            {
                // A dish is claimed only when the tray is unlocked, the dish has no tray yet, and
                // this tray is empty. Both links are set together, so two trays can't take the
                // same dish.
                if (other.gameObject.GetComponent<DishMangoCocoNutMilk>().tray == null)
                {
                    if (dish == null)
                    {
                        haveDish = true;
                        dish = other.gameObject;
                        dish.GetComponent<DishMangoCocoNutMilk>().tray = gameObject;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Repeats the enter check while overlapping, so a dish already resting on a busy tray is taken
    /// once the tray empties.
    /// </summary>
    void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.tag == "DishMango")
        {
            if (lockTray == false)
            {
                if (other.gameObject.GetComponent<DishMangoCocoNutMilk>().tray == null)
                {
                    if (dish == null)
                    {
                        haveDish = true;
                        dish = other.gameObject;
                        dish.GetComponent<DishMangoCocoNutMilk>().tray = gameObject;
                    }
                }
            }
        }
    }

    void OnMouseDown()
    {
        if (PauseMenuGame.pauseGame == false)
        {
            // Clicks on the tray do something only below level 7 outside the tutorial, where they
            // show the unlock prompt.
            if (coreGame.level < 7)
            {
                if (coreGame.tutorial == false)
                {
                    coreGame.ShowUnlockNextLevel(2);
                }
            }
        }
    }
}
