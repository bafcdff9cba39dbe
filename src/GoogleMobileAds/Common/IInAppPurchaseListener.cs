/*
 * Declares the internal listener through which purchase-finished and SKU-validation events are
 * forwarded as Fire calls.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal interface IInAppPurchaseListener
    {
        void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);
        bool FireIsValidPurchase(string sku);
    }
}
