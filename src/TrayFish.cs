/*
 * Builds a tray with one to three slots for fried fish, based on the saved tray upgrade level, and
 * spawns a FishFriedDrag in each slot. stageFish marks each slot as empty (0) or filled (1).
 * PlaceKaiDaow fills the first empty slot when a pan fish is dropped on the tray.
 * ResetFishPlaceInTray empties a slot once its fish is served or binned.
 */
using UnityEngine;

public class TrayFish : MonoBehaviour {

    public GameObject prefebFish;
    public Vector2[] startVector;
    public GameObject[] fish;
    public int[] stageFish;
    public int levelStand;
    public int level;

    private Vector2 scalePlus;
    private Vector2 scaleOrigin;
    public float scalePlusFloat = 1.1f;


	// Use this for initialization
	void Start () {
        SetUpTrayFish();
        scalePlus = new Vector2(transform.localScale.x * scalePlusFloat, transform.localScale.y * scalePlusFloat);
        scaleOrigin = new Vector2(transform.localScale.x, transform.localScale.y);
	}

    public void ScalePlus() {
        transform.localScale = scalePlus;
    }
    public void ScaleReduce() {
        transform.localScale = scaleOrigin;
    }


	// Update is called once per frame
	void Update () {
        
	}

    void SetUpTrayFish() {
        levelStand = PlayerPrefs.GetInt("LevelTrayFishNumberCurryRice");
        // Level 0, 1 or 2 gives 1, 2 or 3 slots. Any other value leaves level as set in the
        // inspector.
        switch(levelStand){
            case 0:
                 level = 1;
                break;
            case 1:
                level = 2;
                break;
            case 2:
                level = 3;
                break;
                
        }
        // All slot sprites start hidden, and the spawn loop shows only the first level of them, so
        // SpriteTrayFish needs at least level entries.
        for (int i = 0; i < SpriteTrayFish.Length; i++) {
            SpriteTrayFish[i].enabled = false;
        }
        startVector = new Vector2[level];
        fish = new GameObject[level];
        stageFish = new int[level];

        switch (level){
            case 1:
                startVector[0] = new Vector2(0.15f, 0);
                break;
            case 2:
                startVector[0] = new Vector2(0.15f, 0);
                startVector[1] = new Vector2(-0.35f, 0.78f);
                break;
            case 3:
                startVector[0] = new Vector2(0.15f, 0);
                startVector[1] = new Vector2(-0.35f, 0.78f);
                startVector[2] = new Vector2(-0.76f, 1.50f);
                break;
        }
        for (int i = 0; i < level; i++ ) {
            // Each fish is parented to the tray at its slot offset and shrunk to 0.3. It is marked
            // as a tray fish that knows its tray and slot index, and it starts empty at stage 0.
            GameObject spone = (GameObject)Instantiate(prefebFish, transform.position, Quaternion.identity);
            spone.transform.parent = gameObject.transform;
            spone.transform.localPosition = startVector[i];
            spone.GetComponent<FishFriedDrag>().startVector = startVector[i];
            spone.transform.localScale = new Vector3(0.3f, 0.3f, 1f);
            spone.GetComponent<FishFriedDrag>().type = FishFriedDrag.typeFishFried.InTrat;
            spone.GetComponent<FishFriedDrag>().trayFishFried = gameObject.GetComponent<TrayFish>();
            spone.GetComponent<FishFriedDrag>().stage = 0;
            spone.GetComponent<FishFriedDrag>().inTrayNumber = i;
            fish[i] = spone;
            stageFish[i] = 0;
            SpriteTrayFish[i].enabled = true;
        }
        
    }

    public SpriteRenderer[] SpriteTrayFish;

    public void PlaceKaiDaow() {
        // Setting i to level stops the loop at the first empty slot, and a full tray is left
        // unchanged. Stage 2 makes the tray fish show as ready and lets it be dragged.
        for (int i = 0; i < level; i++ ) {
            if (stageFish[i] == 0) {
                stageFish[i] = 1;
                fish[i].GetComponent<FishFriedDrag>().stage = 2;
                i = level;
            }
        }
    }
    public void ResetFishPlaceInTray(int numberReset) {
        fish[numberReset].GetComponent<FishFriedDrag>().stage = 0;
        stageFish[numberReset] = 0;
    }
}
