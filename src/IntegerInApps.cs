using UnityEngine;

/// <summary>
/// Holds the store's SKUs and hands a bought one on to Store.obj. Kept across scene loads.
/// </summary>
public class IntegerInApps : MonoBehaviour {
	public static IntegerInApps Instance;
	// In the order Onbtnclick buys them: no ads, unlock planes, unlock all.
	public string[] allSkus = { "noads", "unlockplanes", "unlockall" };

	void Awake () {
		Instance = this;
		DontDestroyOnLoad(gameObject);
		GoogleIAB.purchaseSucceededEvent += purchased;
	}

	// Nothing reads a no-ads state, so SKU 0 changes nothing here.
	void purchased (string sku) {
		if (sku == allSkus[1]) {
			Store.obj.unlockAllPlanes();
		} else if (sku == allSkus[2]) {
			Store.obj.unlockAllPlanesNLevels();
		}
	}
}
