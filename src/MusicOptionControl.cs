/*
 * Shows and saves an on/off music setting on a UI Toggle, with the label Text and Outline taken
 * from its second child. Start restores the state from the "MusicFxBool" preference, or defaults
 * to on and saves 1 when the key is missing. It then starts a coroutine that lifts a 0.2 second
 * guard. After that, ClickToggleMusicFx flips the state, refreshes the checkmark, label and
 * outline colour, and writes 1 or 0 back.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class MusicOptionControl : MonoBehaviour {

    public bool MusicFx_Bool;

    Toggle MusicFx_Toggle;

    Text MusicFxToggle_Text;
    Outline MusicFxToggleText_Outline;

    /// <summary>
    /// While true, ClickToggleMusicFx returns without effect. Start sets it and ChangeIsFirstTime
    /// clears it, so a call in the first 0.2 seconds cannot undo the loaded state. Such a call
    /// could come from the isOn assignments in Start, if the method is wired to the toggle's change
    /// event.
    /// </summary>
    public bool IsFirstTime_Bool;

	// Use this for initialization
	void Start () {

        IsFirstTime_Bool = true;

        MusicFx_Toggle = GetComponent<Toggle>();

        // Child index 1 must carry both a Text and an Outline, and the Toggle must be on this
        // object.
        MusicFxToggle_Text = transform.GetChild(1).transform.GetComponent<Text>();
        MusicFxToggleText_Outline = transform.GetChild(1).transform.GetComponent<Outline>();

        if(PlayerPrefs.HasKey("MusicFxBool"))
        {
            // Only a stored 0 means off; any other saved number shows as on.
            if(PlayerPrefs.GetInt("MusicFxBool") == 0)
            {
                MusicFx_Bool = false;
                MusicFx_Toggle.isOn = false;
                MusicFx_Toggle.graphic.enabled = false;
                
                MusicFxToggle_Text.text = "Off";
                // A grey outline marks off, and the green one below marks on.
                MusicFxToggleText_Outline.effectColor = new Color(0.55f,0.55f,0.55f);
            }else
            {
                MusicFx_Bool = true;
                MusicFx_Toggle.isOn = true;
                MusicFx_Toggle.graphic.enabled = true;
                
                MusicFxToggle_Text.text = "On";
                MusicFxToggleText_Outline.effectColor = new Color(0.1f,0.64f,0.12f);
            }
        }else
        {
            MusicFx_Bool = true;
            MusicFx_Toggle.isOn = true;
            MusicFx_Toggle.graphic.enabled = true;
            
            MusicFxToggle_Text.text = "On";
            MusicFxToggleText_Outline.effectColor = new Color(0.1f,0.64f,0.12f);

            PlayerPrefs.SetInt("MusicFxBool", 1);

        }

        StartCoroutine(ChangeIsFirstTime());
	}
	
    IEnumerator ChangeIsFirstTime()
    {
        yield return new WaitForSeconds(0.2f);

        IsFirstTime_Bool = false;
    }


    public void ClickToggleMusicFx()
    {
        if(!IsFirstTime_Bool)
        {
            if(MusicFx_Bool == false)
            {
                MusicFx_Bool = true;
                MusicFx_Toggle.isOn = true;
                MusicFx_Toggle.graphic.enabled = true;
                
                MusicFxToggle_Text.text = "On";
                MusicFxToggleText_Outline.effectColor = new Color(0.1f,0.64f,0.12f);
                  PlayerPrefs.SetInt("MusicFxBool", 1);
            }else
            {
                MusicFx_Bool = false;
                MusicFx_Toggle.isOn = false;
                MusicFx_Toggle.graphic.enabled = false;
                
                MusicFxToggle_Text.text = "Off";
                MusicFxToggleText_Outline.effectColor = new Color(0.55f,0.55f,0.55f);
                PlayerPrefs.SetInt("MusicFxBool", 0);
            }
        }
    }
}
