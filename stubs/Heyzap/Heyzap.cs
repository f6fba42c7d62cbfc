// Stand-in for the Heyzap rewarded-ad service, not the SDK: after HeyzapAds.Start an ad is ready for each tag; a
// shown ad is watched to the end and reported to the display listener, and is gone until Fetch readies the next.
using System;
using System.Collections.Generic;

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;
		internal static bool started;
		public static void Start(string publisherId, int options) { started = true; HZIncentivizedAd.shown.Clear(); }
		public static void ShowMediationTestSuite() { Console.WriteLine("Heyzap mediation test suite opened"); }
	}

	public sealed class HZIncentivizedShowOptions
	{
		public string Tag = "default";
	}

	public static class HZIncentivizedAd
	{
		public delegate void AdDisplayListener(string adState, string adTag);
		internal static readonly HashSet<string> shown = new HashSet<string>();
		static AdDisplayListener listener;

		public static bool IsAvailable(string tag) { return HeyzapAds.started && !shown.Contains(tag); }
		public static void Fetch(string tag) { shown.Remove(tag); }
		public static void SetDisplayListener(AdDisplayListener l) { listener = l; }

		public static void ShowWithOptions(HZIncentivizedShowOptions options)
		{
			if (!IsAvailable(options.Tag)) return;
			shown.Add(options.Tag);
			if (listener != null) listener("incentivized_result_complete", options.Tag);
		}
	}
}
