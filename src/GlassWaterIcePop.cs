/*
 * Each frame, reads the saved water level and shows the glass sprite for that level.
 */
using UnityEngine;

public class GlassWaterIcePop : MonoBehaviour {
	public bool canPlace;
	public BuyerIcePop buyers;
	public Sprite[] glassSp = new Sprite[4];
	SpriteRenderer sp;
	int level;

	void Start () {
		sp = GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () {
		level = PlayerPrefs.GetInt("LevelWaterIcePop");
		// The saved level is used directly as an index, so it must be below glassSp's length.
		sp.sprite = glassSp[level];
	}
}
