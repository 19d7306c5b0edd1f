/*
 * Represents a single waffle that can be dragged to a buyer or to the bin. Its sprite follows
 * stageWaffle and its topping sprite follows elementWaffle. ElementWaffleDrag writes the topping
 * value and calls ScalePlus and ScaleReduce to highlight the waffle. During one tutorial step the
 * collider is enlarged. On release, the waffle is either served or binned and then destroyed, or
 * it returns to its tray position.
 */
using UnityEngine;

public class IcepopWaffle : MonoBehaviour {

	public int stageWaffle;
	public int elementWaffle;

	/// <summary>
	/// Indexed by stageWaffle, so stage values must stay within the array's bounds.
	/// </summary>
	public Sprite[] waffleSP = new Sprite[2];
	/// <summary>
	/// Indexed by elementWaffle: 0 means no topping, and 1 and 2 match ElementWaffleDrag's
	/// typeElement.
	/// </summary>
	public Sprite[] waffleElementSP = new Sprite[3];
	public GameObject buyer;

	public bool canPlace;
	public bool canPlaceBin;

	private SpriteRenderer sp;
	public SpriteRenderer spElement;

	public bool draging;

	public float scalePlusFloat = 1.1f;

	private Vector2 scalePlus;
	private Vector2 scaleOrigin;
    public Vector2 startTray;

    [HideInInspector]
    public StoveWaffle stoveScript;

	CoreGameManagerIcePop coreGame;
	CoreTutorialIcePop coreTutorial;

    GameObject binGameObj;

    void Start(){
		stageWaffle = 0;
		elementWaffle = 0;
		sp = GetComponent<SpriteRenderer> ();

		// Both scales are captured from the starting localScale. For example, a scale of 1 with a
		// factor of 1.1 highlights to 1.1 and restores to 1.
		scalePlus = new Vector2(transform.localScale.x * scalePlusFloat , transform.localScale.y * scalePlusFloat);
		scaleOrigin = new Vector2(transform.localScale.x,transform.localScale.y);

		coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerIcePop>();
		coreTutorial = coreGame.GetComponent<CoreTutorialIcePop> ();

	}

	public void ScalePlus(){
		transform.localScale = scalePlus;
	}

	public void ScaleReduce(){
		transform.localScale = scaleOrigin;
	}

	void Update () {
        sp.sprite = waffleSP[stageWaffle];
        spElement.sprite = waffleElementSP[elementWaffle];

        if(coreGame.tutorial)
        {
            // At level 22, during tutorial step 5, the collider grows to 7x7 so the guided drop is
            // easy to hit. Other tutorial levels leave the collider unchanged.
            if (coreGame.level == 22)
            {
                if (coreTutorial.countTutorial == 5)
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0, 0.2f);
                    GetComponent<BoxCollider2D>().size = new Vector2(7, 7);
                }
                else
                {
                    GetComponent<BoxCollider2D>().offset = new Vector2(0, 0);
                    GetComponent<BoxCollider2D>().size = new Vector2(2.2f, 2);
                }
            }
        }
        else 
        {
            GetComponent<BoxCollider2D>().offset = new Vector2(0, 0);
            GetComponent<BoxCollider2D>().size = new Vector2(2.2f, 2);
        }
	}

	void OnMouseDrag ()
	{
        if (!PauseMenuGame.pauseGame)
        {
            draging = true;	
            transform.position = new Vector2 (Camera.main.ScreenToWorldPoint (Input.mousePosition).x, Camera.main.ScreenToWorldPoint (Input.mousePosition).y);
        }
	}

	void OnMouseUp(){
        if (!PauseMenuGame.pauseGame)
        {
            draging = false;
            // The waffle snaps back to the tray before the drop is resolved, so a drop that is
            // neither served nor binned simply returns it.
            transform.localPosition = startTray;

            // Being over the buyer and over the bin at once counts as neither, so nothing happens.
            if (canPlace && !canPlaceBin)
            {
                buyer.GetComponent<BuyerIcePop>().PlaceFood(4);

                if (coreGame.tutorial && coreGame.level == 22 && !coreGame.endGame)
                {
                    // Advances the level 22 tutorial past step 5 only when that step is current.
                    if (coreTutorial.countTutorial == 5)
                        coreTutorial.countTutorial += 1;

                }
                DestroyObj();

            }
            else if (!canPlace && canPlaceBin)
            {
                canPlaceBin = false;
                binGameObj.GetComponent<LogicBinIcePop>().ScaleReduce();
                // Binning charges 10 money; a burnt waffle also frees its stove by resetting its
                // cooking stage.
                binGameObj.GetComponent<LogicBinIcePop>().moneyMinus = 10;
                binGameObj.GetComponent<LogicBinIcePop>().CallMinusMoney();
                binGameObj = null;
                if (stageWaffle == 2)
                    stoveScript.stageCooking = 0;
                DestroyObj();
            }
                

        }
	}

    public void DestroyObj()
    {
        Destroy(gameObject);
    }

    void OnTriggerEnter2D(Collider2D other) {
		// The bin is matched by object name, not by tag.
		if(other.gameObject.name == "Bin"){
			canPlaceBin =true;
            binGameObj = other.gameObject;
            binGameObj.GetComponent<LogicBinIcePop>().ScalePlus();
        }
	}

	/// <summary>
	/// Re-flags the bin every physics step while overlapping, keeping the highlight on and
	/// binGameObj set.
	/// </summary>
	void OnTriggerStay2D(Collider2D other) {
		if(other.gameObject.name == "Bin"){
			canPlaceBin =true;
            binGameObj = other.gameObject;
            binGameObj.GetComponent<LogicBinIcePop>().ScalePlus();
        }
	}

	void OnTriggerExit2D(Collider2D other) {
		// Assumes binGameObj was set by an earlier enter or stay on the bin.
		if(other.gameObject.name == "Bin"){
            canPlaceBin = false;
            binGameObj.GetComponent<LogicBinIcePop>().ScaleReduce();
            binGameObj = null;
        }
	}
}
