using GoogleMobileAds.Api;

// Demo InAppPurchaseHandler for test android apps
public class GoogleMobileAdsDemoHandler : IInAppPurchaseHandler
{
    /// <summary>
    /// Only this test SKU passes IsValidPurchase; every other SKU returns false.
    /// </summary>
    private readonly string[] validSkus = new string[] {
    "android.test.purchased"
  };

    public void OnInAppPurchaseFinished(IInAppPurchaseResult result)
    {
        // The purchase is finished first, then the success message is set.
        result.FinishPurchase();
        GoogleMobileAdsDemoScript.OutputMessage = "Purchase Succeeded! Credit user here.";
    }

    public bool IsValidPurchase(string sku)
    {
        foreach (string validSku in validSkus)
        {
            if (sku == validSku) return true;
        }

        return false; // This response is not expected. Handle as necessary for application.
    }

    public string AndroidPublicKey
    {
        get { return null; }
    }
}
