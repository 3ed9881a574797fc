// Stand-in for the store's billing market (the app store's in-app billing): it answers unpaid. Only
// a test's own call sets it to pay, or refunds an item; no other code does.
using System.Collections.Generic;
using UnityEngine;

namespace Soomla.Store
{
	public static class StoreBilling
	{
		static bool paying;

		public static void SetPaying(bool value)
		{
			paying = value;
		}

		public static void Refund(string itemId)
		{
			if (StoreEvents.OnMarketRefund != null)
				StoreEvents.OnMarketRefund(SoomlaStore.items[itemId]);
		}

		internal static void Buy(PurchasableVirtualItem item)
		{
			if (!paying)
			{
				Debug.Log("Billing: " + item.ItemId + " was not paid.");
				return;
			}
			item.Give();
			if (StoreEvents.OnMarketPurchase != null)
				StoreEvents.OnMarketPurchase(item, "", new Dictionary<string, string>());
		}
	}
}
