using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Client interface for BannerView.
    internal interface IGoogleMobileAdsBannerClient
    {
        // Creates a banner ad.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Loads an ad.
        void LoadAd(AdRequest request);

        // Displays a banner ad.
        void ShowBannerView();

        // Hides a banner ad.
        void HideBannerView();

        // Destroys a banner ad.
        void DestroyBannerView();
    }
}
