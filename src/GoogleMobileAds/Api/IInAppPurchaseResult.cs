/*
 * Declares a purchase outcome that exposes its product id and can be marked finished.
 */
namespace GoogleMobileAds.Api
{
    public interface IInAppPurchaseResult
    {
        void FinishPurchase();
        string ProductId { get; }
    }
}
