// Stand-in for the Soomla store plug-in: not Soomla, only the members this project calls, written
// from its callers. The catalogue comes from the game's IStoreAssets; balances are kept in
// PlayerPrefs; purchases with real money go to MarketBilling, which stands in for the platform's
// billing service and answers unpaid.
using System;
using System.Collections.Generic;
using UnityEngine;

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

    public abstract class VirtualItem
    {
        protected VirtualItem(string name, string description, string itemId)
        {
            Name = name;
            Description = description;
            ItemId = itemId;
        }

        public string Name { get; private set; }
        public string Description { get; private set; }
        public string ItemId { get; private set; }
    }

    public class VirtualCurrency : VirtualItem
    {
        public VirtualCurrency(string name, string description, string itemId) : base(name, description, itemId) { }
    }

    public abstract class PurchaseType
    {
    }

    public class PurchaseWithMarket : PurchaseType
    {
        public PurchaseWithMarket(string productId, double price)
        {
            ProductId = productId;
            Price = price;
        }

        public string ProductId { get; private set; }
        public double Price { get; private set; }
    }

    public class PurchaseWithVirtualItem : PurchaseType
    {
        public PurchaseWithVirtualItem(string targetItemId, int amount)
        {
            TargetItemId = targetItemId;
            Amount = amount;
        }

        public string TargetItemId { get; private set; }
        public int Amount { get; private set; }
    }

    public abstract class PurchasableVirtualItem : VirtualItem
    {
        protected PurchasableVirtualItem(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId)
        {
            PurchaseType = purchaseType;
        }

        public PurchaseType PurchaseType { get; private set; }

        // What one purchase gives.
        internal virtual void Give()
        {
            StoreInventory.GiveItem(ItemId, 1);
        }
    }

    public class VirtualCurrencyPack : PurchasableVirtualItem
    {
        public VirtualCurrencyPack(string name, string description, string itemId, int currencyAmount, string currencyItemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType)
        {
            CurrencyAmount = currencyAmount;
            CurrencyItemId = currencyItemId;
        }

        public int CurrencyAmount { get; private set; }
        public string CurrencyItemId { get; private set; }

        internal override void Give()
        {
            StoreInventory.GiveItem(CurrencyItemId, CurrencyAmount);
        }
    }

    public abstract class VirtualGood : PurchasableVirtualItem
    {
        protected VirtualGood(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType) { }
    }

    // Held once: buying it again does not add to it.
    public class LifetimeVG : VirtualGood
    {
        public LifetimeVG(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType) { }

        internal override void Give()
        {
            if (StoreInventory.GetItemBalance(ItemId) == 0)
            {
                StoreInventory.GiveItem(ItemId, 1);
            }
        }
    }

    public class SingleUseVG : VirtualGood
    {
        public SingleUseVG(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType) { }
    }

    public class VirtualCategory
    {
        public VirtualCategory(string name, List<string> goodItemIds)
        {
            Name = name;
            GoodItemIds = goodItemIds;
        }

        public string Name { get; private set; }
        public List<string> GoodItemIds { get; private set; }
    }

    public static class SoomlaStore
    {
        public static void Initialize(IStoreAssets storeAssets)
        {
            StoreInfo.Register(storeAssets);
        }
    }

    public static class StoreInfo
    {
        static readonly Dictionary<string, VirtualItem> items = new Dictionary<string, VirtualItem>();
        static readonly List<VirtualCategory> categories = new List<VirtualCategory>();

        internal static void Register(IStoreAssets storeAssets)
        {
            items.Clear();
            categories.Clear();
            foreach (VirtualCurrency currency in storeAssets.GetCurrencies())
            {
                items[currency.ItemId] = currency;
            }
            foreach (VirtualGood good in storeAssets.GetGoods())
            {
                items[good.ItemId] = good;
            }
            foreach (VirtualCurrencyPack pack in storeAssets.GetCurrencyPacks())
            {
                items[pack.ItemId] = pack;
            }
            categories.AddRange(storeAssets.GetCategories());
        }

        public static VirtualItem GetItemByItemId(string itemId)
        {
            if (!items.TryGetValue(itemId, out VirtualItem item))
            {
                // Soomla throws its own VirtualItemNotFoundException for an unknown id, but this
                // stub throws KeyNotFoundException, so a catch for Soomla's type will not catch it
                // here.
                throw new KeyNotFoundException("No store item with id " + itemId);
            }
            return item;
        }
    }

    public static class StoreEvents
    {
        public static Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase = delegate { };
    }

    public static class StoreInventory
    {
        static string Key(string itemId)
        {
            return "store-balance-" + itemId;
        }

        public static int GetItemBalance(string itemId)
        {
            return PlayerPrefs.GetInt(Key(itemId));
        }

        public static void GiveItem(string itemId, int amount)
        {
            PlayerPrefs.SetInt(Key(itemId), GetItemBalance(itemId) + amount);
        }

        public static void TakeItem(string itemId, int amount)
        {
            PlayerPrefs.SetInt(Key(itemId), GetItemBalance(itemId) - amount);
        }

        // Whether the balance covers the item's price in a virtual item; a market item is never
        // affordable with the balances.
        public static bool CanAfford(string itemId)
        {
            PurchasableVirtualItem item = (PurchasableVirtualItem)StoreInfo.GetItemByItemId(itemId);
            PurchaseWithVirtualItem price = item.PurchaseType as PurchaseWithVirtualItem;
            return price != null && GetItemBalance(price.TargetItemId) >= price.Amount;
        }

        public static void BuyItem(string itemId)
        {
            PurchasableVirtualItem item = (PurchasableVirtualItem)StoreInfo.GetItemByItemId(itemId);
            if (item.PurchaseType is PurchaseWithVirtualItem price)
            {
                if (GetItemBalance(price.TargetItemId) < price.Amount)
                {
                    // Soomla throws its InsufficientFundsException when the balance is short, but
                    // this stub throws InvalidOperationException, and nothing is taken or given.
                    throw new InvalidOperationException("Not enough " + price.TargetItemId + " to buy " + itemId);
                }
                TakeItem(price.TargetItemId, price.Amount);
                item.Give();
            }
            else
            {
                PurchaseWithMarket market = (PurchaseWithMarket)item.PurchaseType;
                // Here the charge and the giving both happen inside this call. In Soomla, a market
                // purchase starts the platform's billing flow and the item is given only later,
                // when the purchase event arrives.
                if (MarketBilling.Charge(market.ProductId, market.Price))
                {
                    item.Give();
                    StoreEvents.OnMarketPurchase(item, string.Empty, new Dictionary<string, string>());
                }
            }
        }
    }

    // Stand-in for the platform's billing service: no money changes hands and every purchase is
    // refused as unpaid, unless a test's own call has approved the next one.
    public static class MarketBilling
    {
        static bool approveNext;

        public static void ApproveNextPurchase()
        {
            approveNext = true;
        }

        internal static bool Charge(string productId, double price)
        {
            bool paid = approveNext;
            approveNext = false;
            Debug.Log("billing: " + productId + " (" + price + ") " + (paid ? "paid" : "unpaid"));
            return paid;
        }
    }
}
