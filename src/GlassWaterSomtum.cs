/*
 * Every frame, reads the saved water level from PlayerPrefs and shows the matching glass sprite.
 */
using UnityEngine;

public class GlassWaterSomtum : MonoBehaviour 
{
	public bool canPlace;
	public BuyerSomtum buyers;
	SpriteRenderer sp;
	int level;
	public Sprite[] glassSp = new Sprite[4];

	void Start () 
	{
		sp = GetComponent<SpriteRenderer>();
	}

	void Update () 
	{
		level = PlayerPrefs.GetInt ("LevelWaterSomtum");
		// The saved level must be a valid index into glassSp.
		sp.sprite = glassSp [level];
	}
}
