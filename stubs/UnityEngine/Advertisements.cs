// Stand-in for the ad service, not Unity Ads: no video is played. An ad is ready once the service
// is initialised, unless the host says a zone has none; Show says so on the console and hands
// resultCallback the result the host chose (Finished unless it says otherwise).
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public bool pause;
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public const string DefaultZone = "defaultZone";
		static bool initialized;

		/// <summary>The host's side: zones that have no ad to show.</summary>
		public static readonly HashSet<string> NoAdIn = new HashSet<string>();
		/// <summary>The host's side: how the viewer ends the next ads.</summary>
		public static ShowResult Result = ShowResult.Finished;
		/// <summary>The zones shown so far.</summary>
		public static readonly List<string> Shown = new List<string>();

		public static bool isSupported { get { return true; } }

		public static void Initialize(string appId, bool testMode) { initialized = true; }

		public static bool isReady(string zoneId = null)
		{
			return initialized && !NoAdIn.Contains(zoneId ?? DefaultZone);
		}

		public static void Show(string zoneId = null, ShowOptions options = null)
		{
			string zone = zoneId ?? DefaultZone;
			ShowResult result = isReady(zoneId) ? Result : ShowResult.Failed;
			if (result != ShowResult.Failed) Shown.Add(zone);
			Console.WriteLine("Advertisement: video ad in " + zone + " (nothing to play here): " + result);
			options?.resultCallback?.Invoke(result);
		}

		internal static void Reset()
		{
			initialized = false;
			NoAdIn.Clear();
			Shown.Clear();
			Result = ShowResult.Finished;
		}
	}
}
