/*
 * Tints the attached UI Image every frame: a warm orange (1, 0.8, 0.5) while the icepop game
 * manager's hotting flag is set, and plain white otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class BackGroundIcepopCheck : MonoBehaviour
{
    CoreGameManagerIcePop coreGame;
    Image sp;

    // Use this for initialization
    void Start()
    {
        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerIcePop>();
        sp = GetComponent<Image>();
    }

    // Update is called once per frame
    void Update()
    {
        if (!coreGame.hotting)
        {
            sp.color = new Color(1, 1, 1, 1);
        }
        else
        {
            sp.color = new Color(1, 0.8f, 0.5f, 1);
        }
    }
}
