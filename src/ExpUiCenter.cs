using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The level board of every stage: shows the player's level and experience, and at the end of a
/// stage turns the saved "Exp" into "LevelPlayer", opening the level-up panel for the new level.
/// </summary>
public class ExpUiCenter : MonoBehaviour
{
    public Text textLevelUi;
    public Text textExpUi;
    public Image expBar_Img;
    public GameObject levelUpPanelPrefeb;

    int level;
    int exp;

    void Update()
    {
        level = PlayerPrefs.GetInt("LevelPlayer");
        exp = PlayerPrefs.GetInt("Exp");
        textLevelUi.text = level.ToString();
        textExpUi.text = exp + "/" + ExpNextLevel(level);
        expBar_Img.fillAmount = (float)(exp - ExpNextLevel(level - 1)) / (ExpNextLevel(level) - ExpNextLevel(level - 1));
    }

    /// <summary>
    /// The total experience that reaches the level after lv; "Exp" is never reset, so each level
    /// needs more in all. Level 15 is the last, as LevelUpUiAndBonus pays bonuses up to 14.
    /// </summary>
    int ExpNextLevel(int lv)
    {
        switch (lv)
        {
            case 0: return 0;
            case 1: return 50;
            case 2: return 150;
            case 3: return 300;
            case 4: return 500;
            case 5: return 750;
            case 6: return 1050;
            case 7: return 1400;
            case 8: return 1800;
            case 9: return 2250;
            case 10: return 2750;
            case 11: return 3300;
            case 12: return 3900;
            case 13: return 4550;
            case 14: return 5250;
            default: return int.MaxValue;
        }
    }

    /// <summary>
    /// Raises the level by one when the experience has reached the next level and opens the
    /// level-up panel, which pays the level's bonus and saves through the TimeClock.
    /// </summary>
    public void TouchCheckLevelUp()
    {
        level = PlayerPrefs.GetInt("LevelPlayer");
        exp = PlayerPrefs.GetInt("Exp");

        if (exp >= ExpNextLevel(level))
        {
            PlayerPrefs.SetInt("LevelPlayer", level + 1);

            GameObject panel = Instantiate(levelUpPanelPrefeb, transform.parent);
            panel.transform.localScale = new Vector3(1, 1, 1);
        }
    }
}
