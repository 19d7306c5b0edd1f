/*
 * Builds the waffle stoves from the saved stove level. Each stove is instantiated as a child at a
 * preset offset, given the shared tray, and registered in WaffleCoconutShell's stove array by the
 * same index.
 */
using UnityEngine;

public class LogicStoveWaffle : MonoBehaviour {

    public int level;

    public Vector2[] positionStove;

    public GameObject prefebStove;

    public TrayWaffle trayWaffle;

    public WaffleCoconutShell waffleCoconutShell;

    // Use this for initialization
    void Start () {
        Setup();
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    void Setup()
    {
        // Levels 0 and 1 give one stove at the origin. Level 2 gives two stoves, the second 1.3
        // units to the right. Any other value leaves both arrays as they were.
        level = PlayerPrefs.GetInt("LevelStoveWaffleIcePop");
        switch (level)
        {
            case 0:
                positionStove = new Vector2[1];
                // The shell's stove array is resized here so its length matches the number of
                // positions filled by the loop.
                waffleCoconutShell.stove = new StoveWaffle[1];
                positionStove[0] = new Vector2(0, 0);
                break;
            case 1:
                positionStove = new Vector2[1];
                waffleCoconutShell.stove = new StoveWaffle[1];
                positionStove[0] = new Vector2(0, 0);
                break;
            case 2:
                positionStove = new Vector2[2];
                waffleCoconutShell.stove = new StoveWaffle[2];
                positionStove[0] = new Vector2(0, 0);
                positionStove[1] = new Vector2(1.3f, 0);
                break;
        }

        for (int i = 0; i < positionStove.Length; i++)
        {
            GameObject stove = Instantiate(prefebStove, transform.position, Quaternion.identity) as GameObject;
            // Parenting comes before setting localPosition, so each offset is measured from this
            // object.
            stove.transform.parent = gameObject.transform;
            stove.transform.localPosition = positionStove[i];
            stove.GetComponent<StoveWaffle>().trayWaffle = trayWaffle;
            // Index i in the shell's array matches positionStove[i].
            waffleCoconutShell.stove[i] = stove.GetComponent<StoveWaffle>();
        }
    }
}
