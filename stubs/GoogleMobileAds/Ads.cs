// A stand-in for the ad SDK (not the SDK itself): no network and no ads. A BannerView talks through
// IGoogleMobileAdsBannerClient to a client that keeps its banner's state.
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

        public void Destroy()
        {
            client.DestroyBannerView();
        }
    }

    public class BannerClient : IGoogleMobileAdsBannerClient
    {
        public bool loaded, shown;
        // The stand-in's own: the banners made and not yet destroyed.
        public static int live;

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            live++;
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
            live--;
        }
    }
}
