/*
 * Slides an achievements panel toward one of two local positions each frame, and keeps one of four
 * sub-panels active with its tab button enlarged. Start activates every panel, caches the button
 * RectTransforms and highlights tab 0. Each Switch method hides all panels, shows one, resets
 * every button size, enlarges the chosen button and records its index in whatAchivments. Update
 * also polls four arrays of achievement scripts and can redirect whatAchivments, which ShowOption
 * then uses to decide which panel opens.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlPanelAchivments : MonoBehaviour {
    public bool showing;
    /// <summary>
    /// Element 0 is the target while showing and element 1 while hidden; only x and y are read.
    /// </summary>
    public Vector2[] vecPanelOption = new Vector2[2];
    public GameObject[] AchivmentsPanel;
    public Image[] AchivmentsButton_Img;
    /// <summary>
    /// Built in Start from AchivmentsButton_Img, so it has the same length and order; button i must
    /// belong to panel i.
    /// </summary>
    private RectTransform[] AchivmentsButton_Rect;
    /// <summary>
    /// Index 0 to 3 of the active group, written by the Switch methods and by CheckAchivmentsShine.
    /// </summary>
    public int whatAchivments;
    public Animator AchivmentsAnim;
    public UiAchivmentsGeneral[] AchivmentsGeneralScript;
    public UiAchivmentsSomtum[] AchivmentsSomtumScript;
    public UiAchivmentsRadKhao[] AchivmentsRadkhaoScript;
    public UiAchivmentsIcePop[] AchivmentsIcepopScript;
    // Use this for initialization
    void Start () {
        foreach (GameObject t in AchivmentsPanel)
        {
            t.SetActive(true);
        }
        AchivmentsButton_Rect = new RectTransform[AchivmentsButton_Img.Length];
        for (int i = 0; i < AchivmentsButton_Img.Length; i++)
        {
            AchivmentsButton_Rect[i] = AchivmentsButton_Img[i].GetComponent<RectTransform>();
        }
        foreach (RectTransform rt in AchivmentsButton_Rect)
        {
            // Every tab is first reset to 350 by 175, then one gets 420 by 210, 1.2 times larger,
            // so exactly one tab looks selected.
            rt.sizeDelta = new Vector2(350f, 175f);
        }
        AchivmentsButton_Rect[0].sizeDelta = new Vector2(420f, 210f);
        whatAchivments = 0;
    }
	
	// Update is called once per frame
	void Update () {
        // Lerp with t = 10 * deltaTime eases the panel in: at 60 fps t is about 0.167, so it
        // covers a sixth of the remaining distance per frame; Vector2.Lerp clamps t, so frames
        // longer than 0.1 s snap it. Converting through Vector2 also sets z to 0.
        if (showing)
            this.transform.localPosition = Vector2.Lerp(this.transform.localPosition, new Vector2(vecPanelOption[0].x, vecPanelOption[0].y), 10 * Time.deltaTime);
        else
            this.transform.localPosition = Vector2.Lerp(this.transform.localPosition, new Vector2(vecPanelOption[1].x, vecPanelOption[1].y), 10 * Time.deltaTime);
        CheckAchivmentsShine();
    }
    public void ShowOption(bool show)
    {
        showing = show;
        // Values outside 0 to 3 match no case, so the panel moves but no sub-panel is switched.
        switch (whatAchivments)
        {
            case 0:
                SwitchToGeneralAchivments();
                break;
            case 1:
                SwitchToSomtumAchivments();
                break;
            case 2:
                SwitchToRadkhaoAchivments();
                break;
            case 3:
                SwitchToKanomAchivments();
                break;
        }
    }
    public void SwitchToGeneralAchivments()
    {
        // Needs Start to have filled AchivmentsButton_Rect first; otherwise the size loop below
        // hits a null array.
        foreach (GameObject go in AchivmentsPanel)
        {
            go.SetActive(false);
        }
        AchivmentsPanel[0].SetActive(true);
        foreach (RectTransform rt in AchivmentsButton_Rect)
        {
            rt.sizeDelta = new Vector2(350f, 175f);
        }
        AchivmentsButton_Rect[0].sizeDelta = new Vector2(420f, 210f);
        whatAchivments = 0;
    }
    public void SwitchToSomtumAchivments()
    {
        foreach (GameObject go in AchivmentsPanel)
        {
            go.SetActive(false);
        }
        AchivmentsPanel[1].SetActive(true);
        foreach (RectTransform rt in AchivmentsButton_Rect)
        {
            rt.sizeDelta = new Vector2(350f, 175f);
        }
        AchivmentsButton_Rect[1].sizeDelta = new Vector2(420f, 210f);
        whatAchivments = 1;
    }
    public void SwitchToRadkhaoAchivments()
    {
        foreach (GameObject go in AchivmentsPanel)
        {
            go.SetActive(false);
        }
        AchivmentsPanel[2].SetActive(true);
        foreach (RectTransform rt in AchivmentsButton_Rect)
        {
            rt.sizeDelta = new Vector2(350f, 175f);
        }
        AchivmentsButton_Rect[2].sizeDelta = new Vector2(420f, 210f);
        whatAchivments = 2;
    }
    public void SwitchToKanomAchivments()
    {
        foreach (GameObject go in AchivmentsPanel)
        {
            go.SetActive(false);
        }
        AchivmentsPanel[3].SetActive(true);
        foreach (RectTransform rt in AchivmentsButton_Rect)
        {
            rt.sizeDelta = new Vector2(350f, 175f);
        }
        AchivmentsButton_Rect[3].sizeDelta = new Vector2(420f, 210f);
        whatAchivments = 3;
    }
    public void CheckAchivmentsShine()
    {
        // Groups are checked in the order general, somtum, radkhao, icepop. Once State becomes 1
        // the later checks fail, so the first group found with a reward sets whatAchivments. This
        // method only raises State from 0 to 1 and never lowers it.
        for (int i = 0; i < AchivmentsGeneralScript.Length; i++)
        {
            if (AchivmentsGeneralScript[i].canReward)
            {
                if (AchivmentsAnim.GetInteger("State") == 0)
                {
                    AchivmentsAnim.SetInteger("State", 1);
                    whatAchivments = 0;
                }
            }
        }
        for (int i = 0; i < AchivmentsSomtumScript.Length; i++)
        {
            if (AchivmentsSomtumScript[i].canReward)
            {
                if (AchivmentsAnim.GetInteger("State") == 0)
                {
                    AchivmentsAnim.SetInteger("State", 1);
                    whatAchivments = 1;
                }
            }
        }
        for (int i = 0; i < AchivmentsRadkhaoScript.Length; i++)
        {
            if (AchivmentsRadkhaoScript[i].canReward)
            {
                if (AchivmentsAnim.GetInteger("State") == 0)
                {
                    AchivmentsAnim.SetInteger("State", 1);
                    whatAchivments = 2;
                }
            }
        }
        for (int i = 0; i < AchivmentsIcepopScript.Length; i++)
        {
            if (AchivmentsIcepopScript[i].canReward)
            {
                if (AchivmentsAnim.GetInteger("State") == 0)
                {
                    AchivmentsAnim.SetInteger("State", 1);
                    whatAchivments = 3;
                }
            }
        }
    }
}
