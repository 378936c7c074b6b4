// Stand-in for the Google Mobile Ads SDK: a banner. A load with an ad unit id gives a blank ad;
// Show and Hide print a line where a banner would appear or go.
using System;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public enum AdPosition
    {
        Bottom
    }

    public class BannerView
    {
        private readonly string adUnitId;
        private bool loaded;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = !string.IsNullOrEmpty(adUnitId);
        }

        public void Show()
        {
            Console.WriteLine(loaded ? "ad: banner shown" : "ad: banner has no ad to show");
        }

        public void Hide()
        {
            Console.WriteLine("ad: banner hidden");
        }
    }
}
