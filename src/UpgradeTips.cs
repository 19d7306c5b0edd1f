/*
 * Draws a food index at random when the object starts and fills a tip panel from it. Four images
 * get that index's sprites, and some indices also get their own positions and sizes. The start
 * price text and position, the end price image and the tip text come from parallel arrays at the
 * same index. Draws come from a static pool shared by all instances, and each draw removes the
 * entry it picked.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UpgradeTips : MonoBehaviour
{
    /// <summary>
    /// The list is static, so every UpgradeTips instance adds to and draws from this same pool for
    /// as long as the class stays loaded.
    /// </summary>
    public static List<int> ListFood_Int = new List<int>();

    /// <summary>
    /// Index picked by the last RandomSpriteFood call; it chooses the layout case and the entry
    /// read from every per-food array.
    /// </summary>
    public int randomFood;
    /// <summary>
    /// The code reads Food_Img[0] to Food_Img[3], so at least four images must be assigned.
    /// </summary>
    public Image[] Food_Img;
    /// <summary>
    /// This array's length sets how many indices each call adds to the pool, and the other per-food
    /// arrays are read at the same index, so each must be at least this long.
    /// </summary>
    public Sprite[] Food01_Sprite;
    public Sprite[] Food02_Sprite;
    public Sprite[] Food03_Sprite;
    public Sprite[] Food04_Sprite;
    public Text StartPrice_Text;
    public string[] StartPrice_String;
    public Vector2[] StartPrice_Pos;
    public Image EndPrice_Img;
    public Sprite[] EndPrice_Sprite;
    public Text Tips_Text;
    public string[] Tips_String;
	
	/// <summary>
	/// Each new instance makes one draw here, taking one more entry out of the shared pool.
	/// </summary>
	void Start()
    {
		RandomSpriteFood();
	}

    public void RandomSpriteFood()
    {
        // Each call appends 0 to Length-1 while entries from earlier calls stay in the list. With
        // 32 sprites, the first call fills 0 to 31 and removes one, leaving 31 entries. A second
        // call adds 32 more, giving 63 entries before its pick.
        for (int i = 0; i < Food01_Sprite.Length; i++)
        {
            ListFood_Int.Add(i);
        }

        // UnityEngine.Random.Range with int arguments excludes the upper bound, so this gives a
        // position from 0 to Count-1. On an empty list it returns 0, and the indexer below then
        // throws.
        int ListFood_Int_Last_Random = Random.Range(0, ListFood_Int.Count);

        randomFood = ListFood_Int[ListFood_Int_Last_Random];
        // Removing the picked entry stops that copy from being drawn again, but copies of the same
        // index added by other calls can still be drawn.
        ListFood_Int.RemoveAt(ListFood_Int_Last_Random);

        // Every case sets both anchoredPosition and sizeDelta on all four images. The first image
        // always gets (-340, 30) and 110 by 112, while the other three vary by index.
        switch (randomFood)
        {
            // Index 8 steps the images upward, with y going from 30 through 35 and 40 to 50, and
            // makes the last one 200 by 200.
            case 8:
                Food_Img[0].GetComponent<RectTransform>().anchoredPosition = new Vector2(-340,30);
                Food_Img[1].GetComponent<RectTransform>().anchoredPosition = new Vector2(-135, 35);
                Food_Img[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(90, 40);
                Food_Img[3].GetComponent<RectTransform>().anchoredPosition = new Vector2(340, 50);

                Food_Img[0].GetComponent<RectTransform>().sizeDelta = new Vector2(110,112);
                Food_Img[1].GetComponent<RectTransform>().sizeDelta = new Vector2(130, 130);
                Food_Img[2].GetComponent<RectTransform>().sizeDelta = new Vector2(155, 145);
                Food_Img[3].GetComponent<RectTransform>().sizeDelta = new Vector2(200, 200);
                break;
            // These eleven indices share one layout: all images sit at y 30, the fourth is at x
            // 361, and each image is wider than the one before.
            case 9:
            case 10:
            case 13:
            case 19:
            case 20:
            case 21:
            case 24:
            case 26:
            case 27:
            case 28:
            case 29:
                Food_Img[0].GetComponent<RectTransform>().anchoredPosition = new Vector2(-340, 30);
                Food_Img[1].GetComponent<RectTransform>().anchoredPosition = new Vector2(-135, 30);
                Food_Img[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(94, 30);
                Food_Img[3].GetComponent<RectTransform>().anchoredPosition = new Vector2(361, 30);

                Food_Img[0].GetComponent<RectTransform>().sizeDelta = new Vector2(110, 112);
                Food_Img[1].GetComponent<RectTransform>().sizeDelta = new Vector2(130, 112);
                Food_Img[2].GetComponent<RectTransform>().sizeDelta = new Vector2(170, 120);
                Food_Img[3].GetComponent<RectTransform>().sizeDelta = new Vector2(200, 130);
                break;
            // Index 11 enlarges the third and fourth images the most, to 260 by 180 and 300 by
            // 250, and places the fourth at x 365.
            case 11:
                Food_Img[0].GetComponent<RectTransform>().anchoredPosition = new Vector2(-340, 30);
                Food_Img[1].GetComponent<RectTransform>().anchoredPosition = new Vector2(-135, 30);
                Food_Img[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(90, 30);
                Food_Img[3].GetComponent<RectTransform>().anchoredPosition = new Vector2(365, 30);

                Food_Img[0].GetComponent<RectTransform>().sizeDelta = new Vector2(110, 112);
                Food_Img[1].GetComponent<RectTransform>().sizeDelta = new Vector2(150, 112);
                Food_Img[2].GetComponent<RectTransform>().sizeDelta = new Vector2(260, 180);
                Food_Img[3].GetComponent<RectTransform>().sizeDelta = new Vector2(300, 250);
                break;
            // Index 14 keeps every image at y 30 and moves the fourth out to x 370 at 250 by 130.
            case 14:
                Food_Img[0].GetComponent<RectTransform>().anchoredPosition = new Vector2(-340, 30);
                Food_Img[1].GetComponent<RectTransform>().anchoredPosition = new Vector2(-135, 30);
                Food_Img[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(90, 30);
                Food_Img[3].GetComponent<RectTransform>().anchoredPosition = new Vector2(370, 30);

                Food_Img[0].GetComponent<RectTransform>().sizeDelta = new Vector2(110, 112);
                Food_Img[1].GetComponent<RectTransform>().sizeDelta = new Vector2(150, 112);
                Food_Img[2].GetComponent<RectTransform>().sizeDelta = new Vector2(180, 112);
                Food_Img[3].GetComponent<RectTransform>().sizeDelta = new Vector2(250, 130);
                break;
            // Index 23 raises the fourth image to y 85 and makes it taller than wide, at 200 by
            // 240.
            case 23:
                Food_Img[0].GetComponent<RectTransform>().anchoredPosition = new Vector2(-340, 30);
                Food_Img[1].GetComponent<RectTransform>().anchoredPosition = new Vector2(-135, 30);
                Food_Img[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(90, 30);
                Food_Img[3].GetComponent<RectTransform>().anchoredPosition = new Vector2(330, 85);

                Food_Img[0].GetComponent<RectTransform>().sizeDelta = new Vector2(110, 112);
                Food_Img[1].GetComponent<RectTransform>().sizeDelta = new Vector2(130, 112);
                Food_Img[2].GetComponent<RectTransform>().sizeDelta = new Vector2(140, 112);
                Food_Img[3].GetComponent<RectTransform>().sizeDelta = new Vector2(200, 240);
                break;
            // Indices 30 and 31 both use wide second to fourth images, 190 by 150 and up; 31 also
            // shifts the second and third images right, to x -118 and 111.
            case 30:
                Food_Img[0].GetComponent<RectTransform>().anchoredPosition = new Vector2(-340, 30);
                Food_Img[1].GetComponent<RectTransform>().anchoredPosition = new Vector2(-135, 30);
                Food_Img[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(90, 30);
                Food_Img[3].GetComponent<RectTransform>().anchoredPosition = new Vector2(389, 30);

                Food_Img[0].GetComponent<RectTransform>().sizeDelta = new Vector2(110, 112);
                Food_Img[1].GetComponent<RectTransform>().sizeDelta = new Vector2(190, 150);
                Food_Img[2].GetComponent<RectTransform>().sizeDelta = new Vector2(200, 150);
                Food_Img[3].GetComponent<RectTransform>().sizeDelta = new Vector2(300, 190);
                break;
            case 31:
                Food_Img[0].GetComponent<RectTransform>().anchoredPosition = new Vector2(-340, 30);
                Food_Img[1].GetComponent<RectTransform>().anchoredPosition = new Vector2(-118, 30);
                Food_Img[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(111, 30);
                Food_Img[3].GetComponent<RectTransform>().anchoredPosition = new Vector2(330, 30);

                Food_Img[0].GetComponent<RectTransform>().sizeDelta = new Vector2(110, 112);
                Food_Img[1].GetComponent<RectTransform>().sizeDelta = new Vector2(190, 150);
                Food_Img[2].GetComponent<RectTransform>().sizeDelta = new Vector2(250, 150);
                Food_Img[3].GetComponent<RectTransform>().sizeDelta = new Vector2(300, 210);
                break;
            // Every index not listed above, such as 0 or 12, uses this layout, which matches case
            // 23 except for the fourth image, set here at y 30 and 200 by 130.
            default:
                Food_Img[0].GetComponent<RectTransform>().anchoredPosition = new Vector2(-340, 30);
                Food_Img[1].GetComponent<RectTransform>().anchoredPosition = new Vector2(-135, 30);
                Food_Img[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(90, 30);
                Food_Img[3].GetComponent<RectTransform>().anchoredPosition = new Vector2(330, 30);

                Food_Img[0].GetComponent<RectTransform>().sizeDelta = new Vector2(110, 112);
                Food_Img[1].GetComponent<RectTransform>().sizeDelta = new Vector2(130, 112);
                Food_Img[2].GetComponent<RectTransform>().sizeDelta = new Vector2(140, 112);
                Food_Img[3].GetComponent<RectTransform>().sizeDelta = new Vector2(200, 130);
                break;
        }

            // All per-food arrays are read at randomFood, so an index past the end of any of them
            // throws IndexOutOfRangeException at that line.
            Food_Img[0].sprite = Food01_Sprite[randomFood];
        Food_Img[1].sprite = Food02_Sprite[randomFood];
        Food_Img[2].sprite = Food03_Sprite[randomFood];
        Food_Img[3].sprite = Food04_Sprite[randomFood];
        // The start price label also moves per food, to the position stored in StartPrice_Pos at
        // the same index.
        StartPrice_Text.transform.GetComponent<RectTransform>().anchoredPosition = StartPrice_Pos[randomFood];
        StartPrice_Text.text = StartPrice_String[randomFood];
        EndPrice_Img.sprite = EndPrice_Sprite[randomFood];
        Tips_Text.text = Tips_String[randomFood];
        
    }
}
