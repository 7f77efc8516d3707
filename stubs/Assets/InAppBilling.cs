// Stand-in for the app store's billing service: every purchase answers unpaid. Only a test's own
// call to AnswerPaid may make it answer paid.
using UnityEngine;

public static class InAppBilling
{
	private static bool paid;

	internal static void AnswerPaid(bool value)
	{
		paid = value;
	}

	public static bool Purchase(string productId)
	{
		Host.Report("purchase " + productId + (paid ? " paid" : " unpaid"));
		return paid;
	}
}
