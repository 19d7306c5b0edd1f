/*
 * Shows the stored Money value in this object's Text, rereading it every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoneyUiCenter : MonoBehaviour
{
    public Text textMoneyUi;

    int money;

    void Start()
    {
        textMoneyUi = GetComponent<Text>();
    }

    void Update()
    {            
        money = PlayerPrefs.GetInt("Money");
        textMoneyUi.text = money.ToString();
    }
}
