// Stand-in for the phone's billing service. It answers unpaid: every purchase is refused. Only a
// test's own call sets testPaid; nothing in the game does.
using System;
using UnityEngine;

public static class GoogleIAB {
	public static bool testPaid;
	public static event Action<string> purchaseSucceededEvent;

	public static void purchaseProduct(string sku) {
		if (!testPaid) {
			MonoBehaviour.print("purchase of " + sku + " refused: unpaid");
			return;
		}
		MonoBehaviour.print("purchase of " + sku + " bought");
		purchaseSucceededEvent?.Invoke(sku);
	}
}
