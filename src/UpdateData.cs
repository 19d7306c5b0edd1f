/*
 * Three coroutines each post one update to the items web script for the record with the given id,
 * changing its name, type or cost; each field needs its own request.
 */
using UnityEngine;
using System.Collections;

public class UpdateData : MonoBehaviour {
    public int WhereID;
    public string UpdateName;
    public string UpdateType;
    public int UpdateCost;

    // Use this for initialization
    void Start () {
    }
	
	// Update is called once per frame
	void Update () {
	
	}
    IEnumerator UpdateNameQuery (int iditem, string nameitem) {
        WWWForm form = new WWWForm ();
        // The action value tells the script which field to change, and id picks the record.
        form.AddField ("action", "updatename");
        form.AddField ("id", iditem);
        form.AddField ("name", nameitem);

        WWW updatenameData = new WWW ("http://items.example/ItemsData.php", form);
        // Yielding suspends the coroutine until the post completes; the reply is not read.
        yield return updatenameData;
    }

    IEnumerator UpdateTypeQuery (int iditem, string typeitem) {
        WWWForm form = new WWWForm ();
        form.AddField ("action", "updatetype");
        form.AddField ("id", iditem);
        form.AddField ("type", typeitem);

        WWW updatetypeData = new WWW ("http://items.example/ItemsData.php", form);
        yield return updatetypeData;
    }

    IEnumerator UpdateCostQuery (int iditem, int costitem) {
        WWWForm form = new WWWForm ();
        form.AddField ("action", "updatecost");
        form.AddField ("id", iditem);
        form.AddField ("cost", costitem);

        WWW updatecostData = new WWW ("http://items.example/ItemsData.php", form);
        yield return updatecostData;
    }
}
