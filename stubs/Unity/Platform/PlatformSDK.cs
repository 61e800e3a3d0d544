// Stand-in for the platform SDKs behind the game's SDK facade: the store's billing, the account
// sign-in and the event reporting. Nobody is signed in, and every purchase answers unpaid unless
// a test's own call (Billing.SetPurchase) paid it; nothing here pays on its own.
using System.Collections.Generic;

namespace PlatformSDK
{
	public enum PurchaseState
	{
		Unpaid = 0,
		Paid = 1,
	}

	public static class Billing
	{
		static readonly HashSet<string> products = new HashSet<string>();
		static readonly HashSet<string> paid = new HashSet<string>();

		/// <summary>Sets the store up with the products it may sell.</summary>
		public static void Init(IEnumerable<string> productIDs, string shopToken)
		{
			products.Clear();
			products.UnionWith(productIDs);
		}

		/// <summary>Paid only for a product the store sells and a test has paid; else Unpaid.</summary>
		public static PurchaseState Purchase(string productID, string orderToken)
		{
			UnityEngine.Debug.Log("billing: purchase " + productID);
			return products.Contains(productID) && paid.Contains(productID) ? PurchaseState.Paid : PurchaseState.Unpaid;
		}

		/// <summary>For tests only: the next purchase of productID is paid.</summary>
		public static void SetPurchase(string productID)
		{
			paid.Add(productID);
		}

		/// <summary>Finishes a paid purchase; false when there was none.</summary>
		public static bool Consume(string productID)
		{
			return paid.Remove(productID);
		}
	}

	public static class Account
	{
		/// <summary>Nobody is signed in, so there is nobody to sign out.</summary>
		public static void SignOut()
		{
			UnityEngine.Debug.Log("account: sign out");
		}
	}

	public static class Analytics
	{
		/// <summary>Every reported event as "name:value,value,...", oldest first.</summary>
		public static readonly List<string> Events = new List<string>();

		public static void Report(string name, params string[] values)
		{
			string line = name + ":" + string.Join(",", values);
			Events.Add(line);
			UnityEngine.Debug.Log("analytics: " + line);
		}
	}
}
