/*
 * Keeps the selected ice pop level in a static field that other scripts set before loading the
 * stage; it is reset to 0 when an instance starts.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LogicSelectLevelIcePop : MonoBehaviour {

    void Start () {
        IcePopLevel = 0;
    }

    public static int IcePopLevel=0;
}
