// Stand-in for the billing plug-in's purchase record (see GoogleIAB.cs).
public class GooglePurchase
{
	public string productId;
}
