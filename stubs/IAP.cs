// Stand-in for the store plug-in (in-app purchases): it answers not paid; only a test sets answerPaid.
using System;
using UnityEngine;

public static class IAP
{
	public static bool answerPaid;

	public static void init(string key)
	{
	}

	public static void requestProductData(string[] iosProductIds, string[] androidSkus, Action<string[]> callback)
	{
		callback(androidSkus);
	}

	public static void purchaseConsumableProduct(string productId, Action<bool> callback)
	{
		Debug.Log("IAP " + productId + (answerPaid ? ": paid" : ": not paid"));
		callback(answerPaid);
	}
}
