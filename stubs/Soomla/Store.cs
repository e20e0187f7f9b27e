// Replacement for the Soomla store library: the catalogue that IAP hands to Initialize, balances by
// item id kept with the saved values, and purchases through the billing stand-in.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Soomla.Store {

public interface IStoreAssets {
    VirtualCurrency[] GetCurrencies();
    VirtualGood[] GetGoods();
    VirtualCurrencyPack[] GetCurrencyPacks();
}

public class VirtualItem {

    public string Name;
    public string Description;
    public string ItemId;

    public VirtualItem(string name, string description, string itemId) {
        Name = name;
        Description = description;
        ItemId = itemId;
    }

    public int GetBalance() {
        return PlayerPrefs.GetInt("soomla balance " + ItemId, 0);
    }

    public void ResetBalance(int balance) {
        PlayerPrefs.SetInt("soomla balance " + ItemId, balance);
    }

    public virtual void Give() {
        ResetBalance(GetBalance() + 1);
    }
}

public class VirtualCurrency : VirtualItem {
    public VirtualCurrency(string name, string description, string itemId) : base(name, description, itemId) {
    }
}

public class PurchasableVirtualItem : VirtualItem {

    public PurchaseType PurchaseType;

    public PurchasableVirtualItem(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId) {
        PurchaseType = purchaseType;
    }
}

public class VirtualCurrencyPack : PurchasableVirtualItem {

    int amount;
    string currencyItemId;

    public VirtualCurrencyPack(string name, string description, string itemId, int amount, string currencyItemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType) {
        this.amount = amount;
        this.currencyItemId = currencyItemId;
    }

    // A pack adds its coins to its currency.
    public override void Give() {
        VirtualItem currency = StoreInfo.items[currencyItemId];
        currency.ResetBalance(currency.GetBalance() + amount);
    }
}

public class VirtualGood : PurchasableVirtualItem {
    public VirtualGood(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType) {
    }
}

public class LifetimeVG : VirtualGood {

    public LifetimeVG(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType) {
    }

    // Owned once, for good.
    public override void Give() {
        ResetBalance(1);
    }
}

public class VirtualCategory {

    public string Name;
    public List<string> ItemIds;

    public VirtualCategory(string name, List<string> itemIds) {
        Name = name;
        ItemIds = itemIds;
    }
}

public class PurchaseType {
}

public class PurchaseWithMarket : PurchaseType {

    public MarketItem MarketItem;

    public PurchaseWithMarket(string productId, double price) {
        MarketItem = new MarketItem(productId, price);
    }
}

public class MarketItem {

    public string ProductId;
    public string MarketPriceAndCurrency;

    public MarketItem(string productId, double price) {
        ProductId = productId;
        MarketPriceAndCurrency = "$" + price.ToString("0.00");
    }
}

public static class StoreEvents {
    public static Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase = delegate {};
    public static Action<PurchasableVirtualItem> OnMarketPurchaseCancelled = delegate {};
    public static Action OnSoomlaStoreInitialized = delegate {};
}

public static class StoreInfo {

    public static List<VirtualCurrency> Currencies = new List<VirtualCurrency>();
    internal static Dictionary<string, VirtualItem> items = new Dictionary<string, VirtualItem>();
}

public static class SoomlaStore {

    public static void Initialize(IStoreAssets storeAssets) {
        StoreInfo.Currencies = new List<VirtualCurrency>(storeAssets.GetCurrencies());
        StoreInfo.items.Clear();
        foreach (VirtualItem item in StoreInfo.Currencies) { StoreInfo.items[item.ItemId] = item; }
        foreach (VirtualItem item in storeAssets.GetGoods()) { StoreInfo.items[item.ItemId] = item; }
        foreach (VirtualItem item in storeAssets.GetCurrencyPacks()) { StoreInfo.items[item.ItemId] = item; }
        StoreEvents.OnSoomlaStoreInitialized();
    }
}

public static class StoreInventory {

    // An unknown item id throws.
    public static int GetItemBalance(string itemId) {
        return StoreInfo.items[itemId].GetBalance();
    }

    public static void BuyItem(string itemId) {
        PurchasableVirtualItem item = (PurchasableVirtualItem)StoreInfo.items[itemId];
        // Payment is settled at once, and the purchase or cancel event fires before BuyItem
        // returns, with an empty payload and no extras. Real Soomla hands the purchase to the
        // market and raises these events later, carrying the market's payload and extra data.
        if (!Billing.Pay(((PurchaseWithMarket)item.PurchaseType).MarketItem)) {
            StoreEvents.OnMarketPurchaseCancelled(item);
            return;
        }
        item.Give();
        StoreEvents.OnMarketPurchase(item, "", new Dictionary<string, string>());
    }
}

}
