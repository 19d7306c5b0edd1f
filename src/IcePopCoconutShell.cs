/*
 * Lets the player click this object to start a cooking step on a linked stove, and every frame
 * keeps its sprite sort order, its Animator "Pour" flag and its circle collider in step with drag
 * and tutorial state. Start caches the original sort order, the local position, the Animator, and
 * the game and tutorial managers from the "CounterCoreGame" object, so Update and OnMouseDown need
 * Start to have run first. Below level 16, a click calls ShowUnlockNextLevel(3) outside the
 * tutorial. From level 16 on, a click while stove.stageCook is 0 plays the fill sound and moves
 * the stove to stage 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class IcePopCoconutShell : MonoBehaviour
{
	public IcePopStove stove;
	public bool canPlace;

	public SpriteRenderer sp;
	public Vector2 startVector;

	bool draging;
	int sortSP;
	Animator anim;

	CoreGameManagerIcePop coreGame;
	CoreTutorialIcePop coreTutorial;

	public AudioClip KanomkrokFill_Audio;
	
	void Start()
	{
		sortSP = sp.sortingOrder;
		startVector = new Vector2 (transform.localPosition.x , transform.localPosition.y);

		anim = GetComponent<Animator> ();
		coreGame = GameObject.Find ("CounterCoreGame").GetComponent <CoreGameManagerIcePop>();
		coreTutorial = coreGame.GetComponent <CoreTutorialIcePop> ();
	}
	
	void Update ()
	{
		if (draging)
		{
			sp.sortingOrder = 10;
		}
		else
		{
			sp.sortingOrder = sortSP;
		}

			anim.SetBool ("Pour", canPlace);

			// Only the level 16 tutorial changes the collider: on tutorial step 1 it grows to
			// radius 2.7 at offset (0.25, -0.32), and on other steps it uses radius 1.6 at the
			// centre. Tutorial levels other than 16 leave the collider as it is.
			if (coreGame.tutorial) {
				if (coreGame.level == 16) {
					if (coreTutorial.countTutorial == 1) {
						gameObject.GetComponent<CircleCollider2D> ().offset = new Vector2 (0.25f, -0.32f);
						gameObject.GetComponent<CircleCollider2D> ().radius = 2.7f;
					} else {
						gameObject.GetComponent<CircleCollider2D> ().offset = new Vector2 (0f, 0f);
						gameObject.GetComponent<CircleCollider2D> ().radius = 1.6f;
					}
				}
			} else {
				gameObject.GetComponent<CircleCollider2D> ().offset = new Vector2 (0f, 0f);
				gameObject.GetComponent<CircleCollider2D> ().radius = 1.6f;
			}
	}
	
	void OnMouseDown()
	{
		if (PauseMenuGame.pauseGame == false) {
			if (PauseMenuGame.pauseGame == false) {
				if (coreGame.level < 16) {
					if (coreGame.tutorial == false) {
						coreGame.ShowUnlockNextLevel (3);
					}
				}else
				{
					// Only stageCook 0 is handled, so clicks at any other stage do nothing.
					switch(stove.stageCook)
					{
						case 0 :

						// The sound plays before the checks below, so it plays even when the
						// tutorial conditions keep the stove from starting.
						IcePopSoundManager.Instance.PlaysoundFX (KanomkrokFill_Audio , 2f);

						if (coreGame.tutorial == false)
						{
						stove.delayCook = stove.setUpDlayCook;
						stove.stageCook = 1;
						}
						else
						{
							if (coreGame.level == 16)
							{
									if (coreGame.endGame == false)
									{
										if (coreTutorial.countTutorial == 1)
										{
											
											// The tutorial uses a fixed delay of 3 instead of
											// setUpDlayCook. It also advances countTutorial, so a
											// second click on the same step does not restart the
											// stove.
											stove.delayCook = 3f;
											stove.stageCook = 1;
											coreTutorial.countTutorial++;
										}
									}
							}
						}
						break;
							
					}
				}
			}
		}
	}
}
