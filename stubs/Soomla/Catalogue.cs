// Replacement for the Soomla store's catalogue types, written from MyStoreScript's and StoreScript's
// calls: each item knows its price and what buying it gives.
using System.Collections.Generic;
using System.Globalization;

namespace Soomla.Store
{
	public interface IStoreAssets
	{
		int GetVersion();
		VirtualCurrency[] GetCurrencies();
		VirtualGood[] GetGoods();
		VirtualCurrencyPack[] GetCurrencyPacks();
		VirtualCategory[] GetCategories();
	}

	public class VirtualCurrency
	{
		/// <summary>
		/// The arguments are dropped in this stub; Soomla's VirtualCurrency keeps its name,
		/// description and item id.
		/// </summary>
		public VirtualCurrency(string name, string description, string itemId)
		{
		}
	}

	public class VirtualCategory
	{
		/// <summary>
		/// The name and item ids are dropped here; Soomla's VirtualCategory keeps both.
		/// </summary>
		public VirtualCategory(string name, List<string> goodItemIds)
		{
		}
	}

	public class MarketItem
	{
		public string ProductId { get; private set; }
		public string MarketPriceAndCurrency { get; private set; }

		public MarketItem(string productId, string marketPriceAndCurrency)
		{
			ProductId = productId;
			MarketPriceAndCurrency = marketPriceAndCurrency;
		}
	}

	public abstract class PurchaseType
	{
		public abstract string GetPrice();

		internal abstract void Buy(PurchasableVirtualItem item);
	}

	public class PurchaseWithVirtualItem : PurchaseType
	{
		internal string TargetItemId;
		internal int Amount;

		public PurchaseWithVirtualItem(string targetItemId, int amount)
		{
			TargetItemId = targetItemId;
			Amount = amount;
		}

		public override string GetPrice()
		{
			return Amount.ToString();
		}

		/// <summary>
		/// Takes the price and gives the item when the balance covers it.
		/// </summary>
		internal override void Buy(PurchasableVirtualItem item)
		{
			if (StoreEvents.OnItemPurchaseStarted != null)
				StoreEvents.OnItemPurchaseStarted(item);
			// Short of funds this stub returns without a word; Soomla throws
			// InsufficientFundsException.
			if (!StoreInventory.CanAfford(item.ItemId))
				return;
			StoreInventory.TakeItem(TargetItemId, Amount);
			item.Give();
			if (StoreEvents.OnItemPurchased != null)
				StoreEvents.OnItemPurchased(item, "");
		}
	}

	public class PurchaseWithMarket : PurchaseType
	{
		internal string ProductId;
		internal double Price;

		public PurchaseWithMarket(string productId, double price)
		{
			ProductId = productId;
			Price = price;
		}

		public override string GetPrice()
		{
			return Price.ToString(CultureInfo.InvariantCulture);
		}

		internal override void Buy(PurchasableVirtualItem item)
		{
			StoreBilling.Buy(item);
		}
	}

	public abstract class PurchasableVirtualItem
	{
		public string ItemId { get; private set; }
		public PurchaseType PurchaseType { get; private set; }

		protected PurchasableVirtualItem(string itemId, PurchaseType purchaseType)
		{
			ItemId = itemId;
			PurchaseType = purchaseType;
		}

		internal virtual bool CanBuy()
		{
			return true;
		}

		internal abstract void Give();
	}

	public class VirtualCurrencyPack : PurchasableVirtualItem
	{
		int currencyAmount;
		string currencyItemId;

		public VirtualCurrencyPack(string name, string description, string itemId, int currencyAmount, string currencyItemId, PurchaseType purchaseType) : base(itemId, purchaseType)
		{
			this.currencyAmount = currencyAmount;
			this.currencyItemId = currencyItemId;
		}

		internal override void Give()
		{
			StoreInventory.GiveItem(currencyItemId, currencyAmount);
		}
	}

	public abstract class VirtualGood : PurchasableVirtualItem
	{
		protected VirtualGood(string itemId, PurchaseType purchaseType) : base(itemId, purchaseType)
		{
		}
	}

	public class SingleUseVG : VirtualGood
	{
		/// <summary>
		/// The name and description are dropped here, unlike Soomla's items, which keep them.
		/// </summary>
		public SingleUseVG(string name, string description, string itemId, PurchaseType purchaseType) : base(itemId, purchaseType)
		{
		}

		internal override void Give()
		{
			StoreInventory.GiveItem(ItemId, 1);
		}
	}

	public class SingleUsePackVG : VirtualGood
	{
		string goodItemId;
		int amount;

		public SingleUsePackVG(string goodItemId, int amount, string name, string description, string itemId, PurchaseType purchaseType) : base(itemId, purchaseType)
		{
			this.goodItemId = goodItemId;
			this.amount = amount;
		}

		internal override void Give()
		{
			StoreInventory.GiveItem(goodItemId, amount);
		}
	}

	/// <summary>
	/// Owned at balance 1, and not bought again once owned.
	/// </summary>
	public class LifetimeVG : VirtualGood
	{
		public LifetimeVG(string name, string description, string itemId, PurchaseType purchaseType) : base(itemId, purchaseType)
		{
		}

		internal override bool CanBuy()
		{
			return StoreInventory.GetItemBalance(ItemId) == 0;
		}

		internal override void Give()
		{
			StoreInventory.SetBalance(ItemId, 1);
		}
	}

	/// <summary>
	/// One level of a good's upgrade chain: owned at balance 1, bought only after the level before it.
	/// </summary>
	public class UpgradeVG : LifetimeVG
	{
		internal string GoodItemId;
		string prevItemId;

		/// <summary>
		/// nextItemId is ignored here, unlike Soomla's UpgradeVG, which keeps it as NextItemId.
		/// </summary>
		public UpgradeVG(string goodItemId, string nextItemId, string prevItemId, string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType)
		{
			GoodItemId = goodItemId;
			this.prevItemId = prevItemId;
		}

		internal override bool CanBuy()
		{
			return base.CanBuy() && (prevItemId == null || StoreInventory.GetItemBalance(prevItemId) > 0);
		}

		internal override void Give()
		{
			base.Give();
			if (StoreEvents.OnGoodUpgrade != null)
				StoreEvents.OnGoodUpgrade((VirtualGood)SoomlaStore.items[GoodItemId], this);
		}
	}
}
