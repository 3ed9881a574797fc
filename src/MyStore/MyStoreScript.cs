using UnityEngine;
using System.Collections.Generic;
using Soomla.Store;


namespace MyStore{
/// <summary>
/// Store catalogue handed to Soomla through IStoreAssets. Every item id used by a pack, upgrade,
/// category or purchase must match the id of an item returned by GetCurrencies or GetGoods, or
/// lookups by id will fail at runtime.
/// </summary>
public class MyStoreScript : IStoreAssets {

       	public const string GOLD_CURRENCY_ITEM_ID = "currency_gold";
		/// <summary>
		/// The commas are part of the stored id strings. Changing them changes the id that balances
		/// are saved under.
		/// </summary>
		public const string TEN_THOUSAND_GOLD_PACK_ITEM_ID = "gold_10,000";
		public const string FIFTY_THOUSAND_GOLD_PACK_ITEM_ID = "gold_50,000";
		/// <summary>
		/// The five-lac id uses Indian digit grouping, and must stay exactly as written to match
		/// the pack that uses it.
		/// </summary>
		public const string FIVE_LAC_GOLD_PACK_ITEM_ID = "gold_5,00,000";

		public const string TESSERACT_SAVE_ME_ITEM_ID =	"tesseract_item_id";
		public const string TESSERACT_PACK_10_ITEM_ID = "tesseract_10_item_id";
		public const string TESSERACT_PACK_110_ITEM_ID = "tesseract_110_item_id";
		public const string TESSERACT_PACK_300_ITEM_ID = "tesseract_300_item_id";
		public const string TESSERACT_PACK_1000_ITEM_ID = "tesseract_1000_item_id";

		public const string MAGNET_POWER_ITEM_ID = "magnet_power";
		public const string MILK_POWER_ITEM_ID = "milk_power";
		public const string MISSILE_POWER_ITEM_ID = "missile_power";
		public const string X_POWER_ITEM_ID = "x_power";

		public const string STARTER_PACK_ITEM_ID = "starter_pack_item_id";
		public const string JUMBO_PACK_ITEM_ID = "jumbo_pack_item_id";
		public const string CHARACTER_SOLDIER_ITEM_ID = "character_soldier";
		//lifetime
		public const string NO_ADS_ITEM_ID = "no_ads_item_id";

		/// <summary>
		/// Product ids are the store-side SKUs passed to PurchaseWithMarket. They have to match the
		/// products set up in the app store, separately from the in-game item ids above.
		/// </summary>
		public const string TESSERACT_SAVE_ME_GOOD_PRODUCT_ID = "tesseract_product_id";
		public const string TESSERACT_PACK_10_PRODUCT_ID = "tesseract_pack_10";
		public const string TESSERACT_PACK_110_PRODUCT_ID = "tesseract_pack_110";
		public const string TESSERACT_PACK_300_PRODUCT_ID = "tesseract_pack_300";
		public const string TESSERACT_PACK_1000_PRODUCT_ID = "tesseract_pack_1000";
		public const string TEN_THOUSAND_GOLD_PACK_PRODUCT_ID = "ten_thousand_gold_pack";
		public const string FIFTY_THOUSAND_GOLD_PACK_PRODUCT_ID = "fifty_thousand_gold_pack";
		public const string FIVE_LAC_GOLD_PACK_PRODUCT_ID = "five_lac_gold_pack";
		public const string STARTER_PACK_PRODUCT_ID = "starter_pack";
		public const string JUMBO_PACK_PRODUCT_ID = "jumbo_pack";
		/// <summary>
		/// This product id is the same string as CHARACTER_SOLDIER_ITEM_ID. Changing either one
		/// separates the two.
		/// </summary>
		public const string CHARACTER_SOLDIER_PRODUCT_ID = "character_soldier";
		public const string NO_ADS_LIFETIME_PRODUCT_ID = "no_ads";

		/// <summary>
		/// These are read once, when the static goods below are built, so changing them at runtime
		/// does not change the price of goods already created.
		/// </summary>
		public static int magnetPowerPrice = 150;
		public static int milkPowerPrice = 250;
		public static int missilePowerPrice = 200;
		public static int xPowerPrice = 300;

	    /// <summary>
	    /// The only currency. Every pack and every PurchaseWithVirtualItem below points at its id,
	    /// "currency_gold".
	    /// </summary>
	    public static VirtualCurrency GOLD_CURRENCY = new VirtualCurrency(
	    	"Gold", 										// item name			
	    	"Gold coins collected in game",					// item description
	    	GOLD_CURRENCY_ITEM_ID							//item id
	    );

	    /// <summary>
	    /// The item id and currency id are written here as literals that repeat the constants
	    /// above. Both copies must stay the same.
	    /// </summary>
	    public static VirtualCurrencyPack TEN_THOUSAND_GOLD_PACK = new VirtualCurrencyPack(
	    	"10,000 Gold Coins",
	    	"Buy 10,000 coins",
	       	"gold_10,000",
	    	10000,
	    	"currency_gold",
	    	new PurchaseWithMarket(TEN_THOUSAND_GOLD_PACK_PRODUCT_ID, 0.99)
	    );

	    public static VirtualCurrencyPack FIFTY_THOUSAND_GOLD_PACK = new VirtualCurrencyPack(
	    	"50,000 Gold Coins",
	    	"Buy 50,000 coins",
	       	"gold_50,000",
	    	50000,
	    	"currency_gold",
	    	new PurchaseWithMarket(FIFTY_THOUSAND_GOLD_PACK_PRODUCT_ID, 3.99)
	    );

	    /// <summary>
	    /// 500,000 gold for 16.99 works out to about 29,400 coins per unit of price. The 10,000
	    /// pack at 0.99 gives about 10,100.
	    /// </summary>
	    public static VirtualCurrencyPack FIVE_LAC_GOLD_PACK = new VirtualCurrencyPack(
	    	"5,00,000 Coins",
	    	"Buy 5,00,000 coins",
	       	"gold_5,00,000",
	    	500000,
	    	"currency_gold",
	    	new PurchaseWithMarket(FIVE_LAC_GOLD_PACK_PRODUCT_ID, 16.99)
	    );


		/// <summary>
		/// The base good that all four Tesseract packs hand out. It costs 100 gold each, while the
		/// packs are bought with real money.
		/// </summary>
		public static VirtualGood TESSERACT_SAVE_ME = new SingleUseVG(
			"Tessaract Save Me", 	// item name
			"Save yourself after hit by using Tessaract", //description
			TESSERACT_SAVE_ME_ITEM_ID,
			new PurchaseWithVirtualItem("currency_gold",100)
		);

		//single use package - safe me goods
		public static VirtualGood TESSERACT_PACK_10 = new SingleUsePackVG(
			TESSERACT_SAVE_ME_ITEM_ID,	// good item id
			10,//items amount 
			"Tesseract Save Me 10 Pack", //item name
			"Pack of 10 Tesseracts", //description
			"tesseract_10_item_id",
			new PurchaseWithMarket(TESSERACT_PACK_10_PRODUCT_ID, 1.59)
		);

		//single use package safe me goods
		public static VirtualGood TESSERACT_PACK_110 = new SingleUsePackVG(
			TESSERACT_SAVE_ME_ITEM_ID, // safeme danger Item
			110,//items amount 
			"Tessaract Save Me 110 Pack", //item name
			"Pack of 110 Tessaracts", //item description
			"tesseract_110_item_id", //item id
			new PurchaseWithMarket(TESSERACT_PACK_110_PRODUCT_ID, 16.99)
		);

		//single SafeMe package-safe me item
		public static VirtualGood TESSERACT_PACK_300 = new SingleUsePackVG(
			TESSERACT_SAVE_ME_ITEM_ID, //safeme danger item
			300,//items amount 
			"Tessaract Save Me 300 Pack", //item name
			"Pack of 300 Tessaracts", //item description
			"tesseract_300_item_id",
			new PurchaseWithMarket(TESSERACT_PACK_300_PRODUCT_ID, 41.99)
		);

		//single SafeMe pack for safme item
		public static VirtualGood TESSERACT_PACK_1000 = new SingleUsePackVG(
			TESSERACT_SAVE_ME_ITEM_ID,
			1000,//items amount 
			"Tessaract Save Me 1000 Pack", //item name
			"Pack of 1000 Tessaracts", //item description
			TESSERACT_PACK_1000_ITEM_ID,
			new PurchaseWithMarket(TESSERACT_PACK_1000_PRODUCT_ID, 84.99)
		);


	    //magnet power
    	public static VirtualGood MAGNET_POWER_GOOD = new SingleUseVG(
			"Magnet Power", 	// item name
			"Collect all visible coins without collision", //description
			MAGNET_POWER_ITEM_ID,
			new PurchaseWithVirtualItem("currency_gold", magnetPowerPrice)
		);

		/// <summary>
		/// First link of a five-step chain. The previous id is null because this is the lowest
		/// level, and each later level names the one before it and the one after it. The ids in
		/// each chain must line up both ways or upgrade order breaks.
		/// </summary>
		public static VirtualGood MAGNET_POWER_UPGRADE_1 = new UpgradeVG(
			MAGNET_POWER_ITEM_ID, //magnetPowerItemId
			"magnet_power_upgrade_2", //next Item ID 
			null,
			"Magnet Upgrade Level 1", //name of upgrade
			"The magnet duration will be incresed!", //description of upgrade
			"magnet_power_upgrade_1", //item id
			new PurchaseWithVirtualItem("currency_gold", 500)
		);

		public static VirtualGood MAGNET_POWER_UPGRADE_2 = new UpgradeVG(
			MAGNET_POWER_ITEM_ID, //magnetPowerItemId
			"magnet_power_upgrade_3", //next Item ID 
			"magnet_power_upgrade_1",
			"Magnet Upgrade Level 2", //name of upgrade
			"The magnet duration will be incresed!", //description of upgrade
			"magnet_power_upgrade_2", //item id
			new PurchaseWithVirtualItem("currency_gold", 1000)
		);

		public static VirtualGood MAGNET_POWER_UPGRADE_3 = new UpgradeVG(
			MAGNET_POWER_ITEM_ID, //magnetPowerItemId
			"magnet_power_upgrade_4", //next Item ID 
			"magnet_power_upgrade_2",
			"Magnet Upgrade Level 3", //name of upgrade
			"The magnet duration will be incresed!", //description of upgrade
			"magnet_power_upgrade_3", //item id
			new PurchaseWithVirtualItem("currency_gold", 5000)
		);

		public static VirtualGood MAGNET_POWER_UPGRADE_4 = new UpgradeVG(
			MAGNET_POWER_ITEM_ID, //magnetPowerItemId
			"magnet_power_upgrade_5", //next Item ID 
			"magnet_power_upgrade_3",
			"Magnet Upgrade Level 4", //name of upgrade
			"The magnet duration will be incresed!", //description of upgrade
			"magnet_power_upgrade_4", //item id
			new PurchaseWithVirtualItem("currency_gold", 25000)
			);

		/// <summary>
		/// Last link of the chain, so the next id is null. Adding a sixth level means setting its
		/// id as the next id here.
		/// </summary>
		public static VirtualGood MAGNET_POWER_UPGRADE_5 = new UpgradeVG(
			MAGNET_POWER_ITEM_ID, //magnetPowerItemId
			null, //next Item ID 
			"magnet_power_upgrade_4",
			"Magnet Upgrade Level 5", //name of upgrade
			"The magnet duration will be incresed!", //description of upgrade
			"magnet_power_upgrade_5", //item id
			new PurchaseWithVirtualItem("currency_gold", 100000)
			);

		//milk power good
		public static VirtualGood MILK_POWER_GOOD = new SingleUseVG(
			"Milk Power", 	// item name
			"Player get super power and everything explodes in the way", //description
			"milk_power",
			new PurchaseWithVirtualItem("currency_gold", milkPowerPrice)
		);

		/// <summary>
		/// Same five-level chain as magnet, with the same gold costs: 500, 1000, 5000, 25000,
		/// 100000. Reaching level 5 costs 131,500 gold in total.
		/// </summary>
		public static VirtualGood MILK_POWER_UPGRADE_1 = new UpgradeVG(
			MILK_POWER_ITEM_ID, //milkPowerItemId
			"milk_power_upgrade_2", //next Item ID 
			null,
			"Milk Upgrade Level 1", //name of upgrade
			"The milk power duration will be incresed!", //description of upgrade
			"milk_power_upgrade_1", //item id
			new PurchaseWithVirtualItem("currency_gold", 500)
			);

		public static VirtualGood MILK_POWER_UPGRADE_2 = new UpgradeVG(
			MILK_POWER_ITEM_ID, //milkPowerItemId
			"milk_power_upgrade_3", //next Item ID 
			"milk_power_upgrade_1",
			"Milk Upgrade Level 2", //name of upgrade
			"The milk power duration will be incresed!", //description of upgrade
			"milk_power_upgrade_2", //item id
			new PurchaseWithVirtualItem("currency_gold", 1000)
			);

		public static VirtualGood MILK_POWER_UPGRADE_3 = new UpgradeVG(
			MILK_POWER_ITEM_ID, //milkPowerItemId
			"milk_power_upgrade_4", //next Item ID 
			"milk_power_upgrade_2",
			"Milk Upgrade Level 3", //name of upgrade
			"The milk power duration will be incresed!", //description of upgrade
			"milk_power_upgrade_3", //item id
			new PurchaseWithVirtualItem("currency_gold", 5000)
			);

		public static VirtualGood MILK_POWER_UPGRADE_4 = new UpgradeVG(
			MILK_POWER_ITEM_ID, //milkPowerItemId
			"milk_power_upgrade_5", //next Item ID 
			"milk_power_upgrade_3",
			"Milk Upgrade Level 4", //name of upgrade
			"The milk power duration will be incresed!", //description of upgrade
			"milk_power_upgrade_4", //item id
			new PurchaseWithVirtualItem("currency_gold", 25000)
			);

		public static VirtualGood MILK_POWER_UPGRADE_5 = new UpgradeVG(
			MILK_POWER_ITEM_ID, //milkPowerItemId
			null, //next Item ID 
			"milk_power_upgrade_4",
			"Milk Upgrade Level 5", //name of upgrade
			"The milk power duration will be incresed!", //description of upgrade
			"milk_power_upgrade_5", //item id
			new PurchaseWithVirtualItem("currency_gold", 100000)
			);


		//Missile power good
		public static VirtualGood MISSILE_POWER_GOOD = new SingleUseVG(
			"Missile Power", 	// item name
			"Discover a new world of coin blast", //description
			"missile_power",
			new PurchaseWithVirtualItem("currency_gold", missilePowerPrice)
		);

		/// <summary>
		/// Same five-level chain and costs as magnet and milk, keyed to MISSILE_POWER_ITEM_ID.
		/// </summary>
		public static VirtualGood MISSILE_POWER_UPGRADE_1 = new UpgradeVG(
			MISSILE_POWER_ITEM_ID, //missilePowerItemId
			"missile_power_upgrade_2", //next Item ID 
			null,
			"Missile Upgrade Level 1", //name of upgrade
			"The missile power duration will be incresed!", //description of upgrade
			"missile_power_upgrade_1", //item id
			new PurchaseWithVirtualItem("currency_gold", 500)
		);

		public static VirtualGood MISSILE_POWER_UPGRADE_2 = new UpgradeVG(
			MISSILE_POWER_ITEM_ID, //missilePowerItemId
			"missile_power_upgrade_3", //next Item ID 
			"missile_power_upgrade_1",
			"Missile Upgrade Level 2", //name of upgrade
			"The missile power duration will be incresed!", //description of upgrade
			"missile_power_upgrade_2", //item id
			new PurchaseWithVirtualItem("currency_gold", 1000)
		);

		public static VirtualGood MISSILE_POWER_UPGRADE_3 = new UpgradeVG(
			MISSILE_POWER_ITEM_ID, //missilePowerItemId
			"missile_power_upgrade_4", //next Item ID 
			"missile_power_upgrade_2",
			"Missile Upgrade Level 3", //name of upgrade
			"The missile power duration will be incresed!", //description of upgrade
			"missile_power_upgrade_3", //item id
			new PurchaseWithVirtualItem("currency_gold", 5000)
		);

		public static VirtualGood MISSILE_POWER_UPGRADE_4 = new UpgradeVG(
			MISSILE_POWER_ITEM_ID, //missilePowerItemId
			"missile_power_upgrade_5", //next Item ID 
			"missile_power_upgrade_3",
			"Missile Upgrade Level 4", //name of upgrade
			"The missile power duration will be incresed!", //description of upgrade
			"missile_power_upgrade_4", //item id
			new PurchaseWithVirtualItem("currency_gold", 25000)
		);

		public static VirtualGood MISSILE_POWER_UPGRADE_5 = new UpgradeVG(
			MISSILE_POWER_ITEM_ID, //missilePowerItemId
			null, //next Item ID 
			"missile_power_upgrade_4",
			"Missile Upgrade Level 5", //name of upgrade
			"The missile power duration will be incresed!", //description of upgrade
			"missile_power_upgrade_5", //item id
			new PurchaseWithVirtualItem("currency_gold", 100000)
			);

		//X power
		public static VirtualGood X_POWER_GOOD = new SingleUseVG(
			"2X Power", 	// item name
			"Beat highscores faster", //description
			"x_power",
			new PurchaseWithVirtualItem("currency_gold", xPowerPrice)
		);

		/// <summary>
		/// Same five-level chain and costs as the other powers, keyed to X_POWER_ITEM_ID.
		/// </summary>
		public static VirtualGood X_POWER_UPGRADE_1 = new UpgradeVG(
			X_POWER_ITEM_ID, //x Power ID
			"x_power_upgrade_2", //next Item ID 
			null,
			"2X Power Upgrade Level 1", //name of upgrade
			"The 2X power duration will be incresed!", //description of upgrade
			"x_power_upgrade_1", //item id
			new PurchaseWithVirtualItem("currency_gold", 500)
			);

		public static VirtualGood X_POWER_UPGRADE_2 = new UpgradeVG(
			X_POWER_ITEM_ID, //x Power ID
			"x_power_upgrade_3", //next Item ID 
			"x_power_upgrade_1",
			"2X Power Upgrade Level 2", //name of upgrade
			"The 2X power duration will be incresed!", //description of upgrade
			"x_power_upgrade_2", //item id
			new PurchaseWithVirtualItem("currency_gold", 1000)
			);

		public static VirtualGood X_POWER_UPGRADE_3 = new UpgradeVG(
			X_POWER_ITEM_ID, //x Power ID
			"x_power_upgrade_4", //next Item ID 
			"x_power_upgrade_2",
			"2X Power Upgrade Level 3", //name of upgrade
			"The 2X power duration will be incresed!", //description of upgrade
			"x_power_upgrade_3", //item id
			new PurchaseWithVirtualItem("currency_gold", 5000)
			);

		public static VirtualGood X_POWER_UPGRADE_4 = new UpgradeVG(
			X_POWER_ITEM_ID, //x Power ID
			"x_power_upgrade_5", //next Item ID 
			"x_power_upgrade_3",
			"2X Power Upgrade Level 4", //name of upgrade
			"The 2X power duration will be incresed!", //description of upgrade
			"x_power_upgrade_4", //item id
			new PurchaseWithVirtualItem("currency_gold", 25000)
			);

		public static VirtualGood X_POWER_UPGRADE_5 = new UpgradeVG(
			X_POWER_ITEM_ID, //x Power ID
			null, //next Item ID 
			"x_power_upgrade_4",
			"2X Power Upgrade Level 5", //name of upgrade
			"The 2X power duration will be incresed!", //description of upgrade
			"x_power_upgrade_5", //item id
			new PurchaseWithVirtualItem("currency_gold", 100000)
			);

		//starter pack
		public static VirtualGood STARTER_PACK_GOOD = new SingleUseVG(
			"Stater Pack", 	// item name
			"Stater Pack consisting of goods for a good start", //description
			STARTER_PACK_ITEM_ID,
			new PurchaseWithMarket(STARTER_PACK_PRODUCT_ID, 2.49)
		);

		//jumbo pack
		public static VirtualGood JUMBO_PACK_GOOD = new SingleUseVG(
			"Jumbo Pack", 	// item name
			"Jumbo Pack for bulk powers and super saving", //description
			JUMBO_PACK_ITEM_ID,
			new PurchaseWithMarket(JUMBO_PACK_PRODUCT_ID, 9.99)
		);

		//character pack
		public static VirtualGood CHARACTER_SOLDIER_GOOD = new LifetimeVG(
			"Soldier Character", 	// item name
			"Soldier Runner for Game", //description
			CHARACTER_SOLDIER_ITEM_ID, //item id
			new PurchaseWithMarket(CHARACTER_SOLDIER_PRODUCT_ID, 2.49) //price
		);


	    /// <summary>
	    /// Lists ids, not objects, so a renamed item id has to be changed here as well. x_power and
	    /// the upgrade ids are not listed, and nothing in this class relies on them being in a
	    /// category.
	    /// </summary>
	    public static VirtualCategory GENERAL_CATEGORY = new VirtualCategory("General", new List<string>
			(new string[] { 
				"magnet_power", "missile_power", "milk_power",
				"tesseract_item_id", "tesseract_10_item_id", "tesseract_110_item_id", "tesseract_300_item_id", "tesseract_1000_item_id",
				"character_soldier", 
				"no_ads_item_id",
				"starter_pack_item_id", "jumbo_pack_item_id"

			})
		);

		//lifetime no ads
		public static VirtualGood NO_ADS_LTVG = new LifetimeVG(
					"No Ads", 	// item name
			"No More Ads!", //description
			NO_ADS_ITEM_ID, //item id
			new PurchaseWithMarket(NO_ADS_LIFETIME_PRODUCT_ID, 0.99) //price
		);

	      #region IStoreAssets Members
	
	    /// <summary>
	    /// Soomla compares this number with the one stored on the device to decide whether to
	    /// refresh the saved catalogue, so raise it whenever items, ids or prices change.
	    /// </summary>
	    public int GetVersion() {
	      return 0;
	    }
	
	    public VirtualCurrency[] GetCurrencies() {
	      return new VirtualCurrency[]{GOLD_CURRENCY};
	    }
	
	    /// <summary>
	    /// Every good that any category, pack or upgrade refers to has to be in this array. The
	    /// upgrade chains and the Tesseract packs name their base items by id, so removing a base
	    /// good here leaves those ids dangling.
	    /// </summary>
	    public VirtualGood[] GetGoods() {
	      return new VirtualGood[]{
	      	MAGNET_POWER_GOOD, MILK_POWER_GOOD, MISSILE_POWER_GOOD, X_POWER_GOOD,
	      	MAGNET_POWER_UPGRADE_1, MAGNET_POWER_UPGRADE_2, MAGNET_POWER_UPGRADE_3, MAGNET_POWER_UPGRADE_4, MAGNET_POWER_UPGRADE_5,
						MILK_POWER_UPGRADE_1, MILK_POWER_UPGRADE_2, MILK_POWER_UPGRADE_3, MILK_POWER_UPGRADE_4, MILK_POWER_UPGRADE_5,
						MISSILE_POWER_UPGRADE_1, MISSILE_POWER_UPGRADE_2, MISSILE_POWER_UPGRADE_3, MISSILE_POWER_UPGRADE_4, MISSILE_POWER_UPGRADE_5,
						X_POWER_UPGRADE_1, X_POWER_UPGRADE_2, X_POWER_UPGRADE_3, X_POWER_UPGRADE_4, X_POWER_UPGRADE_5,
						TESSERACT_SAVE_ME, 
						TESSERACT_PACK_10, TESSERACT_PACK_110, TESSERACT_PACK_300, TESSERACT_PACK_1000,
						NO_ADS_LTVG,
						CHARACTER_SOLDIER_GOOD,
						STARTER_PACK_GOOD, JUMBO_PACK_GOOD
		  };
	    }

	    /// <summary>
	    /// All three packs add to "currency_gold", so that currency has to be returned by
	    /// GetCurrencies.
	    /// </summary>
	    public VirtualCurrencyPack[] GetCurrencyPacks() {
	      return new VirtualCurrencyPack[] {TEN_THOUSAND_GOLD_PACK, FIFTY_THOUSAND_GOLD_PACK, FIVE_LAC_GOLD_PACK};
	    }

	    public VirtualCategory[] GetCategories() {
	      return new VirtualCategory[]{GENERAL_CATEGORY};
	    }
	
	    #endregion
}
}
