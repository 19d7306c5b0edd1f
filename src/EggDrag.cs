/*
 * Lets the player drag an egg onto the frying pan or the omelet bowl to start cooking; every
 * release snaps the egg back to its rest spot. The trigger callbacks latch the pan or bowl by
 * object name and set canPlacePan or canPlaceBowl. OnMouseUp reads those flags and either starts a
 * GasKaiDaow fry, spending one of its timeToCook uses, or moves the BowlOmelet to stageCooking 1.
 * Tutorial levels 5 and 10 use a 3 second delay and advance the shared tutorial counter once.
 */
using UnityEngine;

public class EggDrag : MonoBehaviour
{
    /// <summary>
    /// Rest position relative to the parent; OnMouseUp returns the egg here after every release.
    /// </summary>
    Vector2 startVector = new Vector2(0f,0f);
    public Sprite[] eggDragSP = new Sprite[2];
    public GasKaiDaow gasKaiDaow;
    public BowlOmelet bowl;

    public bool canPlacePan;
    public bool canPlaceBowl;
    /// <summary>
    /// True while the pointer drags the egg; Update uses it to pick the sprite and the sorting
    /// order.
    /// </summary>
    private bool drag;

    // Core
    private int sortSP;

    private CoreGameManagerCurryRice coreGame;
    private CoreTutorialCurryRice coreTutorial;

    public AudioClip EggFry_Audio,EggStir_Audio;

    private int countTutorial;

    // Start is called before the first frame update
    void Start()
    {
        // The egg's own sorting order is saved so Update can restore it after dragging lifts the
        // egg to 13.
        sortSP = GetComponent<SpriteRenderer>().sortingOrder;
        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerCurryRice>();
        coreTutorial = GameObject.Find("CounterCoreGame").GetComponent<CoreTutorialCurryRice>();
    }

        void Update()
    {
        if (drag == true)
        {
            GetComponent<SpriteRenderer>().sprite = eggDragSP[1];
            GetComponent<SpriteRenderer>().sortingOrder = 13;
        }
        else if (drag == false)
        {
            GetComponent<SpriteRenderer>().sprite = eggDragSP[0];
            GetComponent<SpriteRenderer>().sortingOrder = sortSP;
        }

    }

        public void OnMouseDrag()
    {
            if (!PauseMenuGame.pauseGame)
            {
                // Outside the tutorial the egg can always be dragged; during the tutorial it stops
                // moving once coreGame.endGame is set.
                if(coreGame.tutorial == false)
                {
                    transform.position = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
                    drag = true;
                }else if(coreGame.tutorial == true && coreGame.endGame == false)
                {
                    transform.position = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
                    drag = true;
                }
            }
    }

    public void OnMouseUp()
    {
        drag = false;
        transform.localPosition = startVector;

        // Each branch needs exactly one target flag to be set.
        if (canPlacePan == true && canPlaceBowl == false)
        {
                if(gasKaiDaow != null)
                {
                    // The pan must still have uses left and be idle. An empty pan is handled by
                    // GasKaiDaow.OnMouseDown, which starts a refill.
                    if(gasKaiDaow.timeToCook > 0 && gasKaiDaow.cooking == false && gasKaiDaow.refill == false)
                    {
                        RadkhaoSoundManager.Instance.PlaysoundFX(EggFry_Audio, 2F);
                        gasKaiDaow.typeStyle = 1;
                        gasKaiDaow.cooking = true;
                        gasKaiDaow.timeToCook --;

                        // The remaining uses are saved after every fry so GasKaiDaow restores them
                        // in the next session. Example: 10 uses become 9, and 9 is stored under
                        // timeToCookEgg.
                        PlayerPrefs.SetInt("timeToCookEgg",gasKaiDaow.timeToCook);

                        // เช็คเงือนให้ Delay ตาม Level ของ Game 
                        if(coreGame.tutorial ==true && coreGame.level == 5)
                        {
                            // The delay becomes 3 seconds only at tutorial step 1 and only once
                            // per egg. At other steps of the level 5 tutorial, delayCook keeps the
                            // value it had.
                            if(countTutorial == 0 && coreTutorial.countTutorial == 1)
                            {
                                coreTutorial.countTutorial ++;
                                countTutorial = 1;
                                gasKaiDaow.delayCook = 3;
                            }
                        }
                        else
                        {
                            // Every other case, including tutorial levels other than 5, uses the
                            // speed-upgrade delay the pan computed at start.
                            gasKaiDaow.delayCook = gasKaiDaow.setUpdelayCook;
                        } 
                    }     
                }

        }else if(canPlacePan == false && canPlaceBowl == true){
            
            if(bowl != null)
            {
                RadkhaoSoundManager.Instance.PlaysoundFX(EggStir_Audio, 2F);
                // เช็คเงือนให้ Delay ตาม Level ของ Game 
                if(coreGame.tutorial == false)
                {
                    // In tutorial mode the bowl delay is set only on level 10 below; on other
                    // tutorial levels it keeps its previous value.
                    bowl.deleyCooking = bowl.setDelayCooking;
                }
                bowl.stageCooking = 1;

                if(coreGame.tutorial == true && coreGame.level == 10)
                {
                    bowl.deleyCooking = 3;
                    if(countTutorial == 0 && coreTutorial.countTutorial == 1)
                    {
                        coreTutorial.countTutorial ++;
                        countTutorial = 1;
                    }
                }
            }
                
        }
    }

    /// <summary>
    /// The pan reference is latched even when the pan is busy, but canPlacePan stays false then. In
    /// tutorial mode only level 5 accepts the pan. Both targets are matched by exact object name,
    /// so renaming them in the scene stops the matches.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.name == "PanKai" && gasKaiDaow == null)
        {
            gasKaiDaow = other.gameObject.GetComponent<GasKaiDaow>();
            if(gasKaiDaow.timeToCook > 0 && gasKaiDaow.cooking == false && gasKaiDaow.refill == false)
            {

                if(coreGame.tutorial == true)
                {
                    if(coreGame.level == 5)
                    {
                        canPlacePan = true;
                        gasKaiDaow.ScalePlus();
                    }
                }
                else
                {
                    canPlacePan = true;
                    gasKaiDaow.ScalePlus();
                }
                
            }
            
        }

        if (other.gameObject.name == "BowlOmelet" && bowl == null)
        {
            bowl = other.gameObject.GetComponent<BowlOmelet>();
                // Only an empty bowl at stageCooking 0 accepts the egg.
                if(bowl.stageCooking ==0)
                {
                    canPlaceBowl = true;
                    bowl.ScalePlus();
                }
            
        }

    }

    /// <summary>
    /// Mirrors OnTriggerEnter2D so an egg already over the pan or bowl is still picked up, also
    /// once a busy pan under it frees up.
    /// </summary>
    private void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.name == "PanKai" && (gasKaiDaow == null || (!canPlacePan && gasKaiDaow.gameObject == other.gameObject)))
        {
            gasKaiDaow = other.gameObject.GetComponent<GasKaiDaow>();
            if(gasKaiDaow.timeToCook > 0 && gasKaiDaow.cooking == false && gasKaiDaow.refill == false)
            {
                if(coreGame.tutorial == true)
                {
                    if(coreGame.level == 5)
                    {
                        canPlacePan = true;
                        gasKaiDaow.ScalePlus();
                    }
                }
                else
                {
                    canPlacePan = true;
                    gasKaiDaow.ScalePlus();
                }
            }
        }

        // Unlike the pan, the bowl is not re-checked here. A bowl latched while busy is accepted
        // again only after the egg leaves it and enters it again.
        if (other.gameObject.name == "BowlOmelet" && bowl == null)
        {
            bowl = other.gameObject.GetComponent<BowlOmelet>();
            if(bowl.stageCooking ==0)
            {
                canPlaceBowl = true;
                bowl.ScalePlus();
            }
            
        }
    }

    /// <summary>
    /// Leaving a target restores its scale and drops the latch, so the next contact starts fresh.
    /// </summary>
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.name == "PanKai" && gasKaiDaow != null)
        {
            gasKaiDaow.ScaleReduce();

            canPlacePan = false;
            gasKaiDaow = null;
        }

        if (other.gameObject.name == "BowlOmelet" && bowl != null)
        {
            bowl.ScaleReduce();
            canPlaceBowl = false;
            bowl = null;
        }
    }


}
