// Stand-in for the Google Mobile Ads SDK's types: the client interfaces that the project's
// DummyClient implements and the request types the ad wrappers build. No ad is ever shown.
using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
	using GoogleMobileAds.Api;

	public interface IAdListener { }

	public interface IGoogleMobileAdsBannerClient
	{
		void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
		void LoadAd(AdRequest request);
		void ShowBannerView();
		void HideBannerView();
		void DestroyBannerView();
	}

	public interface IGoogleMobileAdsInterstitialClient
	{
		void CreateInterstitialAd(string adUnitId);
		void LoadAd(AdRequest request);
		bool IsLoaded();
		void ShowInterstitial();
		void DestroyInterstitial();
	}
}

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public enum AdPosition { Top, Bottom }

	public enum Gender { Unknown, Male, Female }

	public class AdRequest
	{
		public readonly List<string> TestDevices = new List<string>();
		public Gender Gender;

		public class Builder
		{
			readonly AdRequest request = new AdRequest();
			public Builder AddTestDevice(string deviceId) { request.TestDevices.Add(deviceId); return this; }
			public Builder SetGender(Gender gender) { request.Gender = gender; return this; }
			public AdRequest Build() { return request; }
		}
	}
}
