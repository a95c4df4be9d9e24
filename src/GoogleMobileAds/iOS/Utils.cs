/*
 * Converts a managed AdRequest into a native request handle. It creates an empty request through
 * Externs, then copies every keyword, test device and extra entry one call at a time. Birthday,
 * gender and the child-directed flag are passed only when they have values. Finally it tags the
 * request agent and returns the pointer.
 */
using GoogleMobileAds.Api;
using GoogleMobileAds.iOS;
using System;
using System.Collections.Generic;
namespace GoogleMobileAds.iOS
{
    internal class Utils
    {
        public static IntPtr BuildAdRequest(AdRequest request)
        {
            IntPtr bridgedRequest = Externs.GADUCreateRequest();
            foreach (var keyword in request.Keywords)
            {
                Externs.GADUAddKeyword(bridgedRequest, keyword);
            }
            foreach (var testDevice in request.TestDevices)
            {
                Externs.GADUAddTestDevice(bridgedRequest, testDevice);
            }

            if (request.Birthday.HasValue)
            {
                // Birthday crosses as three separate ints, so only year, month and day reach the
                // native side and the time of day is dropped.
                var birthday = request.Birthday.GetValueOrDefault();
                Externs.GADUSetBirthday(bridgedRequest, birthday.Year, birthday.Month, birthday.Day);
            }

            if (request.Gender.HasValue)
            {
                // Gender is passed as the underlying integer value of the enum.
                Externs.GADUSetGender(bridgedRequest, (int)request.Gender.GetValueOrDefault());
            }

            if (request.TagForChildDirectedTreatment.HasValue)
            {
                Externs.GADUTagForChildDirectedTreatment(
                    bridgedRequest, request.TagForChildDirectedTreatment.GetValueOrDefault());
            }
            foreach (KeyValuePair<string, string> entry in request.Extras)
            {
                Externs.GADUSetExtra(bridgedRequest, entry.Key, entry.Value);
            }

            // Set plugin version into ad request (for diagnostic purposes).
            Externs.GADUSetRequestAgent(bridgedRequest, "unity-3.0.5");
            return bridgedRequest;
        }
    }
}
