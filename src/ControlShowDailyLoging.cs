/*
 * When the saved RewardStage is 0, spawns one daily-login panel as a child: prefab 1 for day 3 or
 * any multiple of 7 (day 0 included), prefab 0 otherwise.
 */
using UnityEngine;

public class ControlShowDailyLoging : MonoBehaviour {

	public GameObject[] prefabDailyLoging = new GameObject[2];
	// Use this for initialization
	void Start () {
		int stateRewardDaily = PlayerPrefs.GetInt("RewardStage");
		switch (stateRewardDaily)
		{
			case 0 :
				int day = PlayerPrefs.GetInt("Day");
				Debug.Log(day);
				if(day == 3 || day%7 == 0){
					GameObject prefabOb = Instantiate(prefabDailyLoging[1],transform.position,Quaternion.identity);
					prefabOb.transform.SetParent(this.gameObject.transform);
					// SetParent keeps world scale by default, so local scale is reset to 1 to take
					// on the parent's scale.
					prefabOb.transform.localScale = new Vector3(1f,1f,1f);
				}else{
					GameObject prefabOb = Instantiate(prefabDailyLoging[0],transform.position,Quaternion.identity);
					prefabOb.transform.SetParent(this.gameObject.transform);
					prefabOb.transform.localScale = new Vector3(1f,1f,1f);
				}
				break;
		}
	}
}
