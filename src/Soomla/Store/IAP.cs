using System.Collections.Generic;
using UnityEngine;

namespace Soomla.Store {
/// <summary>
/// Store catalogue for Soomla: one currency, three coin packs and a lifetime ad-free item.
/// </summary>
public class IAP : IStoreAssets {

    void Start () {
		
	}
	
	
    /// <summary>
    /// Soomla compares this version to decide whether to refresh stored catalogue data, so raise it
    /// whenever items change.
    /// </summary>
    public int GetVersion () {
        return 0;
    }

    public VirtualCurrency[] GetCurrencies()
    {
        return new VirtualCurrency[]{Coins};
    }

    public VirtualGood[] GetGoods()
    {
        return new VirtualGood[] {NO_ADS};
    }

 
    public VirtualCurrencyPack[] GetCurrencyPacks()
    {
        return new VirtualCurrencyPack[] {Coins_20,Coins_50,Coins_110};
    }

    public VirtualCategory[] GetCategories()
    {
        return new VirtualCategory[]{GENERAL_CATEGORY};
    }
    
    /** Static Final Members **/
    public static  VirtualCurrency Coins = new VirtualCurrency(
        "Coins",                                      // Name
        "",                                           // Description
        "Coins"                                       // Item ID
    );

    /// <summary>
    /// Pack item IDs double as market product IDs; they must match the store console entries.
    /// </summary>
    public static  VirtualCurrencyPack Coins_20 = new VirtualCurrencyPack(
        "20 Coins",                                   // Name
        "Get 20 Coins",                               // Description
        "coins20",                                    // Item ID
        20,                                           // Number of currencies in the pack
        "Coins",                                      // The currency associated with this pack
        new PurchaseWithMarket("coins20",1)     // Purchase type                         
    );

    public static  VirtualCurrencyPack Coins_50 = new VirtualCurrencyPack(
        "50 Coins",                                   // Name
        "Get 50 Coins",                               // Description
        "coins50",                                    // Item ID
        50,                                           // Number of currencies in the pack
        "Coins",                                      // The currency associated with this pack
        new PurchaseWithMarket("coins50", 2)     // Purchase type                         
    );

    public static  VirtualCurrencyPack Coins_110 = new VirtualCurrencyPack(
        "110 Coins",                                  // Name
        "Get 110 Coins",                              // Description
        "coins110",                                   // Item ID
        110,                                          // Number of currencies in the pack
        "Coins",                                      // The currency associated with this pack
        new PurchaseWithMarket("coins110", 3)    // Purchase type                                     
    );

/// <summary>
/// Category entries list ids; they are not checked against the item IDs defined here.
/// </summary>
public static   VirtualCategory GENERAL_CATEGORY = new VirtualCategory("General",
new System.Collections.Generic.List<string>(new string[]{
        "coins",
        "addfree",

    })

    );

/// <summary>
/// A lifetime good stays owned after purchase, so initialised() can restore ad removal.
/// </summary>
public static   VirtualGood NO_ADS = new LifetimeVG(
        "Remove Ads",                                 // Name
        "Play Acronyms - Knowledge Game without advertisments!",                            // Description
        "adfree",                                    // Item ID
        new PurchaseWithMarket("adfree", 2)    // Purchase type
);


}

}
