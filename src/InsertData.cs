/*
 * Posts one insert request to the items web script at start, sending a constant id string and the
 * inspector name, type and cost as form fields; the reply is never read.
 */
using UnityEngine;
using System.Collections;

public class InsertData : MonoBehaviour {

    public string InsertItemName;
    public string InsertItemType;
    public int InsertItemCost;

    // Use this for initialization
    void Start () {
        StartCoroutine (InsertDataQuery ("xxxx", InsertItemName, InsertItemType, InsertItemCost));
    }

    IEnumerator InsertDataQuery(string idsomtam, string nameitem, string typeitem, int costitem) {
        WWWForm form = new WWWForm ();
        form.AddField ("action", "insert");
        form.AddField ("id", idsomtam);
        form.AddField ("name", nameitem);
        form.AddField ("type", typeitem);
        form.AddField ("cost", costitem);

        WWW insertData = new WWW ("http://items.example/ItemsData.php", form);
        // Yielding suspends the coroutine until the post completes.
        yield return insertData;
    }
}
