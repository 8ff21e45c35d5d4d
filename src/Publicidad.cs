/*
 * Static wrappers that create, show and hide AdMob Android and AppBrain ads, so callers use them
 * without an instance.
 */
using UnityEngine;

[System.Serializable]
public class Publicidad : MonoBehaviour
{
	//AdMobOperations----------------------------------------------
	public static void  MostrarBannerAdmob ()
	{
		AdMobAndroid.hideBanner(false);
	}	
	public static void  OcultarBannerAdmob ()
	{
		AdMobAndroid.hideBanner(true);
	}
	public static void  IniciarBannerAdmob ()
	{
		AdMobAndroid.createBanner("ADMOB_BANNER_AD_UNIT_ID",AdMobAndroidAd.MEDIUM_RECT,AdMobAdPlacement.TOP_CENTER);
		//Hide the banner to show it as it lands after first level
		AdMobAndroid.hideBanner(true);
	}
	public static void  IniciarIntersticialAdmob ()
	{
		AdMobAndroid.requestInterstital("ADMOB_INTERSTITIAL_AD_UNIT_ID");
	}
	public static void  MostrarIntersticialAdmob ()
	{
		// Shows the interstitial only when one has finished loading; otherwise nothing happens, so
		// IniciarIntersticialAdmob must have requested one first.
		if(AdMobAndroid.isInterstitalReady())
			AdMobAndroid.displayInterstital();
	}
	
	//AppBrainOperations--------------------------------------------	
	public static void  IniciarAppBrain ()
	{
		AppLift.AppBrain.Init();
	}
	public static void  MostrarIntersticialAppBrain ()
	{
		AppLift.AppBrain.GetAds().ShowInterstitial(false);
	}
}
