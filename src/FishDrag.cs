/*
 * Lets the player drag a fresh fish from its dish onto a frying pan to start it cooking. The
 * trigger callbacks remember the one pan under the fish and decide whether that pan can take it.
 * OnMouseUp then starts the pan, uses up one cook and saves the count that is left. Update picks
 * the sprite and sorting order from the drag flag, which the drag and release handlers set.
 */
using UnityEngine;

public class FishDrag : MonoBehaviour {

    public GasFish gasFish;
    public bool canPlace;

    private bool drag;
    private int sortSP;
    
    /// <summary>
    /// Local position the fish returns to on release. Zero puts it at its parent's origin.
    /// </summary>
    private Vector2 startVector = new Vector2(0f,0f);

    private CoreGameManagerCurryRice coreGame;
    private CoreTutorialCurryRice coreTutorial;
    public Sprite[] eggDragSP = new Sprite[2];
    public AudioClip FishInPan_Audio;
    private int countTutorial;
	// Use this for initialization
	void Start () {
        sortSP = GetComponent<SpriteRenderer>().sortingOrder;
        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerCurryRice>();
        coreTutorial = GameObject.Find("CounterCoreGame").GetComponent<CoreTutorialCurryRice>();
    }
	
	// Update is called once per frame
	void Update () {
	    // While dragged, the fish shows the second sprite and draws at order 10. Otherwise it goes
	    // back to the first sprite and the order saved in Start.
	    if(drag){
            GetComponent<SpriteRenderer>().sprite = eggDragSP[1];
            GetComponent<SpriteRenderer>().sortingOrder = 10;
        } else {
            GetComponent<SpriteRenderer>().sprite = eggDragSP[0];
            GetComponent<SpriteRenderer>().sortingOrder = sortSP;
        }
	}

    public void OnMouseDrag() {
        if (!PauseMenuGame.pauseGame) {
            // Outside the tutorial the fish always follows the pointer. In the tutorial it stops
            // following once endGame is set.
            if (!coreGame.tutorial) {
                transform.position = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
                drag = true;
            } else if (coreGame.tutorial && !coreGame.endGame) {
                transform.position = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
                drag = true;
            }
        }
    }
    public void OnMouseUp() {
        drag  = false;
        transform.localPosition = startVector;
        // canPlace and gasFish are not cleared here; only OnTriggerExit2D clears them. Example: a
        // pan with timeToCook 3 drops to 2, and 2 is saved under timeToCookFish so GasFish
        // restores it on the next load.
        if(canPlace && gasFish != null){
            RadkhaoSoundManager.Instance.PlaysoundFX(FishInPan_Audio, 3f);
            gasFish.cooking = true;
            gasFish.timeToCook--;
            PlayerPrefs.SetInt("timeToCookFish", gasFish.timeToCook);

            //Tutorial
            if (coreGame.tutorial && coreGame.level == 22 && countTutorial == 0 && coreTutorial.countTutorial == 1) {
                // Moves the level 22 tutorial from step 1 to step 2. The local countTutorial stops
                // this fish from moving it again.
                coreTutorial.countTutorial += 1;
                countTutorial = 1;
            }
        }
    }

    void OnTriggerEnter2D(Collider2D other) {
        // Only a pan with cooks left that is neither cooking nor refilling can take the fish;
        // while it can't, Stay checks it again.
        if (other.gameObject.name == "PanFish" && gasFish == null) {
            gasFish = other.gameObject.GetComponent<GasFish>();
            if (gasFish.timeToCook > 0 && !gasFish.cooking && !gasFish.refill) {
                canPlace = true;
                gasFish.ScalePlus();
            }
        }
    }
    void OnTriggerStay2D(Collider2D other){
        // A second pan that overlaps at the same time is ignored, because gasFish already holds
        // the first one.
        if (other.gameObject.name == "PanFish" && (gasFish == null || (!canPlace && gasFish.gameObject == other.gameObject))) {
            gasFish = other.gameObject.GetComponent<GasFish>();
            if (gasFish.timeToCook > 0 && !gasFish.cooking && !gasFish.refill) {
                canPlace = true;
                gasFish.ScalePlus();
            }
        }
    }
    void OnTriggerExit2D(Collider2D other) {
        // Leaving any object named PanFish releases the remembered pan and restores its size, even
        // if that object is a different pan.
        if (other.gameObject.name == "PanFish" && gasFish != null) {
            gasFish.ScaleReduce();
            canPlace = false;
            gasFish = null;
        }
    }

}
