// Stand-in for the ads plugin's AdSize, which no registry serves: the ads interfaces name it and
// nothing calls it. Ads are not rebuilt.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
    }
}
