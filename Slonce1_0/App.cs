using System.Windows;

namespace Slonce1_0
{
    /// <summary>
    /// The page's application and the settings it reads: ad test modes, ad unit ids and the store's
    /// product ids.
    /// </summary>
    public partial class App : Application
    {
        public static bool vservTestMode = true;
        public static bool GoogleTestMode = true;

        public static string vServId = "YOUR_VSERV_ZONE_ID";
        public static string GoogleInterstitialId = "YOUR_ADMOB_INTERSTITIAL_ID";

        public static string inApp1 = "consumable1";
        public static string inApp2 = "consumable2";
        public static string inApp3 = "consumable3";
        public static string inApp4 = "consumable4";
        public static string inApp5 = "consumable5";
        public static string inApp6 = "consumable6";
        public static string inApp7 = "consumable7";
        public static string inAppDoubleCoins = "DoubleCoins";
    }
}
