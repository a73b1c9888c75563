// Stand-in for the Google Play billing plug-in: prints the product asked for and answers unpaid.
public static class GoogleIAB
{
	public static void purchaseProduct(string sku) => System.Console.WriteLine("purchaseProduct " + sku + " unpaid");
}
