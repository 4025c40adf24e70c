// Stand-in for the Google Play in-app billing plug-in (GoogleIAB, GoogleIABManager, GooglePurchase,
// GoogleSkuInfo). No store is reached: billing is supported, the inventory is empty (no purchases, no
// prices) and every purchase fails, unless a test's own call to SetTestPurchase has set one (the store then
// lists that product at the test's price, and its next purchase succeeds). As on the phone, each answer
// comes as an event on a later frame.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GooglePurchase
{
	public string productId;
}

public class GoogleSkuInfo
{
	public string productId;
	public string price;
}

public static class GoogleIABManager
{
#pragma warning disable CS0067 // the game listens; this stand-in never has cause to raise them
	public static event Action billingSupportedEvent;
	public static event Action<string> billingNotSupportedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;
	public static event Action<string, string> purchaseCompleteAwaitingVerificationEvent;
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string, int> purchaseFailedEvent;
	public static event Action<GooglePurchase> consumePurchaseSucceededEvent;
	public static event Action<string> consumePurchaseFailedEvent;
#pragma warning restore CS0067

	private static readonly Queue<Action> pending = new Queue<Action>();
	private static bool hooked;

	// Raises the event on the next frame.
	private static void Later(Action Raise)
	{
		if (!hooked) { Engine.BeforeFrame += Dispatch; hooked = true; }
		pending.Enqueue(Raise);
	}

	private static void Dispatch()
	{
		for (int n = pending.Count; n > 0; n--) { pending.Dequeue()(); }
	}

	internal static void Billing_Supported() { Later(() => billingSupportedEvent?.Invoke()); }
	internal static void Query_Inventory_Succeeded(List<GoogleSkuInfo> Skus) { Later(() => queryInventorySucceededEvent?.Invoke(new List<GooglePurchase>(), Skus)); }
	internal static void Purchase_Succeeded(GooglePurchase Purchase) { Later(() => purchaseSucceededEvent?.Invoke(Purchase)); }
	internal static void Purchase_Failed(string Error, int Response) { Later(() => purchaseFailedEvent?.Invoke(Error, Response)); }
	internal static void Consume_Succeeded(GooglePurchase Purchase) { Later(() => consumePurchaseSucceededEvent?.Invoke(Purchase)); }
	internal static void Consume_Failed(string Error) { Later(() => consumePurchaseFailedEvent?.Invoke(Error)); }

	// A fresh process: no listeners, nothing waiting.
	internal static void Reset()
	{
		billingSupportedEvent = null; billingNotSupportedEvent = null;
		queryInventorySucceededEvent = null; queryInventoryFailedEvent = null;
		purchaseCompleteAwaitingVerificationEvent = null; purchaseSucceededEvent = null; purchaseFailedEvent = null;
		consumePurchaseSucceededEvent = null; consumePurchaseFailedEvent = null;
		pending.Clear();
	}
}

public static class GoogleIAB
{
	// Product ids a test has set as paid, with their prices (the only way a purchase succeeds), and those
	// bought since.
	private static readonly Dictionary<string, string> test_Purchases = new Dictionary<string, string>();
	private static readonly HashSet<string> owned = new HashSet<string>();
	private static bool ready;

	/// <summary>For tests only: the store lists this product at this price, and its next purchase succeeds.</summary>
	public static void SetTestPurchase(string productId, string price) { test_Purchases[productId] = price; }

	/// <summary>For tests only: billing as a fresh process finds it (the game's Init listens again).</summary>
	public static void Reset()
	{
		test_Purchases.Clear();
		owned.Clear();
		ready = false;
		GoogleIABManager.Reset();
	}

	public static void init(string publicKey)
	{
		ready = true;
		GoogleIABManager.Billing_Supported();
	}

	public static void queryInventory(string[] skus)
	{
		if (!ready) { return; }
		List<GoogleSkuInfo> listed = new List<GoogleSkuInfo>();
		foreach (string sku in skus)
		{
			string price;
			if (test_Purchases.TryGetValue(sku, out price)) { listed.Add(new GoogleSkuInfo { productId = sku, price = price }); }
		}
		GoogleIABManager.Query_Inventory_Succeeded(listed);
	}

	public static void purchaseProduct(string sku)
	{
		if (ready && test_Purchases.Remove(sku))
		{
			owned.Add(sku);
			GoogleIABManager.Purchase_Succeeded(new GooglePurchase { productId = sku });
		}
		else
		{
			// 1 = BILLING_RESPONSE_RESULT_USER_CANCELED: there is no store here to pay in.
			GoogleIABManager.Purchase_Failed("Purchase failed: no store is available", 1);
		}
	}

	public static void consumeProduct(string sku)
	{
		if (owned.Remove(sku)) { GoogleIABManager.Consume_Succeeded(new GooglePurchase { productId = sku }); }
		else { GoogleIABManager.Consume_Failed("Item not owned: " + sku); }
	}

	public static void consumeProducts(string[] skus)
	{
		foreach (string sku in skus)
		{
			if (owned.Contains(sku)) { consumeProduct(sku); }
		}
	}
}
