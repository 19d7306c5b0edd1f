/*
 * Drives one upgrade button in the ice pop kitchen upgrade screen and shows the level saved for
 * that upgrade. On Start it fills its colour and scale tables, then calls CheckStar. CheckStar
 * reads the upgrade level from PlayerPrefs, using the GameObject's name as the key. It then swaps
 * star and item sprites, shows or hides tray images, or moves and resizes the picture, depending
 * on which upgrade the name matches. A touch hands this button to the shared core object by
 * setting its show, caseUpgrade and thisItem fields, then refreshes the display.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ControlUpGradeKitChenIcePop : MonoBehaviour {

    public CoreUpGradeKitChenIcePop core;

    public Sprite[] UIkitchen_Sprite;
    public Sprite ItemInBowl_Sprite;
    public string nameUiUpgrade;
    public int unlockLevel;
    public Sprite[] spriteStar;
    public Sprite[] spriteItem;
    Transform starPanel;
    public int starInt;
    Image StarImage;
    public Image pic;
    public bool scale;

    /// <summary>
    /// Filled with fixed RGBA values in SetUpUi, so the array is only valid after Start.
    /// </summary>
    Color[] colorBorad = new Color[3];//0.51,0.722,0.733

    public Vector3[] scaleVector = new Vector3[4];

    [HeaderAttribute("Tray")]
    public Image[] Trays_Image;

    void Start () {
        SetUpUi();
    }

    void SetUpUi()
    {
        nameUiUpgrade = gameObject.name;
        // Expects the first child to hold the Image used for the star display.
        StarImage = transform.GetChild(0).transform.GetComponent<Image>();
        colorBorad[0] = new Color(0.51f, 0.722f, 0.733f, 1.0f);
        colorBorad[1] = new Color(0.7f, 0.8f, 0.8f, 1.0f);
        colorBorad[2] = new Color(0.3f, 0.3f, 0.3f, 0.5f);

        scaleVector[0] = new Vector3(0.6f, 0.6f, 1.0f);
        scaleVector[1] = new Vector3(0.75f, 0.75f, 1.0f);
        scaleVector[2] = new Vector3(0.9f, 0.9f, 1.0f);
        scaleVector[3] = new Vector3(1.0f, 1.0f, 1.0f);

        // Must run after nameUiUpgrade and StarImage are assigned, because CheckStar reads both.
        CheckStar();
    }

    public void TouchSelectUpgrade()
    {
        // A missing "Level_IcePop" key reads as 0, so only upgrades with unlockLevel 0 or less
        // respond before any level is saved.
        if (unlockLevel <= PlayerPrefs.GetInt("Level_IcePop"))
        {
            core.show = true;
            core.caseUpgrade = nameUiUpgrade;
            core.thisItem = gameObject.GetComponent<ControlUpGradeKitChenIcePop>();
            gameObject.GetComponent<ButtonScaleClick>().CallScaleClick();
            CheckStar();
        }
    }

    public void CheckStar()
    {
        // The GameObject name is the PlayerPrefs key, so renaming the object in the scene changes
        // which saved level is read; a missing key gives level 0.
        starInt = PlayerPrefs.GetInt(nameUiUpgrade);
        StarImage.sprite = spriteStar[starInt];
        // For these tray upgrades, the trays shown count up from level 0: at level 2,
        // Trays_Image[0..2] are enabled and the star sprite becomes spriteStar[3].
        if (nameUiUpgrade == "LevelTrayIcePop" || nameUiUpgrade == "LevelTrayeMangoCocoNutMilkIcePop" || nameUiUpgrade == "LevelTrayWaffleIcePop" || nameUiUpgrade == "LevelTrayeKhaNomKrokIcePop")
        {
            // Every tray is hidden first, so lowering the saved level also hides the trays above
            // it.
            foreach (Image i in Trays_Image)
            {
                i.enabled = false;
            }
            for (int i = 0; i <= starInt; i++)
            {
                Trays_Image[i].enabled = true;
            }
            StarImage.sprite = spriteStar[starInt + 1];
        }
        else if (nameUiUpgrade == "LevelStoveWaffleIcePop")
        {
            // Levels 0 and 1 show one stove image and level 2 shows two; any other level leaves
            // both as they were.
            switch (starInt)
            {
                case 0:
                case 1:
                    Trays_Image[0].enabled = true;
                    Trays_Image[1].enabled = false;
                    break;
                case 2:
                    Trays_Image[0].enabled = true;
                    Trays_Image[1].enabled = true;
                    break;

            }
            StarImage.sprite = spriteStar[starInt + 1];
        }
        else if (nameUiUpgrade == "LevelWaterRedIcePop")
        {
            // Each level raises the picture and makes it larger: from y -511 at 50x160 up to y
            // -495 at 61x191, with x fixed at -240. Levels outside 0-3 leave it unchanged.
            switch (starInt)
            {
                case 0: pic.GetComponent<RectTransform>().anchoredPosition = new Vector2(-240, -511);
                    pic.GetComponent<RectTransform>().sizeDelta = new Vector2(50, 160);
                    break;
                case 1: pic.GetComponent<RectTransform>().anchoredPosition = new Vector2(-240, -505);
                    pic.GetComponent<RectTransform>().sizeDelta = new Vector2(55, 170);
                    break;
                case 2: pic.GetComponent<RectTransform>().anchoredPosition = new Vector2(-240, -500);
                    pic.GetComponent<RectTransform>().sizeDelta = new Vector2(58, 180);
                    break;
                case 3: pic.GetComponent<RectTransform>().anchoredPosition = new Vector2(-240, -495);
                    pic.GetComponent<RectTransform>().sizeDelta = new Vector2(61, 191);
                    break;
            }
        }
        else if (nameUiUpgrade == "LevelWaterGreenIcePop")
        {
            // Same growth steps as the red water, but anchored at x 37.
            switch (starInt)
            {
                case 0: pic.GetComponent<RectTransform>().anchoredPosition = new Vector2(37, -511);
                    pic.GetComponent<RectTransform>().sizeDelta = new Vector2(50, 160);
                    break;
                case 1: pic.GetComponent<RectTransform>().anchoredPosition = new Vector2(37, -505);
                    pic.GetComponent<RectTransform>().sizeDelta = new Vector2(55, 170);
                    break;
                case 2: pic.GetComponent<RectTransform>().anchoredPosition = new Vector2(37, -500);
                    pic.GetComponent<RectTransform>().sizeDelta = new Vector2(58, 180);
                    break;
                case 3: pic.GetComponent<RectTransform>().anchoredPosition = new Vector2(37, -495);
                    pic.GetComponent<RectTransform>().sizeDelta = new Vector2(61, 191);
                    break;
            }
        }
        else
        {
            // For every other upgrade, the item picture is picked straight from spriteItem by
            // level, so that array needs one entry per level.
            pic.sprite = spriteItem[starInt];
        }
    }
}
