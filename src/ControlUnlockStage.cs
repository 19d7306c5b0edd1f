/*
 * Drives the slide-in panel for unlocking food stages and a blinking hint on the Somtum shop
 * image. Start has each UnLockLevelStage entry check itself and wires the unlock button to
 * UnlockStage. ShowPanel fills the panel for the current stageThis. UnlockStage checks the
 * PlayerPrefs level requirement and both balances, deducts the price, writes the new level,
 * re-runs the stage checks and asks the TimeClock object to push the data. ClosePanel flips the
 * slide direction and clears the selection. Each frame Update eases the panel between the two
 * vecPanelOption positions and times the blink.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ControlUnlockStage : MonoBehaviour {

	public enum stageEnum{
		Null = 0,
		Somtum,
		RadKhao,
		Kanom,
		Icecream
	}

	/// <summary>
	/// With Null or Icecream, ShowPanel and UnlockStage change nothing; ClosePanel sets it back to
	/// Null.
	/// </summary>
	public stageEnum stageThis;
	public UnLockLevelStage[] unlockStage;
	public bool showing ;
	public Vector2[] vecPanelOption = new Vector2[2];
	private GameObject timeClockAndUpdateData;

	/// <summary>
	/// Index 0 is shown for RadKhao and 1 for Kanom; 2 and 3 are shown when the matching
	/// GetFreeState key is 1 to 3, and ClosePanel touches all four.
	/// </summary>
	public GameObject[] StageProb;

	public UiAchivmentsGeneral unlock2;
	public UiAchivmentsGeneral unlock3;


	public Text nameUnlock , description;
	public Text[] textPrice;
	public Image backgroundUnlockImage;
	public Sprite[] backgroundUnlockSprite;
	public Image boardUnlockImage;
	public Sprite[] boardUnlockSprite;

	public Image[] imagePrice;
	public int priceCash , priceGold;
	public ControlIAP iapControl;
	/// <summary>
	/// Index 0 tints the unlock button when the Somtum level requirement is met, index 1 when it is
	/// not.
	/// </summary>
	public Color[] colorButton = new Color[2];

	public Button buttonUnlock;


	public Image SomtumShop_Image;
	public float delaycanblink_Float;
	public bool canblink_Bool;
	// Use this for initialization
	void Start () {
		showing = false ;
		foreach (UnLockLevelStage unlock in unlockStage) {
			unlock.control = this.gameObject.GetComponent<ControlUnlockStage>();
			unlock.CheckUnlock();
		}
		buttonUnlock.GetComponent<Button>().onClick.AddListener(UnlockStage);
		// UnlockStage relies on this lookup, so an object tagged TimeClock must exist when Start
		// runs.
		timeClockAndUpdateData = GameObject.FindGameObjectWithTag("TimeClock");

		canblink_Bool = false;
		delaycanblink_Float = 4f;
	}
	
	// Update is called once per frame
	void Update () {
		if(showing)
			transform.localPosition = Vector2.Lerp(transform.localPosition , new Vector2(vecPanelOption[0].x , vecPanelOption[0].y) , 10f * Time.deltaTime);
		else
			transform.localPosition = Vector2.Lerp(transform.localPosition , new Vector2(vecPanelOption[1].x , vecPanelOption[1].y) , 10f * Time.deltaTime);


		// Blinking runs only while the saved SomtumStory value is 0.
		if(PlayerPrefs.GetInt("SomtumStory") == 0){
			if(canblink_Bool){
				// The first blink waits 4 seconds, later ones 3; the coroutine takes 1.2 seconds,
				// so one blink ends well before the next starts.
				StartCoroutine(SomtumShopBlink());
				canblink_Bool = false;
			}else{
				if(delaycanblink_Float > 0){
					delaycanblink_Float -= Time.deltaTime;
				}else{
					canblink_Bool = true;
					delaycanblink_Float = 3f;
				}
			}
		}

	}



	/// <summary>
	/// Hides and shows the image twice with 0.4 second gaps, ending visible.
	/// </summary>
	IEnumerator SomtumShopBlink(){
		SomtumShop_Image.enabled = false;

		yield return new WaitForSeconds(0.4f);
		SomtumShop_Image.enabled = true;
		yield return new WaitForSeconds(0.4f);
		SomtumShop_Image.enabled = false;
		yield return new WaitForSeconds(0.4f);
		SomtumShop_Image.enabled = true;



		yield return null;
	}

	public void ShowPanel(){
		switch (stageThis)
		{
		case stageEnum.Somtum :
				nameUnlock.text = "Unlock Somtum Stage";
				description.text = string.Empty;
				// Zero prices make the balance check in UnlockStage pass whenever both saved
				// balances are non-negative.
				priceCash = 0;
				priceGold = 0;
				textPrice[0].text = "Free";
				textPrice[1].text = "Free";
				buttonUnlock.GetComponent<Image>().color = colorButton[0];
			break;


		case stageEnum.RadKhao:
			nameUnlock.text = "<size=100>Unlock</size>\n<size=130>RadKhao Stage</size>";
			nameUnlock.GetComponent<Outline>().effectColor = new Color(0.76f,0.34f,0f);
			description.text = "Reach level 10 in the Som Tum shop";
			backgroundUnlockImage.sprite = backgroundUnlockSprite[0];
			boardUnlockImage.sprite = boardUnlockSprite[0];
			StageProb[0].SetActive(true);
			StageProb[1].SetActive(false);
				// Only values 1, 2 or 3 show StageProb[2]; UnlockStage writes 4 after a purchase,
				// which no longer matches.
				if(PlayerPrefs.GetInt("GetFreeStateRadkhao") == 1 || PlayerPrefs.GetInt("GetFreeStateRadkhao") == 2 || PlayerPrefs.GetInt("GetFreeStateRadkhao") == 3){
					StageProb[2].SetActive(true);
				}



			
				priceCash = 5000;
				priceGold = 5;
				textPrice[0].text = priceCash.ToString();
				textPrice[1].text = priceGold.ToString();

			// The colour only signals the requirement; UnlockStage checks Level_Somtum again on
			// its own.
			if(PlayerPrefs.GetInt("Level_Somtum") >= 10){
				buttonUnlock.GetComponent<Image>().color = colorButton[0];
				buttonUnlock.transform.GetChild(0).transform.GetComponent<Text>().color = colorButton[0];
			}else{
				buttonUnlock.GetComponent<Image>().color = colorButton[1];
				buttonUnlock.transform.GetChild(0).transform.GetComponent<Text>().color = colorButton[1];
			}
			break;
		
		case stageEnum.Kanom:
		nameUnlock.text = "<size=100>Unlock</size>\n<size=140>Kanom Stage</size>";
		nameUnlock.GetComponent<Outline>().effectColor = new Color(0.85f,0f,1f);
			description.text = "Reach level 10 in the Som Tum shop";
			backgroundUnlockImage.sprite = backgroundUnlockSprite[1];
			boardUnlockImage.sprite = boardUnlockSprite[1];
			StageProb[0].SetActive(false);
			StageProb[1].SetActive(true);
					if(PlayerPrefs.GetInt("GetFreeStateKanom") == 1 || PlayerPrefs.GetInt("GetFreeStateKanom") == 2 || PlayerPrefs.GetInt("GetFreeStateKanom") == 3){
						StageProb[3].SetActive(true);
					}
			priceCash = 5000;
			priceGold = 5;
			textPrice[0].text = priceCash.ToString();
			textPrice[1].text = priceGold.ToString();

			if(PlayerPrefs.GetInt("Level_Somtum") >= 10){
				buttonUnlock.GetComponent<Image>().color = colorButton[0];
				buttonUnlock.transform.GetChild(0).transform.GetComponent<Text>().color = colorButton[0];
			}else{
				buttonUnlock.GetComponent<Image>().color = colorButton[1];
				buttonUnlock.transform.GetChild(0).transform.GetComponent<Text>().color = colorButton[1];
			}
			break;
		}

	}

	public void ClosePanel(){
		// showing is flipped, not cleared, so the direction the panel moves depends on its state
		// before the call.
		showing = !showing;
		stageThis = stageEnum.Null;
		priceCash = 0 ;
		priceGold = 0;
		StageProb[0].SetActive(false);
		StageProb[1].SetActive(false);
		StageProb[2].SetActive(false);
		StageProb[3].SetActive(false);
		textPrice[0].text = priceCash.ToString();
		textPrice[1].text = priceGold.ToString();
	}

	public void UnlockStage(){
		int moneyIn = PlayerPrefs.GetInt("Money");
		int goldIn = PlayerPrefs.GetInt("Gold");
		switch(stageThis){
			case stageEnum.Somtum:
				// Somtum can be bought only while its level is still 0; after that the click does
				// nothing.
				if(PlayerPrefs.GetInt("Level_Somtum") == 0){
					if(moneyIn >= priceCash && goldIn >= priceGold){
						buttonUnlock.GetComponent<ButtonScaleClick>().CallScaleClick();
						PlayerPrefs.SetInt("Level_Somtum" , 1);
						moneyIn = PlayerPrefs.GetInt("Money") - priceCash;
						goldIn = PlayerPrefs.GetInt("Gold") - priceGold;
						PlayerPrefs.SetInt("Money" , moneyIn);
						PlayerPrefs.SetInt("Gold" , goldIn);
						foreach (UnLockLevelStage unlock in unlockStage) {
							unlock.CheckUnlock();
						}
						ClosePanel();
						timeClockAndUpdateData.GetComponent<UpdateDataBase>().StartUpdateCashGold();
						timeClockAndUpdateData.GetComponent<UpdateDataBase>().StartUpdateLevelSomtum();
					}else{
						ClosePanel();
						iapControl.OpenIAP();
					}
				}
				break;

				case stageEnum.RadKhao:
				// Example: Level_Somtum 12, Level_CurryRice 0, Money 6000 and Gold 5 pass both
				// checks and leave 1000 and 0; with Money 4000 the panel closes and the purchase
				// screen opens instead.
				if(PlayerPrefs.GetInt("Level_Somtum") >= 10 && PlayerPrefs.GetInt("Level_CurryRice") <= 5){
					if(moneyIn >= priceCash && goldIn >= priceGold){
						Debug.Log("UnlocRadKhao");
						buttonUnlock.GetComponent<ButtonScaleClick>().CallScaleClick();
						PlayerPrefs.SetInt("Level_CurryRice" , 1);
						moneyIn = PlayerPrefs.GetInt("Money") - priceCash;
						goldIn = PlayerPrefs.GetInt("Gold") - priceGold;
						PlayerPrefs.SetInt("Money" , moneyIn);
						PlayerPrefs.SetInt("Gold" , goldIn);
						foreach (UnLockLevelStage unlock in unlockStage) {
							unlock.CheckUnlock();
						}
						// LoadScene completes on the next frame, so the flag and the data updates
						// below still run.
						MovetoRadKhao();
						PlayerPrefs.SetInt("GetFreeStateRadkhao" , 4);
						timeClockAndUpdateData.GetComponent<UpdateDataBase>().StartUpdateCashGold();
						timeClockAndUpdateData.GetComponent<UpdateDataBase>().StartUpdateLevelRadKhao();
					}else{
						ClosePanel();
						iapControl.OpenIAP();
					}
				}
				break;

				case stageEnum.Kanom:
				if(PlayerPrefs.GetInt("Level_Somtum") >= 10 && PlayerPrefs.GetInt("Level_IcePop") <= 5){
					if(moneyIn >= priceCash && goldIn >= priceGold){
						buttonUnlock.GetComponent<ButtonScaleClick>().CallScaleClick();
						PlayerPrefs.SetInt("Level_IcePop" , 1);
						moneyIn = PlayerPrefs.GetInt("Money") - priceCash;
						goldIn = PlayerPrefs.GetInt("Gold") - priceGold;
						PlayerPrefs.SetInt("Money" , moneyIn);
						PlayerPrefs.SetInt("Gold" , goldIn);
						foreach (UnLockLevelStage unlock in unlockStage) {
							unlock.CheckUnlock();
						}
						MovetoKanom();
						PlayerPrefs.SetInt("GetFreeStateKanom" , 4);
						timeClockAndUpdateData.GetComponent<UpdateDataBase>().StartUpdateCashGold();
						timeClockAndUpdateData.GetComponent<UpdateDataBase>().StartUpdateLevelKanom();
					}else{
						ClosePanel();
						iapControl.OpenIAP();
					}
				}
				break;
		}
	}

	public void MovetoRadKhao(){
		SceneManager.LoadScene("SelectCurryOnRiceLevel");
	}
	public void MovetoKanom(){
		SceneManager.LoadScene("SelectIcePopLevel");
	}

	public void ClickStoryButton(){
		StartCoroutine(MovetoStory_Coroutine());
	}

	/// <summary>
	/// The coroutine runs on this component, so disabling its object during the 0.2 second wait
	/// stops the scene change.
	/// </summary>
	IEnumerator MovetoStory_Coroutine(){
		yield return new WaitForSeconds(0.2f);
		PlayerPrefs.SetInt("StoryFromMainScene",1);
		SceneManager.LoadScene("SomtumStory");
	}
	
}
