// Stand-ins for the ad networks: Unity Ads (Advertisement) and the AdMob plug-in (GoogleMobileAds.Api
// and the native calls of its iOS layer, GoogleMobileAds.iOS.Externs). No ad is fetched: a shown ad
// is one line on the console, and the native layer keeps each request where a caller can read it.
using System;
using System.Collections.Generic;
using GoogleMobileAds.iOS;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        /// <summary>Whether a video ad is ready; a test may clear it.</summary>
        public static bool Ready = true;

        public static bool IsReady() { return Ready; }
        public static void Show() { Console.WriteLine("Ad: Unity video shown"); }
    }
}

namespace GoogleMobileAds.Api
{
    public enum Gender { Unknown, Male, Female }

    public class AdRequest
    {
        public List<string> Keywords { get; set; } = new List<string>();
        public List<string> TestDevices { get; set; } = new List<string>();
        public DateTime? Birthday { get; set; }
        public Gender? Gender { get; set; }
        public bool? TagForChildDirectedTreatment { get; set; }
        public Dictionary<string, string> Extras { get; set; } = new Dictionary<string, string>();
    }

    public class BannerView
    {
        public void LoadAd(AdRequest request) { Externs.Show("AdMob banner", Utils.BuildAdRequest(request)); }
    }

    public class InterstitialAd
    {
        public void LoadAd(AdRequest request) { Externs.Show("AdMob interstitial", Utils.BuildAdRequest(request)); }
    }
}

namespace GoogleMobileAds.iOS
{
    /// <summary>What the native layer was told about one request.</summary>
    internal class NativeRequest
    {
        public readonly List<string> Keywords = new List<string>();
        public readonly List<string> TestDevices = new List<string>();
        public readonly Dictionary<string, string> Extras = new Dictionary<string, string>();
        public DateTime? Birthday;
        public int? Gender;
        public bool? ChildDirected;
        public string Agent;
    }

    internal static class Externs
    {
        internal static readonly Dictionary<IntPtr, NativeRequest> Requests = new Dictionary<IntPtr, NativeRequest>();

        public static IntPtr GADUCreateRequest()
        {
            IntPtr handle = new IntPtr(Requests.Count + 1);
            Requests[handle] = new NativeRequest();
            return handle;
        }

        public static void GADUAddKeyword(IntPtr request, string keyword) { Requests[request].Keywords.Add(keyword); }
        public static void GADUAddTestDevice(IntPtr request, string deviceId) { Requests[request].TestDevices.Add(deviceId); }
        public static void GADUSetBirthday(IntPtr request, int year, int month, int day) { Requests[request].Birthday = new DateTime(year, month, day); }
        public static void GADUSetGender(IntPtr request, int gender) { Requests[request].Gender = gender; }
        public static void GADUTagForChildDirectedTreatment(IntPtr request, bool childDirected) { Requests[request].ChildDirected = childDirected; }
        public static void GADUSetExtra(IntPtr request, string key, string value) { Requests[request].Extras[key] = value; }
        public static void GADUSetRequestAgent(IntPtr request, string agent) { Requests[request].Agent = agent; }

        internal static void Show(string ad, IntPtr request) { Console.WriteLine("Ad: " + ad + " shown (request " + request + ")"); }
    }
}
