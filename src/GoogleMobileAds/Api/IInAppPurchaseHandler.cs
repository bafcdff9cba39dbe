/*
 * Declares the hooks an app provides for in-app purchases: it handles finished purchases,
 * validates SKUs and supplies an Android public key.
 */
namespace GoogleMobileAds.Api
{
    public interface IInAppPurchaseHandler
    {
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);
        bool IsValidPurchase(string sku);
        string AndroidPublicKey { get; }
    }
}
