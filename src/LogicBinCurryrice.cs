/*
 * Runs a bin that takes money off the stage total. Start chooses the bin and lid sprites by level
 * tier and records where the label starts. ScalePlus and ScaleReduce switch an enlarged scale and
 * the open flag, which Update passes to the animator. CallMinusMoney restarts a coroutine that
 * deducts moneyMinus and floats a "-N" label upward for 0.2 s.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LogicBinCurryRice : MonoBehaviour
{
	public float scalePlusFloat;
	private Vector2 scalePlus;
	private Vector2 scaleOrigin;

	public UnityEngine.UI.Text showMoneyMinus;
	public int moneyMinus;

	private Vector2 startTextTransform;

	/// <summary>
	/// When this is 1, Update raises the label at 6 units per second; when it is 0, the label holds
	/// still.
	/// </summary>
	private int stageMove;

	//// Animator Bin ////
	private Animator anim;
	private bool open;

	///// Sound Effect /////
	private CoreGameManagerCurryRice coreGame;
	public AudioClip Trash_Audio;

	public Sprite[] binSp = new Sprite[3];
	public Sprite[] binCoverSp = new Sprite[3];
	private SpriteRenderer[] spBin = new SpriteRenderer[2];

	private void Start ()
	{
		coreGame = GameObject.Find ("CounterCoreGame").GetComponent<CoreGameManagerCurryRice> ();

		// The enlarged scale is the current scale times scalePlusFloat; for example, (1, 1) with
		// 1.2 gives (1.2, 1.2).
		scalePlus = new Vector2 (this.transform.localScale.x * scalePlusFloat , this.transform.localScale.y * scalePlusFloat);
		scaleOrigin = new Vector2 (this.transform.localScale.x , this.transform.localScale.y);

		startTextTransform = showMoneyMinus.transform.localPosition;

		showMoneyMinus.text = " ";

		//// Get animator in Obj ////
		anim = this.GetComponent<Animator> ();

		//// Set sprite Bin ////
		spBin[0] = this.GetComponent<SpriteRenderer>();
		int i = 0;
		// Only the first child's renderer is used as the lid, because the counter stops later
		// children from overwriting it.
		foreach (Transform child in this.transform)
		{
			if (i < 1)
			{
				spBin[1] = child.GetComponent<SpriteRenderer>();
				i++;
			}
		}

		// Tiers: levels below 15 use sprite 0, levels 15 to 24 use sprite 1, and level 25 and
		// above use sprite 2.
		if (coreGame.level < 15) 
		{
			spBin [0].sprite = binSp [0];
			spBin [1].sprite = binCoverSp [0];
		} 
		else if (coreGame.level >= 15 && coreGame.level < 25) 
		{
			spBin [0].sprite = binSp [1];
			spBin [1].sprite = binCoverSp [1];
		} 
		else if (coreGame.level >= 25) 
		{
			spBin [0].sprite = binSp [2];
			spBin [1].sprite = binCoverSp [2];
		}
	}

	private void Update ()
	{
		if (PauseMenuGame.pauseGame == false)
		{
			if (stageMove == 1) {
				showMoneyMinus.transform.position += Vector3.up * 6f * Time.deltaTime;
			} 

			//// Set bool open for animator Bin /////
			anim.SetBool ("Open", open);
		}
	}

	public void ScalePlus()
	{
		this.transform.localScale = scalePlus;
		open = true;
	}

	public void ScaleReduce()
	{
		this.transform.localScale = scaleOrigin;
		open = false;
	}

	public void CallMinusMoney()
	{
		// Stopping by name first restarts the sequence if a deduction is already on screen.
		StopCoroutine ("MinusMoney");
		StartCoroutine ("MinusMoney");
		// play sound
		RadkhaoSoundManager.Instance.PlaysoundFX(Trash_Audio, 2f);

	}

	private IEnumerator MinusMoney()
	{
		showMoneyMinus.text = " ";
		showMoneyMinus.text = "-" + moneyMinus.ToString ();
		stageMove = 0;
		showMoneyMinus.transform.localPosition = startTextTransform;
		stageMove = 1;
		CoreGameManagerCurryRice.moneyTotalInStage -= moneyMinus;

		yield return new WaitForSeconds (0.2f);
		stageMove = 0;
		showMoneyMinus.text = " ";
		// moneyMinus is zeroed after every deduction, so it must be set again before the next
		// call.
		moneyMinus = 0;
		showMoneyMinus.transform.localPosition = startTextTransform;
		yield return null;
	}

}
