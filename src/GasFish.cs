/*
 * Runs one frying pan. A cook timer moves its fish element through stage 1, then stage 2 (ready)
 * and then stage 3 (burned). A stock of cooks runs out with use, and the player pays to refill it.
 * FishDrag starts cooking and uses up timeToCook, and FishFriedDrag calls Reset once the fish
 * leaves the pan. Update advances cooking or refilling only while the fish isn't being dragged,
 * and shows the empty and refill boards. Upgrade levels and the remaining cooks come from
 * PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class GasFish : MonoBehaviour {

    public GameObject[] board = new GameObject[2];
    public bool cooking;
    public bool refill;
    public int stageCook;
    public int timeToCook;
    public int setUpTimerRifill;
    public float delayRefill;
    public GameObject elementKaiDaow;
    public int setUpTimeToCook;
    public float setUpdelayCook;
    /// <summary>
    /// Counts down from setUpdelayCook. Above -10 and not below 0 the fish is at stage 1, below 0
    /// it is at stage 2, and at -10 or lower it is at stage 3.
    /// </summary>
    public float delayCook;

    
    public float scalePlusFloat = 1.1f;
    private Vector2 scalePlus;
    private Vector2 scaleOrigin;

    public GameObject CanvasUI;
    public Sprite[] PanSprite;

    private CoreGameManagerCurryRice coreGame;
    private CoreTutorialCurryRice coreTutorial;

    private bool CanPlayAudioFishReady_Bool;
    private bool CanPlayAudioFishBurn_Bool;
    public AudioClip FishReady_Audio;
    public AudioClip FishBurn_Audio;

    public Image RefillImage;
    private float bar;
    private float x;
    private float curBar;
    private float delayshowRefill;
    private int countTutorial;
    private int coutAchivement;

	// Use this for initialization
	void Start () {
        // Sizes are captured once in Start, so ScalePlus and ScaleReduce switch between the
        // starting size and that size times scalePlusFloat.
        scalePlus = new Vector2(transform.localScale.x * scalePlusFloat, transform.localScale.y * scalePlusFloat);
        scaleOrigin = new Vector2(transform.localScale.x, transform.localScale.y);

        if (GameObject.Find("CounterCoreGame") != null) {
            coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerCurryRice>();
            coreTutorial = GameObject.Find("CounterCoreGame").GetComponent<CoreTutorialCurryRice>();
        }

        SetUpPanKaidDaow();

    }

    public void ScalePlus() {
        transform.localScale = scalePlus;
    }
    public void ScaleReduce() {
        transform.localScale = scaleOrigin;
    }

    void SetUpPanKaidDaow() {
        CanPlayAudioFishReady_Bool = true;
        CanPlayAudioFishBurn_Bool = true;

        // Level 0 to 3 gives 10, 13, 15 or 20 cooks per refill and 7, 5, 3 or 0 seconds of refill
        // time. Other values keep the inspector values.
        switch(PlayerPrefs.GetInt("LevelGasFishCurryRice")){
            case 0:
                setUpTimeToCook = 10;
                setUpTimerRifill = 7;
                break;
            case 1:
                setUpTimeToCook = 13;
                setUpTimerRifill = 5;
                break;
            case 2:
                setUpTimeToCook = 15;
                setUpTimerRifill = 3;
                break;
            case 3:
                setUpTimeToCook = 20;
                setUpTimerRifill = 0;
                break;
        }

        // The first run seeds the saved count with a full stock. Later runs restore the saved
        // count, so an empty pan is still empty after a reload.
        if(PlayerPrefs.GetInt("FirstTimeGasFish") == 0){
            timeToCook = setUpTimeToCook;
            PlayerPrefs.SetInt("FirstTimeGasFish", 1);
            PlayerPrefs.SetInt("timeToCookFish", timeToCook);
        } else {
            timeToCook = PlayerPrefs.GetInt("timeToCookFish");
        }

        // The speed level picks the pan sprite and also the seconds until the fish is ready: 7, 5,
        // 3 or 1.
        GetComponent<SpriteRenderer>().sprite = PanSprite[PlayerPrefs.GetInt("LevelSpeedFishCurryRice")];

        switch(PlayerPrefs.GetInt("LevelSpeedFishCurryRice")){
            case 0:
                setUpdelayCook = 7f;
                break;
            case 1:
                setUpdelayCook = 5f;
                break;
            case 2:
                setUpdelayCook = 3f;
                break;
            case 3:
                setUpdelayCook = 1f;
                break;
        }
        delayCook = setUpdelayCook;

    }

    void Update(){
        if(!PauseMenuGame.pauseGame){
            if(!elementKaiDaow.GetComponent<FishFriedDrag>().drag){
                if(cooking && !refill){
                    CookingKaiDaow();
                }
                if(!cooking && refill){
                    RefillGas();
                }
            }
            // When the pan is out of cooks and idle, both boards show and the zero count is saved.
            // During a refill only board[0] shows.
            if(timeToCook <= 0){
                if(!cooking && !refill){
                    CanvasUI.SetActive(true);
                    board[0].SetActive(true);
                    board[1].SetActive(true);
                    PlayerPrefs.SetInt("timeToCookFish", timeToCook);
                } else if(!cooking && refill){
                    CanvasUI.SetActive(true);
                    board[0].SetActive(true);
                    board[1].SetActive(false);
                }
            }else {
                if(refill){
                    CanvasUI.SetActive(true);
                    board[0].SetActive(true);
                    board[1].SetActive(false);
                } else {
                    CanvasUI.SetActive(false);
                    board[0].SetActive(false);
                    board[1].SetActive(false);
                }

            }
        }
    }
    void CookingKaiDaow() {
        // Outside the tutorial, delayCook keeps falling to -10, so the fish burns. In the tutorial
        // it stops at the first value at or below 0, so the fish turns ready and never burns.
        // Example: speed level 1 starts at 5, so the fish is ready after 5 seconds of cooking and
        // burned after 15.
        if (delayCook > -10) {
            if (!coreGame.tutorial && delayCook > -10) {
                delayCook -= Time.deltaTime;
            } else if (coreGame.tutorial && delayCook > 0) {
                delayCook -= Time.deltaTime;
            }
            // Stage 1 is written on every frame while above -10. The next block overrides it with
            // 2 once delayCook drops below 0.
            stageCook = 1; 
            elementKaiDaow.GetComponent<FishFriedDrag>().stage = stageCook;
            
        }
        if(delayCook > -10 && delayCook < 0){
            // The flags make the ready and burn sounds play once per cook. Reset sets them again.
            if (CanPlayAudioFishReady_Bool) {
                RadkhaoSoundManager.Instance.PlaysoundFX(FishReady_Audio, 2f);
                CanPlayAudioFishReady_Bool = false;
            }

                stageCook = 2;
                elementKaiDaow.GetComponent<FishFriedDrag>().stage = stageCook;

                //Tutorial
                if (coreGame.tutorial && coreGame.level == 22 && countTutorial == 0 && coreTutorial.countTutorial == 2) {
                    coreTutorial.countTutorial += 1;
                    countTutorial = 1;
                }

                //Achievement
                if (coutAchivement == 0 && PlayerPrefs.GetInt("noFriedFish") < 50 && PlayerPrefs.GetInt("friedFish") == 0) {
                    int noFriedFish = PlayerPrefs.GetInt("noFriedFish");
                    noFriedFish++;
                    PlayerPrefs.SetInt("noFriedFish", noFriedFish);
                    coutAchivement = 1;
                }
            
        }
        if(delayCook <= -10){
            if (CanPlayAudioFishBurn_Bool) {
                RadkhaoSoundManager.Instance.PlaysoundFX(FishBurn_Audio, 2f);
                CanPlayAudioFishBurn_Bool = false;
            }
            stageCook = 3;
            elementKaiDaow.GetComponent<FishFriedDrag>().stage = stageCook;

            //Achievement
            if (coutAchivement == 1 && PlayerPrefs.GetInt("noFriedFish") < 50 && PlayerPrefs.GetInt("friedFish") == 0) {
                PlayerPrefs.SetInt("noFriedFish", 0);
                coutAchivement = 2;
            }
        }
    }
    void OnMouseDrag() {
        switch (stageCook) {
            case 2:
            case 3:
                elementKaiDaow.GetComponent<FishFriedDrag>().OnMouseDrag();
                break;
        }
    }
    void OnMouseUp() {
        switch (stageCook) {
            case 2:
            case 3:
                elementKaiDaow.GetComponent<FishFriedDrag>().OnMouseUp();
                break;
        }
    }

    void OnMouseDown() {
        if(!PauseMenuGame.pauseGame){
            // Clicking an empty, idle pan starts a refill and takes 50 from the stage money at
            // once.
            if(timeToCook <= 0 && !cooking && !refill){
                delayRefill = setUpTimerRifill;
                refill = true;
                cooking = false;
                CoreGameManagerCurryRice.moneyTotalInStage -= 50;

                
            }
        }
    }

    void RefillGas() {
        // The bar fills as elapsed time over setUpTimerRifill. With 5 seconds, after 2.5 seconds x
        // is 20, bar is 50 and fillAmount is 0.5. With a timer of 0, delayRefill starts at 0, so
        // the refill ends on the first call without dividing.
        if (delayRefill > 0) {
            delayRefill -= Time.deltaTime;

            delayshowRefill += Time.deltaTime;
            x = 100f / setUpTimerRifill;
            bar = delayshowRefill * x;
            curBar = bar / 100;
            RefillImage.fillAmount = curBar;

        } else if(delayRefill <= 0) {
            refill = false;
            cooking = false;

            bar = 0;
            curBar = 0;
            delayshowRefill = 0;
            RefillImage.fillAmount = 0;
            
            timeToCook = setUpTimeToCook;
            PlayerPrefs.SetInt("timeToCookFish", timeToCook);
        }
    }

    public void EndFinishedRefillEndGame() {
        // Zeroing delayRefill makes the next RefillGas call end any refill in progress. The stock
        // is restored and saved right away.
        delayRefill = 0;
        timeToCook = setUpTimeToCook;
        PlayerPrefs.SetInt("timeToCookFish", timeToCook);
    }

    /// <summary>
    /// Returns the pan to idle with a fresh cook timer, and sets the sound flags again. timeToCook
    /// and refill are left unchanged.
    /// </summary>
    public void Reset()  {
        CanPlayAudioFishReady_Bool = true;
        CanPlayAudioFishBurn_Bool = true;

        cooking = false;
        stageCook = 0;
        delayCook = setUpdelayCook;
        elementKaiDaow.GetComponent<FishFriedDrag>().stage = 0;
        coutAchivement = 0;
    }
}
