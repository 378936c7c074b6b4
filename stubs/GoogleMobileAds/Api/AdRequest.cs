// Stand-in for the Google Mobile Ads SDK: an ad request, made by its builder. There is no ad network here.
namespace GoogleMobileAds.Api
{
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
}
