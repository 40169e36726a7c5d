using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Unity IAP listener that registers every product, starts purchases and grants each reward
/// locally. Rewards are written to ObscuredPrefs, PlayerPrefs or ES2 files, and then the active
/// scene is reloaded so its UI reads the new values.
/// </summary>
public class IAPManager : MonoBehaviour, IStoreListener
{
	

	public GameObject AddFreeBtnGO;
	public GameObject MyAdsGO;
	public GameObject ThankYouBorderGO;
	public Text DebugLogText;
	public GameObject SpecialOfferGO;
	public Text GlobalTextGO;

	public Store_Fighter storefighterScript;

    /// <summary>
    /// Kept static so the store survives the scene reload that follows each purchase. The new
    /// scene's IAPManager sees a non-null controller in Start and reuses it instead of initializing
    /// again.
    /// </summary>
    private static IStoreController m_StoreController;          // Reference to the Purchasing system.
    private static IExtensionProvider m_StoreExtensionProvider; // Reference to store-specific Purchasing subsystems.

    // SKUs that will return valid purchase info from the app stores
	public static string kProductIDConsumable = "consumable";

	// value to know to witch fighter needs to be added in to save game data; static like the store,
	// whose purchases reach the IAPManager that initialized it (an earlier scene's, after a reload)
	public static string fighterString;


	/// <summary>
	/// These strings are the product ids sent to the store and compared in ProcessPurchase. Each
	/// one must match the id configured in the app store console, and renaming one means changing
	/// both places.
	/// </summary>
	public static string SKU1 = "gold500";
	public static string SKU2 = "gold1500";
	public static string SKU3 = "gold5000";
	public static string SKU4 = "gold10000";
	public static string SKU5 = "gold25000";
	public static string SKU6 = "gold50000";
	public static string SKU7 = "gold100000";
	public static string SKU8 = "gold200000";
	public static string SKU9 = "fighter599";
	public static string SKU10 = "fighter799";
	public static string SKU11 = "fighter999";
	public static string SKU12 = "fighter1199";
	public static string SKU13 = "fighter1399";
	public static string SKU14 = "fighter1599";
	public static string SKU15 = "addfree";
	public static string SKU16 = "bigwrestlerpack"; 
	public static string SKU17 = "smallwrestlerpack";
	public static string SKU18 = "starterpack";
	public static string SKU19 = "megapack";
	public static string SKU20 = "permiumpack";
	public static string SKU21 = "visualpack";
	public static string SKU22 = "superiorboost";
	public static string SKU23 = "halloweenpack";
	public static string SKU24 = "abilitypoints200";
	public static string SKU25 = "abilitypoints500";
	public static string SKU26 = "abilitypoints1000";
	public static string SKU27 = "abilitypoints2000";


    private static string kProductNameAppleSubscription = "com.unity3d.subscription.new";
    private static string kProductNameGooglePlaySubscription = "com.unity3d.subscription.original";

	static Action<bool> gs;

    void Start()
    {
        // If we haven't set up the Unity Purchasing reference
        if (m_StoreController == null)
        {
            // Runs only on the first IAPManager to start. Later instances, such as those created
            // by a scene reload, rely on the static references set in OnInitialized.
            InitializePurchasing();
        }
    }

    public void InitializePurchasing() 
    {
        // Prevents a second Initialize call once both store references exist. An initialization
        // still in flight is not detected, so two quick calls can both reach
        // UnityPurchasing.Initialize.
        if (IsInitialized()) {return;}

        // StandardPurchasingModule picks the store backend for the current platform. The builder
        // collects the product list that Initialize reports back through OnInitialized.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        // Add all product SKUs

        // Consumables: (pwKey = coins, gold etc)
		builder.AddProduct(IAPManager.SKU1, ProductType.Consumable);
		// Every product, including addfree and the packs, is registered as Consumable. The store
		// therefore keeps no ownership record, and one-time unlocks exist only in the local prefs
		// and files written in ProcessPurchase.
		builder.AddProduct(IAPManager.SKU2, ProductType.Consumable);
		builder.AddProduct(IAPManager.SKU3, ProductType.Consumable);
		builder.AddProduct(IAPManager.SKU4, ProductType.Consumable);
		builder.AddProduct(IAPManager.SKU5, ProductType.Consumable);
		builder.AddProduct(IAPManager.SKU6, ProductType.Consumable);
		builder.AddProduct(IAPManager.SKU7, ProductType.Consumable);
		builder.AddProduct(IAPManager.SKU8, ProductType.Consumable);
		builder.AddProduct(IAPManager.SKU9, ProductType.Consumable);
		builder.AddProduct(IAPManager.SKU10, ProductType.Consumable);
		builder.AddProduct(IAPManager.SKU11, ProductType.Consumable);
		builder.AddProduct(IAPManager.SKU12, ProductType.Consumable);
		builder.AddProduct(IAPManager.SKU13, ProductType.Consumable);
		builder.AddProduct(IAPManager.SKU14, ProductType.Consumable);
		// Buying this again just writes the same NoCommercial flag a second time.
		builder.AddProduct(IAPManager.SKU15, ProductType.Consumable);
		builder.AddProduct(IAPManager.SKU16, ProductType.Consumable);

		builder.AddProduct(IAPManager.SKU17, ProductType.Consumable);
		builder.AddProduct(IAPManager.SKU18, ProductType.Consumable);
		builder.AddProduct(IAPManager.SKU19, ProductType.Consumable);
		builder.AddProduct(IAPManager.SKU20, ProductType.Consumable);
		builder.AddProduct(IAPManager.SKU21, ProductType.Consumable);
		builder.AddProduct(IAPManager.SKU22, ProductType.Consumable);
		builder.AddProduct(IAPManager.SKU23, ProductType.Consumable);
		builder.AddProduct(IAPManager.SKU24, ProductType.Consumable);
		builder.AddProduct(IAPManager.SKU25, ProductType.Consumable);
		builder.AddProduct(IAPManager.SKU26, ProductType.Consumable);
		builder.AddProduct(IAPManager.SKU27, ProductType.Consumable);

        // Initialize Unity IAP with our task list
        UnityPurchasing.Initialize (this, builder);
    }

	/// <summary>
	/// Both references are assigned together in OnInitialized, so either being null means
	/// initialization has not completed.
	/// </summary>
	private bool IsInitialized()
    {
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

	/// <summary>
	/// Must be called before buying any fighter SKU (fighter599 to fighter1599). ProcessPurchase
	/// reads the static fighterString to decide which fighter to grant, not the SKU. The value
	/// stays set after the purchase, so a later fighter purchase without a new call grants the same
	/// fighter again.
	/// </summary>
	public void FighterToPurchase(string FighterNameString)
	{
		fighterString = FighterNameString;
	}

	// Gold Consumables
	public void BuyConsumable(string SKU_String)
	{
		// The id is not checked here. An id the store does not know fails the lookup in
		// BuyProductID and is only logged.
		BuyProductID(SKU_String);
	}

	// Remove Adds Non-Consumable
	public void BuyNonConsumable()
	{
	}
		
	// Subscription
	public void BuySubscription()
	{
	}

    void BuyProductID(string productId)
    {
            // If Purchasing has been initialized ...
            if (IsInitialized())
            {
                // ... look up the Product reference with the general product identifier and the Purchasing system's products collection.
                Product product = m_StoreController.products.WithID(productId);

                // If the look up found a product for this device's store and that product is ready to be sold ... 
                if (product != null && product.availableToPurchase)
                {

                    // InitiatePurchase returns at once. The result arrives later through
                    // ProcessPurchase or OnPurchaseFailed, possibly after this object has been
                    // destroyed by a scene change.
                    Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                    // ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed asynchronously.
                    m_StoreController.InitiatePurchase(product);
                }
                // Otherwise ...
                else
                {
                    // ... report the product look-up failure situation
                    Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
                }
            }
            // Otherwise ...
            else
            {
                // ... report the fact Purchasing has not succeeded initializing yet. Consider waiting longer or retrying initialization.
                Debug.Log("BuyProductID FAIL. Not initialized.");

				// Starts initialization again, but the requested purchase is not queued. The
				// player has to trigger it again once OnInitialized has run.
				InitializePurchasing();
            }
      
    }


    // Restore purchases previously made by this customer. Some platforms automatically restore purchases, like Google. 
    // Apple currently requires explicit purchase restoration for IAP, conditionally displaying a password prompt.
    public void RestorePurchases()
    {
        // If Purchasing has not yet been set up ...
        if (!IsInitialized())
        {
            // ... report the situation and stop restoring. Consider either waiting longer, or retrying initialization.
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            // RestoreTransactions needs the extension provider, which exists only after
            // initialization.
            return;
        }

        // If we are running on an Apple device ... 
        if (Application.platform == RuntimePlatform.IPhonePlayer || 
            Application.platform == RuntimePlatform.OSXPlayer)
        {
            // ... begin restoring purchases
            Debug.Log("RestorePurchases started ...");

            // Fetch the Apple store-specific subsystem.
            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
            // Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
            // the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
			apple.RestoreTransactions((result) => 
            {
                // The first phase of restoration. If no more responses are received on ProcessPurchase then 
                // no purchases are available to be restored.
                Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
            });
        }
        // Otherwise ...
        else
        {
            // We are not running on an Apple device. No work is necessary to restore purchases.
            Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
        }
    }


    //  
    // --- IStoreListener
    //

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions) 
    {
        // Purchasing has succeeded initializing. Collect our Purchasing references.
        Debug.Log("OnInitialized: PASS");

        // Overall Purchasing system, configured with products for this application.
        m_StoreController = controller;
        // Store specific subsystem, for accessing device-specific store features.
        m_StoreExtensionProvider = extensions;
    }


    /// <summary>
    /// After a failure both static references stay null, so the next BuyProductID call retries
    /// initialization.
    /// </summary>
    public void OnInitializeFailed(InitializationFailureReason error) 
    {
        // Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }

	/// <summary>
	/// Copies a fighter's appearance and stats from the prefab Resources/Fighters/&lt;name&gt; into
	/// the per-fighter file &lt;name&gt;.txt, one ES2 tag per field. The prefab must exist and
	/// carry FighterStats; otherwise SelectedGO or stats is null and the call throws before the
	/// remaining fields are written.
	/// </summary>
	public static void Save_Custom_SaveFile(string Fighter_File_Name, bool FinalValues)
	{

		// Adds the fighter to the roster file under a tag equal to its name. Saving the same name
		// again overwrites that tag rather than adding a duplicate entry.
		ES2.Save(Fighter_File_Name, "ALL_MY_FIGHTERS.txt?tag=" + Fighter_File_Name);
		
		var SelectedGO = Resources.Load("Fighters/" + Fighter_File_Name) as GameObject;
		var stats = (FighterStats)SelectedGO.GetComponent (typeof(FighterStats));
		
		ES2.Save(stats.Name,Fighter_File_Name + ".txt?tag=Name");
		ES2.Save(stats.ShownName,Fighter_File_Name + ".txt?tag=ShownName");
		ES2.Save(stats.Skin_Name,Fighter_File_Name + ".txt?tag=Skin_Name");
		ES2.Save(stats.Surname,Fighter_File_Name + ".txt?tag=Surname");
		ES2.Save(stats.CountryName,Fighter_File_Name + ".txt?tag=CountryName");
		ES2.Save(stats.Prefab_MeshName,Fighter_File_Name + ".txt?tag=Prefab_MeshName");
		ES2.Save(stats.PantsBool,Fighter_File_Name + ".txt?tag=PantsBool");
		ES2.Save(stats.Shorts_Name,Fighter_File_Name + ".txt?tag=Shorts_Name");
		ES2.Save(stats.Gloves_Name,Fighter_File_Name + ".txt?tag=Gloves_Name");
		
		// HairColorSwitch runs before ColorSwitchInt is read. Both tags below receive the same
		// value, because nothing runs between the two reads.
		stats.HairColorSwitch ();
		var Hair = stats.ColorSwitchInt;
		ES2.Save(Hair,Fighter_File_Name + ".txt?tag=ColorEnum");
		var Beard = stats.ColorSwitchInt;
		ES2.Save(Beard,Fighter_File_Name + ".txt?tag=ColorEnum_Beard");
		ES2.Save(stats.NormalMap_Name,Fighter_File_Name + ".txt?tag=NormalMap_Name");
		ES2.Save(stats.SpecularMap_Name,Fighter_File_Name + ".txt?tag=SpecularMap_Name");
		ES2.Save(stats.Tattoo_Name,Fighter_File_Name + ".txt?tag=Tattoo_Name");
		ES2.Save(stats.Hair_Name,Fighter_File_Name + ".txt?tag=Hair_Name");
		ES2.Save(stats.Beard_Name,Fighter_File_Name + ".txt?tag=Beard_Name");
		ES2.Save(stats.Height,Fighter_File_Name + ".txt?tag=Height");
		ES2.Save(stats.Fat,Fighter_File_Name + ".txt?tag=Fat");
		ES2.Save(stats.Muscle,Fighter_File_Name + ".txt?tag=Muscle");
		ES2.Save(stats.Afrof,Fighter_File_Name + ".txt?tag=Afro");
		ES2.Save(stats.Chinesef,Fighter_File_Name + ".txt?tag=Chinese");


		//divide stats when type 2 fighter
		if (FinalValues == true)
		{
			ES2.Save(stats.Health,Fighter_File_Name + ".txt?tag=Health");
			ES2.Save(stats.Power,Fighter_File_Name + ".txt?tag=Power");
			ES2.Save(stats.Speed,Fighter_File_Name + ".txt?tag=Speed");
			ES2.Save(stats.Stamina,Fighter_File_Name + ".txt?tag=Stamina");
			ES2.Save(stats.Defense,Fighter_File_Name + ".txt?tag=Defense");
		}
		else
		{
			//divide stats when type 2 fighter
			ES2.Save(stats.Health/10,Fighter_File_Name + ".txt?tag=Health");
			ES2.Save(stats.Power /10,Fighter_File_Name + ".txt?tag=Power");
			ES2.Save(stats.Speed/10,Fighter_File_Name + ".txt?tag=Speed");
			ES2.Save(stats.Stamina/10,Fighter_File_Name + ".txt?tag=Stamina");
			ES2.Save(stats.Defense/10,Fighter_File_Name + ".txt?tag=Defense");
		}

		ES2.Save(stats.IdleFloat,Fighter_File_Name + ".txt?tag=IdleFloat");
		
		// Weight_Classes and Fighting_Style are called before their results are read, so the saved
		// strings come from this prefab's values.
		stats.Weight_Classes ();
		ES2.Save(stats.WeightClassString,Fighter_File_Name + ".txt?tag=weightclass");
		stats.Fighting_Style();
		// The fighting style is stored twice: as the enum's integer value and as its display
		// string, under separate tags.
		ES2.Save((int)stats.fightingStyle ,Fighter_File_Name + ".txt?tag=fightingStyleInt");
		ES2.Save(stats.FightinStyle_String,Fighter_File_Name + ".txt?tag=fightingStyle");
		
		ES2.Save(stats.haircolor,Fighter_File_Name + ".txt?tag=haircolor");
	}


    /// <summary>
    /// Each product is tested by an independent if, with ordinal, case-sensitive comparison of the
    /// product id. The method returns Complete, so the store treats the purchase as delivered once
    /// all local writes above have run. If any write throws, Complete is never returned and the
    /// store can deliver the purchase again later.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args) 
    {	

		// -----------------------------------------------------------------------------------------

		if (String.Equals(args.purchasedProduct.definition.id, IAPManager.SKU1, System.StringComparison.Ordinal))
		{
			// Each gold branch reads, adds and writes back. The addition is unchecked int
			// arithmetic, so a balance near int.MaxValue wraps to a negative value.
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			//Get the saved gold value
			var goldvalue = ObscuredPrefs.GetInt("Gold");
			//Add to it in case of purchase
			goldvalue += 500;
			//Save the results of the gold value
			ObscuredPrefs.SetInt("Gold",goldvalue);
			// LoadSceneAsync lets this handler return before the reload finishes. The reloaded
			// scene picks up the new balance from ObscuredPrefs.
			SceneManager.LoadSceneAsync (SceneManager.GetActiveScene().name);
		}


		if (String.Equals(args.purchasedProduct.definition.id, IAPManager.SKU2, System.StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			//Get the saved gold value
			var goldvalue = ObscuredPrefs.GetInt("Gold");
			//Add to it in case of purchase
			goldvalue += 1500;
			//Save the results of the gold value
			ObscuredPrefs.SetInt("Gold",goldvalue);
			SceneManager.LoadSceneAsync (SceneManager.GetActiveScene().name);
		}


		if (String.Equals(args.purchasedProduct.definition.id, IAPManager.SKU3, System.StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			//Get the saved gold value
			var goldvalue = ObscuredPrefs.GetInt("Gold");
			//Add to it in case of purchase
			goldvalue += 5000;
			//Save the results of the gold value
			ObscuredPrefs.SetInt("Gold",goldvalue);
			SceneManager.LoadSceneAsync (SceneManager.GetActiveScene().name);
		}


		if (String.Equals(args.purchasedProduct.definition.id, IAPManager.SKU4, System.StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			//Get the saved gold value
			var goldvalue = ObscuredPrefs.GetInt("Gold");
			//Add to it in case of purchase
			goldvalue += 10000;
			//Save the results of the gold value
			ObscuredPrefs.SetInt("Gold",goldvalue);
			SceneManager.LoadSceneAsync (SceneManager.GetActiveScene().name);
		}


		if (String.Equals(args.purchasedProduct.definition.id, IAPManager.SKU5, System.StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			//Get the saved gold value
			var goldvalue = ObscuredPrefs.GetInt("Gold");
			//Add to it in case of purchase
			goldvalue += 25000;
			//Save the results of the gold value
			ObscuredPrefs.SetInt("Gold",goldvalue);
			SceneManager.LoadSceneAsync (SceneManager.GetActiveScene().name);
		}


		if (String.Equals(args.purchasedProduct.definition.id, IAPManager.SKU6, System.StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			//Get the saved gold value
			var goldvalue = ObscuredPrefs.GetInt("Gold");
			//Add to it in case of purchase
			goldvalue += 50000;
			//Save the results of the gold value
			ObscuredPrefs.SetInt("Gold",goldvalue);
			SceneManager.LoadSceneAsync (SceneManager.GetActiveScene().name);
		}


		if (String.Equals(args.purchasedProduct.definition.id, IAPManager.SKU7, System.StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			//Get the saved gold value
			var goldvalue = ObscuredPrefs.GetInt("Gold");
			//Add to it in case of purchase
			goldvalue += 100000;
			//Save the results of the gold value
			ObscuredPrefs.SetInt("Gold",goldvalue);
			SceneManager.LoadSceneAsync (SceneManager.GetActiveScene().name);
		}


		if (String.Equals(args.purchasedProduct.definition.id, IAPManager.SKU8, System.StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			//Get the saved gold value
			var goldvalue = ObscuredPrefs.GetInt("Gold");
			//Add to it in case of purchase
			goldvalue += 200000;
			//Save the results of the gold value
			ObscuredPrefs.SetInt("Gold",goldvalue);
			SceneManager.LoadSceneAsync (SceneManager.GetActiveScene().name);
		}


		// -----------------------------------------------------------------------------------------
		
		if (String.Equals(args.purchasedProduct.definition.id, IAPManager.SKU9, System.StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			// All six fighter SKUs grant the same way and differ only in price; the fighter comes
			// from fighterString. The PurchasedFighter flag is set to 1 before the files are
			// written here, and after them in the other fighter branches.
			ObscuredPrefs.SetInt("PurchasedFighter",1);

			// Save_Custom_SaveFile writes this same roster tag again. The read-back below only
			// logs the stored name.
			ES2.Save(fighterString, "ALL_MY_FIGHTERS.txt?tag=" + fighterString);

			Save_Custom_SaveFile(fighterString,true);

			Debug.Log(ES2.Load<string>("ALL_MY_FIGHTERS.txt?tag=" + fighterString));

			SceneManager.LoadSceneAsync (SceneManager.GetActiveScene().name);
			
		}	
		
		// -----------------------------------------------------------------------------------------
		
		if (String.Equals(args.purchasedProduct.definition.id, IAPManager.SKU10, System.StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

			// Same grant as the other fighter SKUs: roster entry, full-value stats (true), and the
			// PurchasedFighter flag.
			ES2.Save(fighterString, "ALL_MY_FIGHTERS.txt?tag=" + fighterString);

			Save_Custom_SaveFile(fighterString,true);
			ObscuredPrefs.SetInt("PurchasedFighter",1);

			Debug.Log(ES2.Load<string>("ALL_MY_FIGHTERS.txt?tag=" + fighterString));

			SceneManager.LoadSceneAsync (SceneManager.GetActiveScene().name);
		}	
		
		// -----------------------------------------------------------------------------------------
		
		if (String.Equals(args.purchasedProduct.definition.id, IAPManager.SKU11, System.StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			ES2.Save(fighterString, "ALL_MY_FIGHTERS.txt?tag=" + fighterString);
			Save_Custom_SaveFile(fighterString,true);
			ObscuredPrefs.SetInt("PurchasedFighter",1);

			Debug.Log(ES2.Load<string>("ALL_MY_FIGHTERS.txt?tag=" + fighterString));

			SceneManager.LoadSceneAsync (SceneManager.GetActiveScene().name);
		}	
		
		// -----------------------------------------------------------------------------------------
		
		if (String.Equals(args.purchasedProduct.definition.id, IAPManager.SKU12, System.StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

			ES2.Save(fighterString, "ALL_MY_FIGHTERS.txt?tag=" + fighterString);
			ObscuredPrefs.SetInt("PurchasedFighter",1);
			Save_Custom_SaveFile(fighterString,true);

			Debug.Log(ES2.Load<string>("ALL_MY_FIGHTERS.txt?tag=" + fighterString));

			ObscuredPrefs.SetInt("PurchasedFighter",1);
			SceneManager.LoadSceneAsync (SceneManager.GetActiveScene().name);
		}	
		
		// -----------------------------------------------------------------------------------------
		
		if (String.Equals(args.purchasedProduct.definition.id, IAPManager.SKU13, System.StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			ES2.Save(fighterString, "ALL_MY_FIGHTERS.txt?tag=" + fighterString);
			Save_Custom_SaveFile(fighterString,true);
			ObscuredPrefs.SetInt("PurchasedFighter",1);

			Debug.Log(ES2.Load<string>("ALL_MY_FIGHTERS.txt?tag=" + fighterString));

			SceneManager.LoadSceneAsync (SceneManager.GetActiveScene().name);
		}	
		
		// -----------------------------------------------------------------------------------------
		
		if (String.Equals(args.purchasedProduct.definition.id, IAPManager.SKU14, System.StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

			ES2.Save(fighterString, "ALL_MY_FIGHTERS.txt?tag=" + fighterString);
			Save_Custom_SaveFile(fighterString,true);
			ObscuredPrefs.SetInt("PurchasedFighter",1);

			Debug.Log(ES2.Load<string>("ALL_MY_FIGHTERS.txt?tag=" + fighterString));

			SceneManager.LoadSceneAsync (SceneManager.GetActiveScene().name);
		}	

		// -----------------------------------------------------------------------------------------
		
		if (String.Equals(args.purchasedProduct.definition.id, IAPManager.SKU15, System.StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			ObscuredPrefs.SetInt("NoCommercial",1);	
			SceneManager.LoadSceneAsync (SceneManager.GetActiveScene().name);
		}

		// -----------------------------------------------------------------------------------------
		
		if (String.Equals(args.purchasedProduct.definition.id, IAPManager.SKU16, System.StringComparison.Ordinal))
		{
			
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			ObscuredPrefs.SetInt("NoCommercial",1);	
			
			// The big and small packs set both pack flags and save the same four fighters. The
			// only difference is that big saves stats unchanged and small saves them divided by
			// 10.
			PlayerPrefs.SetInt("bigwrestlerpack",1);
			PlayerPrefs.SetInt("smallwrestlerpack",1);
			// These names must match prefab names under Resources/Fighters, or
			// Save_Custom_SaveFile throws partway through the pack.
			Save_Custom_SaveFile("Halk",true);
			Save_Custom_SaveFile("Johny",true);
			Save_Custom_SaveFile("Reck",true);
			Save_Custom_SaveFile("Cold",true);
			
			SceneManager.LoadSceneAsync (SceneManager.GetActiveScene().name);
		}

		// -----------------------------------------------------------------------------------------
		
		if (String.Equals(args.purchasedProduct.definition.id, IAPManager.SKU17, System.StringComparison.Ordinal))
		{
			
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			ObscuredPrefs.SetInt("NoCommercial",1);	
			
			PlayerPrefs.SetInt("bigwrestlerpack",1);
			PlayerPrefs.SetInt("smallwrestlerpack",1);
			Save_Custom_SaveFile("Halk",false);
			Save_Custom_SaveFile("Johny",false);
			Save_Custom_SaveFile("Reck",false);
			Save_Custom_SaveFile("Cold",false);
			
			SceneManager.LoadSceneAsync (SceneManager.GetActiveScene().name);
		}

		// -----------------------------------------------------------------------------------------
		
		if (String.Equals(args.purchasedProduct.definition.id, IAPManager.SKU18, System.StringComparison.Ordinal))
		{
			
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			ObscuredPrefs.SetInt("NoCommercial",1);	
			
			// The pack flag goes to PlayerPrefs, while currencies go to ObscuredPrefs. Code that
			// checks pack ownership must read PlayerPrefs.
			PlayerPrefs.SetInt("starterpack",1);
			
			// Starter pack adds 200 gold, 50 boosts and 200 ability points to whatever is already
			// stored.
			var goldvalue = ObscuredPrefs.GetInt("Gold");
			goldvalue += 200;
			ObscuredPrefs.SetInt("Gold",goldvalue);
			
			var boostsvalue = ObscuredPrefs.GetInt("Boosts");
			boostsvalue += 50;
			ObscuredPrefs.SetInt("Boosts",boostsvalue);
			
			var abilvalue = ObscuredPrefs.GetInt("AbillityPoints");
			abilvalue += 200;
			ObscuredPrefs.SetInt("AbillityPoints",abilvalue);
			
			SceneManager.LoadSceneAsync (SceneManager.GetActiveScene().name);
			
		}

		
		// -----------------------------------------------------------------------------------------
		
		if (String.Equals(args.purchasedProduct.definition.id, IAPManager.SKU19, System.StringComparison.Ordinal))
		{
			
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			ObscuredPrefs.SetInt("NoCommercial",1);	
			
			PlayerPrefs.SetInt("megapack",1);
			
			// Mega pack adds 1000 gold, 500 boosts and 1000 ability points.
			var goldvalue = ObscuredPrefs.GetInt("Gold");
			goldvalue += 1000;
			ObscuredPrefs.SetInt("Gold",goldvalue);
			
			var boostsvalue = ObscuredPrefs.GetInt("Boosts");
			boostsvalue += 500;
			ObscuredPrefs.SetInt("Boosts",boostsvalue);
			
			var abilvalue = ObscuredPrefs.GetInt("AbillityPoints");
			abilvalue += 1000;
			ObscuredPrefs.SetInt("AbillityPoints",abilvalue);
			
			SceneManager.LoadSceneAsync (SceneManager.GetActiveScene().name);
			
		}


		// -----------------------------------------------------------------------------------------
		
		if (String.Equals(args.purchasedProduct.definition.id, IAPManager.SKU20, System.StringComparison.Ordinal))
		{
			
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			ObscuredPrefs.SetInt("NoCommercial",1);	
			
			// The flag key is "premiumpack", while the SKU20 id is "permiumpack". Code reading
			// this flag must use the key written here.
			PlayerPrefs.SetInt("premiumpack",1);
			
			// Premium pack adds 500 gold, 200 boosts and 500 ability points.
			var goldvalue = ObscuredPrefs.GetInt("Gold");
			goldvalue += 500;
			ObscuredPrefs.SetInt("Gold",goldvalue);
			
			var boostsvalue = ObscuredPrefs.GetInt("Boosts");
			boostsvalue += 200;
			ObscuredPrefs.SetInt("Boosts",boostsvalue);
			
			var abilvalue = ObscuredPrefs.GetInt("AbillityPoints");
			abilvalue += 500;
			ObscuredPrefs.SetInt("AbillityPoints",abilvalue);
			
			SceneManager.LoadSceneAsync (SceneManager.GetActiveScene().name);
			
		}

		// -----------------------------------------------------------------------------------------
		
		if (String.Equals(args.purchasedProduct.definition.id, IAPManager.SKU21, System.StringComparison.Ordinal))
		{
			
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			ObscuredPrefs.SetInt("NoCommercial",1);	
			
			PlayerPrefs.SetInt("visualpack",1);
			
			// Each item is saved with its name as both value and tag in the matching ALL_MY_*
			// inventory file. A repeat purchase overwrites the same tags, so no duplicates appear.
			ES2.Save("Gloves 17", "ALL_MY_GLOVES.txt?tag=Gloves 17");
			ES2.Save("Shorts 29", "ALL_MY_SHORTS.txt?tag=Shorts 29");
			ES2.Save("Gloves 28", "ALL_MY_GLOVES.txt?tag=Gloves 28");
			ES2.Save("Shorts 34", "ALL_MY_SHORTS.txt?tag=Shorts 34");
			ES2.Save("Gloves 26", "ALL_MY_GLOVES.txt?tag=Gloves 26");
			ES2.Save("Shorts 33", "ALL_MY_SHORTS.txt?tag=Shorts 33");
			ES2.Save("Tattoo S 1", "ALL_MY_TATTOO.txt?tag=Tattoo S 1");
			
			SceneManager.LoadSceneAsync (SceneManager.GetActiveScene().name);
			
		}

		// -----------------------------------------------------------------------------------------
		
		if (String.Equals(args.purchasedProduct.definition.id, IAPManager.SKU22, System.StringComparison.Ordinal))
		{
			
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			// Unlike the other packs, this one does not set NoCommercial.
			ObscuredPrefs.SetInt("SuperiorBoost",1);	
			
			SceneManager.LoadSceneAsync (SceneManager.GetActiveScene().name);
			
		}

		// -----------------------------------------------------------------------------------------

		if (String.Equals(args.purchasedProduct.definition.id, IAPManager.SKU23, System.StringComparison.Ordinal))
		{
			
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			ObscuredPrefs.SetInt("NoCommercial",1);	
			
			PlayerPrefs.SetInt("halloweenpack",1);
			
			// Cosmetics go to the gloves, shorts, tattoo and hairs inventory files. The three hats
			// are stored in the hairs file.
			ES2.Save("Gloves Z", "ALL_MY_GLOVES.txt?tag=Gloves Z");
			ES2.Save("Shorts Zombie", "ALL_MY_SHORTS.txt?tag=Shorts Zombie");
			ES2.Save("Tattoo skeleton", "ALL_MY_TATTOO.txt?tag=Tattoo skeleton");
			ES2.Save("Hat", "ALL_MY_HAIRS.txt?tag=Hat");
			ES2.Save("Hat Witch", "ALL_MY_HAIRS.txt?tag=Hat Witch");
			ES2.Save("Cilinder", "ALL_MY_HAIRS.txt?tag=Cilinder");
			
			SceneManager.LoadSceneAsync (SceneManager.GetActiveScene().name);
			
		}

		// -----------------------------------------------------------------------------------------
		
		if (String.Equals(args.purchasedProduct.definition.id, IAPManager.SKU24, System.StringComparison.Ordinal))
		{
			
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			// Multiplayer ability points use their own key, separate from the AbillityPoints
			// granted by the starter, mega and premium packs.
			var multiabilvalue = ObscuredPrefs.GetInt("MultiplayerAbillityPoints");
			multiabilvalue += 200;
			ObscuredPrefs.SetInt("MultiplayerAbillityPoints",multiabilvalue);
			
			SceneManager.LoadSceneAsync (SceneManager.GetActiveScene().name);
			
		}


		// -----------------------------------------------------------------------------------------
		
		if (String.Equals(args.purchasedProduct.definition.id, IAPManager.SKU25, System.StringComparison.Ordinal))
		{
			
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			var multiabilvalue = ObscuredPrefs.GetInt("MultiplayerAbillityPoints");
			multiabilvalue += 500;
			ObscuredPrefs.SetInt("MultiplayerAbillityPoints",multiabilvalue);
			
			SceneManager.LoadSceneAsync (SceneManager.GetActiveScene().name);
			
		}

		// -----------------------------------------------------------------------------------------
		
		if (String.Equals(args.purchasedProduct.definition.id, IAPManager.SKU26, System.StringComparison.Ordinal))
		{
			
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			var multiabilvalue = ObscuredPrefs.GetInt("MultiplayerAbillityPoints");
			multiabilvalue += 1000;
			ObscuredPrefs.SetInt("MultiplayerAbillityPoints",multiabilvalue);
			
			SceneManager.LoadSceneAsync (SceneManager.GetActiveScene().name);
			
		}


		// -----------------------------------------------------------------------------------------
		
		if (String.Equals(args.purchasedProduct.definition.id, IAPManager.SKU27, System.StringComparison.Ordinal))
		{
			
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			var multiabilvalue = ObscuredPrefs.GetInt("MultiplayerAbillityPoints");
			multiabilvalue += 2000;
			ObscuredPrefs.SetInt("MultiplayerAbillityPoints",multiabilvalue);
			
			SceneManager.LoadSceneAsync (SceneManager.GetActiveScene().name);
			
		}
		
		
		// Or ... another product has been purchased by this user.
		else
		{
			Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
		}

        // Return a flag indicating whether this product has completely been received, or if the application needs 
        // to be reminded of this purchase at next app launch. Is useful when saving purchased products to the cloud, and when that save is delayed.
        return PurchaseProcessingResult.Complete;
    }

    /// <summary>
    /// Nothing is granted or rolled back here. fighterString keeps its value, so a retry of the
    /// same fighter purchase needs no new FighterToPurchase call.
    /// </summary>
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason) 
    {
        // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
        // this reason with the user to guide their troubleshooting actions.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }
}
