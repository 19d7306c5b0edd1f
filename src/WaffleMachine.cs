/*
 * Locks the waffle machine before game level 22: Start moves it to layer 0, and outside the
 * tutorial a click shows the unlock prompt with argument 4.
 */
using UnityEngine;

public class WaffleMachine : MonoBehaviour {

	CoreGameManagerIcePop coreGame;
	CoreTutorialIcePop coreTutorial;
	// Use this for initialization
	void Start () {
		coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerIcePop>();
		coreTutorial = coreGame.GetComponent<CoreTutorialIcePop>();
		if(coreGame.level < 22){
			gameObject.layer = 0;
		}
	}

	void OnMouseDown(){
		if(!PauseMenuGame.pauseGame && coreGame.level < 22 && !coreGame.tutorial){
			coreGame.ShowUnlockNextLevel(4);
		}
	}
}
