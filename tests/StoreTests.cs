/*
 * Exercises the in-game store by sending its messages to the Store object. It reads item balances
 * from StoreInventory, the labels and pages on show, and GameControl's characters and spent coins.
 * A character preview is started by sending OnTriggerEnter with that character's collider.
 * Real-money items go through StoreBilling, which pays only after SetPaying(true) and can refund a
 * product.
 */
using System.Linq;
using Facebook;
using Soomla.Store;
using UnityEngine;
using Xunit;

public class StoreTests : GameTest
{
	static int Balance(string itemId)
	{
		return StoreInventory.GetItemBalance(itemId);
	}

	static void Store(string methodName, object value = null)
	{
		if (value == null)
			Find("Store").SendMessage(methodName);
		else
			Find("Store").SendMessage(methodName, value);
	}

	static void Preview(string character)
	{
		Store("OnTriggerEnter", Script<Collider>(character));
	}

	static string Pages()
	{
		// Lists the shown pages in this fixed order, so each expected string does not depend on
		// the order in which the store shows them.
		return string.Join(",", new[] { "CoinStoreCanvas", "ItemStoreCanvas", "CharacterCanvas", "AllCharacters", "SelectedCharacter", "UpgradePowerCanvas", "DialogueCanvas" }.Where(Shown));
	}

	[Fact]
	public void TheStoreStartsWithSavedBalancesUpgradeMarkersAndMarketPrices()
	{
		StoreInventory.GiveItem("magnet_power_upgrade_1", 1);
		StoreInventory.GiveItem("magnet_power_upgrade_2", 1);
		StoreInventory.GiveItem("magnet_power", 150);
		StoreInventory.GiveItem("x_power", 5);
		Load();

		Assert.True(SoomlaStore.Initialized);
		Assert.False(Shown("1") || Shown("2"));
		// With two magnet upgrades owned, marker 3 is the one on show, and milk, with none owned,
		// shows marker 1.
		Assert.True(Find("MagnetUpgrade").transform.FindChild("3").gameObject.activeSelf);
		Assert.True(Find("MilkUpgrade").transform.FindChild("1").gameObject.activeSelf);
		// 150 magnets are labelled 99+, while 5 x powers read plainly as 5.
		Assert.Equal(new[] { "99+", "0", "5" }, new[] { "StoreMagnetCount", "StoreMilkCount", "StoreXCount" }.Select(Label));
		Assert.Equal("$0.99 $3.99 $16.99 $16.99 $41.99 $84.99 $2.49 $9.99 $2.49", string.Join(" ", new[] { "CoinsTenTPrice", "CoinsFiftyTPrice", "CoinsFiveLPrice", "Tesseract110Price", "Tesseract300Price", "Tesseract1000Price", "StarterText", "JumboText", "CharacterPriceText" }.Select(Label)));
	}

	[Fact]
	public void EachPageShowsAloneAndTheDialogueOpensAndCloses()
	{
		Load();
		Store("ShowPowerStore");
		Assert.Equal("ItemStoreCanvas", Pages());
		Store("ShowCharacter");
		Assert.Equal("CharacterCanvas,AllCharacters,SelectedCharacter", Pages());
		Store("ShowUpgradePower");
		Assert.Equal("UpgradePowerCanvas", Pages());
		Store("ShowDialogueBox");
		// The dialogue opens over the current page instead of replacing it, and the next page call
		// hides it again.
		Assert.Equal("UpgradePowerCanvas,DialogueCanvas", Pages());
		Store("ShowCoinStore");
		Assert.Equal("CoinStoreCanvas", Pages());
	}

	[Fact]
	public void APreviewShowsNamePriceSpecialityAndOwnership()
	{
		Load();
		Preview("Granny");
		Assert.Equal(new[] { "Granny", "400000", "Comes with speed control" }, new[] { "NameText", "BuyButtonText", "Speciality" }.Select(Label));
		Assert.True(Shown("CoinImage"));
		Assert.Single(Frames.Objects, gameObject => gameObject.name.Contains("(Clone)"));

		GameControl.characterList.Add("Carl");
		Preview("Carl");
		Assert.Equal("Select", Label("BuyButtonText"));
		Assert.Equal("", Label("Speciality"));
		Assert.False(Shown("CoinImage"));
		Store("Buy");
		Assert.Equal("Carl", GameControl.selectedCharacter);
		Assert.Equal("Selected", Label("BuyButtonText"));
		Preview("Aj");
		Assert.Equal("Select", Label("BuyButtonText"));
		// Each preview replaces the previous model, so only Aj's clone remains, and Aj reads
		// Select now that Carl is the chosen character.
		Assert.Equal(new[] { "Aj(Clone)" }, Frames.Objects.Where(gameObject => gameObject.name.Contains("(Clone)")).Select(gameObject => gameObject.name));
	}

	[Fact]
	public void AnUnownedSoldierShowsTheGoldButtonUntilTheNextPreview()
	{
		Load();
		Preview("Soldier");
		Assert.False(Shown("BuyButton"));
		Assert.True(Shown("BuyButtonGold"));
		Assert.Equal("Rs.150", Label("BuyButtonTextGold"));

		Preview("Boxer");

		Assert.True(Shown("BuyButton"));
		Assert.False(Shown("BuyButtonGold"));
	}

	[Fact]
	public void BuyingACharacterNeedsEnoughGold()
	{
		Load();
		StoreInventory.GiveItem("currency_gold", 79999);
		Preview("Boxer");
		// 79999 gold is one short of the Boxer's price, so buying opens the dialogue and changes
		// nothing; one more gold then buys it and leaves 0.
		Store("Buy");
		Assert.True(Shown("DialogueCanvas"));
		Assert.Equal(79999, Balance("currency_gold"));
		Assert.Equal("Aj", GameControl.selectedCharacter);
		Assert.DoesNotContain("Boxer", GameControl.characterList.ToArray());

		StoreInventory.GiveItem("currency_gold", 1);
		Store("Buy");

		Assert.Equal(0, Balance("currency_gold"));
		Assert.Equal("Selected", Label("BuyButtonText"));
		GameControl.characterList.Remove("Boxer");
		// Removing Boxer and reloading GameControl shows that both the purchase and the selection
		// were saved.
		GameControl.Load();
		Assert.Equal("Boxer", GameControl.selectedCharacter);
		Assert.Contains("Boxer", GameControl.characterList.ToArray());
	}

	[Fact]
	public void PowersBoughtWithGoldAddToTheCountsAndToSpentCoins()
	{
		Load();
		StoreInventory.GiveItem("currency_gold", 400);
		Store("BuyMagnet");
		Store("BuyMissile");
		Assert.Equal(new[] { 1, 1, 50 }, new[] { "magnet_power", "missile_power", "currency_gold" }.Select(Balance));
		Assert.Equal("1", Label("StoreMagnetCount"));
		// The two powers cost 350 together, taking 400 gold to 50, and spentCoins records the same
		// 350.
		Assert.Equal(350, GameControl.spentCoins);
		Assert.False(Shown("DialogueCanvas"));

		Store("BuyMilk");

		Assert.True(Shown("DialogueCanvas"));
		// 50 gold does not cover milk, so the dialogue opens and neither balances nor spentCoins
		// change.
		Assert.Equal(0, Balance("milk_power"));
		Assert.Equal(50, Balance("currency_gold"));
		Assert.Equal(350, GameControl.spentCoins);
	}

	[Fact]
	public void UpgradesAreBoughtInOrderOnly()
	{
		Load();
		StoreInventory.GiveItem("currency_gold", 2000);
		Store("BuyMagnetUpgrade", 2);
		// Level 2 is refused while level 1 is missing; two buys of level 1 then leave level 1 and
		// 500 gold spent in all.
		Assert.Equal(0, StoreInventory.GetGoodUpgradeLevel("magnet_power"));
		Assert.Equal(2000, Balance("currency_gold"));

		Store("BuyMagnetUpgrade", 1);
		Store("BuyMagnetUpgrade", 1);
		Assert.Equal(1, StoreInventory.GetGoodUpgradeLevel("magnet_power"));
		Assert.Equal(1500, Balance("currency_gold"));
		Assert.False(Shown("1"));
		Assert.True(Shown("2"));

		// UpgradeMagnet takes the next level, 2, for 1000 gold, from 1500 down to 500.
		Store("UpgradeMagnet");

		Assert.Equal(2, StoreInventory.GetGoodUpgradeLevel("magnet_power"));
		Assert.Equal(500, Balance("currency_gold"));
		Assert.False(Shown("2"));
	}

	[Fact]
	public void RealMoneyItemsAreGivenOnlyWhenTheMarketIsPaid()
	{
		Load();
		foreach (GameObject gameObject in Frames.Objects.ToArray())
			Object.Destroy(gameObject);
		// The first scene is destroyed and loaded again, so the purchases below run against the
		// second load's Store.
		Load();
		string[] items = { "currency_gold", "tesseract_item_id", "magnet_power", "milk_power", "starter_pack_item_id", "jumbo_pack_item_id", "character_soldier" };
		Store("BuyCurrencyPack", 1);
		Store("BuyTessaractPack", 1);
		Store("BuySaverPack", 1);
		Store("BuySaverPack", 2);
		Store("BuyCharacterSoldier");
		Assert.All(items, item => Assert.Equal(0, Balance(item)));

		StoreBilling.SetPaying(true);
		Store("BuyCurrencyPack", 1);
		Store("BuyTessaractPack", 1);
		Store("BuyCharacterSoldier");
		Store("BuySaverPack", 1);
		Assert.Equal(new[] { 15000, 120, 10, 10, 1, 0, 1 }, items.Select(Balance));
		Store("BuySaverPack", 2);
		Assert.Equal(new[] { 35000, 170, 60, 60, 1, 1, 1 }, items.Select(Balance));
		Preview("Soldier");
		Assert.Equal("Select", Label("BuyButtonText"));

		StoreBilling.Refund("starter_pack_item_id");
		StoreBilling.Refund("jumbo_pack_item_id");

		// Refunding both packs takes back what they gave: the jumbo's 20000 gold and 50 of each
		// item, and the starter's 5000 gold, 10 tesseracts and 10 of each power. That leaves the
		// 10000 gold and 110 tesseracts from the currency and tesseract packs.
		Assert.Equal(new[] { 10000, 110, 0, 0, 0, 0, 1 }, items.Select(Balance));
		StoreBilling.Refund("jumbo_pack_item_id");
		// A second jumbo refund takes 50 tesseracts again, from 110 to 60, and brings gold to 0.
		Assert.Equal(new[] { 0, 60, 0, 0, 0, 0, 1 }, items.Select(Balance));
	}

	[Fact]
	public void TheFacebookLoaderHandsFBTheIOSComponentAndGoes()
	{
		Load();

		// After Load, FB holds the IOSFacebook implementation and the loader's component is gone
		// from the Facebook object.
		Assert.IsType<IOSFacebook>(FB.FacebookImpl);
		Assert.Null(Script<IOSFacebookLoader>("Facebook"));
	}
}
