// Stand-in for the ad service's plug-in (interstitial ads): no ads are fetched or shown. It keeps
// what it was asked, so that a run can read it back.
public class AdmobAd
{
	static AdmobAd instance;

	public int loaded;
	public int shown;

	public static AdmobAd Instance ()
	{
		if (instance == null) instance = new AdmobAd();
		return instance;
	}

	public void LoadInterstitialAd (bool show)
	{
		loaded++;
	}

	public void ShowInterstitialAd ()
	{
		shown++;
	}
}
