/*
 * Sells eight consumable coin and gold packs through Unity IAP and adds them to the saved
 * balances. Start registers every product id and initializes purchasing, which hands back the
 * store controller in OnInitialized. A button calls OpenConfirm with a case index to show the
 * confirm panel. BuyCashGold then copies that case's amounts into StaticCashBuy and StaticGoldBuy
 * and starts the purchase. ProcessPurchase adds those stored amounts to the Money and Gold
 * PlayerPrefs, sends an analytics event, asks UpdateDataBase to sync and hides the panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.Purchasing;

public class BuyIAP : MonoBehaviour, IStoreListener
{
  public const string CONSUMABLE_COINTIER1_PRODUCT_ID = "cointier1";
  public const string CONSUMABLE_COINTIER2_PRODUCT_ID = "cointier2";
  public const string CONSUMABLE_COINTIER3_PRODUCT_ID = "cointier3";
  public const string CONSUMABLE_GOLDTIER1_PRODUCT_ID = "goldtier1";
  public const string CONSUMABLE_GOLDTIER2_PRODUCT_ID = "goldtier2";
  public const string CONSUMABLE_GOLDTIER3_PRODUCT_ID = "goldtier3";
  public const string CONSUMABLE_GOLDTIER4_PRODUCT_ID = "goldtier4";
  public const string CONSUMABLE_MIXTIER1_PRODUCT_ID = "mixtier1";

  public GameObject timeClockAndUpdateData;

  public int StaticCashBuy;
  public int StaticGoldBuy;

  public GameObject confirmPanel;
  public int PurchaseCase;

  private int levelsomtum;
  private int levelradkhao;
  private int levelkanom;

  private IStoreController storeController;
  // The products in the order of the cases; coins, gold, or both for the mix tier.
  private string[] productIds = { CONSUMABLE_COINTIER1_PRODUCT_ID, CONSUMABLE_COINTIER2_PRODUCT_ID, CONSUMABLE_COINTIER3_PRODUCT_ID, CONSUMABLE_GOLDTIER1_PRODUCT_ID, CONSUMABLE_GOLDTIER2_PRODUCT_ID, CONSUMABLE_GOLDTIER3_PRODUCT_ID, CONSUMABLE_GOLDTIER4_PRODUCT_ID, CONSUMABLE_MIXTIER1_PRODUCT_ID };
  /// <summary>
  /// Indexed in step with productIds; case 7, the mix tier, gives 10000 cash alongside 20 gold from
  /// goldOfCase.
  /// </summary>
  private int[] cashOfCase = { 5000, 15000, 40000, 0, 0, 0, 0, 10000 };
  /// <summary>
  /// Gold per case; cases 0 to 2 give none, so OpenConfirm(4) buys goldtier2 for 0 cash and 30
  /// gold.
  /// </summary>
  private int[] goldOfCase = { 0, 0, 0, 10, 30, 80, 200, 20 };
  // Use this for initialization
  void Start()
  {
    timeClockAndUpdateData = GameObject.FindGameObjectWithTag("TimeClock");

    ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
    foreach (string id in productIds)
    {
      builder.AddProduct(id, ProductType.Consumable);
    }
    // Initialization is asynchronous; storeController stays null until OnInitialized runs.
    UnityPurchasing.Initialize(this, builder);
  }

  public void OpenConfirm(int whichcase)
  {
    confirmPanel.SetActive(true);
    // The case is kept until BuyCashGold reads it, and it must be 0 to 7 to index the three case
    // arrays.
    PurchaseCase = whichcase;
  }
  public void BuyCashGold()
  {
    // The amounts are stored before the purchase starts because ProcessPurchase credits these
    // fields rather than reading the product from its arguments.
    StaticCashBuy = cashOfCase[PurchaseCase];
    StaticGoldBuy = goldOfCase[PurchaseCase];
    storeController.InitiatePurchase(productIds[PurchaseCase]);
  }
  public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
  {
    storeController = controller;
  }
  public void OnInitializeFailed(InitializationFailureReason error)
  {
    Debug.Log("Purchasing failed to initialize: " + error);
  }
  /// <summary>
  /// Only a paid purchase reaches here: the coins and gold of its case are added and saved.
  /// </summary>
  public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
  {
    // GetInt returns 0 for a missing key, so the first purchase starts from a zero balance.
    PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + StaticCashBuy);
    PlayerPrefs.SetInt("Gold", PlayerPrefs.GetInt("Gold") + StaticGoldBuy);
    AnalyticsWhatStagePurchase();
    timeClockAndUpdateData.GetComponent<UpdateDataBase>().StartUpdateCashGold();
    CloseConfirmPanel();
    // Complete tells the store the consumable has been delivered, so it is not handed back again.
    return PurchaseProcessingResult.Complete;
  }
  public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
  {
    Debug.Log("Purchase " + product.definition.id + " failed: " + failureReason);
  }
  void AnalyticsWhatStagePurchase()
  {
    levelsomtum = PlayerPrefs.GetInt("Level_Somtum");
    levelradkhao = PlayerPrefs.GetInt("Level_CurryRice");
    levelkanom = PlayerPrefs.GetInt("Level_IcePop");
    string eventName = "AnalyticsWhatStagePurchase";
    Dictionary<string, object> parameters = new Dictionary<string, object>();
    parameters.Add("SomtumShop", levelsomtum);
    parameters.Add("RadkhaoShop", levelradkhao);
    parameters.Add("KanomShop", levelkanom);
    Analytics.CustomEvent(eventName, parameters);
  }
  public void CloseConfirmPanel()
  {
    StartCoroutine(CloseConfirmCoroutine());
  }
  IEnumerator CloseConfirmCoroutine()
  {
    yield return new WaitForSeconds(0.3f);
    confirmPanel.SetActive(false);
  }
  public void ClosePanel()
  {
    // Removes the whole purchase UI object 0.6 seconds later.
    Destroy(gameObject, 0.6f);
  }
}
