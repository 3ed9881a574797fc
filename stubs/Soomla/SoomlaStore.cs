// Replacement for the Soomla store's start: it keeps the catalogue, loads the saved balances and
// refreshes the market prices from the catalogue.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Soomla.Store
{
	public static class SoomlaStore
	{
		internal static Dictionary<string, PurchasableVirtualItem> items = new Dictionary<string, PurchasableVirtualItem>();

		public static bool Initialized { get; private set; }

		/// <summary>
		/// The billing stand-in needs no background service.
		/// </summary>
		public static void StartIabServiceInBg()
		{
		}

		public static void Initialize(IStoreAssets storeAssets)
		{
			foreach (PurchasableVirtualItem item in storeAssets.GetGoods().Concat<PurchasableVirtualItem>(storeAssets.GetCurrencyPacks()))
				items[item.ItemId] = item;
			StoreInventory.Load();
			Initialized = true;
			if (StoreEvents.OnSoomlaStoreInitialized != null)
				StoreEvents.OnSoomlaStoreInitialized();
			List<MarketItem> marketItems = new List<MarketItem>();
			foreach (PurchasableVirtualItem item in items.Values)
			{
				PurchaseWithMarket market = item.PurchaseType as PurchaseWithMarket;
				if (market != null)
					marketItems.Add(new MarketItem(market.ProductId, "$" + market.Price.ToString("0.00", CultureInfo.InvariantCulture)));
			}
			if (StoreEvents.OnMarketItemsRefreshFinished != null)
				StoreEvents.OnMarketItemsRefreshFinished(marketItems);
		}
	}
}
