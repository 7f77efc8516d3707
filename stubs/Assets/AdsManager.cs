// Stand-in for the ad service: it shows no ads; each call the scripts make is reported to the host.
using UnityEngine;

public class AdsManager
{
	public static readonly AdsManager Instance = new AdsManager();

	public void ShowBannerAtTop()
	{
		Host.Report("ad ShowBannerAtTop");
	}

	public void HideBanner()
	{
		Host.Report("ad HideBanner");
	}

	public void ShowInterstitial()
	{
		Host.Report("ad ShowInterstitial");
	}

	public void ShowAppLovin_StartApp()
	{
		Host.Report("ad ShowAppLovin_StartApp");
	}

	public void ShowUnityApplovin_Admob()
	{
		Host.Report("ad ShowUnityApplovin_Admob");
	}

	public void ShowHeyzapp_applovin()
	{
		Host.Report("ad ShowHeyzapp_applovin");
	}

	public void ShowUnityHeyzappApplovin()
	{
		Host.Report("ad ShowUnityHeyzappApplovin");
	}
}
