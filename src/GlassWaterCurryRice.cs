using UnityEngine;

public class GlassWaterCurryRice : MonoBehaviour {

	public bool canPlace;

	public BuyerCurryRice buyers;

	SpriteRenderer sp;

	int level;

	public Sprite[] glassSp = new Sprite[4];


	// Use this for initialization
	void Start () {
		sp = GetComponent<SpriteRenderer> ();
		
	}
	
	// Update is called once per frame
	void Update () {
		level = PlayerPrefs.GetInt ("LevelWaterCurryRice");
		// Saved level must index into glassSp; an unsaved key reads as 0.
		sp.sprite = glassSp [level];
	}
}
