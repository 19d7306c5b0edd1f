/*
 * Copies the player's saved progress from PlayerPrefs to a remote PHP endpoint as HTTP form posts,
 * with one coroutine for each group of values: cash, gold, level and experience; then star levels,
 * kitchen upgrades and shop upgrades for each of three restaurants. Each public Start method
 * launches its coroutine by name. The coroutine reads PlayerPrefs, builds a form whose "action"
 * field selects the server update, and waits for the reply. On failure it shows a lost-connection
 * panel and retries after one second, and after three retries it shows a button that reloads a
 * connection-check scene. The retry counter is one field shared by every coroutine, and any
 * success resets it and removes the panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// The coroutines run on this MonoBehaviour, so Unity halts them if its GameObject is deactivated
/// or destroyed, including any retry waiting out its one-second delay.
/// </summary>
public class UpdateDataBase : MonoBehaviour {
    /// <summary>
    /// Each coroutine overwrites this from the "IdUser" PlayerPrefs key before building its form,
    /// so a value set in the Inspector is never what gets sent.
    /// </summary>
    public string IdUser;
    /// <summary>
    /// Instantiate names the copy "CanvasLoseConnect(Clone)" only if this prefab is named
    /// CanvasLoseConnect, and every Find in this class depends on that name and on the child path
    /// PanelLoseConnect/Panel/Lost Connection and PanelLoseConnect/Panel/Retry.
    /// </summary>
    public GameObject loseConnectionPrefeb;
    /// <summary>
    /// Looked up only when this component creates the panel. When the panel already exists, the
    /// button cached at that time is reused.
    /// </summary>
    public Button retry;
    /// <summary>
    /// Set alongside retry when the panel is created, and reused while that panel stays in the
    /// scene.
    /// </summary>
    public Text reconnectText;
    /// <summary>
    /// Counts automatic retries since the last successful post. All nine update coroutines read and
    /// increment this one field, so failures in different updates add up toward the limit of 3.
    /// </summary>
    public int coutReconnect;

    /// <summary>
    /// Called by the Retry button once the retry limit is reached, and brings the game back to its
    /// connection-check scene.
    /// </summary>
    public void ReStartConnect(){
        // Destroy takes effect at the end of the frame, and removing this object also stops any of
        // its coroutines that are still pending.
        Destroy(gameObject);
        // A single-mode scene load unloads the current scene, which also removes the
        // lost-connection panel, since that panel is instantiated without a parent.
        SceneManager.LoadScene("CheckConnectInternet");
    }

    /// <summary>
    /// Removes the lost-connection panel after a successful post. It does nothing when no panel is
    /// shown.
    /// </summary>
    void CloseLoseConnect(){
        // GameObject.Find matches only active objects, so a panel that has been deactivated is not
        // found and stays in the scene.
        GameObject lostPanel = GameObject.Find ("CanvasLoseConnect(Clone)");
        if (lostPanel != null) {
            Destroy(lostPanel);
        }
    }

    /// <summary>
    /// Starting the coroutine by its string name means the string must match the method name
    /// exactly. After a rename, Unity only logs an error at run time and nothing is sent.
    /// </summary>
    public void StartUpdateCashGold(){
        StartCoroutine("UpdateCashGold");
    }
    IEnumerator UpdateCashGold(){
        // The first short delay lets the caller finish writing PlayerPrefs in the same frame
        // before the id and values are read.
        yield return new WaitForSeconds (0.1f);
        // The id is read between the two delays, while the values below are read after the second
        // delay, when the form is built.
        IdUser = PlayerPrefs.GetString("IdUser");
        yield return new WaitForSeconds (0.1f);
        WWWForm form = new WWWForm();
        form.AddField("action", "updatecashgold");
        form.AddField("id", IdUser);
        // The form field names and the PlayerPrefs keys differ ("xp" comes from "Exp", "cash" from
        // "Money"), so renaming either side means updating this mapping. PlayerPrefs.GetInt
        // returns 0 for a missing key, so unset values are sent as 0.
        form.AddField("level", PlayerPrefs.GetInt ("LevelPlayer"));
        form.AddField("xp", PlayerPrefs.GetInt ("Exp") );
        form.AddField("cash", PlayerPrefs.GetInt ("Money") );
        form.AddField("gold", PlayerPrefs.GetInt ("Gold") );
        // Passing a form makes WWW send a POST with the fields form-encoded.
        WWW updatecostData = new WWW("http://gamedata.example/SomtumData.php", form);

        // Yielding the WWW suspends the coroutine until the request completes or fails.
        yield return updatecostData;
        // error is non-null on a network failure or an HTTP error status, and the response body is
        // never inspected, so any reply without an error counts as success.
        if (updatecostData.error != null) {
            // The check keeps a single panel on screen even when several updates fail together.
            if (GameObject.Find ("CanvasLoseConnect(Clone)") == null){
                GameObject g = Instantiate(loseConnectionPrefeb, transform.position, Quaternion.identity) as GameObject;
                // A leading object name followed by slashes makes Find walk that child path under
                // the root object "CanvasLoseConnect(Clone)".
                reconnectText = GameObject.Find (g.name + "/PanelLoseConnect/Panel/Lost Connection").GetComponent<Text> ();
                retry = GameObject.Find(g.name + "/PanelLoseConnect/Panel/Retry").GetComponent<Button> ();
            }
            // Trace from a fresh count of 0: the first three failures take the default branch and
            // raise the count to 1, 2 and 3, each scheduling a retry. The fourth consecutive
            // failure matches case 3, stops retrying and shows the Retry button.
            switch (coutReconnect) {
                case 3:
                    reconnectText.text = "Connection lost.";
                    // The button stays hidden while automatic retries are running, and shows only
                    // here, when the limit is reached.
                    retry.gameObject.SetActive (true);
                    // Pressing the button runs ReStartConnect, which reloads the connection-check
                    // scene instead of posting again.
                    retry.onClick.AddListener(ReStartConnect);
                    break;
                default:
                    // The count goes up before the retry starts, so the new attempt sees the
                    // updated value when it fails in turn.
                    coutReconnect++;
                    // This wording differs from the other updates ("Lost Connection\n Wait
                    // Reconnect...."), so text in the shared panel changes depending on which
                    // update failed last.
                    reconnectText.text = "Connection lost.\nReconnect...";
                    retry.gameObject.SetActive (false);
                    // The one-second pause spaces retries apart, so four attempts span about three
                    // seconds plus request time.
                    yield return new WaitForSeconds(1);
                    // A new coroutine is started rather than looping here, so the retry re-reads
                    // PlayerPrefs and sends the latest values, including changes made during the
                    // wait.
                    StartUpdateCashGold();
                    // After scheduling the retry, this coroutine yields once and then ends. The
                    // retry runs as its own coroutine.
                    yield return null;
                    break;
            }
        }

        else if (updatecostData.error == null) {
            // Any success resets the shared count, which also gives a retry sequence still running
            // in another update a full three retries again.
            coutReconnect = 0;
            // The panel is removed even if another update's retry is still pending. That retry
            // creates a new panel if it fails again.
            CloseLoseConnect();
        }
        yield return null;
    }

    /// <summary>
    /// Launches the star-level upload for the Somtum restaurant by coroutine name.
    /// </summary>
    public void StartUpdateLevelSomtum(){
        StartCoroutine("UpdateLevelSomtum");
    }
    IEnumerator UpdateLevelSomtum(){
        // Unlike the other updates, this one has no initial delay, so PlayerPrefs values written
        // later in the same frame are not included.
        IdUser = PlayerPrefs.GetString("IdUser");
        WWWForm form = new WWWForm();
        form.AddField("action", "updatelevelsomtum");
        form.AddField("id", IdUser );
        // The unlocked level count comes from the "Level_Somtum" key.
        form.AddField("unlocksomtum", PlayerPrefs.GetInt ("Level_Somtum") );
        // The loop runs for i from 1 to 35, sending 35 star fields. For i = 7, for example, field
        // "somtumLevel7Star" takes key "SomtumLevel 7Star", and the space in the key must be kept.
        for (int i = 1; i < 36; i++) {
            form.AddField("somtumLevel"+i+"Star", PlayerPrefs.GetInt ("SomtumLevel "+i+"Star") );
        }
        // The action "updatelevelsomtum" above tells the shared endpoint which record set to
        // change.
        WWW updatecostData = new WWW("http://gamedata.example/SomtumData.php", form);
        yield return updatecostData;
        // Failure handling matches the cash update: one shared panel, up to three one-second
        // retries counted in coutReconnect, then the Retry button.
        if (updatecostData.error != null) {
            if (GameObject.Find ("CanvasLoseConnect(Clone)") == null){
                GameObject g = Instantiate(loseConnectionPrefeb, transform.position, Quaternion.identity) as GameObject;
                reconnectText = GameObject.Find (g.name + "/PanelLoseConnect/Panel/Lost Connection").GetComponent<Text> ();
                retry = GameObject.Find(g.name + "/PanelLoseConnect/Panel/Retry").GetComponent<Button> ();
            }
            switch (coutReconnect) {
                case 3:
                    // Uses the shorter "Lost Connection" wording shared by every update except the
                    // cash one.
                    reconnectText.text = "Lost Connection";
                    retry.gameObject.SetActive (true);
                    retry.onClick.AddListener(ReStartConnect);
                    break;
                default:
                    coutReconnect++;
                    reconnectText.text = "Lost Connection\n Wait Reconnect....";
                    retry.gameObject.SetActive (false);
                    yield return new WaitForSeconds(1);
                    // Restarts the whole star upload from the start, so the loop reads all 35
                    // values again.
                    StartUpdateLevelSomtum();
                    yield return null;
                    break;
            }
        }

        else if (updatecostData.error == null) {
            // This success clears the count for every update, not only the star upload.
            coutReconnect = 0;
            CloseLoseConnect();
        }
        yield return null;
    }

    /// <summary>
    /// Launches the Somtum kitchen upgrade upload.
    /// </summary>
    public void StartUpdateSomtumKitchen(){
        StartCoroutine("UpdateSomtumKitchen");
    }
    IEnumerator UpdateSomtumKitchen(){
        IdUser = PlayerPrefs.GetString("IdUser");
        // The delay comes after IdUser is read here, so only the upgrade values reflect writes
        // made during the first 0.1 seconds.
        yield return new WaitForSeconds (0.1f);
        WWWForm form = new WWWForm();
        form.AddField("action", "updatesomtumkitchen");
        form.AddField("id", IdUser);

        // Seventeen kitchen upgrade levels follow, each a PlayerPrefs integer sent under a form
        // name that starts with a lowercase letter.
        form.AddField("levelNoMortar", PlayerPrefs.GetInt ("LevelNoMortar") );
        form.AddField("levelSpeedMortar", PlayerPrefs.GetInt ("LevelSpeedMortar") );
        form.AddField("levelSomtumFood", PlayerPrefs.GetInt ("LevelSomtumFood") );
        form.AddField("levelSpeedPapaya", PlayerPrefs.GetInt ("LevelSpeedPapaya") );
        form.AddField("levelPapaya", PlayerPrefs.GetInt ("LevelPapaya") );
        form.AddField("levelTraySomtum", PlayerPrefs.GetInt ("LevelTraySomtum") );
        form.AddField("levelStickRiceFood", PlayerPrefs.GetInt ("LevelStickRiceFood") );
        form.AddField("levelGrillSomtum", PlayerPrefs.GetInt ("LevelGrillSomtum") );
        form.AddField("levelSpeedChickenSomtum", PlayerPrefs.GetInt ("LevelSpeedChickenSomtum") );
        form.AddField("levelChickenFood", PlayerPrefs.GetInt ("LevelChickenFood") );
        form.AddField("levelTrayChickenSomtum", PlayerPrefs.GetInt ("LevelTrayChickenSomtum") );
        form.AddField("levelWaterSomtum", PlayerPrefs.GetInt ("LevelWaterSomtum") );
        form.AddField("levelSpeedGasInSomtum", PlayerPrefs.GetInt ("LevelSpeedGasInSomtum") );
        // Here the form name "levelGasLaabInSomtum" takes key "LevelGasInSomtum", so the two do
        // not match the way the other pairs do.
        form.AddField("levelGasLaabInSomtum", PlayerPrefs.GetInt ("LevelGasInSomtum") );
        form.AddField("levelSpeedPotInSomtum", PlayerPrefs.GetInt ("LevelSpeedPotInSomtum") );
        form.AddField("levelLabFood", PlayerPrefs.GetInt ("LevelLabFood") );
        form.AddField("levelTrayLabInSomtum", PlayerPrefs.GetInt ("LevelTrayLabInSomtum") );
        // Posts to the same endpoint as every other update, and only the action and field names
        // tell the server what to change.
        WWW updatecostData = new WWW("http://gamedata.example/SomtumData.php", form);
        yield return updatecostData;
        // Same failure path as the other updates, sharing the panel and the retry count.
        if (updatecostData.error != null) {
            if (GameObject.Find ("CanvasLoseConnect(Clone)") == null){
                GameObject g = Instantiate(loseConnectionPrefeb, transform.position, Quaternion.identity) as GameObject;
                reconnectText = GameObject.Find (g.name + "/PanelLoseConnect/Panel/Lost Connection").GetComponent<Text> ();
                retry = GameObject.Find(g.name + "/PanelLoseConnect/Panel/Retry").GetComponent<Button> ();
            }
            switch (coutReconnect) {
                case 3:
                    reconnectText.text = "Lost Connection";
                    retry.gameObject.SetActive (true);
                    retry.onClick.AddListener(ReStartConnect);
                    break;
                default:
                    coutReconnect++;
                    reconnectText.text = "Lost Connection\n Wait Reconnect....";
                    retry.gameObject.SetActive (false);
                    yield return new WaitForSeconds(1);
                    // The retry restarts the kitchen upload and reads all seventeen values again.
                    StartUpdateSomtumKitchen();
                    yield return null;
                    break;
            }
        }

        else if (updatecostData.error == null) {
            // Success clears the shared count and removes the panel.
            coutReconnect = 0;
            CloseLoseConnect();
        }
        yield return null;
    }

    /// <summary>
    /// Launches the Somtum shop upgrade upload.
    /// </summary>
    public void StartUpdateSomtumShop(){
        StartCoroutine("UpdateSomtumShop");
    }
    IEnumerator UpdateSomtumShop(){
        IdUser = PlayerPrefs.GetString("IdUser");
        yield return new WaitForSeconds (0.1f);
        WWWForm form = new WWWForm();
        form.AddField("action", "updatesomtumshop");
        form.AddField("id", IdUser);

        // Thirteen shop values follow: wait time, extra client, money bonus, and ten decoration or
        // furniture levels, each sent under the key name with a lowercase first letter.
        form.AddField("customerWaittimesSomtum", PlayerPrefs.GetInt ("CustomerWaittimesSomtum") );
        form.AddField("extraClientSomtum", PlayerPrefs.GetInt ("ExtraClientSomtum") );
        form.AddField("moneyBonusSomtum", PlayerPrefs.GetInt ("MoneyBonusSomtum") );
        form.AddField("radioLevelSomtum", PlayerPrefs.GetInt ("RadioLevelSomtum") );
        form.AddField("fanLevelSomtum", PlayerPrefs.GetInt ("FanLevelSomtum") );
        // The spelling "umbella" in the form name and in the key must stay as it is to match
        // stored data.
        form.AddField("umbellaLevelSomtum", PlayerPrefs.GetInt ("UmbellaLevelSomtum") );
        form.AddField("tableLevelSomtum", PlayerPrefs.GetInt ("TableLevelSomtum") );
        form.AddField("vehicleLevelSomtum", PlayerPrefs.GetInt ("VehicleLevelSomtum") );
        form.AddField("cookerHoodLevelSomtum", PlayerPrefs.GetInt ("CookerHoodLevelSomtum") );
        form.AddField("luckyLevelSomtum", PlayerPrefs.GetInt ("LuckyLevelSomtum") );
        form.AddField("signsLightLevelSomtum", PlayerPrefs.GetInt ("SignsLightLevelSomtum") );
        form.AddField("sinkLevelSomtum", PlayerPrefs.GetInt ("SinkLevelSomtum") );
        form.AddField("signsShopLevelSomtum", PlayerPrefs.GetInt ("SignsShopLevelSomtum") );
        // The action "updatesomtumshop" selects the shop record on the server.
        WWW updatecostData = new WWW("http://gamedata.example/SomtumData.php", form);
        yield return updatecostData;
        // Failure handling is the same as in the other updates, using the shared count limit of 3.
        if (updatecostData.error != null) {
            if (GameObject.Find ("CanvasLoseConnect(Clone)") == null){
                GameObject g = Instantiate(loseConnectionPrefeb, transform.position, Quaternion.identity) as GameObject;
                reconnectText = GameObject.Find (g.name + "/PanelLoseConnect/Panel/Lost Connection").GetComponent<Text> ();
                retry = GameObject.Find(g.name + "/PanelLoseConnect/Panel/Retry").GetComponent<Button> ();
            }
            switch (coutReconnect) {
                case 3:
                    reconnectText.text = "Lost Connection";
                    retry.gameObject.SetActive (true);
                    retry.onClick.AddListener(ReStartConnect);
                    break;
                default:
                    coutReconnect++;
                    reconnectText.text = "Lost Connection\n Wait Reconnect....";
                    retry.gameObject.SetActive (false);
                    yield return new WaitForSeconds(1);
                    // The retry reads the thirteen shop values again after the one-second wait.
                    StartUpdateSomtumShop();
                    yield return null;
                    break;
            }
        }

        else if (updatecostData.error == null) {
            // Success clears the shared count.
            coutReconnect = 0;
            CloseLoseConnect();
        }
        yield return null;
    }
    // ------------------------------------------------------------------------------------Curry Rice
    public void StartUpdateLevelRadKhao(){
        // Launches the RadKhao star-level upload.
        StartCoroutine("UpdateLevelRadKhao");
    }
    IEnumerator UpdateLevelRadKhao(){
        IdUser = PlayerPrefs.GetString("IdUser");
        WWWForm form = new WWWForm();
        form.AddField("action", "updatelevelradkhao");
        form.AddField("id", IdUser);
        // The form name "unlockRadKhao" takes its value from "Level_CurryRice", so the server and
        // the local store use different names for this restaurant.
        form.AddField("unlockRadKhao", PlayerPrefs.GetInt ("Level_CurryRice") );
        // The loop sends 35 star fields. For i = 12, for example, "radKhaoLevel12Star" is read
        // from "CurryRiceLevel 12Star", with a space before the number.
        for (int i = 1; i < 36; i++) {
            form.AddField("radKhaoLevel"+i+"Star", PlayerPrefs.GetInt ("CurryRiceLevel "+i+"Star"));
        }
        // No delay comes before this post, so the values are read in the frame the upload is
        // started.
        WWW updatecostData = new WWW("http://gamedata.example/SomtumData.php", form);
        yield return updatecostData;
        // Same retry path as the other updates, counted in the shared coutReconnect.
        if (updatecostData.error != null) {
            if (GameObject.Find ("CanvasLoseConnect(Clone)") == null){
                GameObject g = Instantiate(loseConnectionPrefeb, transform.position, Quaternion.identity) as GameObject;
                reconnectText = GameObject.Find (g.name + "/PanelLoseConnect/Panel/Lost Connection").GetComponent<Text> ();
                retry = GameObject.Find(g.name + "/PanelLoseConnect/Panel/Retry").GetComponent<Button> ();
            }
            switch (coutReconnect) {
                case 3:
                    reconnectText.text = "Lost Connection";
                    retry.gameObject.SetActive (true);
                    retry.onClick.AddListener(ReStartConnect);
                    break;
                default:
                    coutReconnect++;
                    reconnectText.text = "Lost Connection\n Wait Reconnect....";
                    retry.gameObject.SetActive (false);
                    yield return new WaitForSeconds(1);
                    // The retry rebuilds the whole form from PlayerPrefs.
                    StartUpdateLevelRadKhao();
                    yield return null;
                    break;
            }
        }

        else if (updatecostData.error == null) {
            // Success clears the shared count and the panel.
            coutReconnect = 0;
            CloseLoseConnect();
        }
        yield return null;
    }

    /// <summary>
    /// Launches the RadKhao kitchen upgrade upload.
    /// </summary>
    public void StartUpdateRadKhaoKitchen(){
        StartCoroutine("UpdateRadKhaoKitchen");
    }
    IEnumerator UpdateRadKhaoKitchen(){
        IdUser = PlayerPrefs.GetString("IdUser");
        // The short wait lets same-frame PlayerPrefs writes land before the values are read.
        yield return new WaitForSeconds (0.1f);
        WWWForm form = new WWWForm();
        form.AddField("action", "updateradkhaokitchen");
        form.AddField("id", IdUser);

        // Twenty CurryRice kitchen values follow. Each form name is its PlayerPrefs key with a
        // lowercase first letter.
        form.AddField("levelRiceCurryRice", PlayerPrefs.GetInt ("LevelRiceCurryRice") );
        form.AddField("levelTrayCurryRice", PlayerPrefs.GetInt ("LevelTrayCurryRice") );
        form.AddField("levelKraPaoCurryRice", PlayerPrefs.GetInt ("LevelKraPaoCurryRice") );
        form.AddField("levelPudPhukCurryRice", PlayerPrefs.GetInt ("LevelPudPhukCurryRice") );
        form.AddField("levelMooWanCurryRice", PlayerPrefs.GetInt ("LevelMooWanCurryRice") );
        form.AddField("levelYumCurryRice", PlayerPrefs.GetInt ("LevelYumCurryRice") );
        form.AddField("levelGaengKeowWanCurryRice", PlayerPrefs.GetInt ("LevelGaengKeowWanCurryRice") );
        form.AddField("levelGangJudCurryRice", PlayerPrefs.GetInt ("LevelGangJudCurryRice") );
        form.AddField("levelKaiDaowCurryRice", PlayerPrefs.GetInt ("LevelKaiDaowCurryRice") );
        form.AddField("levelOmeletCurryRice", PlayerPrefs.GetInt ("LevelOmeletCurryRice") );
        form.AddField("levelBowlOmeletCurryRice", PlayerPrefs.GetInt ("LevelBowlOmeletCurryRice") );
        form.AddField("levelTrayEggNumberCurryRice", PlayerPrefs.GetInt ("LevelTrayEggNumberCurryRice") );
        form.AddField("levelGasTimesCurryRice", PlayerPrefs.GetInt ("LevelGasTimesCurryRice") );
        form.AddField("levelSpeedPanCurryRice", PlayerPrefs.GetInt ("LevelSpeedPanCurryRice") );
        form.AddField("levelFishFriedCurryRice", PlayerPrefs.GetInt ("LevelFishFriedCurryRice") );
        form.AddField("levelTrayFishNumberCurryRice", PlayerPrefs.GetInt ("LevelTrayFishNumberCurryRice") );
        form.AddField("levelGasFishCurryRice", PlayerPrefs.GetInt ("LevelGasFishCurryRice") );
        form.AddField("levelSpeedFishCurryRice", PlayerPrefs.GetInt ("LevelSpeedFishCurryRice") );
        form.AddField("levelChilliSauceCurryRice", PlayerPrefs.GetInt ("LevelChilliSauceCurryRice") );
        form.AddField("levelWaterCurryRice", PlayerPrefs.GetInt ("LevelWaterCurryRice") );
        // The action "updateradkhaokitchen" routes these twenty fields on the server.
        WWW updatecostData = new WWW("http://gamedata.example/SomtumData.php", form);
        yield return updatecostData;
        // Same failure handling as every other update.
        if (updatecostData.error != null) {
            if (GameObject.Find ("CanvasLoseConnect(Clone)") == null){
                GameObject g = Instantiate(loseConnectionPrefeb, transform.position, Quaternion.identity) as GameObject;
                reconnectText = GameObject.Find (g.name + "/PanelLoseConnect/Panel/Lost Connection").GetComponent<Text> ();
                retry = GameObject.Find(g.name + "/PanelLoseConnect/Panel/Retry").GetComponent<Button> ();
            }
            switch (coutReconnect) {
                case 3:
                    reconnectText.text = "Lost Connection";
                    retry.gameObject.SetActive (true);
                    retry.onClick.AddListener(ReStartConnect);
                    break;
                default:
                    coutReconnect++;
                    reconnectText.text = "Lost Connection\n Wait Reconnect....";
                    retry.gameObject.SetActive (false);
                    yield return new WaitForSeconds(1);
                    // The retry re-reads all twenty kitchen values.
                    StartUpdateRadKhaoKitchen();
                    yield return null;
                    break;
            }
        }

        else if (updatecostData.error == null) {
            // Success clears the shared count.
            coutReconnect = 0;
            CloseLoseConnect();
        }
        yield return null;
    }

    /// <summary>
    /// Launches the RadKhao shop upgrade upload.
    /// </summary>
    public void StartUpdateRadKhaoShop(){
        StartCoroutine("UpdateRadKhaoShop");
    }
    IEnumerator UpdateRadKhaoShop(){
        IdUser = PlayerPrefs.GetString("IdUser");
        yield return new WaitForSeconds (0.1f);
        WWWForm form = new WWWForm();
        form.AddField("action", "updateradkhaoshop");
        form.AddField("id", IdUser);

        // Thirteen CurryRice shop values follow, and the first three mirror the wait-time,
        // extra-client and money-bonus fields of the Somtum shop.
        form.AddField("customerWaittimesCurryRice", PlayerPrefs.GetInt ("CustomerWaittimesCurryRice") );
        form.AddField("extraClientCurryRice", PlayerPrefs.GetInt ("ExtraClientCurryRice") );
        form.AddField("moneyBonusCurryRice", PlayerPrefs.GetInt ("MoneyBonusCurryRice") );
        form.AddField("airConLevelCurryRice", PlayerPrefs.GetInt ("AirConLevelCurryRice") );
        form.AddField("decorationLevelCurryRice", PlayerPrefs.GetInt ("DecorationLevelCurryRice") );
        form.AddField("tableLevelCurryRice", PlayerPrefs.GetInt ("TableLevelCurryRice") );
        form.AddField("entertainmentLevelCurryRice", PlayerPrefs.GetInt ("EntertainmentLevelCurryRice") );
        form.AddField("parkingLevelCurryRice", PlayerPrefs.GetInt ("ParkingLevelCurryRice") );
        form.AddField("fridgeLevelCurryRice", PlayerPrefs.GetInt ("FridgeLevelCurryRice") );
        form.AddField("nameResLevelCurryRice", PlayerPrefs.GetInt ("NameResLevelCurryRice") );
        form.AddField("gardenLevelCurryRice", PlayerPrefs.GetInt ("GardenLevelCurryRice") );
        form.AddField("cleanerLevelCurryRice", PlayerPrefs.GetInt ("CleanerLevelCurryRice") );
        form.AddField("shopDesignLevelCurryRice", PlayerPrefs.GetInt ("ShopDesignLevelCurryRice") );
        // The action "updateradkhaoshop" selects this shop's record.
        WWW updatecostData = new WWW("http://gamedata.example/SomtumData.php", form);
        yield return updatecostData;
        // Same failure handling as every other update.
        if (updatecostData.error != null) {
            if (GameObject.Find ("CanvasLoseConnect(Clone)") == null){
                GameObject g = Instantiate(loseConnectionPrefeb, transform.position, Quaternion.identity) as GameObject;
                reconnectText = GameObject.Find (g.name + "/PanelLoseConnect/Panel/Lost Connection").GetComponent<Text> ();
                retry = GameObject.Find(g.name + "/PanelLoseConnect/Panel/Retry").GetComponent<Button> ();
            }
            switch (coutReconnect) {
                case 3:
                    reconnectText.text = "Lost Connection";
                    retry.gameObject.SetActive (true);
                    retry.onClick.AddListener(ReStartConnect);
                    break;
                default:
                    coutReconnect++;
                    reconnectText.text = "Lost Connection\n Wait Reconnect....";
                    retry.gameObject.SetActive (false);
                    yield return new WaitForSeconds(1);
                    // The retry re-reads the thirteen shop values.
                    StartUpdateRadKhaoShop();
                    yield return null;
                    break;
            }
        }

        else if (updatecostData.error == null) {
            // Success clears the shared count.
            coutReconnect = 0;
            CloseLoseConnect();
        }
        yield return null;
    }
    // -------------------------------------------------------------------------------------------------- Kanom
    public void StartUpdateLevelKanom(){
        // Launches the Kanom star-level upload.
        StartCoroutine("UpdateLevelKanom");
    }
    IEnumerator UpdateLevelKanom(){
        IdUser = PlayerPrefs.GetString("IdUser");
        WWWForm form = new WWWForm();
        form.AddField("action", "updatelevelkanom");
        form.AddField("id", IdUser);
        // The unlocked count for this restaurant is stored under "Level_IcePop" but sent as
        // "unlockKanom".
        form.AddField("unlockKanom", PlayerPrefs.GetInt ("Level_IcePop") );
        // Thirty-five star fields follow. For i = 35, "kanomLevel35Star" is read from "IcePopLevel
        // 35Star", the last one sent, since the loop stops before 36.
        for (int i = 1; i < 36; i++) {
            form.AddField("kanomLevel"+i+"Star", PlayerPrefs.GetInt ("IcePopLevel "+i+"Star"));
        }
        // As with the other star uploads, no delay comes before the post.
        WWW updatecostData = new WWW("http://gamedata.example/SomtumData.php", form);
        yield return updatecostData;
        // Same retry path as the other updates, sharing the panel and the count.
        if (updatecostData.error != null) {
            if (GameObject.Find ("CanvasLoseConnect(Clone)") == null){
                GameObject g = Instantiate(loseConnectionPrefeb, transform.position, Quaternion.identity) as GameObject;
                reconnectText = GameObject.Find (g.name + "/PanelLoseConnect/Panel/Lost Connection").GetComponent<Text> ();
                retry = GameObject.Find(g.name + "/PanelLoseConnect/Panel/Retry").GetComponent<Button> ();
            }
            switch (coutReconnect) {
                case 3:
                    reconnectText.text = "Lost Connection";
                    retry.gameObject.SetActive (true);
                    retry.onClick.AddListener(ReStartConnect);
                    break;
                default:
                    coutReconnect++;
                    reconnectText.text = "Lost Connection\n Wait Reconnect....";
                    retry.gameObject.SetActive (false);
                    yield return new WaitForSeconds(1);
                    // The retry rebuilds all 36 level fields from PlayerPrefs.
                    StartUpdateLevelKanom();
                    yield return null;
                    break;
            }
        }

        else if (updatecostData.error == null) {
            // Success clears the shared count and the panel.
            coutReconnect = 0;
            CloseLoseConnect();
        }
        yield return null;
    }

    /// <summary>
    /// Launches the Kanom kitchen upgrade upload.
    /// </summary>
    public void StartUpdateKanomKitchen(){
        StartCoroutine("UpdateKanomKitchen");
    }
    IEnumerator UpdateKanomKitchen(){
        IdUser = PlayerPrefs.GetString("IdUser");
        // The short wait lets same-frame PlayerPrefs writes land before the values are read.
        yield return new WaitForSeconds (0.1f);
        WWWForm form = new WWWForm();
        form.AddField("action", "updatekanomkitchen");
        form.AddField("id", IdUser);

        // Twenty-three IcePop kitchen values follow, the largest form here. Spellings such as
        // "Traye" and "NumBer" must match the stored keys exactly.
        form.AddField("levelTrayIcePop", PlayerPrefs.GetInt ("LevelTrayIcePop") );
        form.AddField("levelWaterNutIcePop", PlayerPrefs.GetInt ("LevelWaterNutIcePop") );
        form.AddField("levelBlackJellyIcePop", PlayerPrefs.GetInt ("LevelBlackJellyIcePop") );
        form.AddField("levelBlueJellyIcePop", PlayerPrefs.GetInt ("LevelBlueJellyIcePop") );
        form.AddField("levelCrispyWaterIcePop", PlayerPrefs.GetInt ("LevelCrispyWaterIcePop") );
        form.AddField("levelCornIcePop", PlayerPrefs.GetInt ("LevelCornIcePop") );
        form.AddField("levelBowlIcePop", PlayerPrefs.GetInt ("LevelBowlIcePop") );
        form.AddField("levelWaterRedIcePop", PlayerPrefs.GetInt ("LevelWaterRedIcePop") );
        form.AddField("levelWaterGreenIcePop", PlayerPrefs.GetInt ("LevelWaterGreenIcePop") );
        form.AddField("levelTrayeMangoCocoNutMilkIcePop", PlayerPrefs.GetInt ("LevelTrayeMangoCocoNutMilkIcePop") );
        form.AddField("levelSpeedMangoIcePop", PlayerPrefs.GetInt ("LevelSpeedMangoIcePop") );
        form.AddField("levelNumberMangoIcePop", PlayerPrefs.GetInt ("LevelNumberMangoIcePop") );
        form.AddField("levelNumBerMangoInDishIcePop", PlayerPrefs.GetInt ("LevelNumBerMangoInDishIcePop") );
        form.AddField("levelMangoCocoNutMilkIcePop", PlayerPrefs.GetInt ("LevelMangoCocoNutMilkIcePop") );
        form.AddField("levelWaterIcePop", PlayerPrefs.GetInt ("LevelWaterIcePop") );
        form.AddField("levelSpeedStoveIcePop", PlayerPrefs.GetInt ("LevelSpeedStoveIcePop") );
        form.AddField("levelTrayeKhaNomKrokIcePop", PlayerPrefs.GetInt ("LevelTrayeKhaNomKrokIcePop") );
        form.AddField("levelKhanomKrokIcePop", PlayerPrefs.GetInt ("LevelKhanomKrokIcePop") );
        form.AddField("levelWaffleIcePop", PlayerPrefs.GetInt ("LevelWaffleIcePop") );
        form.AddField("levelWaffleCornIcePop", PlayerPrefs.GetInt ("LevelWaffleCornIcePop") );
        form.AddField("levelWaffleCurrantIcePop", PlayerPrefs.GetInt ("LevelWaffleCurrantIcePop") );
        form.AddField("levelStoveWaffleIcePop", PlayerPrefs.GetInt ("LevelStoveWaffleIcePop") );
        form.AddField("levelTrayWaffleIcePop", PlayerPrefs.GetInt ("LevelTrayWaffleIcePop") );
        // The action "updatekanomkitchen" routes these fields on the server.
        WWW updatecostData = new WWW("http://gamedata.example/SomtumData.php", form);
        yield return updatecostData;
        // Same failure handling as every other update.
        if (updatecostData.error != null) {
            if (GameObject.Find ("CanvasLoseConnect(Clone)") == null){
                GameObject g = Instantiate(loseConnectionPrefeb, transform.position, Quaternion.identity) as GameObject;
                reconnectText = GameObject.Find (g.name + "/PanelLoseConnect/Panel/Lost Connection").GetComponent<Text> ();
                retry = GameObject.Find(g.name + "/PanelLoseConnect/Panel/Retry").GetComponent<Button> ();
            }
            switch (coutReconnect) {
                case 3:
                    reconnectText.text = "Lost Connection";
                    retry.gameObject.SetActive (true);
                    retry.onClick.AddListener(ReStartConnect);
                    break;
                default:
                    coutReconnect++;
                    reconnectText.text = "Lost Connection\n Wait Reconnect....";
                    retry.gameObject.SetActive (false);
                    yield return new WaitForSeconds(1);
                    // The retry re-reads all twenty-three values.
                    StartUpdateKanomKitchen();
                    yield return null;
                    break;
            }
        }

        else if (updatecostData.error == null) {
            // Success clears the shared count.
            coutReconnect = 0;
            CloseLoseConnect();
        }
        yield return null;
    }

    /// <summary>
    /// Launches the Kanom shop upgrade upload.
    /// </summary>
    public void StartUpdateKanomShop(){
        StartCoroutine("UpdateKanomShop");
    }
    IEnumerator UpdateKanomShop(){
        IdUser = PlayerPrefs.GetString("IdUser");
        yield return new WaitForSeconds (0.1f);
        WWWForm form = new WWWForm();
        form.AddField("action", "updatekanomshop");
        form.AddField("id", IdUser);

        // Thirteen IcePop shop values follow, in the same pattern as the other two shops: three
        // service values, then ten fixture levels.
        form.AddField("customerWaittimesIcePop", PlayerPrefs.GetInt ("CustomerWaittimesIcePop") );
        form.AddField("extraClientIcePop", PlayerPrefs.GetInt ("ExtraClientIcePop") );
        form.AddField("moneyBonusIcePop", PlayerPrefs.GetInt ("MoneyBonusIcePop") );
        form.AddField("showLevelIcePop", PlayerPrefs.GetInt ("ShowLevelIcePop") );
        form.AddField("statueLevelIcePop", PlayerPrefs.GetInt ("StatueLevelIcePop") );
        form.AddField("chairLevelIcePop", PlayerPrefs.GetInt ("ChairLevelIcePop") );
        form.AddField("flagLevelIcePop", PlayerPrefs.GetInt ("FlagLevelIcePop") );
        form.AddField("counterLevelIcePop", PlayerPrefs.GetInt ("CounterLevelIcePop") );
        form.AddField("iceboxLevelIcePop", PlayerPrefs.GetInt ("IceboxLevelIcePop") );
        form.AddField("signLevelIcePop", PlayerPrefs.GetInt ("SignLevelIcePop") );
        form.AddField("cashierLevelIcePop", PlayerPrefs.GetInt ("CashierLevelIcePop") );
        form.AddField("workerLevelIcePop", PlayerPrefs.GetInt ("WorkerLevelIcePop") );
        form.AddField("backdropLevelIcePop", PlayerPrefs.GetInt ("BackdropLevelIcePop") );
        // The action "updatekanomshop" selects this shop's record.
        WWW updatecostData = new WWW("http://gamedata.example/SomtumData.php", form);
        yield return updatecostData;
        // Same failure handling as every other update, with the shared limit of 3.
        if (updatecostData.error != null) {
            if (GameObject.Find ("CanvasLoseConnect(Clone)") == null){
                GameObject g = Instantiate(loseConnectionPrefeb, transform.position, Quaternion.identity) as GameObject;
                reconnectText = GameObject.Find (g.name + "/PanelLoseConnect/Panel/Lost Connection").GetComponent<Text> ();
                retry = GameObject.Find(g.name + "/PanelLoseConnect/Panel/Retry").GetComponent<Button> ();
            }
            switch (coutReconnect) {
                case 3:
                    reconnectText.text = "Lost Connection";
                    retry.gameObject.SetActive (true);
                    retry.onClick.AddListener(ReStartConnect);
                    break;
                default:
                    coutReconnect++;
                    reconnectText.text = "Lost Connection\n Wait Reconnect....";
                    retry.gameObject.SetActive (false);
                    yield return new WaitForSeconds(1);
                    // The retry re-reads the thirteen shop values after the one-second wait.
                    StartUpdateKanomShop();
                    yield return null;
                    break;
            }
        }

        else if (updatecostData.error == null) {
            // Success clears the shared count and removes the panel.
            coutReconnect = 0;
            CloseLoseConnect();
        }
        yield return null;
    }
}
