// Replacement for the Soomla store's inventory: balances by item id, kept in a plain text file in
// Application.persistentDataPath, one "item_id=balance" a line, rewritten on every change.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

namespace Soomla.Store
{
	public static class StoreInventory
	{
		static Dictionary<string, int> balances = new Dictionary<string, int>();

		static string BalancesPath
		{
			get { return Path.Combine(Application.persistentDataPath, "store_balances.txt"); }
		}

		internal static void Load()
		{
			balances.Clear();
			if (!File.Exists(BalancesPath))
				return;
			foreach (string line in File.ReadAllLines(BalancesPath))
			{
				int split = line.LastIndexOf('=');
				balances[line.Substring(0, split)] = int.Parse(line.Substring(split + 1));
			}
		}

		internal static void SetBalance(string itemId, int balance)
		{
			balances[itemId] = balance;
			File.WriteAllLines(BalancesPath, balances.Select(entry => entry.Key + "=" + entry.Value));
		}

		public static int GetItemBalance(string itemId)
		{
			int balance;
			balances.TryGetValue(itemId, out balance);
			return balance;
		}

		public static void GiveItem(string itemId, int amount)
		{
			SetBalance(itemId, GetItemBalance(itemId) + amount);
		}

		/// <summary>
		/// A balance never goes below 0.
		/// </summary>
		public static void TakeItem(string itemId, int amount)
		{
			SetBalance(itemId, Math.Max(0, GetItemBalance(itemId) - amount));
		}

		public static bool CanAfford(string itemId)
		{
			PurchaseWithVirtualItem price = SoomlaStore.items[itemId].PurchaseType as PurchaseWithVirtualItem;
			return price != null && GetItemBalance(price.TargetItemId) >= price.Amount;
		}

		/// <summary>
		/// An item that can't be bought (an owned lifetime good, an upgrade out of order) costs
		/// nothing and raises nothing.
		/// </summary>
		public static void BuyItem(string itemId)
		{
			PurchasableVirtualItem item = SoomlaStore.items[itemId];
			if (item.CanBuy())
				item.PurchaseType.Buy(item);
		}

		public static void UpgradeGood(string goodItemId)
		{
			UpgradeVG next = Upgrades(goodItemId).FirstOrDefault(upgrade => upgrade.CanBuy());
			if (next != null)
				BuyItem(next.ItemId);
		}

		public static int GetGoodUpgradeLevel(string goodItemId)
		{
			return Upgrades(goodItemId).Count(upgrade => GetItemBalance(upgrade.ItemId) > 0);
		}

		static IEnumerable<UpgradeVG> Upgrades(string goodItemId)
		{
			return SoomlaStore.items.Values.OfType<UpgradeVG>().Where(upgrade => upgrade.GoodItemId == goodItemId);
		}
	}
}
