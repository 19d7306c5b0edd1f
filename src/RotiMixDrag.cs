/*
 * Handles one roti on the mixing tray through filling, folding and dragging. Start picks the first
 * egg or banana sprite, and banana wins when both flags are set. RotiEggFillMilk swaps to the
 * filled sprite, and a click at stateRoti 1 plays a fold that sets stateRoti to 2 and enables
 * dragging. Dragging clears the tray's hasRoti; releasing sets it again and snaps the roti back.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RotiMixDrag : MonoBehaviour {

	/// <summary>
	/// Folding starts only at 1, a value this class never assigns itself; the fold sets 2.
	/// </summary>
	public int stateRoti = 0;
	public bool hasEgg = false,hasBanana = false,hasMilk = false;
	private bool candrag = false , draging = false;
	private SpriteRenderer SpRenderer;
	public Sprite[] RotiEggSprite,RotiBananaSprite;
	public RotiMixTray rotiMixTray;
	private Vector2 startVector;
	// Use this for initialization
	void Start () {
		SpRenderer = GetComponent<SpriteRenderer>();
		stateRoti = 0;
		// Stored as a local position so OnMouseUp returns the roti to the same spot under its
		// parent.
		startVector = new Vector2(transform.localPosition.x,transform.localPosition.y);
		if(hasEgg){
			SpRenderer.sprite = RotiEggSprite[0];
		}
		if(hasBanana){
			SpRenderer.sprite = RotiBananaSprite[0];
		}
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnMouseDown(){
		// Once folded, candrag is true and further clicks are ignored.
		if(stateRoti == 1 && !candrag){
			if(!hasBanana){
				StartCoroutine(WrapRotiEggCoroutine());
			}else{
				StartCoroutine(WrapRotiBananaCoroutine());
			}
		}
	}

	void OnMouseDrag(){
		if(candrag){
			rotiMixTray.hasRoti = false;
			// Only x and y are kept, so the roti sits at z 0 instead of the camera's depth.
			transform.position = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x , Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
			draging = true;
		}
	}

	void OnMouseUp(){
		if(candrag){
			rotiMixTray.hasRoti = true;
			draging = false;
			transform.localPosition = new Vector2(startVector.x,startVector.y);		
				
		}
	}

	public void RotiEggFillMilk(){
		if(!hasBanana){
			SpRenderer.sprite = RotiEggSprite[1];
		}else{
			SpRenderer.sprite = RotiBananaSprite[1];
		}
	}

	/// <summary>
	/// Four frames at 0.2 second gaps make dragging possible about 0.6 seconds after the click; the
	/// sprite array needs at least six entries.
	/// </summary>
	IEnumerator WrapRotiEggCoroutine(){
		SpRenderer.sprite = RotiEggSprite[2];
		yield return new WaitForSeconds(0.2f);
		SpRenderer.sprite = RotiEggSprite[3];
		yield return new WaitForSeconds(0.2f);
		SpRenderer.sprite = RotiEggSprite[4];
		yield return new WaitForSeconds(0.2f);
		SpRenderer.sprite = RotiEggSprite[5];
		stateRoti = 2;
		candrag = true;
		yield return null;
	}

	IEnumerator WrapRotiBananaCoroutine(){
		SpRenderer.sprite = RotiBananaSprite[2];
		yield return new WaitForSeconds(0.2f);
		SpRenderer.sprite = RotiBananaSprite[3];
		yield return new WaitForSeconds(0.2f);
		SpRenderer.sprite = RotiBananaSprite[4];
		yield return new WaitForSeconds(0.2f);
		SpRenderer.sprite = RotiBananaSprite[5];
		stateRoti = 2;
		candrag = true;
		yield return null;
	}


}
