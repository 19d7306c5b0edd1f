/*
 * Drives click-through tutorial panels for the current level of the CoreGameManagerIcePop on the
 * same GameObject. Each frame Update reads the manager's tutorial, endGame and level fields and
 * calls the matching step method. That method shows the skip button, runs a 0.2 s click cooldown
 * through delayclick and canclick, and shows or hides panels by countTutorial. A step method ends
 * the sequence by setting coreGame.tutorial to false, after which Update hides the skip button.
 * SkipTutorial takes the same exit directly. All four panel arrays are hidden at start and on
 * skip.
 */
using UnityEngine;

public class CoreTutorialIcePop : MonoBehaviour {
	public CoreGameManagerIcePop coreGame ;

	public GameObject buttonSkip ;	

	/// <summary>
	/// Step index into the current level's panel sequence; it is set to 0 only in Start, so
	/// SkipTutorial leaves it where it was.
	/// </summary>
	public int countTutorial ;

	/// <summary>
	/// Seconds left before a click is accepted again; counts down from 0.2 while canclick is false.
	/// </summary>
	public float delayclick ;
	public bool canclick ;

	public GameObject[] NamkaengsaiTutorial_Panel ;
	public GameObject[] MangoTutorial_Panel ;
	public GameObject[] KanomkrokTutorial_Panel ;
	public GameObject[] WaffleTutorial_Panel ;

	// Use this for initialization
	void Start () {
		// Requires CoreGameManagerIcePop on this same GameObject, since every other method reads
		// it.
		coreGame = GetComponent<CoreGameManagerIcePop>() ;

		countTutorial = 0 ;

		delayclick = 0.2f ;
		canclick = false ;

		// Everything starts hidden; each step method turns on its own first panel on the first
		// frame it runs.
		buttonSkip.SetActive(false) ;

		foreach (GameObject panelBeginTutorial in NamkaengsaiTutorial_Panel) {
			panelBeginTutorial.SetActive(false) ;
		}
		foreach (GameObject panelBeginTutorial in MangoTutorial_Panel) {
			panelBeginTutorial.SetActive(false) ;
		}
		foreach (GameObject panelBeginTutorial in KanomkrokTutorial_Panel) {
			panelBeginTutorial.SetActive(false) ;
		}
		foreach (GameObject panelBeginTutorial in WaffleTutorial_Panel) {
			panelBeginTutorial.SetActive(false) ;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (coreGame.tutorial) {
			if (!coreGame.endGame) {
				// Only levels 1, 7, 16, 22, 25 and 27 have a sequence; on any other level with
				// tutorial still true nothing is shown, not even the skip button.
				switch (coreGame.level) {
				case 1 :
					NamkaengsaiTutorial () ;
				break ;
				case 7 :
					MangoTutorial () ;
				break ;
				case 16 :
					KanomKrokTutorial () ;
				break ;
				case 22 :
					WaffleTutorial () ;
				break ;
				case 25 :
					WaffleRaisinTutorial () ;
				break ;
				case 27 :
					WaffleCornTutorial () ;
				break ;
				default :
				break ;
				}
			}
		} else {
			// Runs every frame once tutorial is false, so both a finished sequence and
			// SkipTutorial lose the skip button on the next frame.
			buttonSkip.SetActive(false) ;
		}
	}

	public void SkipTutorial () {
		// Clearing the flag stops Update from calling any step method; countTutorial is left
		// unchanged.
		coreGame.tutorial = false ;
		foreach (GameObject panelBeginTutorial in NamkaengsaiTutorial_Panel) {
			panelBeginTutorial.SetActive(false) ;
		}
		foreach (GameObject panelBeginTutorial in MangoTutorial_Panel) {
			panelBeginTutorial.SetActive(false) ;
		}
		foreach (GameObject panelBeginTutorial in KanomkrokTutorial_Panel) {
			panelBeginTutorial.SetActive(false) ;
		}
		foreach (GameObject panelBeginTutorial in WaffleTutorial_Panel) {
			panelBeginTutorial.SetActive(false) ;
		}
	}

	void NamkaengsaiTutorial () {
		buttonSkip.SetActive(true) ;

		// Cooldown: with delayclick at 0.2 and about 60 frames per second, canclick turns true
		// after roughly 12 frames, and delayclick is refilled to 0.2 for the next wait. It runs
		// before the switch, so a click on the tutorial's first frame is ignored.
		if (!canclick) {
			if (delayclick > 0) {
				delayclick -= Time.deltaTime ;
			} else {
				delayclick = 0.2f ;
				canclick = true ;
			}
		}

		switch (countTutorial) {
		case 0 :
			NamkaengsaiTutorial_Panel[0].SetActive(true) ;

			if (canclick) {
				if (Input.GetMouseButtonDown(0)){
					// Adds 2, so the sequence goes from step 0 straight to step 2, where panel 0
					// is hidden and panel 1 shown; this sequence has no step 1.
					countTutorial += 2 ;
					canclick = false ;
				}
			}
			break ;
		// Steps after 0 only swap panels and do not change countTutorial within this method; each
		// one hides the panel the step before it showed.
		case 2 :
			NamkaengsaiTutorial_Panel[0].SetActive(false) ;
			NamkaengsaiTutorial_Panel[1].SetActive(true) ;
			break ;
		case 3 :
			NamkaengsaiTutorial_Panel[1].SetActive(false) ;	
			NamkaengsaiTutorial_Panel[2].SetActive(true) ;
			break ;
		case 4 :
			NamkaengsaiTutorial_Panel[2].SetActive(false) ;
			NamkaengsaiTutorial_Panel[3].SetActive(true) ;
			break ;
		case 5 :
			NamkaengsaiTutorial_Panel[3].SetActive(false) ;
			NamkaengsaiTutorial_Panel[4].SetActive(true) ;
			break ;
		case 6 :
			NamkaengsaiTutorial_Panel[4].SetActive(false) ;
			NamkaengsaiTutorial_Panel[5].SetActive(true) ;
			break ;
		// Last step hides panel 5 and ends the tutorial, so this array needs at least six entries.
		case 7 :
			NamkaengsaiTutorial_Panel[5].SetActive(false) ;
			coreGame.tutorial = false ;
			break ;
		}
	}

	/// <summary>
	/// Same cooldown and step pattern as the level-1 sequence, but a click moves step 0 to 1 and
	/// panels 0 through 6 are used, so the array needs at least seven entries; step 7 ends the
	/// tutorial.
	/// </summary>
	void MangoTutorial () {
		buttonSkip.SetActive(true) ;
		
		if (!canclick) {
			if (delayclick > 0) {
				delayclick -= Time.deltaTime ;
			} else {
				delayclick = 0.2f ;
				canclick = true ;
			}
		}
		
		switch (countTutorial) {
		case 0 :
			MangoTutorial_Panel[0].SetActive(true) ;

			if (canclick) {
				if (Input.GetMouseButtonDown(0)){
					countTutorial ++ ;
					canclick = false ;
				}
			}
			break ;
		case 1 :
			MangoTutorial_Panel[0].SetActive(false) ;	
			MangoTutorial_Panel[1].SetActive(true) ;
			break ;
		case 2 :
			MangoTutorial_Panel[1].SetActive(false) ;
			MangoTutorial_Panel[2].SetActive(true) ;
			break ;
		case 3 :
			MangoTutorial_Panel[2].SetActive(false) ;
			MangoTutorial_Panel[3].SetActive(true) ;
			break ;
		case 4 :
			MangoTutorial_Panel[3].SetActive(false) ;
			MangoTutorial_Panel[4].SetActive(true) ;
			break ;
		case 5 :
			MangoTutorial_Panel[4].SetActive(false) ;
			MangoTutorial_Panel[5].SetActive(true) ;
			break ;
		case 6 :
			MangoTutorial_Panel[5].SetActive(false) ;
			MangoTutorial_Panel[6].SetActive(true) ;
			break ;
		case 7 :
			MangoTutorial_Panel[6].SetActive(false) ;
			coreGame.tutorial = false ;
			break ;
		}
	}

	/// <summary>
	/// Level-16 sequence over five panels, indices 0 to 4; step 5 hides the last one and ends the
	/// tutorial.
	/// </summary>
	void KanomKrokTutorial () {
		buttonSkip.SetActive(true) ;
		
		if (!canclick) {
			if (delayclick > 0) {
				delayclick -= Time.deltaTime ;
			} else {
				delayclick = 0.2f ;
				canclick = true ;
			}
		}
		
		switch (countTutorial) {
		case 0 :
			KanomkrokTutorial_Panel[0].SetActive(true) ;
		
			if (canclick) {
				if (Input.GetMouseButtonDown(0)){
					countTutorial ++ ;
					canclick = false ;
				}
			}
			break ;
		case 1 :
			KanomkrokTutorial_Panel[0].SetActive(false) ;	
			KanomkrokTutorial_Panel[1].SetActive(true) ;
			break ;
		case 2 :
			KanomkrokTutorial_Panel[1].SetActive(false) ;
			KanomkrokTutorial_Panel[2].SetActive(true) ;
			break ;
		case 3 :
			KanomkrokTutorial_Panel[2].SetActive(false) ;
			KanomkrokTutorial_Panel[3].SetActive(true) ;
			break ;
		case 4 :
			KanomkrokTutorial_Panel[3].SetActive(false) ;
			KanomkrokTutorial_Panel[4].SetActive(true) ;
			break ;
		case 5 :
			KanomkrokTutorial_Panel[4].SetActive(false) ;
			coreGame.tutorial = false ;
			break ;
		}
	}

	/// <summary>
	/// Level-22 sequence over WaffleTutorial_Panel 0 to 5, ended at step 6. Indices 6 and 7 of the
	/// same array belong to the level-25 and level-27 sequences, so it needs at least eight
	/// entries.
	/// </summary>
	void WaffleTutorial () {
		buttonSkip.SetActive(true) ;
		
		if (!canclick) {
			if (delayclick > 0) {
				delayclick -= Time.deltaTime ;
			} else {
				delayclick = 0.2f ;
				canclick = true ;
			}
		}
		
		switch (countTutorial) {
		case 0 :
			WaffleTutorial_Panel[0].SetActive(true) ;
		
			if (canclick) {
				if (Input.GetMouseButtonDown(0)){
					countTutorial ++ ;
					canclick = false ;
				}
			}
			break ;
		case 1 :
			WaffleTutorial_Panel[0].SetActive(false) ;	
			WaffleTutorial_Panel[1].SetActive(true) ;
			break ;
		case 2 :
			WaffleTutorial_Panel[1].SetActive(false) ;
			WaffleTutorial_Panel[2].SetActive(true) ;
			break ;
		case 3 :
			WaffleTutorial_Panel[2].SetActive(false) ;
			WaffleTutorial_Panel[3].SetActive(true) ;
			break ;
		case 4 :
			WaffleTutorial_Panel[3].SetActive(false) ;
			WaffleTutorial_Panel[4].SetActive(true) ;
			break ;
		case 5 :
			WaffleTutorial_Panel[4].SetActive(false) ;
			WaffleTutorial_Panel[5].SetActive(true) ;
			break ;
		case 6 :
			WaffleTutorial_Panel[5].SetActive(false) ;
			coreGame.tutorial = false ;
			break ;
		}
	}

	/// <summary>
	/// Single-panel sequence for level 25: step 0 shows WaffleTutorial_Panel[6] until a click after
	/// the cooldown, then step 1 hides it and ends the tutorial on the following frame.
	/// </summary>
	void WaffleRaisinTutorial () {
		buttonSkip.SetActive(true) ;
		
		if (!canclick) {
			if (delayclick > 0) {
				delayclick -= Time.deltaTime ;
			} else {
				delayclick = 0.2f ;
				canclick = true ;
			}
		}
		
		switch (countTutorial) {
		case 0 :
			WaffleTutorial_Panel[6].SetActive(true) ;
		
			if (canclick) {
				if (Input.GetMouseButtonDown(0)){
					countTutorial ++ ;
					canclick = false ;
				}
			}
			break ;
		case 1 :
			WaffleTutorial_Panel[6].SetActive(false) ;
			coreGame.tutorial = false ;
			break ;
		}
	}

	/// <summary>
	/// Level-27 counterpart of the method above, using WaffleTutorial_Panel[7].
	/// </summary>
	void WaffleCornTutorial () {
		buttonSkip.SetActive(true) ;
		
		if (!canclick) {
			if (delayclick > 0) {
				delayclick -= Time.deltaTime ;
			} else {
				delayclick = 0.2f ;
				canclick = true ;
			}
		}
		
		switch (countTutorial) {
		case 0 :
			WaffleTutorial_Panel[7].SetActive(true) ;
		
			if (canclick) {
				if (Input.GetMouseButtonDown(0)){
					countTutorial ++ ;
					canclick = false ;
				}
			}
			break ;
		case 1 :
			WaffleTutorial_Panel[7].SetActive(false) ;
			coreGame.tutorial = false ;
			break ;
		}
	}
}
