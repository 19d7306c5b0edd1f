using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CheckConnect : MonoBehaviour {


	private int levelSpeedGasInSomtum = 0;

	private int levelSpeedMortar = 0;

	private int levelSpeedPotInSomtum = 0;

	private int levelSpeedChickenSomtum = 0;

	private int levelSpeedPapaya = 0;

	private int levelGasInSomtum = 0;

	private int levelTrayChickenSomtum = 0;

	private int levelStickRiceFood = 0;

	private int levelGrillSomtum = 0;

	private int levelSomtumFood = 0;

	private int levelPapaya = 0;

	private int levelTraySomtum = 0;

	private int levelNoMortar = 0;

	private int levelChickenFood = 0;

	private int levelWaterSomtum = 0;

	private int customerWaittimesSomtum = 0;

	private int levelLabFood = 0;

	private int levelTrayLabInSomtum = 0;

	private int extraClientSomtum = 0;

	private int moneyBonusSomtum = 0;

	private int levelRiceCurryRice = 0;

	private int levelTrayCurryRice = 0;

	private int levelKraPaoCurryRice = 0;

	private int levelPudPhukCurryRice = 0;

	private int levelMooWanCurryRice = 0;

	private int levelYumCurryRice = 0;

	private int levelGaengKeowWanCurryRice = 0;

	private int levelGangJudCurryRice = 0;

	private int levelKaiDaowCurryRice = 0;

	private int levelOmeletCurryRice = 0;

	private int levelBowlOmeletCurryRice = 0;

	private int levelTrayEggNumberCurryRice = 0;

	private int levelGasTimesCurryRice = 0;

	private int levelSpeedPanCurryRice = 0;

	private int levelFishFriedCurryRice = 0;

	private int levelTrayFishNumberCurryRice = 0;

	private int levelGasFishCurryRice = 0;

	private int levelSpeedFishCurryRice = 0;

	private int levelChilliSauceCurryRice = 0;

	private int levelWaterCurryRice = 0;

	private int customerWaittimesCurryRice = 0;

	private int extraClientCurryRice = 0;

	private int moneyBonusCurryRice = 0;


	private int levelTrayIcePop = 0;

	private int levelWaterNutIcePop = 0;

	private int levelBlackJellyIcePop = 0;

	private int levelBlueJellyIcePop = 0;

	private int levelCrispyWaterIcePop = 0;

	private int levelCornIcePop = 0;

	private int levelBowlIcePop = 0;

	private int levelWaterRedIcePop = 0;

	private int levelWaterGreenIcePop = 0;

	private int levelTrayeMangoCocoNutMilkIcePop = 0;

	private int levelSpeedMangoIcePop = 0;

	private int levelNumberMangoIcePop = 0;

	private int levelNumBerMangoInDishIcePop = 0;

	private int levelMangoCocoNutMilkIcePop = 0;

	private int levelWaterIcePop = 0;

	private int levelSpeedStoveIcePop = 0;

	private int levelTrayeKhaNomKrokIcePop = 0;

	private int levelKhanomKrokIcePop = 0;

	private int levelWaffleIcePop = 0;

	private int levelWaffleCornIcePop = 0;

	private int levelWaffleCurrantIcePop = 0;

	private int levelStoveWaffleIcePop = 0;

	private int levelTrayWaffleIcePop = 0;

	private int customerWaittimesIcePop = 0;

	private int extraClientIcePop = 0;

	private int moneyBonusIcePop = 0;

	private int airConLevelCurryRice = 0;

	private int decorationLevelCurryRice = 0;

	private int tableLevelCurryRice = 0;

	private int entertainmentLevelCurryRice = 0;

	private int parkingLevelCurryRice = 0;

	private int fridgeLevelCurryRice = 0;

	private int nameResLevelCurryRice = 0;

	private int gardenLevelCurryRice = 0;

	private int cleanerLevelCurryRice = 0;

	private int shopDesignLevelCurryRice = 0;

	private int showLevelIcePop = 0;

	private int statueLevelIcePop = 0;

	private int chairLevelIcePop = 0;

	private int flagLevelIcePop = 0;

	private int counterLevelIcePop = 0;

	private int iceboxLevelIcePop = 0;

	private int signLevelIcePop = 0;

	private int cashierLevelIcePop = 0;

	private int workerLevelIcePop = 0;

	private int backdropLevelIcePop = 0;

	int usercount = 0;

	private int radioLevelSomtum = 0;

	private int fanLevelSomtum = 0;

	private int umbellaLevelSomtum = 0;

	private int tableLevelSomtum = 0;

	private int vehicleLevelSomtum = 0;

	private int cookerHoodLevelSomtum = 0;

	private int luckyLevelSomtum = 0;

	private int signsLightLevelSomtum = 0;

	private int sinkLevelSomtum = 0;

	private int signsShopLevelSomtum = 0;

	public Text text;

	public float processBar;

	public float process;

	public Image barProcess;

	public GameObject TimeClock;

	public string IdUser, IdString;

	int level, xp, cash, gold, unlocksomtum, unlockradkhao, unlockKanom;

	DateTime thisday;

	void Start () {

		text.text = ".........";

		processBar = 0;
		// Get Build ID
		#if UNITY_ANDROID
		AndroidJavaObject buildandroid = new AndroidJavaObject("android.os.Build");
		IdUser = buildandroid.GetStatic<string>("SERIAL");
		#else
		if (string.IsNullOrEmpty (IdUser)) {
			if (PlayerPrefs.HasKey ("IdUser")) {
				IdUser = PlayerPrefs.GetString ("IdUser");
			} else {
				StartCoroutine ("GenerateCountUserName");
				return;
			}
		}
		#endif

		if (IdUser != "Error") {

			PlayerPrefs.SetString ("IdUser", IdUser);
			StartCoroutine ("CheckTryConnect");

		} else {

			text.text = "Error!!";

		}
		
	}
	IEnumerator GenerateCountUserName()
	{
		WWWForm formcountuser = new WWWForm ();
		formcountuser.AddField ("action", "getvalue");

		WWW CountUserQuery = new WWW("http://gamedata.example/SomtumUserCount.php",formcountuser);

		yield return CountUserQuery;

		if(CountUserQuery.error != null)
		{
			Debug.Log("Error : "+ CountUserQuery.error);
			IdUser = "Error";
		}
		else
		{
			usercount = int.Parse (CountUserQuery.text);
			IdUser = "iOSUser" + usercount;
		}

		if (IdUser != "Error") {
			PlayerPrefs.SetString ("IdUser", IdUser);
			StartCoroutine ("CheckTryConnect");
		} else {
			text.text = "Error!!";
		}
	

	}

	IEnumerator CheckTryConnect()
	{

		processBar = 0;

		yield return new WaitForSeconds (0.5f);
		text.text = ".....Checking device.....";

		yield return new WaitForSeconds (1f);


		switch (Application.internetReachability) {
		case NetworkReachability.ReachableViaLocalAreaNetwork:
			text.text = "Wifi network";
			StartCoroutine ("Connecking");
			processBar = processBar + 20;
			break;
		
		case NetworkReachability.ReachableViaCarrierDataNetwork:
			text.text = "Data network";
			StartCoroutine ("Connecking");
			processBar = processBar + 20;
			break;
		
		case NetworkReachability.NotReachable:
			text.text = "No Connection";
			yield return new WaitForSeconds (3.5f);
			StartCoroutine ("CheckTryConnect");
			break;
		
		}


	}

	IEnumerator Connecking()
	{
		yield return new WaitForSeconds (1f);
		processBar = processBar + 25;
		WWWForm form = new WWWForm();
		form.AddField ("action", "read");
		form.AddField ("id", IdUser);

		WWW getId = new WWW("http://gamedata.example/SomtumData.php",form);
		text.text = "Connecting...";

		yield return getId;


		if(getId.error != null)
		{
			text.text = "Error";
			StartCoroutine ("CheckTryConnect");
		}
		else if (getId.text == string.Empty)
		{
			text.text = "New User";
			StartCoroutine ("CreateNewUser");
			processBar = processBar +10;
		}
		else
		{
			text.text = "Load Data";
			StartCoroutine ("LoadData");
			processBar = processBar +20;
		}
	}

	private string GetDataValue(string data, string index) 
	{
		int start = data.IndexOf(index);
		if (start < 0) return string.Empty;
		string value = data.Substring(start + index.Length);
		if (value.Contains("|")) value = value.Remove(value.IndexOf("|"));
		return value;
	}

	IEnumerator CreateNewUser()
	{
		PlayerPrefs.SetInt ("RateUs", 0);

		//Analytics Setting
		 
		PlayerPrefs.SetInt ("AnalyticsSomtumFunnelRev01", 0);
		PlayerPrefs.SetInt ("AnalyticsRadkhaoFunnel", 0);
		PlayerPrefs.SetInt ("AnalyticsKanomFunnel", 0);

		// Create New User
		WWWForm form = new WWWForm ();
		form.AddField ("action", "insert");

		form.AddField ("id", IdUser);
		PlayerPrefs.SetString ("IdUser", IdUser);

		form.AddField("level", 1);
		form.AddField ("xp", 0);
		form.AddField ("cash", 0);
		form.AddField ("gold", 0);

		form.AddField("unlocksomtum", 1);

		form.AddField ("levelNoMortar", 1);

		form.AddField ("levelSpeedMortar", 0);
		form.AddField ("levelSomtumFood", 0);
		form.AddField ("levelSpeedPapaya", 0);
		form.AddField ("levelPapaya", 0);
		form.AddField ("levelTraySomtum", 0);


		form.AddField ("levelStickRiceFood", 0);
		form.AddField ("levelGrillSomtum", 0);
		form.AddField ("levelSpeedChickenSomtum", 0);
		form.AddField ("levelChickenFood", 0);
		form.AddField ("levelTrayChickenSomtum", 0);

		form.AddField ("levelWaterSomtum", 0);
		form.AddField ("levelSpeedGasInSomtum", 0);
		form.AddField ("levelGasLaabInSomtum", 0);
		form.AddField ("levelSpeedPotInSomtum", 0);
		form.AddField ("levelLabFood", 0);
		form.AddField ("levelTrayLabInSomtum", 0);

		form.AddField ("customerWaittimesSomtum", 0);
		form.AddField ("extraClientSomtum", 0);
		form.AddField ("moneyBonusSomtum",0);

		form.AddField ("radioLevelSomtum", 0);
		form.AddField ("fanLevelSomtum", 0);
		form.AddField ("umbellaLevelSomtum", 0);
		form.AddField ("tableLevelSomtum", 0);
		form.AddField ("vehicleLevelSomtum", 0);
		form.AddField ("cookerHoodLevelSomtum", 0);
		form.AddField ("luckyLevelSomtum", 0);
		form.AddField ("signsLightLevelSomtum", 0);
		form.AddField ("sinkLevelSomtum", 0);
		form.AddField ("signsShopLevelSomtum", 0);

		form.AddField ("unlockRadKhao", 0);
			
		form.AddField ("levelRiceCurryRice", 0);
		form.AddField ("levelTrayCurryRice", 0);
		form.AddField ("levelKraPaoCurryRice", 0);
		form.AddField ("levelPudPhukCurryRice", 0);
		form.AddField ("levelMooWanCurryRice", 0);
		form.AddField ("levelYumCurryRice", 0);
		form.AddField ("levelGaengKeowWanCurryRice", 0);
		form.AddField ("levelGangJudCurryRice", 0);
		form.AddField ("levelKaiDaowCurryRice", 0);
		form.AddField ("levelOmeletCurryRice", 0);
		form.AddField ("levelBowlOmeletCurryRice", 0);
		form.AddField ("levelTrayEggNumberCurryRice", 0);
		form.AddField ("levelGasTimesCurryRice", 0);
		form.AddField ("levelSpeedPanCurryRice", 0);
		form.AddField ("levelFishFriedCurryRice", 0);
		form.AddField ("levelTrayFishNumberCurryRice", 0);
		form.AddField ("levelGasFishCurryRice", 0);
		form.AddField ("levelSpeedFishCurryRice", 0);
		form.AddField ("levelChilliSauceCurryRice", 0);
		form.AddField ("levelWaterCurryRice", 0);
		form.AddField ("customerWaittimesCurryRice", 0);
		form.AddField ("extraClientCurryRice", 0);
		form.AddField ("moneyBonusCurryRice", 0);
		form.AddField ("airConLevelCurryRice", 0);
		form.AddField ("decorationLevelCurryRice", 0);
		form.AddField ("tableLevelCurryRice", 0);
		form.AddField ("entertainmentLevelCurryRice", 0);
		form.AddField ("parkingLevelCurryRice", 0);
		form.AddField ("fridgeLevelCurryRice", 0);
		form.AddField ("nameResLevelCurryRice", 0);
		form.AddField ("gardenLevelCurryRice", 0);
		form.AddField ("cleanerLevelCurryRice", 0);
		form.AddField ("shopDesignLevelCurryRice", 0);

		form.AddField ("unlockKanom", 0);

		form.AddField ("levelTrayIcePop", 0);
		form.AddField ("levelWaterNutIcePop", 0);
		form.AddField ("levelBlackJellyIcePop", 0);
		form.AddField ("levelBlueJellyIcePop", 0);
		form.AddField ("levelCrispyWaterIcePop", 0);
		form.AddField ("levelCornIcePop", 0);
		form.AddField ("levelBowlIcePop", 0);
		form.AddField ("levelWaterRedIcePop", 0);
		form.AddField ("levelWaterGreenIcePop", 0);
		form.AddField ("levelTrayeMangoCocoNutMilkIcePop", 0);
		form.AddField ("levelSpeedMangoIcePop", 0);
		form.AddField ("levelNumberMangoIcePop", 0);
		form.AddField ("levelNumBerMangoInDishIcePop", 0);
		form.AddField ("levelMangoCocoNutMilkIcePop", 0);
		form.AddField ("levelWaterIcePop",0);
		form.AddField ("levelSpeedStoveIcePop", 0);
		form.AddField ("levelTrayeKhaNomKrokIcePop", 0);
		form.AddField ("levelKhanomKrokIcePop", 0);
		form.AddField ("levelWaffleIcePop", 0);
		form.AddField ("levelWaffleCornIcePop", 0);
		form.AddField ("levelWaffleCurrantIcePop", 0);
		form.AddField ("levelStoveWaffleIcePop", 0);
		form.AddField ("levelTrayWaffleIcePop", 0);
		form.AddField ("customerWaittimesIcePop", 0);
		form.AddField ("extraClientIcePop", 0);
		form.AddField ("moneyBonusIcePop", 0);

		form.AddField ("showLevelIcePop", 0);
		form.AddField ("statueLevelIcePop", 0);
		form.AddField ("chairLevelIcePop", 0);
		form.AddField ("flagLevelIcePop", 0);
		form.AddField ("counterLevelIcePop", 0);
		form.AddField ("iceboxLevelIcePop", 0);
		form.AddField ("signLevelIcePop", 0);
		form.AddField ("cashierLevelIcePop", 0);
		form.AddField ("workerLevelIcePop", 0);
		form.AddField ("backdropLevelIcePop", 0);

		for (int i = 1; i < 36; i++) {
			form.AddField ("somtumLevel" + i + "Star", 0);
		}
		for (int i = 1; i < 36; i++) {
			form.AddField ("radKhaoLevel" + i + "Star", 0);
		}
		for (int i = 1; i < 36; i++) {
			form.AddField ("kanomLevel" + i + "Star", 0);
		}

		WWW insertData = new WWW ("http://gamedata.example/SomtumData.php",form);

		yield return insertData;
		processBar = processBar + 10;


		StartCoroutine ("LoadData");
	}

	IEnumerator LoadData()
	{
		yield return new WaitForSeconds (1);

		WWWForm form = new WWWForm ();
		form.AddField ("action", "read");
		form.AddField ("id", IdUser);

		WWW getId = new WWW ("http://gamedata.example/SomtumData.php", form);

		yield return getId;

		IdString = getId.text; // get string form http://
		if(getId.error != null)
		{
			text.text = "Error";

			StartCoroutine ("CheckTryConnect");
		}
		else
		{
			processBar = processBar + 15;

			// Leng Day
			yield return new WaitForSeconds (2);


			// int ....  Direct form string to int
			int.TryParse (GetDataValue (IdString, "Level:"), out level);

			int.TryParse (GetDataValue (IdString, "Xp:"), out xp);

			int.TryParse (GetDataValue (IdString, "Cash:"), out cash);

			int.TryParse (GetDataValue (IdString, "Gold:"), out gold);

			int.TryParse (GetDataValue (IdString, "UnlockSomtum:"), out unlocksomtum);


			int.TryParse (GetDataValue (IdString, "LevelNoMortar:"), out levelNoMortar);

			int.TryParse (GetDataValue (IdString, "LevelSpeedMortar:"), out levelSpeedMortar);

			int.TryParse (GetDataValue (IdString, "LevelSomtumFood:"), out levelSomtumFood);

			int.TryParse (GetDataValue (IdString, "LevelSpeedPapaya:"), out levelSpeedPapaya);

			int.TryParse (GetDataValue (IdString, "LevelPapaya:"), out levelPapaya);

			int.TryParse (GetDataValue (IdString, "LevelTraySomtum:"), out levelTraySomtum);


			int.TryParse (GetDataValue (IdString, "LevelStickRiceFood:"), out levelStickRiceFood);

			int.TryParse (GetDataValue (IdString, "LevelGrillSomtum:"), out levelGrillSomtum);

			int.TryParse (GetDataValue (IdString, "LevelSpeedChickenSomtum:"), out levelSpeedChickenSomtum);

			int.TryParse (GetDataValue (IdString, "LevelChickenFood:"), out levelChickenFood);

			int.TryParse (GetDataValue (IdString, "LevelTrayChickenSomtum:"), out levelTrayChickenSomtum);


			int.TryParse (GetDataValue (IdString, "LevelWaterSomtum:"), out levelWaterSomtum);

			int.TryParse (GetDataValue (IdString, "LevelSpeedGasInSomtum:"), out levelSpeedGasInSomtum);

			int.TryParse (GetDataValue (IdString, "LevelGasLaabInSomtum:"), out levelGasInSomtum);

			int.TryParse (GetDataValue (IdString, "LevelSpeedPotInSomtum:"), out levelSpeedPotInSomtum);

			int.TryParse (GetDataValue (IdString, "LevelLabFood:"), out levelLabFood);

			int.TryParse (GetDataValue (IdString, "LevelTrayLabInSomtum:"), out levelTrayLabInSomtum);
		
			int.TryParse (GetDataValue (IdString, "CustomerWaittimesSomtum:"), out customerWaittimesSomtum);

			int.TryParse (GetDataValue (IdString, "ExtraClientSomtum:"), out extraClientSomtum);

			int.TryParse (GetDataValue (IdString, "MoneyBonusSomtum:"), out moneyBonusSomtum);

			int.TryParse (GetDataValue (IdString, "RadioLevelSomtum:"), out radioLevelSomtum);

			int.TryParse (GetDataValue (IdString, "FanLevelSomtum:"), out fanLevelSomtum);

			int.TryParse (GetDataValue (IdString, "UmbellaLevelSomtum:"), out umbellaLevelSomtum);

			int.TryParse (GetDataValue (IdString, "TableLevelSomtum:"), out tableLevelSomtum);

			int.TryParse (GetDataValue (IdString, "VehicleLevelSomtum:"), out vehicleLevelSomtum);

			int.TryParse (GetDataValue (IdString, "CookerHoodLevelSomtum:"), out cookerHoodLevelSomtum);

			int.TryParse (GetDataValue (IdString, "LuckyLevelSomtum:"), out luckyLevelSomtum);

			int.TryParse (GetDataValue (IdString, "SignsLightLevelSomtum:"), out signsLightLevelSomtum);

			int.TryParse (GetDataValue (IdString, "SinkLevelSomtum:"), out sinkLevelSomtum);

			int.TryParse (GetDataValue (IdString, "SignsShopLevelSomtum:"), out signsShopLevelSomtum);


			int.TryParse (GetDataValue (IdString, "UnlockRadKhao:"), out unlockradkhao);

			int.TryParse (GetDataValue (IdString, "LevelRiceCurryRice:"), out levelRiceCurryRice);

			int.TryParse (GetDataValue (IdString, "LevelTrayCurryRice:"), out levelTrayCurryRice);

			int.TryParse (GetDataValue (IdString, "LevelKraPaoCurryRice:"), out levelKraPaoCurryRice);

			int.TryParse (GetDataValue (IdString, "LevelPudPhukCurryRice:"), out levelPudPhukCurryRice);

			int.TryParse (GetDataValue (IdString, "LevelMooWanCurryRice:"), out levelMooWanCurryRice);

			int.TryParse (GetDataValue (IdString, "LevelYumCurryRice:"), out levelYumCurryRice);

			int.TryParse (GetDataValue (IdString, "LevelGaengKeowWanCurryRice:"), out levelGaengKeowWanCurryRice);

			int.TryParse (GetDataValue (IdString, "LevelGangJudCurryRice:"), out levelGangJudCurryRice);

			int.TryParse (GetDataValue (IdString, "LevelKaiDaowCurryRice:"), out levelKaiDaowCurryRice);

			int.TryParse (GetDataValue (IdString, "LevelOmeletCurryRice:"), out levelOmeletCurryRice);

			int.TryParse (GetDataValue (IdString, "LevelBowlOmeletCurryRice:"), out levelBowlOmeletCurryRice);

			int.TryParse (GetDataValue (IdString, "LevelTrayEggNumberCurryRice:"), out levelTrayEggNumberCurryRice);

			int.TryParse (GetDataValue (IdString, "LevelGasTimesCurryRice:"), out levelGasTimesCurryRice);

			int.TryParse (GetDataValue (IdString, "LevelSpeedPanCurryRice:"), out levelSpeedPanCurryRice);

			int.TryParse (GetDataValue (IdString, "LevelFishFriedCurryRice:"), out levelFishFriedCurryRice);

			int.TryParse (GetDataValue (IdString, "LevelTrayFishNumberCurryRice:"), out levelTrayFishNumberCurryRice);

			int.TryParse (GetDataValue (IdString, "LevelGasFishCurryRice:"), out levelGasFishCurryRice);

			int.TryParse (GetDataValue (IdString, "LevelSpeedFishCurryRice:"), out levelSpeedFishCurryRice);

			int.TryParse (GetDataValue (IdString, "LevelChilliSauceCurryRice:"), out levelChilliSauceCurryRice);

			int.TryParse (GetDataValue (IdString, "LevelWaterCurryRice:"), out levelWaterCurryRice);

			int.TryParse (GetDataValue (IdString, "CustomerWaittimesCurryRice:"), out customerWaittimesCurryRice);

			int.TryParse (GetDataValue (IdString, "ExtraClientCurryRice:"), out extraClientCurryRice);

			int.TryParse (GetDataValue (IdString, "MoneyBonusCurryRice:"), out moneyBonusCurryRice);

			int.TryParse (GetDataValue (IdString, "AirConLevelCurryRice:"), out airConLevelCurryRice);

			int.TryParse (GetDataValue (IdString, "DecorationLevelCurryRice:"), out decorationLevelCurryRice);

			int.TryParse (GetDataValue (IdString, "TableLevelCurryRice:"), out tableLevelCurryRice);

			int.TryParse (GetDataValue (IdString, "EntertainmentLevelCurryRice:"), out entertainmentLevelCurryRice);

			int.TryParse (GetDataValue (IdString, "ParkingLevelCurryRice:"), out parkingLevelCurryRice);

			int.TryParse (GetDataValue (IdString, "FridgeLevelCurryRice:"), out fridgeLevelCurryRice);

			int.TryParse (GetDataValue (IdString, "NameResLevelCurryRice:"), out nameResLevelCurryRice);

			int.TryParse (GetDataValue (IdString, "GardenLevelCurryRice:"), out gardenLevelCurryRice);

			int.TryParse (GetDataValue (IdString, "CleanerLevelCurryRice:"), out cleanerLevelCurryRice);

			int.TryParse (GetDataValue (IdString, "ShopDesignLevelCurryRice:"), out shopDesignLevelCurryRice);


			int.TryParse (GetDataValue (IdString, "UnlockKanom:"), out unlockKanom);

			int.TryParse (GetDataValue (IdString, "LevelTrayIcePop:"), out levelTrayIcePop);

			int.TryParse (GetDataValue (IdString, "LevelWaterNutIcePop:"), out levelWaterNutIcePop);

			int.TryParse (GetDataValue (IdString, "LevelBlackJellyIcePop:"), out levelBlackJellyIcePop);

			int.TryParse (GetDataValue (IdString, "LevelBlueJellyIcePop:"), out levelBlueJellyIcePop);

			int.TryParse (GetDataValue (IdString, "LevelCrispyWaterIcePop:"), out levelCrispyWaterIcePop);

			int.TryParse (GetDataValue (IdString, "LevelCornIcePop:"), out levelCornIcePop);

			int.TryParse (GetDataValue (IdString, "LevelBowlIcePop:"), out levelBowlIcePop);

			int.TryParse (GetDataValue (IdString, "LevelWaterRedIcePop:"), out levelWaterRedIcePop);

			int.TryParse (GetDataValue (IdString, "LevelWaterGreenIcePop:"), out levelWaterGreenIcePop);

			int.TryParse (GetDataValue (IdString, "LevelTrayeMangoCocoNutMilkIcePop:"), out levelTrayeMangoCocoNutMilkIcePop);

			int.TryParse (GetDataValue (IdString, "LevelSpeedMangoIcePop:"), out levelSpeedMangoIcePop);

			int.TryParse (GetDataValue (IdString, "LevelNumberMangoIcePop:"), out levelNumberMangoIcePop);

			int.TryParse (GetDataValue (IdString, "LevelNumBerMangoInDishIcePop:"), out levelNumBerMangoInDishIcePop);

			int.TryParse (GetDataValue (IdString, "LevelMangoCocoNutMilkIcePop:"), out levelMangoCocoNutMilkIcePop);

			int.TryParse (GetDataValue (IdString, "LevelWaterIcePop:"), out levelWaterIcePop);

			int.TryParse (GetDataValue (IdString, "LevelSpeedStoveIcePop:"), out levelSpeedStoveIcePop);

			int.TryParse (GetDataValue (IdString, "LevelTrayeKhaNomKrokIcePop:"), out levelTrayeKhaNomKrokIcePop);

			int.TryParse (GetDataValue (IdString, "LevelKhanomKrokIcePop:"), out levelKhanomKrokIcePop);

			int.TryParse (GetDataValue (IdString, "LevelWaffleIcePop:"), out levelWaffleIcePop);

			int.TryParse (GetDataValue (IdString, "LevelWaffleCornIcePop:"), out levelWaffleCornIcePop);

			int.TryParse (GetDataValue (IdString, "LevelWaffleCurrantIcePop:"), out levelWaffleCurrantIcePop);

			int.TryParse (GetDataValue (IdString, "LevelStoveWaffleIcePop:"), out levelStoveWaffleIcePop);

			int.TryParse (GetDataValue (IdString, "LevelTrayWaffleIcePop:"), out levelTrayWaffleIcePop);

			int.TryParse (GetDataValue (IdString, "CustomerWaittimesIcePop:"), out customerWaittimesIcePop);

			int.TryParse (GetDataValue (IdString, "ExtraClientIcePop:"), out extraClientIcePop);

			int.TryParse (GetDataValue (IdString, "MoneyBonusIcePop:"), out moneyBonusIcePop);


			int.TryParse (GetDataValue (IdString, "ShowLevelIcePop:"), out showLevelIcePop);

			int.TryParse (GetDataValue (IdString, "StatueLevelIcePop:"), out statueLevelIcePop);

			int.TryParse (GetDataValue (IdString, "ChairLevelIcePop:"), out chairLevelIcePop);

			int.TryParse (GetDataValue (IdString, "FlagLevelIcePop:"), out flagLevelIcePop);

			int.TryParse (GetDataValue (IdString, "CounterLevelIcePop:"), out counterLevelIcePop);

			int.TryParse (GetDataValue (IdString, "IceboxLevelIcePop:"), out iceboxLevelIcePop);

			int.TryParse (GetDataValue (IdString, "SignLevelIcePop:"), out signLevelIcePop);

			int.TryParse (GetDataValue (IdString, "CashierLevelIcePop:"), out cashierLevelIcePop);

			int.TryParse (GetDataValue (IdString, "WorkerLevelIcePop:"), out workerLevelIcePop);

			int.TryParse (GetDataValue (IdString, "BackdropLevelIcePop:"), out backdropLevelIcePop);


			for (int i = 1; i < 36; i++) {
				int parseStar = 0;
				int.TryParse (GetDataValue (IdString, "SomtumLevel" + i + "Star:"), out parseStar);
				PlayerPrefs.SetInt ("SomtumLevel " + i + "Star", parseStar);
			}
			for (int i = 1; i < 36; i++) {
				int parseStar = 0;
				int.TryParse (GetDataValue (IdString, "RadKhaoLevel" + i + "Star:"), out parseStar);
				PlayerPrefs.SetInt ("CurryRiceLevel " + i + "Star", parseStar);
			}
			for (int i = 1; i < 36; i++) {
				int parseStar = 0;
				int.TryParse (GetDataValue (IdString, "KanomLevel" + i + "Star:"), out parseStar);
				PlayerPrefs.SetInt ("IcePopLevel " + i + "Star", parseStar);
			}

			processBar = processBar + 5;

			if (levelNoMortar == 0) {
				levelNoMortar = 1;
			}

			yield return new WaitForSeconds (1);
			
			PlayerPrefs.SetInt ("LevelPlayer", level);
			PlayerPrefs.SetInt ("Exp", xp);

			//Check Money & Gold
			if (PlayerPrefs.GetInt("Money") < cash  || PlayerPrefs.GetInt("Money") > cash ) {
				Debug.Log(PlayerPrefs.GetInt("Money"));
				if (GameObject.FindWithTag ("TimeClock") == null) {
					GameObject obj = Instantiate(TimeClock,transform.position,Quaternion.identity);

					obj.GetComponent<UpdateDataBase> ().StartUpdateCashGold ();
				} else {
					GameObject obj = GameObject.FindGameObjectWithTag ("TimeClock");

					obj.GetComponent<UpdateDataBase> ().StartUpdateCashGold ();
				}
			} else {
				PlayerPrefs.SetInt ("Money", cash);
			}

			if (PlayerPrefs.GetInt("Gold") < gold || PlayerPrefs.GetInt("Gold") > gold ) {
				Debug.Log(PlayerPrefs.GetInt("Gold"));
				if (GameObject.FindWithTag ("TimeClock") == null) {
					GameObject obj = Instantiate(TimeClock,transform.position,Quaternion.identity);
					obj.GetComponent<UpdateDataBase> ().StartUpdateCashGold ();
				} else {
					GameObject obj = GameObject.FindGameObjectWithTag ("TimeClock");
					obj.GetComponent<UpdateDataBase> ().StartUpdateCashGold ();
				}
			} else {
				PlayerPrefs.SetInt ("Gold", gold);
			}

			PlayerPrefs.SetInt ("Level_Somtum",unlocksomtum);

			PlayerPrefs.SetInt ("LevelNoMortar", levelNoMortar);

			PlayerPrefs.SetInt ("LevelSpeedMortar", levelSpeedMortar);
			PlayerPrefs.SetInt ("LevelSomtumFood", levelSomtumFood);
			PlayerPrefs.SetInt ("LevelSpeedPapaya", levelSpeedPapaya);
			PlayerPrefs.SetInt ("LevelPapaya", levelPapaya);
			PlayerPrefs.SetInt ("LevelTraySomtum", levelTraySomtum); 

			PlayerPrefs.SetInt ("LevelStickRiceFood", levelStickRiceFood);
			PlayerPrefs.SetInt ("LevelGrillSomtum", levelGrillSomtum);
			PlayerPrefs.SetInt ("LevelSpeedChickenSomtum", levelSpeedChickenSomtum);
			PlayerPrefs.SetInt ("LevelChickenFood",levelChickenFood);
			PlayerPrefs.SetInt ("LevelTrayChickenSomtum", levelTrayChickenSomtum);

			PlayerPrefs.SetInt ("LevelWaterSomtum", levelWaterSomtum);
			PlayerPrefs.SetInt ("LevelSpeedGasInSomtum", levelSpeedGasInSomtum);
			PlayerPrefs.SetInt ("LevelGasInSomtum", levelGasInSomtum);
			PlayerPrefs.SetInt ("LevelSpeedPotInSomtum", levelSpeedPotInSomtum);
			PlayerPrefs.SetInt ("LevelLabFood", levelLabFood);
			PlayerPrefs.SetInt ("LevelTrayLabInSomtum", levelTrayLabInSomtum);

			PlayerPrefs.SetInt ("CustomerWaittimesSomtum", customerWaittimesSomtum);
			PlayerPrefs.SetInt ("ExtraClientSomtum", extraClientSomtum);
			PlayerPrefs.SetInt ("MoneyBonusSomtum", moneyBonusSomtum);

			PlayerPrefs.SetInt ("RadioLevelSomtum", radioLevelSomtum);
			PlayerPrefs.SetInt ("FanLevelSomtum", fanLevelSomtum);
			PlayerPrefs.SetInt ("UmbellaLevelSomtum", umbellaLevelSomtum);
			PlayerPrefs.SetInt ("TableLevelSomtum", tableLevelSomtum);
			PlayerPrefs.SetInt ("VehicleLevelSomtum", vehicleLevelSomtum);
			PlayerPrefs.SetInt ("CookerHoodLevelSomtum", cookerHoodLevelSomtum);
			PlayerPrefs.SetInt ("LuckyLevelSomtum", luckyLevelSomtum);
			PlayerPrefs.SetInt ("SignsLightLevelSomtum", signsLightLevelSomtum);
			PlayerPrefs.SetInt ("SinkLevelSomtum", sinkLevelSomtum);
			PlayerPrefs.SetInt ("SignsShopLevelSomtum", signsShopLevelSomtum);


			// radkhao data
			PlayerPrefs.SetInt ("Level_CurryRice",unlockradkhao);

			PlayerPrefs.SetInt ("LevelRiceCurryRice", levelRiceCurryRice);

			PlayerPrefs.SetInt ("LevelTrayCurryRice", levelTrayCurryRice); 

			PlayerPrefs.SetInt ("LevelKraPaoCurryRice", levelKraPaoCurryRice);

			PlayerPrefs.SetInt ("LevelPudPhukCurryRice", levelPudPhukCurryRice);

			PlayerPrefs.SetInt ("LevelMooWanCurryRice", levelMooWanCurryRice);

			PlayerPrefs.SetInt ("LevelYumCurryRice", levelYumCurryRice);

			PlayerPrefs.SetInt ("LevelGaengKeowWanCurryRice", levelGaengKeowWanCurryRice);

			PlayerPrefs.SetInt ("LevelGangJudCurryRice", levelGangJudCurryRice);

			PlayerPrefs.SetInt ("LevelKaiDaowCurryRice", levelKaiDaowCurryRice);

			PlayerPrefs.SetInt ("LevelOmeletCurryRice", levelOmeletCurryRice);

			PlayerPrefs.SetInt ("LevelBowlOmeletCurryRice", levelBowlOmeletCurryRice);

			PlayerPrefs.SetInt ("LevelTrayEggNumberCurryRice", levelTrayEggNumberCurryRice);

			PlayerPrefs.SetInt ("LevelGasTimesCurryRice", levelGasTimesCurryRice);

			PlayerPrefs.SetInt ("LevelSpeedPanCurryRice", levelSpeedPanCurryRice);

			PlayerPrefs.SetInt ("LevelFishFriedCurryRice", levelFishFriedCurryRice);

			PlayerPrefs.SetInt ("LevelTrayFishNumberCurryRice", levelTrayFishNumberCurryRice);

			PlayerPrefs.SetInt ("LevelGasFishCurryRice", levelGasFishCurryRice);

			PlayerPrefs.SetInt ("LevelSpeedFishCurryRice", levelSpeedFishCurryRice);

			PlayerPrefs.SetInt ("LevelChilliSauceCurryRice", levelChilliSauceCurryRice);

			PlayerPrefs.SetInt ("LevelWaterCurryRice", levelWaterCurryRice);

			PlayerPrefs.SetInt ("CustomerWaittimesCurryRice", customerWaittimesCurryRice);

			PlayerPrefs.SetInt ("ExtraClientCurryRice", extraClientCurryRice);

			PlayerPrefs.SetInt ("MoneyBonusCurryRice", moneyBonusCurryRice);

			PlayerPrefs.SetInt ("AirConLevelCurryRice", airConLevelCurryRice);

			PlayerPrefs.SetInt ("DecorationLevelCurryRice",decorationLevelCurryRice);

			PlayerPrefs.SetInt ("TableLevelCurryRice", tableLevelCurryRice);

			PlayerPrefs.SetInt ("EntertainmentLevelCurryRice", entertainmentLevelCurryRice);

			PlayerPrefs.SetInt ("ParkingLevelCurryRice", parkingLevelCurryRice);

			PlayerPrefs.SetInt ("FridgeLevelCurryRice", fridgeLevelCurryRice);

			PlayerPrefs.SetInt ("NameResLevelCurryRice", nameResLevelCurryRice);

			PlayerPrefs.SetInt ("GardenLevelCurryRice", gardenLevelCurryRice);

			PlayerPrefs.SetInt ("CleanerLevelCurryRice", cleanerLevelCurryRice);

			PlayerPrefs.SetInt ("ShopDesignLevelCurryRice", shopDesignLevelCurryRice);



			//Icepop

			PlayerPrefs.SetInt ("Level_IcePop",unlockKanom);

			PlayerPrefs.SetInt ("LevelTrayIcePop", levelTrayIcePop);

			PlayerPrefs.SetInt ("LevelWaterNutIcePop", levelWaterNutIcePop);

			PlayerPrefs.SetInt ("LevelBlackJellyIcePop", levelBlackJellyIcePop);

			PlayerPrefs.SetInt ("LevelBlueJellyIcePop", levelBlueJellyIcePop);

			PlayerPrefs.SetInt ("LevelCrispyWaterIcePop", levelCrispyWaterIcePop);

			PlayerPrefs.SetInt ("LevelCornIcePop", levelCornIcePop);

			PlayerPrefs.SetInt ("LevelBowlIcePop", levelBowlIcePop);

			PlayerPrefs.SetInt ("LevelWaterRedIcePop", levelWaterRedIcePop);

			PlayerPrefs.SetInt ("LevelWaterGreenIcePop", levelWaterGreenIcePop);

			PlayerPrefs.SetInt ("LevelTrayeMangoCocoNutMilkIcePop", levelTrayeMangoCocoNutMilkIcePop);

			PlayerPrefs.SetInt ("LevelSpeedMangoIcePop", levelSpeedMangoIcePop);

			PlayerPrefs.SetInt ("LevelNumberMangoIcePop", levelNumberMangoIcePop);

			PlayerPrefs.SetInt ("LevelNumBerMangoInDishIcePop", levelNumBerMangoInDishIcePop);

			PlayerPrefs.SetInt ("LevelMangoCocoNutMilkIcePop", levelMangoCocoNutMilkIcePop);

			PlayerPrefs.SetInt ("LevelWaterIcePop", levelWaterIcePop);

			PlayerPrefs.SetInt ("LevelSpeedStoveIcePop", levelSpeedStoveIcePop);

			PlayerPrefs.SetInt ("LevelTrayeKhaNomKrokIcePop", levelTrayeKhaNomKrokIcePop);

			PlayerPrefs.SetInt ("LevelKhanomKrokIcePop", levelKhanomKrokIcePop);

			PlayerPrefs.SetInt ("LevelWaffleIcePop", levelWaffleIcePop);

			PlayerPrefs.SetInt ("LevelWaffleCornIcePop", levelWaffleCornIcePop);

			PlayerPrefs.SetInt ("LevelWaffleCurrantIcePop", levelWaffleCurrantIcePop);

			PlayerPrefs.SetInt ("LevelStoveWaffleIcePop", levelStoveWaffleIcePop);

			PlayerPrefs.SetInt ("LevelTrayWaffleIcePop", levelTrayWaffleIcePop);

			PlayerPrefs.SetInt ("CustomerWaittimesIcePop", customerWaittimesIcePop);

			PlayerPrefs.SetInt ("ExtraClientIcePop", extraClientIcePop);

			PlayerPrefs.SetInt ("MoneyBonusIcePop", moneyBonusIcePop);


			PlayerPrefs.SetInt ("ShowLevelIcePop", showLevelIcePop);

			PlayerPrefs.SetInt ("StatueLevelIcePop", statueLevelIcePop);

			PlayerPrefs.SetInt ("ChairLevelIcePop", chairLevelIcePop);

			PlayerPrefs.SetInt ("FlagLevelIcePop", flagLevelIcePop);

			PlayerPrefs.SetInt ("CounterLevelIcePop", counterLevelIcePop);

			PlayerPrefs.SetInt ("IceboxLevelIcePop", iceboxLevelIcePop);

			PlayerPrefs.SetInt ("SignLevelIcePop", signLevelIcePop);

			PlayerPrefs.SetInt ("CashierLevelIcePop", cashierLevelIcePop);

			PlayerPrefs.SetInt ("WorkerLevelIcePop",workerLevelIcePop);

			PlayerPrefs.SetInt ("BackdropLevelIcePop", backdropLevelIcePop);

			processBar = processBar + 5;

			StartCoroutine("LoadScene");


		}
	}

	IEnumerator LoadScene()
	{

		processBar = processBar + 10;

		text.text = "Loading";
		if (GameObject.FindWithTag ("TimeClock") == null) {
			GameObject clock = Instantiate(TimeClock,transform.position,Quaternion.identity);
			clock.transform.position = new Vector3(0,0,0);
			yield return new WaitForSeconds (1.0f);
			thisday = clock.GetComponent<GetTimeUpGrade> ().realInTime;


		} else {
			GameObject clock = GameObject.FindGameObjectWithTag ("TimeClock");
			clock.transform.position = new Vector3(0,0,0);
			yield return new WaitForSeconds (1.0f);
			thisday = clock.GetComponent<GetTimeUpGrade> ().realInTime;

		}

		if (PlayerPrefs.GetInt ("Day") == 0) {
			string startdays = System.Convert.ToString(thisday);
			PlayerPrefs.SetString("PlayDate",startdays);
			PlayerPrefs.SetInt ("Day", 1);
			PlayerPrefs.SetInt ("RewardStage",0);
			Debug.Log("StartDay");
		}
		else if(PlayerPrefs.GetInt ("Day") > 0)
		{
			string OldtimeDays = PlayerPrefs.GetString ("PlayDate");
			DateTime ConvertOldtimeDays = System.Convert.ToDateTime(OldtimeDays);

			DateTime timeTomorrow = ConvertOldtimeDays.Date.AddDays(1);
			TimeSpan countdown = thisday.Subtract (timeTomorrow);
			Debug.Log(countdown.Days +" : "+ countdown.Hours+" : " + countdown.Minutes);
			if(countdown.Days == 0 && countdown.Hours > 0 && countdown.Hours <= 24){
				Debug.Log("New Reward!\nNext Days");

				string startdays = System.Convert.ToString(thisday);
				PlayerPrefs.SetString("PlayDate",startdays);

				int currentDay = PlayerPrefs.GetInt("Day");
				currentDay++;
				PlayerPrefs.SetInt ("Day", currentDay);
				PlayerPrefs.SetInt ("RewardStage",0);
				PlayerPrefs.DeleteKey("AnalyticsFreeGift");

			}else if(countdown.Days >= 1){
				Debug.Log("Start Days New");
				OldtimeDays = System.Convert.ToString(thisday);
				PlayerPrefs.SetString("PlayDate",OldtimeDays);
				PlayerPrefs.SetInt ("Day", 1);
				PlayerPrefs.SetInt ("RewardStage",0 );
				PlayerPrefs.DeleteKey("AnalyticsFreeGift");
			}
			else if(countdown.Days <= 0 && countdown.Hours <= 0)
			{
				Debug.Log("No");
			}
		}

		yield return new WaitForSeconds (1.0f);
		SceneManager.LoadScene ("MainScene");
	}

	// Update is called once per frame
	void Update () {

		process = processBar / 100;
		barProcess.fillAmount = process;


	}
}
