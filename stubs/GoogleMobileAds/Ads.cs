// A stand-in for the ad SDK (not the SDK itself): no network and no ads. A BannerView talks through
// the project's IGoogleMobileAdsBannerClient to a stand-in client, which keeps whether its banner is
// loaded and shown, where the host's part reads it.
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class BannerView
    {
        private readonly IGoogleMobileAdsBannerClient client = new BannerClient();

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            client.CreateBannerView(adUnitId, adSize, position);
        }

        // The stand-in's own: what the host's part reads.
        public BannerClient Client { get { return (BannerClient) client; } }

        public void LoadAd(AdRequest request)
        {
            client.LoadAd(request);
        }

        public void Show()
        {
            client.ShowBannerView();
        }

        public void Hide()
        {
            client.HideBannerView();
        }
    }

    public class BannerClient : IGoogleMobileAdsBannerClient
    {
        public bool loaded, shown;

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
        }

        public void ShowBannerView()
        {
            shown = true;
        }

        public void HideBannerView()
        {
            shown = false;
        }

        public void DestroyBannerView()
        {
            loaded = shown = false;
        }
    }
}
