/*
 * Drives one level-select button. On Start it builds this Level's save keys and shows the stage
 * number. It then unlocks the button if Level is at most the saved "Level_Somtum", or if it is
 * level 1, fills earned stars and dims reward markers whose reward flag is set. SelectLevel stores
 * the chosen level in the static LogicSelectLevelSomTum.somtumLevel and loads "SomtumStage" after
 * 0.8 s, or shows the season or warning panel. PlayLevelSeason continues from the season panel
 * using SaveSeasonLevel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class LogicLevelSomtum : MonoBehaviour
{
    public int Level;
    public string levelName;
    public string levelNameStar;
    bool unlock;
    public int star;
    public Text numBerStage;
    public Image[] starLevel = new Image[3];
    public Sprite[] UiStarSprite = new Sprite[2];
    public Color[] colorB = new Color[2];
    public GameObject PanelWarning;
    public GameObject PanelSeason;
    public static int SaveSeasonLevel;
    void Start()
    {
        SetUnLockLevel();
    }
    void SetUnLockLevel()
    {
        // For Level 4 this gives "SomtumLevel 4" and "SomtumLevel 4Star"; the star key holds the
        // saved star count.
        levelName = "SomtumLevel " + Level;
        levelNameStar = levelName + "Star";
        numBerStage.text = Level.ToString();
        // Every star starts as the empty sprite; SetStarUnlock then overwrites the earned ones.
        for (int i = 0; i < starLevel.Length; i++)
        {
            starLevel[i].sprite = UiStarSprite[0];
        }
        Image b = GetComponent<Image>();
        PanelWarning.SetActive(false);
        // Example: with "Level_Somtum" saved as 5, levels 1 to 5 unlock. With no save the key
        // reads 0, so only the Level == 1 branch unlocks.
        if (Level <= PlayerPrefs.GetInt("Level_Somtum"))
        {
            b.color = colorB[0];
            numBerStage.color = new Color(1, 1, 0, 1);
            unlock = true;
            SetStarUnlock();

        }
        else if (Level == 1)
        {
            b.color = colorB[0];
            unlock = true;
            numBerStage.color = new Color(1, 1, 0, 1);
            SetStarUnlock();
        }
        else
        {
            b.color = colorB[1];
            numBerStage.color = new Color(0.8f, 0.8f, 0.8f, 1);
            unlock = false;

        }
        // For the listed levels, a nonzero reward flag either halves the alpha of child 4, or
        // hides child 4 and halves the alpha of child 5. This depends on the button's child order.
        switch (Level)
        {
            case 3:
                if (PlayerPrefs.GetInt("RewardSomtumLv3") != 0)
                {
                    transform.GetChild(4).transform.GetComponent<Image>().enabled = false;
                    transform.GetChild(5).transform.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
                }
                break;
            case 5:
                if (PlayerPrefs.GetInt("RewardSomtumLv5") != 0)
                {
                    transform.GetChild(4).transform.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
                }
                break;
            case 7:
                if (PlayerPrefs.GetInt("RewardSomtumLv7") != 0)
                {
                    transform.GetChild(4).transform.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
                }
                break;
            case 10:
                if (PlayerPrefs.GetInt("RewardSomtumLv10") != 0)
                {
                    transform.GetChild(4).transform.GetComponent<Image>().enabled = false;
                    transform.GetChild(5).transform.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
                }
                break;

            case 12:
                if (PlayerPrefs.GetInt("RewardSomtumLv12") != 0)
                {
                    transform.GetChild(4).transform.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
                }
                break;
            case 14:
                if (PlayerPrefs.GetInt("RewardSomtumLv14") != 0)
                {
                    transform.GetChild(4).transform.GetComponent<Image>().enabled = false;
                    transform.GetChild(5).transform.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
                }
                break;
            case 18:
                if (PlayerPrefs.GetInt("RewardSomtumLv18") != 0)
                {
                    transform.GetChild(4).transform.GetComponent<Image>().enabled = false;
                    transform.GetChild(5).transform.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
                }
                break;
            case 20:
                if (PlayerPrefs.GetInt("RewardSomtumLv20") != 0)
                {
                    transform.GetChild(4).transform.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
                }
                break;
        }

    }
    void SetStarUnlock()
    {
        star = PlayerPrefs.GetInt(levelNameStar);
        // The saved count indexes starLevel directly, so it must not exceed starLevel.Length; for
        // example, 2 fills stars 0 and 1.
        for (int i = 0; i < star; i++)
        {
            starLevel[i].sprite = UiStarSprite[1];
        }
    }
    public void SelectLevel()
    {
        if (unlock == true)
        {
            ButtonScaleClick es = GetComponent<ButtonScaleClick>();
            switch (Level)
            {
                // For levels 11, 21 and 31, an "UmbellaLevelSomtum" value of 0, 1 or 2 opens
                // PanelSeason and parks the level in SaveSeasonLevel. Any other value loads
                // directly.
                case 11:
                case 21:
                case 31:
                    if (PlayerPrefs.GetInt("UmbellaLevelSomtum") == 0 || PlayerPrefs.GetInt("UmbellaLevelSomtum") == 1 || PlayerPrefs.GetInt("UmbellaLevelSomtum") == 2)
                    {
                        PanelSeason.SetActive(true);
                        SaveSeasonLevel = Level;
                        es.CallScaleClick();
                    }
                    else
                    {
                        LogicSelectLevelSomTum.somtumLevel = Level;
                        es.CallScaleClick();
                        // LoadLevelSomtum is invoked by its string name, so renaming it breaks
                        // loading without a compile error.
                        Invoke("LoadLevelSomtum", 0.8f);
                    }

                    break;
                default:
                    LogicSelectLevelSomTum.somtumLevel = Level;
                    es.CallScaleClick();
                    Invoke("LoadLevelSomtum", 0.8f);
                    break;
            }
        }
        else
        {
            // A locked level still writes somtumLevel, but only shows PanelWarning; no scene is
            // loaded.
            ButtonScaleClick es = GetComponent<ButtonScaleClick>();
            LogicSelectLevelSomTum.somtumLevel = Level;
            es.CallScaleClick();
            PanelWarning.SetActive(true);
        }
    }
    void LoadLevelSomtum()
    {
        SceneManager.LoadScene("SomtumStage");

    }

    public void PlayLevelSeason()
    {
        // SaveSeasonLevel is static, so this uses the last level any button parked, not this
        // button's Level.
        LogicSelectLevelSomTum.somtumLevel = SaveSeasonLevel;
        Invoke("LoadLevelSomtum", 0.8f);
    }
}
