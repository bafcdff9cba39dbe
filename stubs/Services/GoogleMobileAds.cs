// Stands in for the Google Mobile Ads plugin: just the types that the interface files in
// src/GoogleMobileAds name, with empty bodies. No ad is shown.
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}

	public class AdRequest
	{
	}
}
