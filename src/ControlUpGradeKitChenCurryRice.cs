/*
 * Shows one kitchen upgrade slot for the curry-rice stage and lets the player select it. On start
 * it takes its PlayerPrefs key from the GameObject's name, reads the saved star count under that
 * key, and picks the star and item sprites from it. A tap hands this slot to the shared core
 * object only when unlockLevel is at most the saved "Level_CurryRice". The tap sets the core's
 * show flag, case name and item reference, then redraws the stars.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class ControlUpGradeKitChenCurryRice : MonoBehaviour
{


    public CoreUpGradeKitChenCurryRice core;
    public string nameUiUpgrade;

    public int unlockLevel;

    Transform starPanel;

    public int starInt;
    Image StarImage;

    public Sprite[] spriteStar;
    public Sprite[] spriteItem;
    public Sprite[] UIkitchen_Sprite;

    public Image pic;

    public bool scale;

    [Header("TrayRice/Egg/Fish")]
    public Image[] Trays_Image;

    Color[] colorBorad = new Color[3];
    public Vector3[] scaleVector = new Vector3[4];
    // Use this for initialization
    void Start()
    {
        SetUpUi();
    }


    void SetUpUi()
    {
        nameUiUpgrade = gameObject.name;
        // The star image is taken from the first child by position, so reordering children in the
        // hierarchy changes which Image is updated.
        StarImage = transform.GetChild(0).transform.GetComponent<Image>();

        colorBorad[0] = new Color(0.51f, 0.722f, 0.733f, 1);
        colorBorad[1] = new Color(0.7f, 0.8f, 0.8f, 1);
        colorBorad[2] = new Color(0.3f, 0.3f, 0.3f, 0.5f);

        scaleVector[0] = new Vector3(0.6f, 0.6f, 1f);
        scaleVector[1] = new Vector3(0.75f, 0.75f, 1f);
        scaleVector[2] = new Vector3(0.9f, 0.9f, 1f);
        scaleVector[3] = new Vector3(1f, 1f, 1f);

        CheckStar();
      
    }


    void Update()
    {
       
    }

    public void TouchSelectUpgrade()
    {
        if (unlockLevel <= PlayerPrefs.GetInt("Level_CurryRice"))
        {
            core.show = true;
            core.caseUpgrade = nameUiUpgrade;
            core.thisItem = gameObject.GetComponent<ControlUpGradeKitChenCurryRice>();
            gameObject.GetComponent<ButtonScaleClick>().CallScaleClick();

            CheckStar();


        }
    }

    public void CheckStar()
    {
        // A missing key reads as 0, and the value indexes the sprite arrays directly, so it must
        // stay within their lengths.
        starInt = PlayerPrefs.GetInt(nameUiUpgrade);
        StarImage.sprite = spriteStar[starInt];




        /////////////////////  Tray Egg Fish //////////////////////////
        if (nameUiUpgrade == "LevelTrayCurryRice" || nameUiUpgrade == "LevelTrayEggNumberCurryRice" || nameUiUpgrade == "LevelTrayFishNumberCurryRice")
        {

            for (int i = 0; i < Trays_Image.Length; i++)
            {
                Trays_Image[i].enabled = false;
            }


            // The loop is inclusive, so a count of 0 still shows one tray, and a count of 2 shows
            // trays 0, 1 and 2; Trays_Image needs at least starInt + 1 entries.
            for (int i = 0; i <= starInt; i++)
            {
                Trays_Image[i].enabled = true;
            }


            // For tray upgrades this replaces the sprite set at the top with the one a step ahead,
            // so spriteStar needs starInt + 2 entries here.
            StarImage.sprite = spriteStar[starInt + 1];



        }
        else
        {
            pic.sprite = spriteItem[starInt];
        }
    }

}
