/*
 * Each frame sets this object's sprite from spriteSP, indexed by a saved PlayerPrefs level, unless
 * a linked MangoIcePop count is at most one (index 5) or at most half its maximum (index 4).
 */
using UnityEngine;

public class ControlSpriteLevelPrefeb : MonoBehaviour {
    public string namePlayerPef;
    private int level;
    private SpriteRenderer sp;
    public Sprite[] spriteSP; 
    public MangoIcePop MangoScript;
	
	void Start () {
        sp = GetComponent<SpriteRenderer>();
	}
	
	void Update () {
        // Read every frame, so a changed saved value shows at once; a missing key reads as 0.
        level = PlayerPrefs.GetInt(namePlayerPef);
        if(MangoScript != null)
        {
            if (MangoScript.numberMango <= 1)
            {
                sp.sprite = spriteSP[5];
            }
            else if (MangoScript.numberMango <= MangoScript.numBerMaxMango/2)
            {
                sp.sprite = spriteSP[4];
            }
            else
            {
                sp.sprite = spriteSP[level];
            }
        }
        else
        {
            sp.sprite = spriteSP[level];
        }
       
	}
}
