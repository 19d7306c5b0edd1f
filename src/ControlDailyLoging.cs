/*
 * Sets up one daily-login reward panel and pays it out. Start acts only when the saved RewardStage
 * is 0: it reads the saved Day, picks a cash or gold amount according to typeLog and writes it to
 * the UI. RewardDaily then adds the amounts to the saved Money and Gold and sets RewardStage to 1
 * so later loads skip the reward. It also asks the TimeClock object to push cash and gold, and
 * destroys the panel after 0.3 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlDailyLoging : MonoBehaviour {

	public enum TypeLoging{
		lessThan7,
		moreThan7
	}
	public TypeLoging typeLog;
	public Text dayText;
	public Text[] rewardText;
	public int day , cashReward , goldReward , rewardStage;

	// Use this for initialization
	void Start () {
		rewardStage = PlayerPrefs.GetInt("RewardStage");
		switch (rewardStage)
		{
			case 0 :
			day = PlayerPrefs.GetInt("Day");
			switch (typeLog)
			{
				case TypeLoging.lessThan7 :
						// Days with no case of their own, such as 0, 3, 7 or 14, fall to the
						// default of 1500 cash.
						switch (day)
						{
							case 1:
									cashReward = 100;
									goldReward = 0;
									break;
							case 2 :
									cashReward = 200;
									goldReward = 0;
									break;
							case 4:
							case 5 :
							case 6 :
									cashReward = 150;
									goldReward = 0;
									break;
							case 8 :
							case 9 :
							case 10 :
									cashReward = 200;
									goldReward = 0;
									break;
							case 11 :
							case 12 :
							case 13 :
									cashReward = 350;
									goldReward = 0;
									break;
							case 15 :
							case 16 :
							case 17 :
									cashReward = 500;
									goldReward = 0;
									break;
							case 18 :
							case 19 :
							case 20 :
									cashReward = 750;
									goldReward = 0;
									break;
							case 22 :
							case 23 :
							case 24 :	
							case 25 :
							case 26 :
							case 27 :
									cashReward = 1000;
									goldReward = 0;
									break;
							case 28 :
							case 29 :
							case 30 :
							case 31 :
							case 32 :
							case 33 :
							case 34 :
							default:
									cashReward = 1500;
									goldReward = 0;
									break;

						}
						// A lessThan7 panel shows only the cash amount, in rewardText[0], while a
						// moreThan7 panel writes the gold amount to rewardText[1].
						rewardText[0].text = cashReward.ToString();
						dayText.text = "Day : " + day.ToString();
						break;

				case TypeLoging.moreThan7 :
						// Only days 3, 7 and 14 have their own gold amounts, and any other day
						// gives 5 gold.
						switch (day)
						{
							case 3 :
									cashReward = 0;
									goldReward = 1;
									break;
							case 7 :
									cashReward = 0;
									goldReward = 2;
									break;
							case 14 :
									cashReward = 0;
									goldReward = 3;
									break;	
							case 21 :
							case 28 :
							case 35 :
							default:
									cashReward = 0;
									goldReward = 5;
									break;						
						}
						rewardText[1].text = goldReward.ToString();
						dayText.text = "Day : " + day.ToString();
						break;
			}
			break;
		}
		
	}
	
	public void RewardDaily(){
		// Adds whatever Start chose, so if Start skipped the switch, the inspector values of
		// cashReward and goldReward are paid.
		int moneyIn = PlayerPrefs.GetInt("Money") + cashReward;
		int goldIn = PlayerPrefs.GetInt("Gold") + goldReward;
		PlayerPrefs.SetInt("Money" , moneyIn );
		PlayerPrefs.SetInt("Gold" , goldIn );
		PlayerPrefs.SetInt("RewardStage" , 1);
		GameObject timeClock = GameObject.FindGameObjectWithTag("TimeClock");
		timeClock.GetComponent<UpdateDataBase>().StartUpdateCashGold();
		Destroy(this.gameObject , 0.3f);
	}
}
