/*
 * The tray that receives cooked pieces. After a short delay it reads its stored upgrade level and
 * builds level+1 slots, moving the prefab holder and cloning it for the extra slots, then records
 * each slot's position. SweetCoconutDrag calls PlaceOnCheck, which spawns a KraNomKrok into the
 * first empty slot. ScalePlus and ScaleReduce act as an overlap highlight.
 */
using UnityEngine;

public class TrayKhanomKrok : MonoBehaviour
{
    public int level;
    public Vector2[] positionKhaNomKrok;
    public GameObject[] khaNomKrok;
    public GameObject prefab;
    public GameObject prefebKhaNomKrok;
    public float scalePlusFloat = 1.1f;

    Vector2 scalePlus;
    Vector2 scaleOrigin;

    public AudioClip CrocHerb_Audio;

    CoreGameManagerIcePop coreGame;
    CoreTutorialIcePop coreTutorial;
    // Use this for initialization
    void Start()
    {
        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerIcePop>();
        coreTutorial = coreGame.GetComponent<CoreTutorialIcePop>();
        if (coreGame.level < 16)
        {
            this.gameObject.layer = 0;
        }
        // SetUp is delayed 0.2 seconds. Until it runs, both scale vectors are zero, so ScalePlus
        // or ScaleReduce called earlier would set the tray's scale to zero.
        Invoke("SetUp", 0.2f);
        
    }

    // Update is called once per frame
    void Update()
    {
       
    }
    private void SetUp()
    {
        level = PlayerPrefs.GetInt("LevelTrayeKhaNomKrokIcePop");
        // Level 0 gives 1 slot, level 1 gives 2 and level 2 gives 3. Any other value leaves the
        // arrays as set in the Inspector.
        switch (level)
        {
            case 0:
                positionKhaNomKrok = new Vector2[1];
                khaNomKrok = new GameObject[1];
                prefab.transform.position = new Vector2(this.transform.position.x, this.transform.position.y);
                positionKhaNomKrok[0] = new Vector2(prefab.transform.position.x, prefab.transform.position.y + 0.12f);
                break;
            case 1:
                positionKhaNomKrok = new Vector2[2];
                khaNomKrok = new GameObject[2];

                // With more slots, the original holder moves down the diagonal by (0.5, -0.9) per
                // step. Clones at 72% scale fill the nearer positions, down to the tray's origin.
                prefab.transform.localPosition = new Vector3(0.5f, -0.9f, 0f);
                GameObject prefab1 = Instantiate(prefab, this.transform.position, Quaternion.identity);

                prefab1.transform.SetParent(this.gameObject.transform);
                prefab1.transform.localScale = new Vector3(0.72f, 0.72f, 1f);
                prefab1.transform.localPosition = new Vector3(0, 0, 0);

                // Each slot position is its holder's world position raised by 0.12.
                positionKhaNomKrok[0] = new Vector2(prefab.transform.position.x, prefab.transform.position.y + 0.12f);
                positionKhaNomKrok[1] = new Vector2(prefab1.transform.position.x, prefab1.transform.position.y + 0.12f);
                break;
            case 2:
                positionKhaNomKrok = new Vector2[3];
                khaNomKrok = new GameObject[3];

                prefab.transform.localPosition = new Vector3(1f, -1.8f, 0f);
                GameObject prefab2 = Instantiate(prefab, this.transform.position, Quaternion.identity);
                prefab2.transform.SetParent(this.gameObject.transform);
                prefab2.transform.localScale = new Vector3(0.72f, 0.72f, 1f);
                prefab2.transform.localPosition = new Vector3(0.5f, -0.9f, 0f);
                GameObject prefab3 = Instantiate(prefab, this.transform.position, Quaternion.identity);
                prefab3.transform.SetParent(this.gameObject.transform);
                prefab3.transform.localScale = new Vector3(0.72f, 0.72f, 1f);
                prefab3.transform.localPosition = new Vector3(0, 0, 0);

                positionKhaNomKrok[0] = new Vector2(prefab.transform.position.x, prefab.transform.position.y + 0.12f);
                positionKhaNomKrok[1] = new Vector2(prefab2.transform.position.x, prefab2.transform.position.y + 0.12f);
                positionKhaNomKrok[2] = new Vector2(prefab3.transform.position.x, prefab3.transform.position.y + 0.12f);
                break;
        }
        // The scale vectors come from the tray's own scale, which the layout does not change.
        scalePlus = new Vector2(this.transform.localScale.x * scalePlusFloat,this.transform.localScale.y * scalePlusFloat);
        scaleOrigin = new Vector2(this.transform.localScale.x, this.transform.localScale.y);
    }
    public void ScalePlus()
    {
        this.transform.localScale = scalePlus;
    }
    public void ScaleReduce()
    {
        this.transform.localScale = scaleOrigin;
    }
    public void PlaceOnCheck()
    {
        // Only the first empty slot is filled, and the loop stops by setting i to level. With
        // every slot full, nothing is spawned and no sound plays.
        for (int i = 0; i < level + 1; i++)
        {
            if (khaNomKrok[i] == null)
            {
                GameObject how = Instantiate(prefebKhaNomKrok, this.transform.position, Quaternion.identity);
                // The new piece has no parent, so its local position equals the stored world
                // position. startVector copies it so a dropped piece snaps back into its slot.
                how.transform.localPosition = positionKhaNomKrok[i];
                khaNomKrok[i] = how;
                how.GetComponent<KraNomKrok>().startVector = how.transform.localPosition;

                i = level;
                IcePopSoundManager.Instance.PlaysoundFX(CrocHerb_Audio, 3f);
            }
        }
    }
    void OnMouseDown()
    {
        if (!PauseMenuGame.pauseGame)
        {
            // Below level 16, clicking the tray outside the tutorial shows the unlock prompt with
            // argument 3.
            if (coreGame.level < 16)
            {
                if (!coreGame.tutorial)
                {
                    coreGame.ShowUnlockNextLevel(3);
                }
            }
        } 
    }
}
