/*
 * Rescales the sprite every frame to cover the main orthographic camera's view; set3D also applies
 * the width factor to z.
 */
using UnityEngine;

public class BackgroundScript : MonoBehaviour {

	public bool set3D = false;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		SpriteRenderer sr = GetComponent<SpriteRenderer>();
		
		// orthographicSize is half the view height, so 2.05 gives full height plus 2.5%.
		float height = Camera.main.orthographicSize * 2.05f;
		float width = height / Screen.height * Screen.width;
		
		if(!set3D){
		transform.localScale = new Vector3(width / sr.sprite.bounds.size.x,height / sr.sprite.bounds.size.y, 1);
		}else{
			transform.localScale = new Vector3(width / sr.sprite.bounds.size.x,height / sr.sprite.bounds.size.y, width / sr.sprite.bounds.size.x);
		}
	}
}
