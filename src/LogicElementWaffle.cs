/*
 * Handles a topping bowl. It picks the bowl sprite from a saved upgrade level and passes mouse
 * drag and release to the linked ElementWaffleDrag, applying the same level locks first. CallBring
 * makes the bowl blink.
 */
using UnityEngine;
using System.Collections;

public class LogicElementWaffle : MonoBehaviour
{

    public ElementWaffleDrag elementWaffleDrag;
    public Sprite[] spBowl = new Sprite[4];
    public int typeElement;

    public int level;

    /// <summary>
    /// PlayerPrefs key holding the bowl's upgrade level; the value indexes spBowl, so it should be
    /// 0–3.
    /// </summary>
    public string playerPef;
    public SpriteRenderer sp;
    public SpriteRenderer childSp;

    CoreGameManagerIcePop coreGame;
    CoreTutorialIcePop coreTutorial;

    // Use this for initialization
    void Start()
    {
        level = PlayerPrefs.GetInt(playerPef);
        sp = GetComponent<SpriteRenderer>();
        sp.sprite = spBowl[level];

        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerIcePop>();
        coreTutorial = coreGame.GetComponent<CoreTutorialIcePop>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnMouseDrag()
    {
        if (!PauseMenuGame.pauseGame)
        {
            // Repeats ElementWaffleDrag's unlock check, so a locked bowl shows the prompt without
            // starting a drag.
            switch (typeElement)
            {
                case 1:
                    if (coreGame.level < 25)
                    {
                        if (!coreGame.tutorial)
                            coreGame.ShowUnlockNextLevel(5);
                    }
                    else
                    {
                        elementWaffleDrag.OnMouseDrag();
                    }
                    break;
                case 2:
                    if (coreGame.level < 27)
                    {
                        if (!coreGame.tutorial)
                            coreGame.ShowUnlockNextLevel(5);
                    }
                    else
                    {
                        elementWaffleDrag.OnMouseDrag();
                    }
                    break;
            }

        }
    }

    void OnMouseUp()
    {
        if (!PauseMenuGame.pauseGame)
        {
            elementWaffleDrag.OnMouseUp();
        }
    }

    public void CallBring()
    {
        StartCoroutine("Bring");

    }
    /// <summary>
    /// After 2.6 s the bowl and its child hide and show twice, 0.5 s apart, ending visible about
    /// 4.1 s after the call.
    /// </summary>
    IEnumerator Bring()
    {
        yield return new WaitForSeconds(2.6f);
        sp.enabled = false;
        childSp.enabled = false;
        yield return new WaitForSeconds(0.5f);
        sp.enabled = true;
        childSp.enabled = true;
        yield return new WaitForSeconds(0.5f);
        sp.enabled = false;
        childSp.enabled = false;
        yield return new WaitForSeconds(0.5f);
        sp.enabled = true;
        childSp.enabled = true;
        yield return null;
    }
}
