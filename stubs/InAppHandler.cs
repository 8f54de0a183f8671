// Stand-in for the billing service: the store answers that remove-ads was not bought.
using System;

public class InAppHandler {
	public static event Action<bool> AdStatusRecieved;

	/// <summary>
	/// Asks the store whether the remove-ads purchase was made; it answers unpaid.
	/// </summary>
	public static void CheckRemoveAdsPurchase ()
	{
		RaiseAdStatus (false);
	}

	/// <summary>
	/// Raises the store's answer; only a test's own call raises a paid one.
	/// </summary>
	public static void RaiseAdStatus (bool removeAdsBought)
	{
		if (AdStatusRecieved != null)
			AdStatusRecieved (removeAdsBought);
	}
}
