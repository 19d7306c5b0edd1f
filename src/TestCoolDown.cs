/*
 * Runs a three-hour upgrade cooldown stored in PlayerPrefs. UpGradeYeah sets the "UpGrade" flag
 * and saves a finish time three hours ahead. Each frame shows the current time and, while the flag
 * is set, the time remaining, clearing the flag once that reaches zero. Start reloads the saved
 * finish time so the cooldown carries over between sessions.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class TestCoolDown : MonoBehaviour {

	public Text textFinishedTime;
	public Text textRealTime;
	public Text textCoolDownTime;

	DateTime finishedTime;
	DateTime realTime;
	DateTime upGradeTime;
	TimeSpan cooldownTime;
	string upGradeTimeString;
	 // Use this for initialization
	void Start () {
	
		if(PlayerPrefs.GetInt("UpGrade") != 0){

			print("Up");
			upGradeTimeString = PlayerPrefs.GetString("FinishedTime");
			// Parsed with the current culture, the same culture ToString used when UpGradeYeah
			// saved it.
			finishedTime = Convert.ToDateTime(upGradeTimeString);
		}else
		{
			upGradeTimeString = " ";
			textCoolDownTime.text = " ";
			print("Not Up");
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		realTime = DateTime.Now;
		textRealTime.text = "RealTime : "+realTime.ToShortDateString()+"\n"+realTime.ToLongTimeString();
		
		if(PlayerPrefs.GetInt("UpGrade") != 0){
			UpGradeCaculate();
		}else{
			textCoolDownTime.text = " ";
			textFinishedTime.text = " ";
		}

	}

	void UpGradeCaculate(){
		
		textFinishedTime.text = "FinishedTime : "+ PlayerPrefs.GetString("FinishedTime");
		
		cooldownTime = finishedTime - realTime;
		
		// Components are not padded: 2 hours, 5 minutes and 7 seconds shows as "2:5:7".
		textCoolDownTime.text = cooldownTime.Hours.ToString()+":"+cooldownTime.Minutes.ToString()+":"+cooldownTime.Seconds.ToString();
		
		// A span past the finish time has every component zero or negative, so the cooldown ends
		// once the finish time is reached.
		if(cooldownTime.Hours <=0 && cooldownTime.Minutes <= 0 && cooldownTime.Seconds <= 0)
		{
			PlayerPrefs.SetInt("UpGrade",0);
			textCoolDownTime.text = " ";
			textFinishedTime.text = " ";
		}
	}

	public void UpGradeYeah(){
		PlayerPrefs.SetInt("UpGrade",1);
		upGradeTime = DateTime.Now.AddHours(3);
		// Saved as text so Start can parse it back in a later session.
		PlayerPrefs.SetString("FinishedTime",upGradeTime.ToString());
		finishedTime = upGradeTime;
	}
}
