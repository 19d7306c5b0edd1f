using UnityEngine;
using UnityEngine.UI;

public class GasLabLogicUi : MonoBehaviour
{
    public GasLabLogic gas;
    private Image thisImage;
    private float bar, x, curBar;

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
    private void BarShow()
    {
        // Shows remaining fuel as a fraction: 7 of 10 gives 0.7. A setUpTimeToCook of 0 divides by
        // zero.
        x = 100f / gas.setUpTimeToCook;
        bar = gas.timeToCook * x;
        curBar = bar / 100;
        thisImage.fillAmount = curBar;

    }
}
