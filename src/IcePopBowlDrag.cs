/*
 * Makes a pop topping the player drags onto a bowl. Types 3, 4 and 5 stay locked below levels 3,
 * 11 and 19; a locked type shows an unlock prompt outside the tutorial. All types need the source
 * tray to be neither refilling nor out of uses. Trigger callbacks claim one bowl and decide which
 * pop slot it would fill. On release the sprite snaps home. If placement was allowed, it writes
 * its type into that slot, uses up tray time and can advance the tutorial.
 */
using UnityEngine;

public class IcePopBowlDrag : MonoBehaviour {

    /// <summary>
    /// Value written into the bowl's pop slot. Also picks which level lock applies during drag.
    /// </summary>
    public int tpyeIcePop;
    public bool draging;
    public bool canPlace;
    /// <summary>
    /// [0] is shown at rest, [1] while dragging.
    /// </summary>
    public Sprite[] spIcePop = new Sprite[2];

    public LogicIcePopBowl bowlOnDrag;
    public BowlIcePop bowl;
    /// <summary>
    /// Local origin. The topping always returns to its parent's position on release.
    /// </summary>
    Vector2 startVector = new Vector2(0,0);
    int sortSP;

    CoreGameManagerIcePop coreGame;
    CoreTutorialIcePop coreTutorial;

    public AudioClip IceTopping_Audio;
    /// <summary>
    /// 1 targets popOne, 2 targets popTwo. Set only when canPlace becomes true.
    /// </summary>
    public int placePop = 0;
	
    void Start () 
    {
        sortSP = GetComponent<SpriteRenderer>().sortingOrder;

        // coreGame and coreTutorial are assigned only when an object named CounterCoreGame exists.
        if(GameObject.Find("CounterCoreGame") != null)
        {
            coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerIcePop>();
            coreTutorial = coreGame.GetComponent<CoreTutorialIcePop>();
        }
	}
	
	
	void Update () 
    {
	    // Swaps the sprite and lifts the sorting order to 10 each frame while dragging.
	    if(draging)
        {
            GetComponent<SpriteRenderer>().sprite = spIcePop[1];
            GetComponent<SpriteRenderer>().sortingOrder = 10;
        }
        else
        {
            GetComponent<SpriteRenderer>().sprite = spIcePop[0];
            GetComponent<SpriteRenderer>().sortingOrder = sortSP;
        }
	}

    public void OnMouseDrag()
    {
        if (!PauseMenuGame.pauseGame)
        {
            switch (tpyeIcePop)
            {
                case 3:
                    // Example: at level 2, type 3 only shows the unlock prompt and does not move.
                    // At level 3 it follows the cursor like the default case.
                    if (coreGame.level < 3)
                    {
                        if (!coreGame.tutorial)
                        {
                            coreGame.ShowUnlockNextLevel(0);
                        }
                    }
                    else
                    {
                        if (!bowlOnDrag.refill && bowlOnDrag.timeToUse > 0)
                        {
                            draging = true;
                            transform.position = new Vector2 (Camera.main.ScreenToWorldPoint(Input.mousePosition).x,Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
                        }
                    }
                    break;
                case 4:
                    if (coreGame.level < 11)
                    {
                        if (!coreGame.tutorial)
                        {
                            coreGame.ShowUnlockNextLevel(0);
                        }
                    }
                    else
                    {
                        if (!bowlOnDrag.refill && bowlOnDrag.timeToUse > 0)
                        {
                            draging = true;
                            transform.position = new Vector2 (Camera.main.ScreenToWorldPoint(Input.mousePosition).x,Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
                        }
                    }
                    break;

                case 5:
                    if (coreGame.level < 19)
                    {
                        if (!coreGame.tutorial)
                        {
                            coreGame.ShowUnlockNextLevel(0);
                        }
                    }
                    else
                    {
                        if (!bowlOnDrag.refill && bowlOnDrag.timeToUse > 0)
                        {
                            draging = true;
                            transform.position = new Vector2 (Camera.main.ScreenToWorldPoint(Input.mousePosition).x,Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
                        }
                    }
                    break;
                default :
                    if (!bowlOnDrag.refill && bowlOnDrag.timeToUse > 0)
                    {
                        draging = true;
                        transform.position = new Vector2 (Camera.main.ScreenToWorldPoint(Input.mousePosition).x,Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
                    }
                    break;
            }
        }
    }

    public void OnMouseUp()
    {
        if (!PauseMenuGame.pauseGame)
        {
            draging = false;
            // The topping snaps home before the placement check, so only canPlace decides the
            // outcome, not where it was dropped.
            transform.localPosition = startVector;
            if (canPlace)
            {
                IcePopSoundManager.Instance.PlaysoundFX(IceTopping_Audio, 3);
                bowlOnDrag.UseTimeTray();

                // The claimed bowl is released and unhighlighted after writing, so the next drag
                // can claim a bowl afresh.
                switch (placePop)
                {
                    case 1:
                        bowl.popOne = tpyeIcePop;
                        bowl.ScaleReduce();
                        canPlace = false;
                        bowl = null;
                        break;

                    case 2:
                        bowl.popTwo = tpyeIcePop;
                        bowl.ScaleReduce();
                        canPlace = false;
                        bowl = null;
                        break;
                }

                // In level 1 of the tutorial a successful topping moves step 4 on to 5.
                if(coreGame.tutorial && coreGame.level == 1)
                {
                    if (!coreGame.endGame && coreTutorial.countTutorial == 4)
                    {
                        coreTutorial.countTutorial ++;
                    }
                }
            }
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // bowl == null means only the first bowl touched during a drag is claimed. If it has no
        // free slot, it stays claimed with canPlace false until the trigger exits.
        if(other.gameObject.tag == "BowlIcePop" && draging && bowl == null)
        {
            bowl = other.gameObject.GetComponent<BowlIcePop>();
            // Toppings go only into bowls that already have ice.
            if (bowl.iceHave > 0)
            {
                if (bowl.popOne == 0)
                {
                    bowl.ScalePlus();
                    canPlace = true;
                    placePop = 1;
                }
                else if(bowl.popOne != 0 && bowl.popTwo == 0 && bowl.popOne != tpyeIcePop)
                {
                    bowl.ScalePlus();
                    canPlace = true;
                    placePop = 2;
                }
            }
        }
    }

    /// <summary>
    /// Repeats the enter logic so a bowl already overlapped when dragging starts can still be
    /// claimed.
    /// </summary>
    void OnTriggerStay2D(Collider2D other)
    {
        if(other.gameObject.tag == "BowlIcePop" && draging && bowl == null)
        {
            bowl = other.gameObject.GetComponent<BowlIcePop>();
            if (bowl.iceHave > 0)
            {
                if (bowl.popOne == 0)
                {
                    bowl.ScalePlus();
                    canPlace = true;
                    placePop = 1;
                }
                else if(bowl.popOne != 0 && bowl.popTwo == 0 && bowl.popOne != tpyeIcePop)
                {
                    bowl.ScalePlus();
                    canPlace = true;
                    placePop = 2;
                }
            }
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        // Exiting any object tagged BowlIcePop clears the claimed bowl and its highlight.
        if(other.gameObject.tag == "BowlIcePop" && bowl != null)
        {
            bowl.ScaleReduce();
            canPlace = false;
            bowl = null;
        }
    }
}
