// Stand-in for the in-app billing plugin: no store can be reached here, so it answers unpaid.
// init reports billing supported; an inventory query succeeds with the purchases it holds (none,
// unless a test added one) and no price details; every purchase fails; consuming a purchase it
// does not hold fails.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GooglePurchase
{
	public enum GooglePurchaseState
	{
		Purchased = 0,
		Canceled = 1,
		Refunded = 2
	}

	public string productId;
	public GooglePurchaseState purchaseState;
	/// <summary>Milliseconds since 1970.</summary>
	public long purchaseTime;
}

public class GoogleSkuInfo
{
	public string productId;
	public string price;
	public string title;
	public string description;
}

public static class GoogleIABManager
{
	public static event Action billingSupportedEvent;
	public static event Action<string> billingNotSupportedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;
	public static event Action<string, string> purchaseCompleteAwaitingVerificationEvent;
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string> purchaseFailedEvent;
	public static event Action<GooglePurchase> consumePurchaseSucceededEvent;
	public static event Action<string> consumePurchaseFailedEvent;

	internal static void BillingSupported() { if (billingSupportedEvent != null) billingSupportedEvent(); }
	internal static void QueryInventorySucceeded(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus) { if (queryInventorySucceededEvent != null) queryInventorySucceededEvent(purchases, skus); }
	internal static void PurchaseSucceeded(GooglePurchase purchase) { if (purchaseSucceededEvent != null) purchaseSucceededEvent(purchase); }
	internal static void PurchaseFailed(string error) { if (purchaseFailedEvent != null) purchaseFailedEvent(error); }
	internal static void ConsumePurchaseSucceeded(GooglePurchase purchase) { if (consumePurchaseSucceededEvent != null) consumePurchaseSucceededEvent(purchase); }
	internal static void ConsumePurchaseFailed(string error) { if (consumePurchaseFailedEvent != null) consumePurchaseFailedEvent(error); }
}

public static class GoogleIAB
{
	internal static readonly List<GooglePurchase> held = new List<GooglePurchase>();

	public static void enableLogging(bool shouldEnable) { }

	/// <summary>
	/// The public key is ignored and billingSupportedEvent fires synchronously inside init, so a
	/// handler subscribed after init never hears it; the real plugin binds to the store's billing
	/// service and reports support later, through a callback.
	/// </summary>
	public static void init(string publicKey)
	{
		Engine.Print("[billing] init: billing supported (unpaid stand-in)");
		GoogleIABManager.BillingSupported();
	}

	public static void unbindService() { Engine.Print("[billing] unbind service"); }

	public static void setAutoVerifySignatures(bool shouldVerify) { }

	public static void queryInventory(string[] skus)
	{
		Engine.Print("[billing] query inventory of " + skus.Length + " products: " + held.Count + " purchases");
		GoogleIABManager.QueryInventorySucceeded(new List<GooglePurchase>(held), new List<GoogleSkuInfo>());
	}

	public static void purchaseProduct(string sku, string developerPayload)
	{
		Engine.Print("[billing] purchase " + sku + ": failed, nothing is paid here");
		GoogleIABManager.PurchaseFailed("the billing stand-in takes no payment");
	}

	public static void consumeProduct(string sku)
	{
		GooglePurchase purchase = held.Find(p => p.productId == sku);
		if (purchase == null)
		{
			Engine.Print("[billing] consume " + sku + ": failed, not purchased");
			GoogleIABManager.ConsumePurchaseFailed("not purchased: " + sku);
			return;
		}
		held.Remove(purchase);
		Engine.Print("[billing] consume " + sku);
		GoogleIABManager.ConsumePurchaseSucceeded(purchase);
	}

	/// <summary>For tests only: a completed purchase, as the store would report it.</summary>
	public static void addTestPurchase(string sku)
	{
		GooglePurchase purchase = new GooglePurchase { productId = sku, purchaseState = GooglePurchase.GooglePurchaseState.Purchased, purchaseTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() };
		held.Add(purchase);
		GoogleIABManager.PurchaseSucceeded(purchase);
	}
}
