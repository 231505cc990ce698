// Stand-in for the AdMob plug-in (GoogleMobileAds.Api), an ad service that can't be had here: it keeps
// what was loaded and, on Show, writes one line saying which ad unit's banner shows where; on Destroy, one
// saying that it is gone.
using System;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top, Bottom }

	public class AdSize
	{
		readonly string name;
		AdSize(string name) => this.name = name;
		public static AdSize Banner { get; } = new AdSize("Banner");
		public override string ToString() => name;
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class BannerView
	{
		readonly string adUnitId;
		readonly AdSize adSize;
		readonly AdPosition position;
		AdRequest loaded;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.adSize = adSize;
			this.position = position;
		}

		public void LoadAd(AdRequest request) => loaded = request;

		public void Show()
		{
			if (loaded != null)
				Console.WriteLine($"Ad: {adSize} banner for ad unit {adUnitId} shown at the {position.ToString().ToLower()}");
		}

		public void Destroy() => Console.WriteLine($"Ad: {adSize} banner for ad unit {adUnitId} destroyed");
	}
}
