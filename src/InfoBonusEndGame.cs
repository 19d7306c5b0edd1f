/*
 * Shows a bonus info object for four seconds whenever ShowInfoBonusEndGame is called. Update
 * copies the show flag onto infoBonus every frame, counts the delay down while it is set, then
 * clears the flag and restores the four seconds.
 */
using UnityEngine;

public class InfoBonusEndGame : MonoBehaviour
{

    public string nameStageBonus;
    public GameObject infoBonus;
    bool show;
    float delay = 4f;

    // Use this for initialization
    void Start ()
    {
		show = false;
        // A stored value below 20 activates this object; otherwise its active state is left
        // unchanged.
        if(PlayerPrefs.GetInt(nameStageBonus) < 20)
        {
            gameObject.SetActive(true);
        }
    }
	
	// Update is called once per frame
	void Update ()
    {
        infoBonus.SetActive(show);

        if (show)
        {
            if (delay > 0)
            {
                delay -= Time.deltaTime;
            }
            else if (delay <= 0)
            {
                delay = 4f;
                show = false;
            }
        }
        
    }

    public void ShowInfoBonusEndGame()
    {
        // Calls made while the info is already showing do not restart the four-second timer.
        if (!show)
        {
            show = true;
        }
    }
}
