/*
 * Shows and saves an on/off sound effects setting on a UI Toggle, with the label Text and Outline
 * taken from its second child. Start reads "SoundFxBool", treats a missing key as on and saves 1
 * for it, then starts ChangeIsFirstTime to clear a short guard. After that, each
 * ClickToggleSoundFx call inverts SoundFx_Bool, updates the checkmark, label and outline, and
 * saves 1 or 0.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class SoundOptionControl : MonoBehaviour {

    public bool SoundFx_Bool;

    Toggle SoundFx_Toggle;

    Text SoundFxToggle_Text;
    Outline SoundFxToggleText_Outline;

    /// <summary>
    /// Guard that makes ClickToggleSoundFx return without effect for 0.2 seconds after Start. A
    /// call caused by setting isOn during Start, if the toggle's change event is wired to it,
    /// therefore cannot undo the loaded state.
    /// </summary>
    public bool IsFirstTime_Bool;

	// Use this for initialization
	void Start ()
    {
        IsFirstTime_Bool = true;

        SoundFx_Toggle = GetComponent<Toggle>();

        // Both the Text and the Outline must sit on child 1, and the Toggle itself must be on this
        // object.
        SoundFxToggle_Text = transform.GetChild(1).transform.GetComponent<Text>();
        SoundFxToggleText_Outline = transform.GetChild(1).transform.GetComponent<Outline>();

        if(PlayerPrefs.HasKey("SoundFxBool"))
        {
            // A saved 0 shows off; any other stored number shows on.
            if(PlayerPrefs.GetInt("SoundFxBool") == 0)
            {
                SoundFx_Bool = false;
                SoundFx_Toggle.isOn = false;
                SoundFx_Toggle.graphic.enabled = false;
                
                SoundFxToggle_Text.text = "Off";
                // The outline is grey for off and green for on.
                SoundFxToggleText_Outline.effectColor = new Color(0.55f,0.55f,0.55f);
            }else
            {
                SoundFx_Bool = true;
                SoundFx_Toggle.isOn = true;
                SoundFx_Toggle.graphic.enabled = true;
                
                SoundFxToggle_Text.text = "On";
                SoundFxToggleText_Outline.effectColor = new Color(0.1f,0.64f,0.12f);
            }
        }else
        {
            SoundFx_Bool = true;
            SoundFx_Toggle.isOn = true;
            SoundFx_Toggle.graphic.enabled = true;
            
            SoundFxToggle_Text.text = "On";
            SoundFxToggleText_Outline.effectColor = new Color(0.1f,0.64f,0.12f);

            // Saving 1 here means later starts take the stored branch above.
            PlayerPrefs.SetInt("SoundFxBool", 1);

        }

        StartCoroutine(ChangeIsFirstTime());
	}
	
    IEnumerator ChangeIsFirstTime()
    {
        yield return new WaitForSeconds(0.2f);

        IsFirstTime_Bool = false;
    }


    public void ClickToggleSoundFx()
    {
        if(!IsFirstTime_Bool)
        {
            if(SoundFx_Bool == false)
            {
                SoundFx_Bool = true;
                SoundFx_Toggle.isOn = true;
                SoundFx_Toggle.graphic.enabled = true;
                
                SoundFxToggle_Text.text = "On";
                SoundFxToggleText_Outline.effectColor = new Color(0.1f,0.64f,0.12f);
                  PlayerPrefs.SetInt("SoundFxBool", 1);
            }else
            {
                SoundFx_Bool = false;
                SoundFx_Toggle.isOn = false;
                SoundFx_Toggle.graphic.enabled = false;
                
                SoundFxToggle_Text.text = "Off";
                SoundFxToggleText_Outline.effectColor = new Color(0.55f,0.55f,0.55f);
                // The value is saved on every click, so the choice survives a restart.
                PlayerPrefs.SetInt("SoundFxBool", 0);
            }
        }
    }
}
