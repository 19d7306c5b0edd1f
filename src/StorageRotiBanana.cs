/*
 * Shows the level 0 banana storage sprite; a click sets both hasBanana and chopBanana on the
 * linked RotiBanana, but only if it has no banana yet.
 */
using UnityEngine;

public class StorageRotiBanana : MonoBehaviour {

	// Use this for initialization
	public int levelBanana = 0;
	private SpriteRenderer spRenderer;
	public Sprite[] storageBananaSprite;
	public RotiBanana rotiBananaScript;
	
	void Start () {
		spRenderer = GetComponent<SpriteRenderer>();
		levelBanana = 0;
		spRenderer.sprite = storageBananaSprite[levelBanana];
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnMouseDown(){
		if(!rotiBananaScript.hasBanana){
			rotiBananaScript.hasBanana = true;
			rotiBananaScript.chopBanana = true;
		}
	}
}
