/*
 * On Start, resets the selected level to 0 and counts three-star results over saved levels 1 to
 * 35. It counts the total, the total capped at 10, and those among levels 11, 21 and 31. Each
 * count is saved under its "no..." key only while the matching achievement key still reads 0.
 */
using UnityEngine;

public class LogicSelectLevelSomTum : MonoBehaviour
{
    public static int somtumLevel = 0;
    public int allTreeStar;
    public int tenTreeStar;
    public int treeStarRany;
    public UiAchivmentsSomtum[] AchivmentButton;
    void Start()
    {
        somtumLevel = 0;
        for (int i = 1; i < 36; i++)
        {
            string levelStar = "SomtumLevel " + i + "Star";
            if (PlayerPrefs.GetInt(levelStar) == 3)
            {
                allTreeStar++;
                // Counts any three-star levels up to ten, not levels 1 to 10.
                if (tenTreeStar < 10)
                {
                    tenTreeStar++;
                }
                if ((i == 11) || (i == 21) || (i == 31))
                {
                    if (treeStarRany < 3)
                    {
                        treeStarRany++;
                    }


                }
            }
        }
        if (PlayerPrefs.GetInt("allTreeStar") == 0)
        {
            PlayerPrefs.SetInt("noAllTreeStar", allTreeStar);
        }
        if (PlayerPrefs.GetInt("tenTreeStar") == 0)
        {
            PlayerPrefs.SetInt("noTenTreeStar", tenTreeStar);
        }
        if (PlayerPrefs.GetInt("treeStarRainy") == 0)
        {
            PlayerPrefs.SetInt("noTreeStarRain", treeStarRany);
        }

    }

}
