/*
 * Tints the attached UI Image each frame from the hotting flag of the CoreGameManagerCurryRice
 * found on CounterCoreGame: plain white while false, a warm orange tint while true.
 */
using UnityEngine;
using UnityEngine.UI;

public class BackGroundCurryRiceCheck : MonoBehaviour {

    CoreGameManagerCurryRice coreGame;
    Image sp;

    // Use this for initialization
    void Start()
    {
        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerCurryRice>();
        sp = GetComponent<Image>();
    }

    // Update is called once per frame
    void Update()
    {
        if (coreGame.hotting == false)
        {
            sp.color = new Color(1f, 1f, 1f);
        }
        else
        {
            sp.color = new Color(1f, 0.8f, 0.5f);
        }
    }
}
