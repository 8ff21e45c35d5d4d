// Stand-ins for the ad plug-ins AdMob for Android and AppBrain, which are not here: each call is
// printed, no ad is shown. An interstitial is ready once requested, until it is shown.
using UnityEngine;

public enum AdMobAndroidAd { phone, tablet, MEDIUM_RECT }

public enum AdMobAdPlacement { TOP_LEFT, TOP_CENTER, TOP_RIGHT, BOTTOM_LEFT, BOTTOM_CENTER, BOTTOM_RIGHT }

public static class AdMobAndroid
{
	static bool intersticialPedido;

	public static void createBanner(string adUnitId, AdMobAndroidAd type, AdMobAdPlacement placement)
	{
		Motor.Imprimir("anuncio: AdMob createBanner " + adUnitId + " " + type + " " + placement);
	}
	public static void hideBanner(bool shouldHide) { Motor.Imprimir("anuncio: AdMob hideBanner " + shouldHide); }
	public static void requestInterstital(string adUnitId)
	{
		intersticialPedido = true;
		Motor.Imprimir("anuncio: AdMob requestInterstital " + adUnitId);
	}
	public static bool isInterstitalReady() { return intersticialPedido; }
	public static void displayInterstital()
	{
		intersticialPedido = false;
		Motor.Imprimir("anuncio: AdMob displayInterstital");
	}
}

namespace AppLift
{
	public sealed class AppBrain
	{
		static readonly AppBrain anuncios = new AppBrain();
		public static void Init() { Motor.Imprimir("anuncio: AppBrain Init"); }
		public static AppBrain GetAds() { return anuncios; }
		public void ShowInterstitial(bool showOnlyIfLoaded) { Motor.Imprimir("anuncio: AppBrain ShowInterstitial " + showOnlyIfLoaded); }
	}
}
