// Stand-in for the billing plug-in and the game's in-app manager: no store is reached. Every
// purchase answers not paid and changes no saved state. The product ids are placeholders.
using UnityEngine;

public class GoogleIAB {
	public static void purchaseProduct (string sku) {
		MonoBehaviour.print("Purchase asked: " + sku + ": not paid");
	}
}

public class IntegerInApps : MonoBehaviour {
	public static IntegerInApps Instance;
	public string[] allSkus = { "product_placeholder_1", "product_placeholder_2", "product_placeholder_3" };

	void Awake () {
		Instance = this;
	}
}
