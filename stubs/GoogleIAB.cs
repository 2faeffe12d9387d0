// Stand-in for the Google Play billing plug-in and the store behind it: it answers unpaid. Only a test's own call
// marks a product paid (paid) or lists its price (listed).
using System.Collections.Generic;
using System.Linq;

public static class GoogleIAB
{
	public static HashSet<string> paid = new HashSet<string>(), owned = new HashSet<string>();
	public static Dictionary<string, string> listed = new Dictionary<string, string>();

	public static void init(string publicKey) => GoogleIABManager.billingSupportedEvent?.Invoke();

	public static void purchaseProduct(string sku)
	{
		if (!paid.Contains(sku))
		{
			GoogleIABManager.purchaseFailedEvent?.Invoke("purchase of " + sku + " not paid", 1);
			return;
		}
		owned.Add(sku);
		GoogleIABManager.purchaseSucceededEvent?.Invoke(new GooglePurchase { productId = sku });
	}

	public static void queryInventory(string[] skus) => GoogleIABManager.queryInventorySucceededEvent?.Invoke(
		owned.Where(skus.Contains).Select(s => new GooglePurchase { productId = s }).ToList(),
		listed.Where(p => skus.Contains(p.Key)).Select(p => new GoogleSkuInfo { productId = p.Key, price = p.Value }).ToList());

	public static void consumeProduct(string sku)
	{
		if (owned.Remove(sku))
			GoogleIABManager.consumePurchaseSucceededEvent?.Invoke(new GooglePurchase { productId = sku });
		else
			GoogleIABManager.consumePurchaseFailedEvent?.Invoke(sku + " is not owned");
	}

	public static void Reset()
	{
		paid.Clear();
		owned.Clear();
		listed.Clear();
		foreach (var f in typeof(GoogleIABManager).GetFields())
			f.SetValue(null, null);
	}
}
