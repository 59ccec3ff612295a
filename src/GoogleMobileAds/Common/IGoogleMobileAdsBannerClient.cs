/*
 * Operations a platform banner client provides: create from a unit ID, size and position, then
 * load, show, hide, destroy.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    interface IGoogleMobileAdsBannerClient
    {

        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);


        void LoadAd(AdRequest request);


        void ShowBannerView();


        void HideBannerView();


        void DestroyBannerView();
    }
}
