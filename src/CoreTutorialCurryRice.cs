/*
 * Shows the tutorial panels for the curry rice stage. Start hides the skip button and every panel.
 * Each frame, while the game manager's tutorial flag is set and the game has not ended, Update
 * runs the sequence for level 1, 5, 10, 13 or 22. Every sequence reads the public countTutorial as
 * its step: step 0 advances on a delayed mouse click, and later steps only swap panels, so other
 * code such as MoneyPayCurryRice must raise the counter. The last step of a sequence, or
 * SkipTutorial, clears the flag and ends it.
 */
using UnityEngine;

public class CoreTutorialCurryRice : MonoBehaviour
{
	public CoreGameManagerCurryRice coreGame;

	public GameObject buttonSkip;

	/// <summary>
	/// The current step of whichever sequence is running; it is zeroed only in Start, and other
	/// components also write to it.
	/// </summary>
	public int countTutorial;
	/// <summary>
	/// Seconds left before a click is accepted; it counts down from 0.2 and is refilled to 0.2 when
	/// canclick is granted.
	/// </summary>
	public float delayclick;
	public bool canclick;

	public GameObject[] CurryriceTutorial_Panel;
	public GameObject[] KaidowTutorial_Panel;
	public GameObject[] ScrumbleEggTutorial_Panel;
	public GameObject NumprikTutorial_Panel;
	public GameObject[] FishTutorial_Panel;

	private void Start()
	{
		// The game manager must be on the same GameObject, because Update reads its tutorial,
		// endGame and level fields every frame.
		coreGame = this.GetComponent<CoreGameManagerCurryRice>();
		countTutorial = 0;
		delayclick = 0.2f;
		canclick = false;

		buttonSkip.SetActive(false);

		foreach (GameObject _Panel in CurryriceTutorial_Panel) 
		{
			_Panel.SetActive (false);
		}
		foreach (GameObject _Panel in KaidowTutorial_Panel) 
		{
			_Panel.SetActive (false);
		}
		foreach (GameObject _Panel in ScrumbleEggTutorial_Panel) 
		{
			_Panel.SetActive (false);
		}
		NumprikTutorial_Panel.SetActive (false);
		foreach (GameObject _Panel in FishTutorial_Panel) 
		{
			_Panel.SetActive (false);
		}
	}

	private void Update ()
	{
		if (coreGame.tutorial) 
		{
			if (coreGame.endGame == false) 
			{
				// On any level not listed here the flag can stay set, but no panels are shown.
				switch (coreGame.level) 
				{
				case 1:
					CurryRiceTutorial ();
					break;
				case 5:
					KaiDowTutorial ();
					break;
				case 10:
					KhaiJeawTutorial ();
					break;
				case 13:
					NumPrikTutorial ();
					break;
				case 22:
					FishTutorial ();
					break;
				}
			}
		} 
		else 
		{
			// This runs every frame once the flag is off, which is how the skip button disappears
			// after SkipTutorial or a final step.
			buttonSkip.SetActive (false);
		}

	}

	/// <summary>
	/// Ends the tutorial at once by clearing the flag and hiding every panel of every sequence;
	/// countTutorial keeps its value, and Update hides the skip button on the next frame.
	/// </summary>
	public void SkipTutorial()
	{
		coreGame.tutorial = false;
		foreach (GameObject _Panel in CurryriceTutorial_Panel) 
		{
			_Panel.SetActive (false);
		}
		foreach (GameObject _Panel in KaidowTutorial_Panel) 
		{
			_Panel.SetActive (false);
		}
		foreach (GameObject _Panel in ScrumbleEggTutorial_Panel) 
		{
			_Panel.SetActive (false);
		}
		NumprikTutorial_Panel.SetActive (false);
		foreach (GameObject _Panel in FishTutorial_Panel) 
		{
			_Panel.SetActive (false);
		}
	}

	private void CurryRiceTutorial()
	{
		buttonSkip.SetActive(true);
		// Click gate: while canclick is false, the timer drops by each frame's time, and once it
		// reaches zero it is refilled and clicks are allowed (at 60 fps this takes about 12
		// frames).
		if (!canclick) 
		{
			if (delayclick > 0) 
			{
				delayclick -= Time.deltaTime;
			} 
			else 
			{
				delayclick = 0.2f;
				canclick = true;
			}
		}
		// Needs at least six panels; each step hides the previous panel and shows the next,
		// repeating every frame until countTutorial changes.
		switch (countTutorial) 
		{
//// Tutorial For Curryrice ////
		case 0:
			CurryriceTutorial_Panel [0].SetActive (true);
			if (canclick == true) 
			{
				if (Input.GetMouseButtonDown (0)) 
				{
					countTutorial++;
					canclick = false;
				}
			}
			break;
		case 1:
			CurryriceTutorial_Panel [0].SetActive (false);
			CurryriceTutorial_Panel [1].SetActive (true);	
			break;
		case 2:
			CurryriceTutorial_Panel [1].SetActive (false);
			CurryriceTutorial_Panel [2].SetActive (true);	
			break;
		case 3:
			CurryriceTutorial_Panel [2].SetActive (false);
			CurryriceTutorial_Panel [3].SetActive (true);	
			break;
		case 4:
			CurryriceTutorial_Panel [3].SetActive (false);
			CurryriceTutorial_Panel [4].SetActive (true);	
			break;
		case 5:
			CurryriceTutorial_Panel [4].SetActive (false);
			CurryriceTutorial_Panel [5].SetActive (true);	
			break;
		case 6:
			// Hiding the last panel and clearing the flag stops Update from calling this method
			// again.
			CurryriceTutorial_Panel[5].SetActive(false);
			coreGame.tutorial = false;
			break;
		}
	}

	private void KaiDowTutorial()
	{
		buttonSkip.SetActive(true);
		if (!canclick) 
		{
			if (delayclick > 0) 
			{
				delayclick -= Time.deltaTime;
			} 
			else 
			{
				delayclick = 0.2f;
				canclick = true;
			}
		}
		// Uses four panels, indices 0 to 3, and ends at step 4.
		switch (countTutorial) 
		{
		case 0:
			KaidowTutorial_Panel [0].SetActive (true);
			if (canclick == true) 
			{
				if (Input.GetMouseButtonDown (0)) 
				{
					countTutorial++;
					canclick = false;
				}
			}
			break;
		case 1:
			KaidowTutorial_Panel [0].SetActive (false);
			KaidowTutorial_Panel [1].SetActive (true);	
			break;
		case 2:
			KaidowTutorial_Panel [1].SetActive (false);
			KaidowTutorial_Panel [2].SetActive (true);	
			break;
		case 3:
			KaidowTutorial_Panel [2].SetActive (false);
			KaidowTutorial_Panel [3].SetActive (true);	
			break;
		case 4:
			KaidowTutorial_Panel [3].SetActive (false);
			coreGame.tutorial = false;
			break;
		}
	}

	private void KhaiJeawTutorial()
	{
		buttonSkip.SetActive(true);
		if (!canclick) 
		{
			if (delayclick > 0) 
			{
				delayclick -= Time.deltaTime;
			} 
			else 
			{
				delayclick = 0.2f;
				canclick = true;
			}
		}
		// Same six-panel layout and step order as the curry rice sequence, ending at step 6.
		switch (countTutorial) 
		{
		case 0:
			ScrumbleEggTutorial_Panel [0].SetActive (true);
			if (canclick == true) 
			{
				if (Input.GetMouseButtonDown (0)) 
				{
					countTutorial++;
					canclick = false;
				}
			}
			break;
		case 1:
			ScrumbleEggTutorial_Panel [0].SetActive (false);
			ScrumbleEggTutorial_Panel [1].SetActive (true);	
			break;
		case 2:
			ScrumbleEggTutorial_Panel [1].SetActive (false);
			ScrumbleEggTutorial_Panel [2].SetActive (true);	
			break;
		case 3:
			ScrumbleEggTutorial_Panel [2].SetActive (false);
			ScrumbleEggTutorial_Panel [3].SetActive (true);	
			break;
		case 4:
			ScrumbleEggTutorial_Panel [3].SetActive (false);
			ScrumbleEggTutorial_Panel [4].SetActive (true);	
			break;
		case 5:
			ScrumbleEggTutorial_Panel [4].SetActive (false);
			ScrumbleEggTutorial_Panel [5].SetActive (true);	
			break;
		case 6:
			ScrumbleEggTutorial_Panel[5].SetActive(false);
			coreGame.tutorial = false;
			break;
		}
	}

	private void NumPrikTutorial()
	{
		buttonSkip.SetActive(true);
		// There is no click gate here: the single panel stays up until something outside this
		// class raises countTutorial to 1.
		switch (countTutorial) 
		{
		case 0:
			NumprikTutorial_Panel.SetActive (true);
			break;
		case 1:
			NumprikTutorial_Panel.SetActive (false);
			coreGame.tutorial = false;
			break;
		}
	}

	/// <summary>
	/// ////// For Fish Restaurant /////////
	/// </summary>
	private void FishTutorial()
	{
		buttonSkip.SetActive(true);
		if (!canclick) 
		{
			if (delayclick > 0) 
			{
				delayclick -= Time.deltaTime;
			} 
			else 
			{
				delayclick = 0.2f;
				canclick = true;
			}
		}
		// Uses five panels, indices 0 to 4, and ends at step 5.
		switch (countTutorial) 
		{
		case 0:
			FishTutorial_Panel [0].SetActive (true);
			if (canclick == true) 
			{
				if (Input.GetMouseButtonDown (0)) 
				{
					countTutorial++;
					canclick = false;
				}
			}
			break;
		case 1:
			FishTutorial_Panel [0].SetActive (false);
			FishTutorial_Panel [1].SetActive (true);	
			break;
		case 2:
			FishTutorial_Panel [1].SetActive (false);
			FishTutorial_Panel [2].SetActive (true);	
			break;
		case 3:
			FishTutorial_Panel [2].SetActive (false);
			FishTutorial_Panel [3].SetActive (true);	
			break;
		case 4:
			FishTutorial_Panel [3].SetActive (false);
			FishTutorial_Panel [4].SetActive (true);	
			break;
		case 5:
			FishTutorial_Panel [4].SetActive (false);
			coreGame.tutorial = false;
			break;
		}
	}
}
