// Stand-in for the app store's billing plugin: there is no store here, so it answers unpaid. Every
// purchase reports failure; nothing in it (key, setting or date) reports a paid purchase.
using System;

namespace MyketPlugin
{
	/// <summary>
	/// What a paid purchase would hand over.
	/// </summary>
	public class MyketPurchase
	{
	}

	public static class MyketIAB
	{
#pragma warning disable CS0067 // a paid purchase: no store here raises it
		public static event Action<MyketPurchase> purchaseSucceededEvent;
#pragma warning restore CS0067
		public static event Action<string> purchaseFailedEvent;

		/// <summary>
		/// The store would check purchases against this key; there is no store to give it to.
		/// </summary>
		public static void init(string publicKey)
		{
		}

		public static void purchaseProduct(string productId)
		{
			purchaseFailedEvent?.Invoke("no store to buy " + productId + " from");
		}

		/// <summary>
		/// Nothing is ever bought here, so there is nothing to consume.
		/// </summary>
		public static void consumeProduct(string productId)
		{
		}
	}
}
