using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Gas gauge: fill equals gas left over capacity, e.g. 5 of 10 gives 0.5.
/// </summary>
public class GasKaiDaowUi : MonoBehaviour
{
    public GasKaiDaow panEgg;
    private Image thisImage;

    float bar, x, curBar;

    // Start is called before the first frame update
    void Start()
    {
        thisImage = GetComponent<Image>();
    }

    // Update is called once per frame
    void Update()
    {
        BarShow();
        
    }

    void BarShow()
    {
        x = 100f / panEgg.setUpTimeToCook;
        bar = panEgg.timeToCook * x;
        curBar = bar / 100;
        thisImage.fillAmount = curBar;
    }

 
}
