// Stand-in for the app store's billing service: it answers unpaid, so every purchase is cancelled.
// Only a test's own call to Pay_Next makes it pay, for the next purchase alone.
using System;

namespace Soomla.Store {

public static class Billing {

    static bool pays;

    public static void Pay_Next() {
        pays = true;
    }

    public static bool Pay(MarketItem item) {
        bool paid = pays;
        pays = false;
        Console.WriteLine("billing: " + item.ProductId + " for " + item.MarketPriceAndCurrency + (paid ? " paid" : " not paid"));
        return paid;
    }
}

}
