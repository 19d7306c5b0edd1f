/*
 * Fetches item records from a web script at start: a coroutine posts a read request for WhereID,
 * waits, splits the reply on semicolons into items and prints the first record's Name: value.
 */
using UnityEngine;
using System.Collections;

public class DataLoader : MonoBehaviour {
    public int WhereID;
    public string[] items;

    // Use this for initialization
    void Start () {
        StartCoroutine (ReadDataQuery (WhereID));
    }
	
    IEnumerator ReadDataQuery (int iditem) {
        WWWForm form = new WWWForm ();
        form.AddField ("action", "read");
        form.AddField ("id", iditem);

        WWW itemsData = new WWW ("http://items.example/ItemsData.php", form);
        yield return itemsData;

        string itemsDataString = itemsData.text;
        print (itemsDataString);
        items = itemsDataString.Split (';');
        print(GetDataValue(items[0], "Name:"));
    }

    string GetDataValue (string data, string index) {
        int start = data.IndexOf (index);
        if (start < 0) return string.Empty;
        // The value runs from just after index to the first pipe, or to the end; e.g.
        // "Name:Sword|Cost:5" gives "Sword".
        string value = data.Substring (start + index.Length);
        if (value.Contains ("|")) {
            value = value.Remove (value.IndexOf ("|"));
        }
        return value;
    }
}
