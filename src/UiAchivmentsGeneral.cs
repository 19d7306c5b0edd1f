/*
 * Drives one achievement entry, chosen by tpyeAchivments, from PlayerPrefs. Each achievement
 * compares a counter (or LevelPlayer) with a fixed target and keeps a flag key that is 0 until the
 * reward is collected and 1 after. Start runs CheckAchivments to set the reward amounts, progress
 * label, fill bar and collect button, and hooks RewardAchivment to the parent button. Update
 * repaints the localized description and the state sprite every frame. RewardAchivment, guarded by
 * canReward, writes the flag, adds money and gold to PlayerPrefs and reruns CheckAchivments so the
 * entry shows as complete.
 */
using UnityEngine;
using UnityEngine.UI;
using SmartLocalization;

public class UiAchivmentsGeneral : MonoBehaviour {

	/// <summary>
	/// Each value matches, by spelling, the string literal used as its PlayerPrefs flag key and
	/// LanguageManager text key; because the code uses literals, renaming a value does not rename
	/// those keys.
	/// </summary>
	public enum achivments{finsih25,finsih60,servePoliceman,serveNurses,serveHomeless,open2Resturant,open3Resturant,level10,serveAllClients};
	/// <summary>
	/// Chosen in the Inspector; it decides which counter, target, flag and reward pair every switch
	/// below uses.
	/// </summary>
	public achivments tpyeAchivments;

	/// <summary>
	/// Set true only by CheckAchivments, when the target is reached and the flag is still 0;
	/// cleared only in RewardAchivment after a claim, which keeps a second click from paying twice.
	/// </summary>
	public bool canReward;
	
	/// <summary>
	/// Filled every frame in Update from the localization key that matches the achievement.
	/// </summary>
	public Text description;
	
	public GameObject parent;
	private Image UiAchivment_Image;
	/// <summary>
	/// Indexed by state in Update: 0 when the target is not reached, 1 when it is reached but not
	/// collected, 2 once collected, so at least three sprites are needed.
	/// </summary>
	public Sprite[] UiAchivment_Sprite;

	/// <summary>
	/// Both reward amounts are overwritten by CheckAchivments from its per-achievement table on
	/// Start, so values set in the Inspector have no effect.
	/// </summary>
	public int moneyReward;
	public int goldReward;

	/// <summary>
	/// The bar's fill shows progress toward the target; the collect button image is enabled only
	/// while a reward can be collected.
	/// </summary>
	public Image AchivmentsBar_Img;
	public Image CollectButton_Img;

	/// <summary>
	/// Looked up by the object name PanelAchivments in Start; only its AchivmentsAnim is used, to
	/// reset its State parameter after a claim.
	/// </summary>
	private ControlPanelAchivments CoreAchivmentsScript;

	/// <summary>
	/// Index 0 is the progress or completion label, 1 the money amount, 2 the gold amount.
	/// </summary>
	public Text[] textAchivments = new Text[3];
	public Image[] picReward = new Image[2];

	// Use this for initialization
	void Start () {
		// Runs before UiAchivment_Image is fetched, which works because CheckAchivments only
		// touches the Inspector-assigned texts and images.
		CheckAchivments();
		UiAchivment_Image = GetComponent<Image>();
		// Clicking the parent button is the only path into RewardAchivment here; the same parent
		// must also carry a ButtonScaleClick for the click effect.
		parent.GetComponent<Button>().onClick.AddListener(RewardAchivment);

		CoreAchivmentsScript = GameObject.Find("PanelAchivments").GetComponent<ControlPanelAchivments>();
	}
	
	// Update is called once per frame
	void Update () {
		// Reads PlayerPrefs and the localization table every frame, so progress saved elsewhere
		// shows up without a call to CheckAchivments; the thresholds here repeat those in
		// CheckAchivments and must be changed together.
		switch(tpyeAchivments){
			case achivments.finsih25:
				description.text = LanguageManager.Instance.GetTextValue("finsih25");
			// Any nonzero flag means collected and shows sprite 2; otherwise the counter picks
			// sprite 0 below 25 and sprite 1 from 25 up, so 24 gives 0 and 25 gives 1.
			if(PlayerPrefs.GetInt("finsih25")== 0){
				if(PlayerPrefs.GetInt("noFinsih25") < 25){
					UiAchivment_Image.sprite = UiAchivment_Sprite[0];
				}else{
					UiAchivment_Image.sprite = UiAchivment_Sprite[1];
				}
			}else{
				UiAchivment_Image.sprite = UiAchivment_Sprite[2];
			}
			break;
			case achivments.finsih60:
				description.text = LanguageManager.Instance.GetTextValue("finsih60");
			if(PlayerPrefs.GetInt("finsih60")== 0){
				if(PlayerPrefs.GetInt("noFinsih60") < 60){
					UiAchivment_Image.sprite = UiAchivment_Sprite[0];
				}else{
					UiAchivment_Image.sprite = UiAchivment_Sprite[1];
				}
			}else{
				UiAchivment_Image.sprite = UiAchivment_Sprite[2];
			}
			break;
			case achivments.servePoliceman:
				description.text = LanguageManager.Instance.GetTextValue("servePoliceman");
			if(PlayerPrefs.GetInt("servePoliceman") == 0){
				if(PlayerPrefs.GetInt("noServePoliceman") < 250){
					UiAchivment_Image.sprite = UiAchivment_Sprite[0];
				}else{
					UiAchivment_Image.sprite = UiAchivment_Sprite[1];
				}
			}else{
				UiAchivment_Image.sprite = UiAchivment_Sprite[2];
			}
			break;
			case achivments.serveNurses:
				description.text = LanguageManager.Instance.GetTextValue("serveNurses");
			if(PlayerPrefs.GetInt("serveNurses") == 0){
				if(PlayerPrefs.GetInt("noServeNurses") < 300){
					UiAchivment_Image.sprite = UiAchivment_Sprite[0];
				}else{
					UiAchivment_Image.sprite = UiAchivment_Sprite[1];
				}
			}else{
				UiAchivment_Image.sprite = UiAchivment_Sprite[2];
			}
			break;
			case achivments.serveHomeless:
				description.text = LanguageManager.Instance.GetTextValue("serveHomeless");
			if(PlayerPrefs.GetInt("serveHomeless") == 0){
				if(PlayerPrefs.GetInt("noServeHomeless") < 20){
					UiAchivment_Image.sprite = UiAchivment_Sprite[0];
				}else{
					UiAchivment_Image.sprite = UiAchivment_Sprite[1];
				}
			}else{
				UiAchivment_Image.sprite = UiAchivment_Sprite[2];
			}
			break;
			case achivments.open2Resturant:
				description.text = LanguageManager.Instance.GetTextValue("open2Resturant");
			if(PlayerPrefs.GetInt("open2Resturant") == 0){
				// Compared against the raw count 2, while CheckAchivments displays the count minus
				// one over 1; both agree on when the target is reached.
				if(PlayerPrefs.GetInt("noOpen2Resturant") < 2){
					UiAchivment_Image.sprite = UiAchivment_Sprite[0];
				}else{
					UiAchivment_Image.sprite = UiAchivment_Sprite[1];
				}
			}else{
				UiAchivment_Image.sprite = UiAchivment_Sprite[2];
			}
			break;
			case achivments.open3Resturant:
				description.text = LanguageManager.Instance.GetTextValue("open3Resturant");
			if(PlayerPrefs.GetInt("open3Resturant") == 0){
				if(PlayerPrefs.GetInt("noOpen3Resturant") < 3){
					UiAchivment_Image.sprite = UiAchivment_Sprite[0];
				}else{
					UiAchivment_Image.sprite = UiAchivment_Sprite[1];
				}
			}else{
				UiAchivment_Image.sprite = UiAchivment_Sprite[2];
			}
			break;
			case achivments.level10:
				description.text = LanguageManager.Instance.GetTextValue("level10");
			if(PlayerPrefs.GetInt("level10") == 0){
				// Uses the player level rather than a dedicated counter: level 9 gives sprite 0,
				// level 10 gives sprite 1.
				if(PlayerPrefs.GetInt("LevelPlayer") < 10){
					UiAchivment_Image.sprite = UiAchivment_Sprite[0];
				}else{
					UiAchivment_Image.sprite = UiAchivment_Sprite[1];
				}
			}else{
				UiAchivment_Image.sprite = UiAchivment_Sprite[2];
			}
			break;
			case achivments.serveAllClients:
				description.text = LanguageManager.Instance.GetTextValue("serveAllClients");
			if(PlayerPrefs.GetInt("serveAllClients") == 0){
				if(PlayerPrefs.GetInt("noServeAllClients") < 1000){
					UiAchivment_Image.sprite = UiAchivment_Sprite[0];
				}else{
					UiAchivment_Image.sprite = UiAchivment_Sprite[1];
				}
			}else{
				UiAchivment_Image.sprite = UiAchivment_Sprite[2];
			}
			break;
		} //End Switch .....
	}
	
	/// <summary>
	/// Sets the reward amounts and refreshes the labels, bar and collect button from PlayerPrefs;
	/// it reads state only when called, so it runs on Start and again after each claim rather than
	/// every frame.
	/// </summary>
	public void CheckAchivments(){

		switch(tpyeAchivments){
		case achivments.finsih25:
			moneyReward = 4000;
			goldReward = 8;
		// Collect is offered only when the counter has reached the target and the flag is still 0;
		// the collect button then takes the place of the progress label.
		if(PlayerPrefs.GetInt("noFinsih25") >= 25 && PlayerPrefs.GetInt("finsih25") == 0){
				canReward = true;
				textAchivments[0].enabled = false;
				CollectButton_Img.enabled = true;
			}else{
				textAchivments[0].enabled = true;
				CollectButton_Img.enabled = false;
			}
			
			// Only flag values 0 and 1 are handled; any other value leaves the labels as they
			// were.
			switch(PlayerPrefs.GetInt("finsih25")){
			case 0 :
				// With noFinsih25 at 10 the label reads 10/25 and the bar fill is 10/25f = 0.4;
				// the float divisor keeps integer division from rounding this down to 0.
				textAchivments[0].text = PlayerPrefs.GetInt("noFinsih25").ToString()+"/25";
				AchivmentsBar_Img.fillAmount = PlayerPrefs.GetInt("noFinsih25")/25f;
				textAchivments[0].alignment = TextAnchor.UpperCenter;
				textAchivments[0].color = Color.black;
				textAchivments[1].text = moneyReward.ToString();
				textAchivments[2].text = goldReward.ToString();
				picReward[0].enabled = true;
				picReward[1].enabled = true;
			break;
			case 1 :
				// Completed entries show a fixed two-line string rather than a LanguageManager
				// value, and blank out the reward amounts and icons.
				textAchivments[0].text = "Achivment\nComplete";
				textAchivments[0].alignment = TextAnchor.MiddleCenter;
				textAchivments[0].color = Color.black;
				textAchivments[1].text = string.Empty;
				textAchivments[2].text = string.Empty;
				picReward[0].enabled = false;
				picReward[1].enabled = false;
			break;
			}
			break;
		case achivments.finsih60:
			// Each case sets its own reward pair before the labels are built, so the amounts shown
			// and the amounts paid always come from the same place.
			moneyReward = 8000;
			goldReward = 12;
			if(PlayerPrefs.GetInt("noFinsih60") >= 60&& PlayerPrefs.GetInt("finsih60") == 0){
				canReward = true;
				textAchivments[0].enabled = false;
				CollectButton_Img.enabled = true;
			}else{
				textAchivments[0].enabled = true;
				CollectButton_Img.enabled = false;
			}
			
			switch(PlayerPrefs.GetInt("finsih60")){
			case 0 :
				textAchivments[0].text = PlayerPrefs.GetInt("noFinsih60").ToString()+"/60";
				AchivmentsBar_Img.fillAmount = PlayerPrefs.GetInt("noFinsih60")/60f;
				textAchivments[0].alignment = TextAnchor.UpperCenter;
				textAchivments[0].color = Color.black;
				textAchivments[1].text = moneyReward.ToString();
				textAchivments[2].text = goldReward.ToString();
				picReward[0].enabled = true;
				picReward[1].enabled = true;
			break;
			case 1 :
				textAchivments[0].text = "Achivment\nComplete";
				textAchivments[0].alignment = TextAnchor.MiddleCenter;
				textAchivments[0].color = Color.black;
				textAchivments[1].text = string.Empty;
				textAchivments[2].text = string.Empty;
				picReward[0].enabled = false;
				picReward[1].enabled = false;
			break;
			}
			break;
		case achivments.servePoliceman:
			moneyReward = 1000;
			goldReward = 2;
			if(PlayerPrefs.GetInt("noServePoliceman") >= 250 && PlayerPrefs.GetInt("servePoliceman") == 0){
				canReward = true;
				textAchivments[0].enabled = false;
				CollectButton_Img.enabled = true;
			}else{
				textAchivments[0].enabled = true;
				CollectButton_Img.enabled = false;
			}
			
			switch(PlayerPrefs.GetInt("servePoliceman")){
			case 0 :
				// With noServePoliceman at 125 this reads 125/250 and the bar is half full.
				textAchivments[0].text = PlayerPrefs.GetInt("noServePoliceman").ToString()+"/250";
				AchivmentsBar_Img.fillAmount = PlayerPrefs.GetInt("noServePoliceman")/250f;
				textAchivments[0].alignment = TextAnchor.UpperCenter;
				textAchivments[0].color = Color.black;
				textAchivments[1].text = moneyReward.ToString();
				textAchivments[2].text = goldReward.ToString();
				picReward[0].enabled = true;
				picReward[1].enabled = true;
			break;
			case 1 :
				textAchivments[0].text = "Achivment\nComplete";
				textAchivments[0].alignment = TextAnchor.MiddleCenter;
				textAchivments[0].color = Color.black;
				textAchivments[1].text = string.Empty;
				textAchivments[2].text = string.Empty;
				picReward[0].enabled = false;
				picReward[1].enabled = false;
			break;
			}
			break;
		case achivments.serveNurses:
			moneyReward = 1000;
			goldReward = 2;
			if(PlayerPrefs.GetInt("noServeNurses") >= 300 && PlayerPrefs.GetInt("serveNurses") == 0){
				canReward = true;
				textAchivments[0].enabled = false;
				CollectButton_Img.enabled = true;
			}else{
				textAchivments[0].enabled = true;
				CollectButton_Img.enabled = false;
			}
			
			switch(PlayerPrefs.GetInt("serveNurses")){
			case 0 :
				textAchivments[0].text = PlayerPrefs.GetInt("noServeNurses").ToString()+"/300";
				AchivmentsBar_Img.fillAmount = PlayerPrefs.GetInt("noServeNurses")/300f;
				textAchivments[0].alignment = TextAnchor.UpperCenter;
				textAchivments[0].color = Color.black;
				textAchivments[1].text = moneyReward.ToString();
				textAchivments[2].text = goldReward.ToString();
				picReward[0].enabled = true;
				picReward[1].enabled = true;
			break;
			case 1 :
				textAchivments[0].text = "Achivment\nComplete";
				textAchivments[0].alignment = TextAnchor.MiddleCenter;
				textAchivments[0].color = Color.black;
				textAchivments[1].text = string.Empty;
				textAchivments[2].text = string.Empty;
				picReward[0].enabled = false;
				picReward[1].enabled = false;
			break;
			}
			break;
		case achivments.serveHomeless:
			moneyReward = 1000;
			goldReward = 5;
			if(PlayerPrefs.GetInt("noServeHomeless") >= 20 && PlayerPrefs.GetInt("serveHomeless") == 0){
				canReward = true;
				textAchivments[0].enabled = false;
				CollectButton_Img.enabled = true;
			}else{
				textAchivments[0].enabled = true;
				CollectButton_Img.enabled = false;
			}
			
			switch(PlayerPrefs.GetInt("serveHomeless")){
			case 0 :
				textAchivments[0].text = PlayerPrefs.GetInt("noServeHomeless").ToString()+"/20";
				AchivmentsBar_Img.fillAmount = PlayerPrefs.GetInt("noServeHomeless")/20f;
				textAchivments[0].alignment = TextAnchor.UpperCenter;
				textAchivments[0].color = Color.black;
				textAchivments[1].text = moneyReward.ToString();
				textAchivments[2].text = goldReward.ToString();
				picReward[0].enabled = true;
				picReward[1].enabled = true;
			break;
			case 1 :
				textAchivments[0].text = "Achivment\nComplete";
				textAchivments[0].alignment = TextAnchor.MiddleCenter;
				textAchivments[0].color = Color.black;
				textAchivments[1].text = string.Empty;
				textAchivments[2].text = string.Empty;
				picReward[0].enabled = false;
				picReward[1].enabled = false;
			break;
			}
			break;
		case achivments.open2Resturant:
			moneyReward = 2000;
			goldReward = 5;
			if(PlayerPrefs.GetInt("noOpen2Resturant") >= 2  && PlayerPrefs.GetInt("open2Resturant") == 0){
				canReward = true;
				textAchivments[0].enabled = false;
				CollectButton_Img.enabled = true;
			}else{
				textAchivments[0].enabled = true;
				CollectButton_Img.enabled = false;
			}
			
			switch(PlayerPrefs.GetInt("open2Resturant")){
			case 0 :
				// The count is shown offset by one against a target of 1: with noOpen2Resturant at
				// 1 the label is 0/1 and the bar empty, at 2 it is 1/1 and full, matching the >= 2
				// test above.
				textAchivments[0].text = (PlayerPrefs.GetInt("noOpen2Resturant")-1).ToString()+"/1";
				AchivmentsBar_Img.fillAmount = (PlayerPrefs.GetInt("noOpen2Resturant")-1)/1f;
				textAchivments[0].alignment = TextAnchor.UpperCenter;
				textAchivments[0].color = Color.black;
				textAchivments[1].text = moneyReward.ToString();
				textAchivments[2].text = goldReward.ToString();
				picReward[0].enabled = true;
				picReward[1].enabled = true;
			break;
			case 1 :
				textAchivments[0].text = "Achivment\nComplete";
				textAchivments[0].alignment = TextAnchor.MiddleCenter;
				textAchivments[0].color = Color.black;
				textAchivments[1].text = string.Empty;
				textAchivments[2].text = string.Empty;
				picReward[0].enabled = false;
				picReward[1].enabled = false;
			break;
			}
			break;
		case achivments.open3Resturant:
			moneyReward = 5000;
			goldReward = 8;
			if(PlayerPrefs.GetInt("noOpen3Resturant") >= 3  && PlayerPrefs.GetInt("open3Resturant") == 0){
				canReward = true;
				textAchivments[0].enabled = false;
				CollectButton_Img.enabled = true;
			}else{
				textAchivments[0].enabled = true;
				CollectButton_Img.enabled = false;
			}
			
			switch(PlayerPrefs.GetInt("open3Resturant")){
			case 0 :
				// Same offset with a target of 2: a count of 2 reads 1/2 with the bar half full,
				// and 3 reads 2/2.
				textAchivments[0].text = (PlayerPrefs.GetInt("noOpen3Resturant")-1).ToString()+"/2";
				AchivmentsBar_Img.fillAmount = (PlayerPrefs.GetInt("noOpen3Resturant")-1)/2f;
				textAchivments[0].alignment = TextAnchor.UpperCenter;
				textAchivments[0].color = Color.black;
				textAchivments[1].text = moneyReward.ToString();
				textAchivments[2].text = goldReward.ToString();
				picReward[0].enabled = true;
				picReward[1].enabled = true;
			break;
			case 1 :
				textAchivments[0].text = "Achivment\nComplete";
				textAchivments[0].alignment = TextAnchor.MiddleCenter;
				textAchivments[0].color = Color.black;
				textAchivments[1].text = string.Empty;
				textAchivments[2].text = string.Empty;
				picReward[0].enabled = false;
				picReward[1].enabled = false;
			break;
			}
			break;
		case achivments.level10:
			moneyReward = 5000;
			goldReward = 8;
			// Progress comes from LevelPlayer, so reaching level 10 opens the reward without any
			// separate counter.
			if(PlayerPrefs.GetInt("LevelPlayer") >= 10 && PlayerPrefs.GetInt("level10") == 0){
				canReward = true;
				textAchivments[0].enabled = false;
				CollectButton_Img.enabled = true;
			}else{
				textAchivments[0].enabled = true;
				CollectButton_Img.enabled = false;
			}
			
			switch(PlayerPrefs.GetInt("level10")){
			case 0 :
				textAchivments[0].text = PlayerPrefs.GetInt("LevelPlayer").ToString()+"/10";
				AchivmentsBar_Img.fillAmount = PlayerPrefs.GetInt("LevelPlayer")/10f;
				textAchivments[0].alignment = TextAnchor.UpperCenter;
				textAchivments[0].color = Color.black;
				textAchivments[1].text = moneyReward.ToString();
				textAchivments[2].text = goldReward.ToString();
				picReward[0].enabled = true;
				picReward[1].enabled = true;
			break;
			case 1 :
				textAchivments[0].text = "Achivment\nComplete";
				textAchivments[0].alignment = TextAnchor.MiddleCenter;
				textAchivments[0].color = Color.black;
				textAchivments[1].text = string.Empty;
				textAchivments[2].text = string.Empty;
				picReward[0].enabled = false;
				picReward[1].enabled = false;
			break;
			}
			break;
		case achivments.serveAllClients:
			moneyReward = 8000;
			goldReward = 10;
			if(PlayerPrefs.GetInt("noServeAllClients") >= 1000 && PlayerPrefs.GetInt("serveAllClients") == 0){
				canReward = true;
				textAchivments[0].enabled = false;
				CollectButton_Img.enabled = true;
			}else{
				textAchivments[0].enabled = true;
				CollectButton_Img.enabled = false;
			}
			
			switch(PlayerPrefs.GetInt("serveAllClients")){
			case 0 :
				// With 500 clients served this reads 500/1000 and the bar is half full.
				textAchivments[0].text = PlayerPrefs.GetInt("noServeAllClients").ToString()+"/1000";
				AchivmentsBar_Img.fillAmount = PlayerPrefs.GetInt("noServeAllClients")/1000f;
				textAchivments[0].alignment = TextAnchor.UpperCenter;
				textAchivments[0].color = Color.black;
				textAchivments[1].text = moneyReward.ToString();
				textAchivments[2].text = goldReward.ToString();
				picReward[0].enabled = true;
				picReward[1].enabled = true;
			break;
			case 1 :
				textAchivments[0].text = "Achivment\nComplete";
				textAchivments[0].alignment = TextAnchor.MiddleCenter;
				textAchivments[0].color = Color.black;
				textAchivments[1].text = string.Empty;
				textAchivments[2].text = string.Empty;
				picReward[0].enabled = false;
				picReward[1].enabled = false;
			break;
			}
			break;
		} //End Switch .....

	}
	
	/// <summary>
	/// Pays a reward at most once per ready state: canReward gates the whole body, and the flag
	/// written below keeps CheckAchivments from setting it true again.
	/// </summary>
	public void RewardAchivment(){
		if(canReward){
			
			GeneralSoundManager.Instance.PlaySoundGetMoney();
			
			// Starts the parent's ScaleClick coroutine, which lowers its scale step and raises it
			// again 0.1 seconds later, within ButtonScaleClick's clamp.
			parent.GetComponent<ButtonScaleClick>().CallScaleClick();
			switch(tpyeAchivments){
			case achivments.finsih25:
					// Writing the flag before the CheckAchivments call below lets that call see
					// the claim and switch the entry to its completed look.
					PlayerPrefs.SetInt("finsih25",1);
				break;
				case achivments.finsih60:
					PlayerPrefs.SetInt("finsih60",1);
				break;
				case achivments.servePoliceman:
					PlayerPrefs.SetInt("servePoliceman",1);
				break;
				case achivments.serveNurses:
					PlayerPrefs.SetInt("serveNurses",1);
				break;
				case achivments.serveHomeless:
					PlayerPrefs.SetInt("serveHomeless",1);
				break;
				case achivments.open2Resturant:
					PlayerPrefs.SetInt("open2Resturant",1);
				break;
				case achivments.open3Resturant:
					PlayerPrefs.SetInt("open3Resturant",1);
				break;
				case achivments.level10:
					PlayerPrefs.SetInt("level10",1);
				break;
				case achivments.serveAllClients:
					PlayerPrefs.SetInt("serveAllClients",1);
				break;
			} //End Switch...
			
			// Money and Gold are each read, increased by the amounts CheckAchivments set for this
			// achievement, and written back to PlayerPrefs.
			int g = PlayerPrefs.GetInt("Money");
			g = g + moneyReward;
			PlayerPrefs.SetInt("Money",g);
			
			int r = PlayerPrefs.GetInt("Gold");
			r = r + goldReward;
			PlayerPrefs.SetInt("Gold",r);
			
			// An object tagged TimeClock must exist and carry UpdateDataBase; StartUpdateCashGold
			// is called only after both totals are saved.
			GameObject t = GameObject.FindGameObjectWithTag("TimeClock");
			t.GetComponent<UpdateDataBase>().StartUpdateCashGold();
			
			// Reruns with the flag now 1: the label becomes the completed text, the collect button
			// is hidden and canReward is not set again.
			CheckAchivments();
			canReward = false;
			// Resets the achievements panel animator's State integer to 0 once the claim is done.
			CoreAchivmentsScript.AchivmentsAnim.SetInteger("State",0);
		} //End If ...
	}//End Func...
}
