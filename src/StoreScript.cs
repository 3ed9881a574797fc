/*
 * Runs an in-game shop screen. It previews characters that enter a trigger, prices them in gold
 * and sells them, and sells powers, power upgrades and real-money packs through the store
 * library's StoreInventory. It also switches between the shop's canvases. Start hooks handlers
 * onto the static StoreEvents, then either initializes the store with MyStoreScript and defers UI
 * setup to OnStoreInitialized, or builds the upgrade and power-count UI at once. The selected
 * character, the owned-character list and the spent coins live in static GameControl fields, which
 * Awake loads and purchases save. SetupCharacter writes characterPrice for the previewed character
 * and Buy charges it, so a preview must run SetupCharacter before Buy is used.
 */
using UnityEngine;
using System;
using Soomla.Store;
using MyStore;
using Facebook.MiniJSON;
using System.Collections.Generic;
using UnityEngine.UI;

public class StoreScript : MonoBehaviour {
	/// <summary>
	/// The preview clone parented under characterTransform, which is destroyed and replaced on
	/// every trigger enter. Its name carries the "(Clone)" suffix that Instantiate adds, which
	/// SetupCharacter and Buy strip or match against.
	/// </summary>
	public GameObject selectedCharacter;
	public Transform characterTransform;
	public GameObject buyButton;
	public GameObject buyButtonGold;
	public GameObject characterCanvas;
	public GameObject allCharacters;
	public GameObject coinStoreCanvas;
	public GameObject itemStoreCanvas;
	public Canvas upgradePowerCanvas;
	public GameObject dialogueCanvas;

	public Image magnetUpgrade, milkUpgrade, missileUpgrade, xUpgrade; 

	public Text buyButtonText, buyButtonTextGold, nameText, speciality, coins, tessaract;
	/// <summary>
	/// Gold price of the previewed character. Zero marks a character that is already owned or
	/// selected; any other value is written onto the buy button.
	/// </summary>
	int characterPrice;

	//Power counts
	public Text magnetCountText, missileCountText, milkCountText, xCountText;
	/// <summary>
	/// Balances cached by SetupPowerCountUI on each refresh.
	/// </summary>
	int totalMagnet, totalMissile, totalMilk, totalX;

	//Offer Text
	public Text coinsTenTPrice, coinsFiftyTPrice, coinsFiveLPrice, Tesseract110Price, Tesseract300Price, Tesseract1000Price, starterText, jumboText, characterPriceText;

	/// <summary>
	/// Awake runs before Start, so GameControl's saved state is loaded before any preview or
	/// purchase reads it.
	/// </summary>
	void Awake()
	{
		GameControl.Load ();
	}

	void Start() {
		// Each handler added here is removed in OnDestroy, so the two lists must stay in step.
		StoreEvents.OnMarketPurchase += onMarketPurchase;
		StoreEvents.OnMarketRefund += onMarketRefund;
		StoreEvents.OnGoodUpgrade += onGoodUpgrade;
		StoreEvents.OnItemPurchaseStarted += onItemPurchaseStarted;
		StoreEvents.OnItemPurchased += onItemPurchased;
		StoreEvents.OnMarketItemsRefreshFinished += onMarketItemsRefreshFinished;

		SoomlaStore.StartIabServiceInBg();
		// The same two setup calls run either here or later in OnStoreInitialized, so the upgrade
		// and count UI is built exactly once per start either way.
		if (!SoomlaStore.Initialized) {
			StoreEvents.OnSoomlaStoreInitialized += OnStoreInitialized;
			SoomlaStore.Initialize(new MyStoreScript());
		}
		else {
			SetupUpgrades ();
			SetupPowerCountUI();
		}
	}

	void OnDestroy()
	{
		// The events are static, so the handlers of a store that is left must go with it.
		StoreEvents.OnMarketPurchase -= onMarketPurchase;
		StoreEvents.OnMarketRefund -= onMarketRefund;
		StoreEvents.OnGoodUpgrade -= onGoodUpgrade;
		StoreEvents.OnItemPurchaseStarted -= onItemPurchaseStarted;
		StoreEvents.OnItemPurchased -= onItemPurchased;
		StoreEvents.OnMarketItemsRefreshFinished -= onMarketItemsRefreshFinished;
		StoreEvents.OnSoomlaStoreInitialized -= OnStoreInitialized;
	}

	void OnStoreInitialized()
	{
		SetupUpgrades();
		SetupPowerCountUI();
	}

	/// <summary>
	/// Only opens the dialogue box when the balance is short; the purchase itself is left to the
	/// store library.
	/// </summary>
	void onItemPurchaseStarted(PurchasableVirtualItem pvi)
	{
		if(! StoreInventory.CanAfford(pvi.ItemId)){
			ShowDialogueBox ();
		}
	}

	/// <summary>
	/// Adds the item's price to GameControl.spentCoins, then refreshes the counts and saves. An
	/// item priced "500" raises spentCoins by 500.
	/// </summary>
	void onItemPurchased(PurchasableVirtualItem pvi, string payload){
		// int.Parse throws if the price text is not a plain integer.
		GameControl.spentCoins += int.Parse(pvi.PurchaseType.GetPrice ());
		SetupPowerCountUI ();
		GameControl.Save();
	}

	/// <summary>
	/// Balances are re-read every frame, so any change shows without a dedicated event.
	/// </summary>
	void Update()
	{
		coins.text = StoreInventory.GetItemBalance ("currency_gold").ToString();
		tessaract.text = StoreInventory.GetItemBalance ("tesseract_item_id").ToString();
	}

	/// <summary>
	/// The object inside the trigger is enlarged to 0.3 while it stays there, and OnTriggerExit
	/// returns it to 0.25. A copy is placed at characterTransform at scale 0.45 as the preview.
	/// </summary>
	void OnTriggerEnter(Collider other){
		other.gameObject.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
		Destroy (selectedCharacter);
		selectedCharacter = Instantiate (other.gameObject, characterTransform.position, Quaternion.identity) as GameObject;
		selectedCharacter.transform.localScale = new Vector3(0.45f, 0.45f, 0.45f);
		selectedCharacter.transform.parent = characterTransform;
		// The label uses the source object's name, so it shows "Carl", not "Carl(Clone)".
		nameText.text = other.gameObject.name;
		speciality.text = string.Empty;
		// The Soldier branch in SetupCharacter can swap this button for the gold one, so both are
		// reset before every preview.
		buyButton.SetActive (true);
		buyButtonGold.SetActive (false);
		SetupCharacter ();
	}

	/// <summary>
	/// Picks the button label and price in this order: the current selection gives "Selected", an
	/// owned character gives "Select", and anything else is looked up in the price table by clone
	/// name. An unowned Carl, for example, gets characterPrice 20000, and the last check writes
	/// "20000" with the coin image shown.
	/// </summary>
	void SetupCharacter()
	{
		// The coin image is shown by default and hidden only for the free cases below.
		buyButton.transform.FindChild ("CoinImage").gameObject.SetActive (true);
		// GameControl stores names without the "(Clone)" suffix, so the suffix is stripped before
		// comparing.
		if (GameControl.selectedCharacter.Equals (selectedCharacter.name.Replace("(Clone)", string.Empty))) {
			buyButtonText.text = "Selected";
			buyButton.transform.FindChild ("CoinImage").gameObject.SetActive (false);
			characterPrice = 0;
		} else if (GameControl.characterList.Contains (selectedCharacter.name.Replace("(Clone)", string.Empty))) {
			buyButtonText.text = "Select";
			buyButton.transform.FindChild ("CoinImage").gameObject.SetActive (false);
			characterPrice = 0;
		} else {
			if (selectedCharacter.name.Equals("Boxer(Clone)")) {
				characterPrice = 80000;
			} else if (selectedCharacter.name.Equals("Claire(Clone)")) {
				characterPrice = 40000;
			} else if (selectedCharacter.name.Equals("Carl(Clone)")) {
				characterPrice = 20000;
			} else if(selectedCharacter.name.Equals("Granny(Clone)"))
			{
				characterPrice = 400000;
				speciality.text = "Comes with speed control";
			} else if(selectedCharacter.name.Equals("Lovely Girl(Clone)"))
			{
				characterPrice = 90000;
				speciality.text = "With 2x every time";
			} else if(selectedCharacter.name.Equals("Hero(Clone)"))
			{
				characterPrice = 80000;
			} else if(selectedCharacter.name.Equals("Milton(Clone)"))
			{
				characterPrice = 95000;
			} else if(selectedCharacter.name.Equals("Sophia(Clone)"))
			{
				characterPrice = 120000;
			} else if(selectedCharacter.name.Equals("Justin(Clone)"))
			{
				characterPrice = 20000;
			} else if(selectedCharacter.name.Equals("Tuffer(Clone)"))
			{
				characterPrice = 120000;
			} else if(selectedCharacter.name.Equals("Khali(Clone)"))
			{
				characterPrice = 630000;
			} else if(selectedCharacter.name.Equals("Mia(Clone)"))
			{
				characterPrice = 60000;
			} else if(selectedCharacter.name.Equals("Attraction(Clone)"))
			{	
				characterPrice = 170000;
				speciality.text = "One Magnet every run";
			} else if(selectedCharacter.name.Equals("Soldier(Clone)"))
			{
				// Soldier is sold for real money through BuyCharacterSoldier. Ownership comes from
				// the character_soldier balance, not from characterList, and the gold button shows
				// a fixed label.
				speciality.text = "First two save me's free";
				if(StoreInventory.GetItemBalance("character_soldier") > 0)
				{
					characterPrice = 0;
					buyButtonText.text = "Select";
				}else
				{
					buyButton.SetActive(false);
					buyButtonGold.SetActive(true);
					buyButtonTextGold.text =  "Rs.150";
				}
			} else if(selectedCharacter.name.Equals("Space Man(Clone)")) 
			{
				characterPrice = 40000;
				speciality.text = "Low gravity gaming";
			} else if(selectedCharacter.name.Equals("Lucky(Clone)"))
			{
				characterPrice = 150000;
				speciality.text = "One missile every run";
			} else if(selectedCharacter.name.Equals("Kachujin(Clone)"))
			{
				characterPrice = 250000;
			} else if(selectedCharacter.name.Equals("Michael(Clone)"))
			{
				characterPrice = 90000;
			} else if(selectedCharacter.name.Equals("Zoe(Clone)"))
			{
				characterPrice = 85000;
			} else if(selectedCharacter.name.Equals("Knight(Clone)"))
			{
				characterPrice = 240000;
				speciality.text = "4x score boost";
			} else if(selectedCharacter.name.Equals("Lola(Clone)"))
			{
				characterPrice = 66000;
			}
		}
		// At zero, the "Selected" or "Select" label set above stays.
		if (characterPrice != 0) {
			buyButtonText.text = characterPrice.ToString ();
		}
	}

	/// <summary>
	/// Puts the trigger object back to its resting scale.
	/// </summary>
	void OnTriggerExit(Collider other)
	{
		other.gameObject.transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
	}

	/// <summary>
	/// Charges characterPrice in gold, makes the previewed character the selection and adds it to
	/// characterList, or opens the dialogue box when gold is short. With 30000 gold, Carl at 20000
	/// leaves 10000, while Claire at 40000 opens the dialogue. An owned character costs 0, so Buy
	/// just reselects it.
	/// </summary>
	public void Buy()
	{
		if (characterPrice > StoreInventory.GetItemBalance ("currency_gold")) {
			ShowDialogueBox ();
		} else {
			StoreInventory.TakeItem("currency_gold", characterPrice);
			GameControl.selectedCharacter = selectedCharacter.name.Replace("(Clone)", string.Empty); 
			Debug.Log (GameControl.selectedCharacter);
			GameControl.characterList.Add (GameControl.selectedCharacter);
		}
		// Re-running SetupCharacter turns the label into "Selected" after a purchase. The save
		// runs on both branches.
		SetupCharacter ();
		GameControl.Save ();
	}

	/// <summary>
	/// Also closes the dialogue box, which ShowDialogueBox opens when gold is short.
	/// </summary>
	public void ShowCoinStore()
	{
		SetEverythingInactive ();
		coinStoreCanvas.SetActive (true);
		HideDialogueBox ();
	}

	public void ShowPowerStore()
	{
		SetEverythingInactive ();
		itemStoreCanvas.SetActive (true);
	}

	public void ShowCharacter()
	{
		SetEverythingInactive ();
		characterCanvas.SetActive (true);
		allCharacters.SetActive (true);
		selectedCharacter.SetActive (true);
	}

	public void ShowUpgradePower()
	{
		SetEverythingInactive ();
		upgradePowerCanvas.gameObject.SetActive (true);
	}

	/// <summary>
	/// Hides every shop panel and the preview clone. Each Show method calls this first and then
	/// enables only its own panel. The dialogue canvas is left as it is.
	/// </summary>
	void SetEverythingInactive()
	{
		itemStoreCanvas.SetActive (false);
		coinStoreCanvas.SetActive (false);
		characterCanvas.SetActive (false);
		allCharacters.SetActive (false);
		selectedCharacter.SetActive (false);
		upgradePowerCanvas.gameObject.SetActive (false);
	}

	public void ShowDialogueBox()
	{
		dialogueCanvas.SetActive (true);
	}

	public void HideDialogueBox()
	{
		dialogueCanvas.SetActive (false);
	}

	/// <summary>
	/// Moves magnet_power one upgrade level up in the store library. onGoodUpgrade redraws the
	/// markers when the upgrade is reported.
	/// </summary>
	public void UpgradeMagnet()
	{
		StoreInventory.UpgradeGood ("magnet_power");
	}

	/// <summary>
	/// Expands a completed real-money pack purchase into its contents. The starter pack gives 5000
	/// gold, 10 tesseract and 10 each of magnet, missile and milk, and the jumbo pack gives 20000
	/// gold and 50 of each. Other item ids add nothing here.
	/// </summary>
	public void onMarketPurchase(PurchasableVirtualItem pvi, string payload, Dictionary<string, string> extra)
	{
		if (pvi.ItemId == "starter_pack_item_id") {
			StoreInventory.GiveItem ("currency_gold", 5000);
			StoreInventory.GiveItem ("tesseract_item_id", 10);
			StoreInventory.GiveItem ("magnet_power", 10);
			StoreInventory.GiveItem ("missile_power", 10);
			StoreInventory.GiveItem ("milk_power", 10);
		}
		
		if (pvi.ItemId == "jumbo_pack_item_id") {
			StoreInventory.GiveItem ("currency_gold", 20000);
			StoreInventory.GiveItem ("tesseract_item_id", 50);
			StoreInventory.GiveItem ("magnet_power", 50);
			StoreInventory.GiveItem ("missile_power", 50);
			StoreInventory.GiveItem ("milk_power", 50);
		}
	}
	
	/// <summary>
	/// Removes one unit of the refunded item, then takes back the same amounts onMarketPurchase
	/// gave for the packs. The two amount lists must match.
	/// </summary>
	public void onMarketRefund(PurchasableVirtualItem pvi)
	{
		StoreInventory.TakeItem (pvi.ItemId, 1);

		if (pvi.ItemId == "starter_pack_item_id") {
			StoreInventory.TakeItem ("currency_gold", 5000);
			StoreInventory.TakeItem ("tesseract_item_id", 10);
			StoreInventory.TakeItem ("magnet_power", 10);
			StoreInventory.TakeItem ("missile_power", 10);
			StoreInventory.TakeItem ("milk_power", 10);
		}
		
		if (pvi.ItemId == "jumbo_pack_item_id") {
			StoreInventory.TakeItem ("currency_gold", 20000);
			StoreInventory.TakeItem ("tesseract_item_id", 50);
			StoreInventory.TakeItem ("magnet_power", 50);
			StoreInventory.TakeItem ("missile_power", 50);
			StoreInventory.TakeItem ("milk_power", 50);
		}
	}

	/// <summary>
	/// Any reported upgrade redraws all four upgrade marker rows.
	/// </summary>
	void onGoodUpgrade(VirtualGood good, UpgradeVG currentUpgrade)
	{
		SetupUpgrades ();
	}

	public void BuyMagnet()
	{
		StoreInventory.BuyItem ("magnet_power");
	}

	public void BuyMissile()
	{
		StoreInventory.BuyItem ("missile_power");
	}

	public void BuyMilk()
	{
		StoreInventory.BuyItem ("milk_power");
	}

	public void BuyXPower()
	{
		StoreInventory.BuyItem ("x_power");
	}

	/// <summary>
	/// Pack number 1 buys the starter pack and 2 the jumbo pack; any other value does nothing.
	/// </summary>
	public void BuySaverPack(int packNum)
	{
		switch (packNum) {
		case 1:
			StoreInventory.BuyItem ("starter_pack_item_id");
			break;
		case 2:
			StoreInventory.BuyItem ("jumbo_pack_item_id");
			break;
		default:
			break;
		}
	}

	public void BuyCharacterSoldier()
	{
		StoreInventory.BuyItem ("character_soldier");
	}

	/// <summary>
	/// Numbers 1 to 3 map to gold pack item ids; other values do nothing. The prices shown for
	/// these packs come from onMarketItemsRefreshFinished, which matches market product ids, not
	/// these item ids.
	/// </summary>
	public void BuyCurrencyPack(int packNum)
	{
		switch (packNum) {
		case 1:
			StoreInventory.BuyItem ("gold_10,000");
			break;
		case 2:
			StoreInventory.BuyItem ("gold_50,000");
			break;
		case 3:
			StoreInventory.BuyItem ("gold_5,00,000");
			break;
		default:
			break;
		}
	}

	public void BuyTessaractPack(int packNum)
	{
		switch (packNum) {
		case 1:
			StoreInventory.BuyItem ("tesseract_110_item_id");
			break;
		case 2:
			StoreInventory.BuyItem ("tesseract_300_item_id");
			break;
		case 3:
			StoreInventory.BuyItem ("tesseract_1000_item_id");
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Levels 1 to 5 map to the matching upgrade item id; any other level does nothing. The three
	/// methods below follow the same pattern.
	/// </summary>
	public void BuyMagnetUpgrade(int level)
	{
		switch (level) {
		case 1:
			StoreInventory.BuyItem ("magnet_power_upgrade_1");
			break;
		case 2:
			StoreInventory.BuyItem ("magnet_power_upgrade_2");
			break;
		case 3:
			StoreInventory.BuyItem ("magnet_power_upgrade_3");
			break;
		case 4:
			StoreInventory.BuyItem ("magnet_power_upgrade_4");
			break;
		case 5:
			StoreInventory.BuyItem ("magnet_power_upgrade_5");
			break;
		default:
			break;
		}
	}

	public void BuyMilkUpgrade(int level)
	{
		switch (level) {
		case 1:
			StoreInventory.BuyItem ("milk_power_upgrade_1");
			break;
		case 2:
			StoreInventory.BuyItem ("milk_power_upgrade_2");
			break;
		case 3:
			StoreInventory.BuyItem ("milk_power_upgrade_3");
			break;
		case 4:
			StoreInventory.BuyItem ("milk_power_upgrade_4");
			break;
		case 5:
			StoreInventory.BuyItem ("milk_power_upgrade_5");
			break;
		default:
			break;
		}
	}

	public void BuyMissileUpgrade(int level)
	{
		switch (level) {
		case 1:
			StoreInventory.BuyItem ("missile_power_upgrade_1");
			break;
		case 2:
			StoreInventory.BuyItem ("missile_power_upgrade_2");
			break;
		case 3:
			StoreInventory.BuyItem ("missile_power_upgrade_3");
			break;
		case 4:
			StoreInventory.BuyItem ("missile_power_upgrade_4");
			break;
		case 5:
			StoreInventory.BuyItem ("missile_power_upgrade_5");
			break;
		default:
			break;
		}
	}

	public void BuyXUpgrade(int level)
	{
		switch (level) {
		case 1:
			StoreInventory.BuyItem ("x_power_upgrade_1");
			break;
		case 2:
			StoreInventory.BuyItem ("x_power_upgrade_2");
			break;
		case 3:
			StoreInventory.BuyItem ("x_power_upgrade_3");
			break;
		case 4:
			StoreInventory.BuyItem ("x_power_upgrade_4");
			break;
		case 5:
			StoreInventory.BuyItem ("x_power_upgrade_5");
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Each upgrade Image has children named "1" to "5", and every child numbered at or below the
	/// current level is hidden. Level 3, for example, hides "1", "2" and "3" and leaves "4" and
	/// "5". Nothing is shown again here, so hidden markers stay hidden while this object lives.
	/// </summary>
	void SetupUpgrades()
	{
		int magnetLevel = StoreInventory.GetGoodUpgradeLevel ("magnet_power");
		int milkLevel = StoreInventory.GetGoodUpgradeLevel ("milk_power");
		int missileLevel = StoreInventory.GetGoodUpgradeLevel ("missile_power");
		int xLevel = StoreInventory.GetGoodUpgradeLevel ("x_power");

		if (magnetLevel >= 1) {
			magnetUpgrade.transform.FindChild ("1").gameObject.SetActive (false);
		}

		if (magnetLevel >= 2) {
			magnetUpgrade.transform.FindChild ("2").gameObject.SetActive (false);
		}
		
		if (magnetLevel >= 3) {
			magnetUpgrade.transform.FindChild ("3").gameObject.SetActive (false);
		}
		
		if (magnetLevel >= 4) {
			magnetUpgrade.transform.FindChild ("4").gameObject.SetActive (false);
		}
		
		if (magnetLevel >= 5) {
			magnetUpgrade.transform.FindChild ("5").gameObject.SetActive (false);
		}

		if (milkLevel >= 1) {
			milkUpgrade.transform.FindChild ("1").gameObject.SetActive (false);
		}
		
		if (milkLevel >= 2) {
			milkUpgrade.transform.FindChild ("2").gameObject.SetActive (false);
		}
		
		if (milkLevel >= 3) {
			milkUpgrade.transform.FindChild ("3").gameObject.SetActive (false);
		}
		
		if (milkLevel >= 4) {
			milkUpgrade.transform.FindChild ("4").gameObject.SetActive (false);
		}
		
		if (milkLevel >= 5) {
			milkUpgrade.transform.FindChild ("5").gameObject.SetActive (false);
		}

		if (missileLevel >= 1) {
			missileUpgrade.transform.FindChild ("1").gameObject.SetActive (false);
		}
		
		if (missileLevel >= 2) {
			missileUpgrade.transform.FindChild ("2").gameObject.SetActive (false);
		}
		
		if (missileLevel >= 3) {
			missileUpgrade.transform.FindChild ("3").gameObject.SetActive (false);
		}
		
		if (missileLevel >= 4) {
			missileUpgrade.transform.FindChild ("4").gameObject.SetActive (false);
		}
		
		if (missileLevel >= 5) {
			missileUpgrade.transform.FindChild ("5").gameObject.SetActive (false);
		}

		if (xLevel >= 1) {
			xUpgrade.transform.FindChild ("1").gameObject.SetActive (false);
		}
		
		if (xLevel >= 2) {
			xUpgrade.transform.FindChild ("2").gameObject.SetActive (false);
		}
		
		if (xLevel >= 3) {
			xUpgrade.transform.FindChild ("3").gameObject.SetActive (false);
		}
		
		if (xLevel >= 4) {
			xUpgrade.transform.FindChild ("4").gameObject.SetActive (false);
		}
		
		if (xLevel >= 5) {
			xUpgrade.transform.FindChild ("5").gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// Counts above 99 are shown as "99+": 150 shows "99+", and 99 shows "99".
	/// </summary>
	public void SetupPowerCountUI()
	{
		totalMagnet = StoreInventory.GetItemBalance("magnet_power");
		totalMissile = StoreInventory.GetItemBalance("missile_power");
		totalMilk = StoreInventory.GetItemBalance("milk_power");
		totalX = StoreInventory.GetItemBalance("x_power");
		if (totalMagnet > 99) {
			magnetCountText.text = "99+";
		} else {
			magnetCountText.text = totalMagnet.ToString();
		}

		if (totalMissile > 99) {
			missileCountText.text = "99+";
		} else {
			missileCountText.text = totalMissile.ToString();
		}

		if (totalMilk>99) {
			milkCountText.text = "99+";
		} else {
			milkCountText.text = totalMilk.ToString();
		}

		if (totalX > 99) {
			xCountText.text = "99+";
		} else {
			xCountText.text = totalX.ToString();
		}
	}

	/// <summary>
	/// Writes the market's price-and-currency text into the label whose product id matches. Product
	/// ids that match no label are skipped.
	/// </summary>
	void onMarketItemsRefreshFinished(List<MarketItem> itemList)
	{
		foreach(MarketItem mi in itemList) 
		{
			if (mi.ProductId.Equals ("ten_thousand_gold_pack")) {
				coinsTenTPrice.text = mi.MarketPriceAndCurrency;
			} else if (mi.ProductId.Equals ("fifty_thousand_gold_pack")) {
				coinsFiftyTPrice.text = mi.MarketPriceAndCurrency;
			} else if (mi.ProductId.Equals ("five_lac_gold_pack")) {
				coinsFiveLPrice.text = mi.MarketPriceAndCurrency;
			} else if (mi.ProductId.Equals ("tesseract_pack_110")) {
				Tesseract110Price.text = mi.MarketPriceAndCurrency;
			} else if (mi.ProductId.Equals ("tesseract_pack_300")) {
				Tesseract300Price.text = mi.MarketPriceAndCurrency;
			} else if (mi.ProductId.Equals ("tesseract_pack_1000")) {
				Tesseract1000Price.text = mi.MarketPriceAndCurrency;
			} else if (mi.ProductId.Equals ("starter_pack")) {
				starterText.text = mi.MarketPriceAndCurrency;
			} else if (mi.ProductId.Equals ("jumbo_pack")) {
				jumboText.text = mi.MarketPriceAndCurrency;
			} else if (mi.ProductId.Equals ("character_soldier")) {
				characterPriceText.text = mi.MarketPriceAndCurrency;
			}
		}
	}
}
