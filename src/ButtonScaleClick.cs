using UnityEngine;
using System.Collections;

public class ButtonScaleClick : MonoBehaviour {

	private Vector3 targetScale;
	private Vector3 baseScale;
	float currScale;
	
	public float startSize = 1f;
	
	public float minSize = 1f;
	public float maxSize = 6f;
	
	public float speed = 2f;
	
	// Use this for initialization
	void Start () {
		// Scales are kept as multiples of the prefab's own scale, so a startSize of 1 leaves the
		// object unchanged.
		baseScale = transform.localScale;
		transform.localScale = baseScale * startSize;
		currScale = startSize;
		targetScale = baseScale * startSize;
	}
	
	// Update is called once per frame
	void Update () {
		
		// This is an eased approach: each frame it moves a speed times deltaTime fraction of the
		// remaining gap, so it never lands exactly on the target.
		transform.localScale = Vector3.Lerp(transform.localScale,targetScale,speed*Time.deltaTime);
		
		if(Input.GetKeyDown(KeyCode.UpArrow)){
			ChangeBigSize(true);
		}
		if(Input.GetKeyDown(KeyCode.DownArrow)){
			ChangeBigSize(false);
		}
	}

	public void ChangeSize(bool Small){
		if(Small){
			currScale--;
		}else{
			currScale++;
		}
		
		// The clamp is taken between minSize and startSize, so with the defaults of 1 and 1 the
		// scale cannot change and the click produces no visible shrink.
		currScale = Mathf.Clamp (currScale,minSize,startSize);
		targetScale = baseScale * currScale;
	}
	
	public void CallScaleClick(){
		StartCoroutine("ScaleClick");
	}

	/// <summary>
	/// Shrinks one step and grows back after 0.1 seconds. Overlapping calls each run their own
	/// coroutine.
	/// </summary>
	IEnumerator ScaleClick(){
		ChangeSize(true);
		yield return new WaitForSeconds(0.1f);
		ChangeSize(false);
		yield return null;
	}

	void ChangeBigSize(bool Small){
		if(Small){
			currScale--;
		}else{
			currScale++;
		}
		
		// Mathf.Clamp is given startSize as its lower bound and maxSize as its upper bound. With 1
		// and 6 the value stays between one and six times the base scale.
		currScale = Mathf.Clamp (currScale,startSize,maxSize);
		targetScale = baseScale * currScale;
	}

	public void CallBigScaleClick(){
		StartCoroutine(BigScaleClickCoroutine());
	}
	
	IEnumerator BigScaleClickCoroutine(){
		ChangeBigSize(true);
		yield return new WaitForSeconds(0.1f);
		ChangeBigSize(false);
		yield return null;
	}

}
