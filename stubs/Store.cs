// Stand-in for the app store's billing. Nothing is bought here: a purchase answers unpaid unless a
// test's own call has set paid. Product prices come from a catalog that the host fills.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Billing
{
    public static class Store
    {
        static readonly Dictionary<string, string> prices = new Dictionary<string, string>();
        public static bool paid;

        public static void AddProduct(string productId, string price) => prices[productId] = price;

        public static string GetPrice(string productId) => prices.TryGetValue(productId, out var price) ? price : string.Empty;

        public static void Purchase(string productId, Action<bool> onResult)
        {
            Debug.Log("Store purchase " + productId + ": " + (paid ? "paid" : "unpaid"));
            onResult(paid && prices.ContainsKey(productId));
        }
    }
}
