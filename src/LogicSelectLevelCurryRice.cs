using UnityEngine;

public class LogicSelectLevelCurryRice : MonoBehaviour {
    
	// Use this for initialization
	void Start () {
        // The static level lives across scenes; this resets it to 0 each time this scene starts.
        curryRiceLevel = 0;
	}

    public static int curryRiceLevel = 0;

}
