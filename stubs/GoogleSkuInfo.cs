// Stand-in for the billing plug-in's product listing (see GoogleIAB.cs).
public class GoogleSkuInfo
{
	public string productId, price;
}
