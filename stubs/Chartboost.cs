// Stand-in for the Chartboost ad plug-in: an ad service that can't be had here. It says each call.
using System;

namespace Chartboost
{
    public static class CBBinding
    {
        public static void init()
        {
            Console.WriteLine("Chartboost init");
        }

        public static void cacheInterstitial(string location)
        {
            Console.WriteLine("Chartboost cacheInterstitial");
        }

        public static void showInterstitial(string location)
        {
            Console.WriteLine("Chartboost showInterstitial");
        }

        public static void cacheMoreApps()
        {
            Console.WriteLine("Chartboost cacheMoreApps");
        }
    }
}
