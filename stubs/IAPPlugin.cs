// Stand-in for the in-app purchase plug-in (not its code): there is no store here, so it always
// answers that nothing was bought.
using System;

public static class IAPPlugin {
	public static event Action<string> onPurchaseSuccessfullEvent;

	public static void BuyProduct(string sku) { Console.WriteLine("store: " + sku + " was not purchased"); }
	public static void RestorePurchases() { Console.WriteLine("store: no purchase to restore"); }

	// For tests only: stands for a store that completed the purchase. Nothing else calls it.
	public static void CompletePurchaseForTest(string sku) {
		if (onPurchaseSuccessfullEvent != null) onPurchaseSuccessfullEvent(sku);
	}
}
