/*
 * Hosts a Unity game on a Direct3D drawing surface and acts as the phone-side bridge for requests
 * raised by the Unity script windowsKomunikacija. When the drawing surface loads, it sets up
 * resolution and orientation and registers a callback. Once Unity has loaded, that callback finds
 * the script, sends it the UI language, subscribes handlers to its events and starts loading store
 * prices. The handlers cover interstitial ads (AdMob first, Vserv as fallback), store purchases,
 * scheduled background tasks, sharing, email and opening web or store pages; most post their work
 * to the UI Dispatcher and swallow exceptions. Two pieces of shared state, the loader overlay
 * moj_loader and the reklamaVidljiva flag, decide what the hardware Back key does.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Info;
using Microsoft.Phone.Scheduler;
using Microsoft.Phone.Tasks;
using UnityPlayer;

using System.Windows.Threading;
using GoogleAds;
using System.Runtime.InteropServices;
using Windows.ApplicationModel.Store;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Media.PhoneExtensions;
using vservWindowsPhone;  

namespace Slonce1_0
{
    public partial class MainPage : PhoneApplicationPage
    {        
        /// <summary>
        /// Guards DrawingSurfaceBackground_Loaded so the Unity setup runs once, even if the Loaded
        /// event fires again.
        /// </summary>
        private bool _unityStartedLoading = false;

        public bool agentsAreEnabled = true;
        /// <summary>
        /// True while an interstitial is taken to be on screen. Reklame and OnShowingOverlay set
        /// it; the ad close, dismiss, error and failure handlers clear it, and so does one Back
        /// press in PhoneApplicationPage_BackKeyPress.
        /// </summary>
        public bool reklamaVidljiva = false;

        /// <summary>
        /// LoadujAdMobInterstitial replaces this instance each time it runs, so it always refers to
        /// the most recent load request.
        /// </summary>
        private InterstitialAd GoogleinterstitialAd;
        /// <summary>
        /// Becomes true only in OnAdReceived and is reset to false at the start of every new load;
        /// Reklame shows the AdMob ad only while it is true.
        /// </summary>
        private Boolean GoogleAdMobUcitan = false;
        private System.Threading.Timer timer;
        /// <summary>
        /// Static and assigned in Unity_Loaded. PromeniJezik, PostaviCene and KupljenInApp all
        /// dereference it, so they depend on Unity_Loaded having run first.
        /// </summary>
        public static windowsKomunikacija komunikacijaSkripta;

        /// <summary>
        /// Holds the Vserv singleton, fetched on the UI thread in Unity_Loaded; the fallback branch
        /// of Reklame and OnVservAdClosing use it.
        /// </summary>
        private VservAdControl vservAdControl;

        /// <summary>
        /// Receives the string returned by the last RequestProductPurchaseAsync call. Passing true
        /// to that call asks the store for a receipt.
        /// </summary>
        public string receipt;

        private string twit = "";

        /// <summary>
        /// The bridge is handed to Unity first. Its Control is set after InitializeComponent
        /// because the XAML-generated DrawingSurfaceBackground field is only filled in by that
        /// call.
        /// </summary>
        public MainPage()
        {
            // Setup WinRTBridge
            var bridge = new WinRTBridge.WinRTBridge();

            // Initialize Unity
            UnityPlayer.UnityApp.SetBridge(bridge);
            InitializeComponent();

            // Let bridge know about our drawing surface
            bridge.Control = DrawingSurfaceBackground;
        }

        /// <summary>
        /// Runs through the callback registered in DrawingSurfaceBackground_Loaded. UI objects are
        /// touched only inside Dispatcher.BeginInvoke. The order of steps matters:
        /// komunikacijaSkripta must be assigned before PromeniJezik, the event subscriptions and
        /// LoadProductListing, because each of them calls into it.
        /// </summary>
        private void Unity_Loaded()
        {
        // This try only covers queuing the lambda. Exceptions thrown inside the lambda happen
        // later on the UI thread and are not caught here.
        try
            {                
                Dispatcher.BeginInvoke(() =>
                {                    
                    vservAdControl = VservAdControl.Instance;                    
                    vservAdControl.SetTestMode(App.vservTestMode);
                    vservAdControl.VservAdClosed += VACCallback_OnVservAdClosing;
                    vservAdControl.VservAdError += VACCallback_OnVservAdNetworkError;
                    vservAdControl.VservAdNoFill += VACCallback_OnVservAdNoFill;
                });
            }
            catch (Exception)
            {
                
            }           

            // AdMob

            LoadujAdMobInterstitial();
            
            // The script must already exist in the scene loaded at this point, because every line
            // that follows dereferences it.
            komunikacijaSkripta = UnityEngine.Object.FindObjectOfType<windowsKomunikacija>();
            PromeniJezik();

            // Each Unity event is mapped to one handler. All of them pass a string argument except
            // vs_Zakazi_notifikaciju, which also passes a time and a type number.
            komunikacijaSkripta.vs_ContactUs += ContactUS;
            komunikacijaSkripta.vs_Rate += Rate;
            komunikacijaSkripta.vs_ShareUj += Share;
            komunikacijaSkripta.vs_More_Apps += MoreApps;
            komunikacijaSkripta.vs_Reklame += Reklame;
            komunikacijaSkripta.vs_Kupi_Double_Coins += GoToStoreDoubleCoins;
            komunikacijaSkripta.vs_Kupi_InApp1 += GoToStore1;
            komunikacijaSkripta.vs_Kupi_InApp2 += GoToStore2;
            komunikacijaSkripta.vs_Kupi_InApp3 += GoToStore3;
            komunikacijaSkripta.vs_Kupi_InApp4 += GoToStore4;
            komunikacijaSkripta.vs_Kupi_InApp5 += GoToStore5;
            komunikacijaSkripta.vs_Kupi_InApp6 += GoToStore6;
            komunikacijaSkripta.vs_Kupi_InApp7 += GoToStore7;
            komunikacijaSkripta.vs_Lajkuj += LikeTaldevoOnFacebook;
            komunikacijaSkripta.vs_Lajkuj_2 += LikeGameOnFacebook;
            komunikacijaSkripta.vs_Tvitni += Tvitkam;
            komunikacijaSkripta.vs_Tvitni_Zaprati += PratiTaldevoNaTweeteru;
            komunikacijaSkripta.vs_zaprati_vk += VKLike;
            komunikacijaSkripta.vs_Flurry_Event += Flurry;
            komunikacijaSkripta.vs_zaprati_youtube += YTSubscribe;
            komunikacijaSkripta.vs_Otkazi_sve_notifikacije += OtkaziNotifikacije;
            komunikacijaSkripta.vs_Zakazi_notifikaciju += ZakaziNotifikaciju;
            komunikacijaSkripta.vs_OtvoriLinkIgra += OtvoriIgricu;
            komunikacijaSkripta.vs_ShareSlike_default += ShareSlikeDefault;

            // Started from the UI thread, so the awaits inside LoadProductListing resume there,
            // and PostaviCene runs on the UI thread too.
            Dispatcher.BeginInvoke(() => LoadProductListing());

        }

        #region reklame

        /// <summary>
        /// The odakle argument is not used. When offline, nothing happens. When an AdMob
        /// interstitial is loaded, it is shown. Otherwise a new AdMob load is started for the next
        /// call, and a Vserv ad is requested over the drawing surface with the loader shown.
        /// </summary>
        private void Reklame(string odakle)
        {
            try
            {
                Dispatcher.BeginInvoke(() =>
                {
                    if (isOnline() == true)
                    {
                        if (GoogleAdMobUcitan == true)
                        {
                            GoogleinterstitialAd.ShowAd();
                            reklamaVidljiva = true;
                        }
                        else
                        {
                            // This also resets GoogleAdMobUcitan to false and replaces the ad
                            // instance, so only a later ReceivedAd makes AdMob showable again.
                            LoadujAdMobInterstitial();
                            moj_loader.Visibility = System.Windows.Visibility.Visible;
                            // The loader stays visible until one of the three Vserv callbacks
                            // collapses it. While it is visible, the Back key is swallowed.
                            vservAdControl.DisplayAd(App.vServId, DrawingSurfaceBackground);
                        }                        
                    }
                   
                });
           }
           catch (Exception)
           {
                
           }        

        }

        /// <summary>
        /// Each call builds a new instance, attaches the four event handlers, clears
        /// GoogleAdMobUcitan and then calls LoadAd. The ReceivedAd event for this request is
        /// therefore what marks the new ad as ready. It is called at startup, from the Reklame
        /// fallback and after an ad is dismissed.
        /// </summary>
        public void LoadujAdMobInterstitial()
        {
            
            try
            {
                GoogleinterstitialAd = new InterstitialAd(App.GoogleInterstitialId);

                // Register for InterstitialAd events.
                    GoogleinterstitialAd.ReceivedAd += OnAdReceived;
                    GoogleinterstitialAd.DismissingOverlay += OnDismissingOverlay;
                    GoogleinterstitialAd.ShowingOverlay += OnShowingOverlay;
                    GoogleinterstitialAd.FailedToReceiveAd += OnFailedToReceiveAd;

                    // Load an advertisement.
                    GoogleAdMobUcitan = false;
                    var adRequest = new AdRequest();
                    // App.GoogleTestMode decides whether the request asks for test ads.
                    adRequest.ForceTesting = App.GoogleTestMode;
                    GoogleinterstitialAd.LoadAd(adRequest);
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Clears the ad flag and hides the loader before releasing the Vserv control. Any
        /// exception from Release is swallowed, so the UI state is restored either way.
        /// </summary>
        private void VACCallback_OnVservAdClosing(Object sender, EventArgs e)
        {            
            reklamaVidljiva = false;
           moj_loader.Visibility = System.Windows.Visibility.Collapsed;

            try
            {            	
                vservAdControl.Release();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// On a network error the handler only restores the UI state. No retry is made here; the
        /// next Reklame call tries again.
        /// </summary>
        private void VACCallback_OnVservAdNetworkError(Object sender, EventArgs e)
        {
            try
            {
                moj_loader.Visibility = System.Windows.Visibility.Collapsed;
                reklamaVidljiva = false;
            }
            catch (Exception)
            {                
            }            
        }

        /// <summary>
        /// A no-fill result is handled the same way as a network error: the loader is hidden and
        /// the flag cleared.
        /// </summary>
        private void VACCallback_OnVservAdNoFill(Object sender, EventArgs e)
        {
            try
            {
                moj_loader.Visibility = System.Windows.Visibility.Collapsed;
                reklamaVidljiva = false;
            }
            catch (Exception)
            {
            }            
        }

        /// <summary>
        /// The only place that marks the AdMob interstitial as showable for Reklame.
        /// </summary>
        void OnAdReceived(object sender, AdEventArgs e)
        {
            try
            {
                GoogleAdMobUcitan = true;
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Clears the flag and immediately preloads the next interstitial, so a later Reklame can
        /// use AdMob again without going through the Vserv fallback.
        /// </summary>
        void OnDismissingOverlay(object sender, AdEventArgs e)
        {
            try
            {
                reklamaVidljiva = false;
                LoadujAdMobInterstitial();
            }
            catch (Exception)
            {

            }

        }

        void OnShowingOverlay(object sender, AdEventArgs e)
        {
            try
            {
                // Also set here because ShowingOverlay can arrive after Reklame has already set
                // it; setting it twice does no harm.
                reklamaVidljiva = true;
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Only clears the visibility flag. GoogleAdMobUcitan stays false, so the next Reklame falls
        /// back to Vserv and retries AdMob.
        /// </summary>
        void OnFailedToReceiveAd(object sender, AdErrorEventArgs errorCode)
        {
            try
            {
                reklamaVidljiva = false;     
            }
            catch (Exception)
            {

            }

        }



        #endregion

        #region socialne akcije

        /// <summary>
        /// Runs on the caller's thread without going through the Dispatcher. It opens a fixed
        /// channel page in the browser when a network is available; otherwise it shows the offline
        /// message.
        /// </summary>
        void YTSubscribe(string obj)
        {
            GC.Collect();
            if (isOnline().Equals(true))
            {
 
            WebBrowserTask webBrowserTask = new WebBrowserTask();
            webBrowserTask.Uri = new Uri("https://www.youtube.com/channel/YOUR_CHANNEL_ID");
            webBrowserTask.Show();
            }
            else
            {
                MessageBox.Show("No internet connection. Please try again later");
            }
        }

        #endregion

        #region kupovine

        /// <summary>
        /// The argument is ignored. The loader is shown on the UI thread before the purchase
        /// starts, and the purchase methods are responsible for collapsing it again.
        /// </summary>
        private void GoToStoreDoubleCoins(System.String argument)
        {

            Dispatcher.BeginInvoke(() =>
            {
                moj_loader.Visibility = System.Windows.Visibility.Visible;
                pokreniKupovinu("Double Coins");
            });

        }

        /// <summary>
        /// GoToStore1 to GoToStore7 differ only in the key "consumableN", which KupovinaConsumable
        /// maps to App.inAppN.
        /// </summary>
        private void GoToStore1(System.String argument)
        {

            Dispatcher.BeginInvoke(() =>
            {
                moj_loader.Visibility = System.Windows.Visibility.Visible;
                pokreniKupovinu("consumable1");
            });

        }

        private void GoToStore2(System.String argument)
        {

            Dispatcher.BeginInvoke(() =>
            {
                moj_loader.Visibility = System.Windows.Visibility.Visible;
                pokreniKupovinu("consumable2");
            });

        }

        private void GoToStore3(System.String argument)
        {

            Dispatcher.BeginInvoke(() =>
            {
                moj_loader.Visibility = System.Windows.Visibility.Visible;
                pokreniKupovinu("consumable3");
            });

        }

        private void GoToStore4(System.String argument)
        {

            Dispatcher.BeginInvoke(() =>
            {
                moj_loader.Visibility = System.Windows.Visibility.Visible;
                pokreniKupovinu("consumable4");
            });

        }

        private void GoToStore5(System.String argument)
        {

            Dispatcher.BeginInvoke(() =>
            {
                moj_loader.Visibility = System.Windows.Visibility.Visible;
                pokreniKupovinu("consumable5");
            });

        }

        private void GoToStore6(System.String argument)
        {

            Dispatcher.BeginInvoke(() =>
            {
                moj_loader.Visibility = System.Windows.Visibility.Visible;
                pokreniKupovinu("consumable6");
            });

        }

        private void GoToStore7(System.String argument)
        {

            Dispatcher.BeginInvoke(() =>
            {
                moj_loader.Visibility = System.Windows.Visibility.Visible;
                pokreniKupovinu("consumable7");
            });

        }


        /// <summary>
        /// Expects the loader to be visible already. The offline branch hides it here; the durable
        /// and consumable paths hide it when they finish. A key that matches neither branch returns
        /// without touching the loader.
        /// </summary>
        public void pokreniKupovinu(string item)
        {
            GC.Collect();
            if (!isOnline())
            {
                MessageBox.Show("No internet connection. Please try again later");
                moj_loader.Visibility = System.Windows.Visibility.Collapsed;
                return;
            }
            if (item == "Double Coins")
            {
                KupovinaDurable(item);
                return;
            }

            // The test uses Contains rather than equality. Any key containing "consumable" goes to
            // KupovinaConsumable, and a key outside 1 to 7 leaves inAppID empty there.
            if (item.Contains("consumable"))
            {
                   KupovinaConsumable(item);
            }
            

        }

        /// <summary>
        /// The async void method returns at the first await, so the caller cannot observe failures.
        /// They are caught here, and the outer catch reports errors such as the listing load
        /// failing.
        /// </summary>
        async private void KupovinaDurable(string item)
        {
            try
            {
                // The full listing is loaded so the product can be found by both its ID and its
                // type.
                ListingInformation listingInformation = await CurrentApp.LoadListingInformationAsync();

                // Only "Double Coins" sets an ID; for any other item it stays empty and no listing
                // will match.
                string inAppID = "";

                if (item.Equals("Double Coins"))
                {
                    inAppID = App.inAppDoubleCoins;
                }
               

                // ProductListings is a dictionary, so FirstOrDefault yields a default pair with a
                // null Value when nothing matches. The .Value access below then throws, and the
                // inner catch reports a purchase problem.
                var productListing = listingInformation.ProductListings
                .FirstOrDefault(p => p.Value.ProductId == inAppID
                && p.Value.ProductType == ProductType.Durable);


                try
                {
                    // For a durable that is already licensed, Unity is still told it was bought,
                    // so the item is granted again, and the user sees a notice instead of the
                    // store UI.
                    if (CurrentApp.LicenseInformation.ProductLicenses[productListing.Value.ProductId].IsActive)
                    {
                        moj_loader.Visibility = System.Windows.Visibility.Collapsed;
                        if (item.Equals("Double Coins"))
                        {
                            KupljenInApp(item);
                            MessageBox.Show("You already own this item");
                        }
                        return;
                    }
                    else
                    {
                        // The await returns once the store UI closes. Only the license check that
                        // follows decides whether KupljenInApp runs, so a purchase that does not
                        // go through just hides the loader.
                        receipt = await CurrentApp.RequestProductPurchaseAsync(productListing.Value.ProductId, true);

                        moj_loader.Visibility = System.Windows.Visibility.Collapsed;
                        if (CurrentApp.LicenseInformation.ProductLicenses[productListing.Value.ProductId].IsActive)
                        {
                            KupljenInApp(item);
                        }
                    }
                }
                catch (Exception e)
                {
                    // In the event that an error occurs during purchase, notify the user 
                    // that the purchase did not complete
                    MessageBox.Show("Purchase problem. Please try again later");
                    moj_loader.Visibility = System.Windows.Visibility.Collapsed;
                }
                // Reached after the inner try finishes, whether or not it caught an exception. The
                // early return above has already hidden the loader itself.
                moj_loader.Visibility = System.Windows.Visibility.Collapsed;
            }
            catch (Exception e)
            {
                MessageBox.Show("Purchase problem. Please try again later");
                moj_loader.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Maps consumableN to App.inAppN and looks up a consumable listing with that ID. Unlike
        /// the durable path, it makes no ownership check before asking the store to purchase.
        /// </summary>
        async private void KupovinaConsumable(string item)
        {
            try
            {
                ListingInformation listingInformation = await CurrentApp.LoadListingInformationAsync();

                string inAppID = "";

                if (item.Equals("consumable1"))
                {
                    inAppID = App.inApp1;
                }
                else if (item.Equals("consumable2"))
                {
                    inAppID = App.inApp2;
                }
                else if (item.Equals("consumable3"))
                {
                    inAppID = App.inApp3;
                }
                else if (item.Equals("consumable4"))
                {
                    inAppID = App.inApp4;
                }
                else if (item.Equals("consumable5"))
                {
                    inAppID = App.inApp5;
                }
                else if (item.Equals("consumable6"))
                {
                    inAppID = App.inApp6;
                }
                else if (item.Equals("consumable7"))
                {
                    inAppID = App.inApp7;
                }

                var productListing = listingInformation.ProductListings
                .FirstOrDefault(p => p.Value.ProductId == inAppID
                && p.Value.ProductType == ProductType.Consumable);


                try
                {

                    // A missing listing makes .Value null here, so the exception goes to the inner
                    // catch, which shows the purchase-problem message.
                    receipt = await CurrentApp.RequestProductPurchaseAsync(productListing.Value.ProductId, true);

                    if (CurrentApp.LicenseInformation.ProductLicenses[productListing.Value.ProductId].IsActive)
                    {
                        // Fulfillment is reported to the store before the item is granted in
                        // Unity. The store does not allow the same consumable to be bought again
                        // until its fulfillment has been reported.
                        CurrentApp.ReportProductFulfillment(productListing.Value.ProductId);
                        KupljenInApp(item);
                    }
                }
                catch (Exception e)
                {
                    // In the event that an error occurs during purchase, notify the user 
                    // that the purchase did not complete
                    MessageBox.Show("Purchase problem. Please try again later");
                    moj_loader.Visibility = System.Windows.Visibility.Collapsed;
                }
                moj_loader.Visibility = System.Windows.Visibility.Collapsed;
            }
            catch (Exception e)
            {
                MessageBox.Show("Purchase problem. Please try again later");
                moj_loader.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Passes the item key, not the store product ID, to Unity, for example "consumable3" or
        /// "Double Coins".
        /// </summary>
        private void KupljenInApp(string imeInApp)
        {
       komunikacijaSkripta.KupljenInApp(imeInApp);
        }

        #endregion

        #region rate i more apps 

        /// <summary>
        /// The connectivity check and the launch both run inside the dispatched lambda; when
        /// offline, only the message is shown.
        /// </summary>
        private void MoreApps(string nesto)
        {
            try
            {
                GC.Collect();
                Dispatcher.BeginInvoke(() =>
                {
                    if (!isOnline())
                    {
                        MessageBox.Show("No internet connection. Please try again later");
                        return;
                    }
                    podigniMoreApps();
                });
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Uses the zune: search URI to open the store's publisher search. Launch failures are
        /// swallowed.
        /// </summary>
        async void podigniMoreApps()
        {
            try
            {
                // This code launches the Zune Marketplace Client on the users phone using its unique publisher name.
                // This will allow the user to see all the games this publisher also offers

                await Windows.System.Launcher.LaunchUriAsync
                        (new Uri("zune:search?publisher=TALDEVO D.O.O. NIŠ"));

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Opens the store review page for this app. Unlike the other handlers, it makes no
        /// connectivity check.
        /// </summary>
        private void Rate(System.String argument)
        {
            GC.Collect();
            try
            {
                MarketplaceReviewTask marketplaceReviewTask = new MarketplaceReviewTask();

                marketplaceReviewTask.Show();
            }
            catch (Exception e)
            {

            }
        }

        #endregion

        #region facebook lajk

        /// <summary>
        /// Posts to the Dispatcher, checks connectivity there, then opens a fixed page in the
        /// browser; when offline it shows the message instead.
        /// </summary>
        private void LikeTaldevoOnFacebook(string obj)
        {
            GC.Collect();
            try
            {
            Dispatcher.BeginInvoke(() =>
            {
            if (isOnline().Equals(true))
            {                
                WebBrowserTask webBrowserTask = new WebBrowserTask();
                webBrowserTask.Uri = new Uri("https://www.facebook.com/Taldevo");
                webBrowserTask.Show();
            }
            else
            {
                MessageBox.Show("No internet connection. Please try again later");
            }
            });
            }
            catch (Exception)
            {

            }
              
        }

        /// <summary>
        /// Follows the same pattern as LikeTaldevoOnFacebook but opens a different page.
        /// </summary>
        private void LikeGameOnFacebook(string obj)
        {
            GC.Collect();
            try
            {
                Dispatcher.BeginInvoke(() =>
                {
                    if (isOnline().Equals(true))
                    {
                        WebBrowserTask webBrowserTask = new WebBrowserTask();
                        webBrowserTask.Uri = new Uri("https://www.facebook.com/pages/Talking-Games/000000000000000");
                        webBrowserTask.Show();
                    }
                    else
                    {
                        MessageBox.Show("No internet connection. Please try again later");
                    }
                });
            }
            catch (Exception)
            {

            }
        }
        #endregion

        #region VK

        /// <summary>
        /// Runs on the caller's thread. The connectivity check and browser launch are the same as
        /// in the Facebook handlers, but there is no Dispatcher hop.
        /// </summary>
        private void VKLike(string obj)
        {
            GC.Collect();
            try
            {
            if (isOnline().Equals(true))
            {
                WebBrowserTask webBrowserTask = new WebBrowserTask();
                webBrowserTask.Uri = new Uri("https://vk.com/taldevo");
                webBrowserTask.Show();
            }
            else
	        {
                MessageBox.Show("No internet connection. Please try again later");
            } 
            }
            catch (Exception)
            {

            }           

        }
        #endregion

        #region push notifikacije

        /// <summary>
        /// ScheduledActionService.Remove throws when no action has that name, and the catch turns
        /// that into a no-op. The text saved under the same key in application settings is left in
        /// place.
        /// </summary>
        private void OtkaziNotifVS(string name)
        {
            try
            {
                ScheduledActionService.Remove(name);
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// The notification text is stored in application settings under the id string. Presumably
        /// it is read elsewhere by that key. Any existing task with the same name is removed first,
        /// because Add throws on a duplicate name. The task begins at the requested time and carries
        /// the text as its description.
        /// </summary>
        private void ZakaziNotifVS(int notifId, string poruka, DateTime vremeZakazivanja)
        {
            // The name is the decimal type number, for example 3 becomes "3". There is one task
            // per notification type, so scheduling the same type again replaces the earlier one.
            string name = notifId.ToString();

            IsolatedStorageSettings settings = IsolatedStorageSettings.ApplicationSettings;
            try
            {                
                // The settings indexer adds or overwrites the entry, so a repeated type keeps only
                // the latest text.
                settings[name] = poruka;
                settings.Save();
            }
            catch (Exception)
            {

            }

            // The as cast yields null both when no action has this name and when the existing
            // action is of another type. In the second case, Remove is skipped and the Add below
            // throws into the empty catch.
            ResourceIntensiveTask task = ScheduledActionService.Find(name) as ResourceIntensiveTask;

            if (task != null)
            {
                OtkaziNotifVS(name);

            }

            task = new ResourceIntensiveTask(name);
            task.BeginTime = vremeZakazivanja;
            task.Description = poruka;

            try
            {
                // Any exception from Add is swallowed, so a scheduling failure leaves no trace
                // apart from the saved settings entry.
                ScheduledActionService.Add(task);
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// The parameter order differs: Unity sends (text, time, type), while ZakaziNotifVS takes
        /// (type, text, time).
        /// </summary>
        void ZakaziNotifikaciju(string tekst_notifikacije, DateTime vreme_notifikacije, int tip_notifikacije)
        {

            Dispatcher.BeginInvoke(() =>
            {
                ZakaziNotifVS(tip_notifikacije, tekst_notifikacije, vreme_notifikacije);
            });


        }

        /// <summary>
        /// obj is used directly as the action name, so it must be the type number in the same
        /// decimal form that ZakaziNotifVS produces.
        /// </summary>
        void OtkaziNotifikacije(string obj)
        {

            Dispatcher.BeginInvoke(() =>
            {
                OtkaziNotifVS(obj);
                        });

        }

        #endregion

        #region twitter

        /// <summary>
        /// The catch covers only GC.Collect and the BeginInvoke call. The launch runs later on the
        /// UI thread and is not awaited, so its errors do not reach the browser fallback below.
        /// </summary>
        void PratiTaldevoNaTweeteru(string obj)
        {
            try
            {
                GC.Collect();
                Dispatcher.BeginInvoke(() =>
                    {
                        Windows.System.Launcher.LaunchUriAsync
                           (new Uri("https://mobile.twitter.com/Taldevo"));
                    });

            }
            catch (Exception e)
            {
                
                WebBrowserTask webBrowserTask = new WebBrowserTask
                {
                    URL = "https://twitter.com/Taldevo"
                };
                webBrowserTask.Show();
            }
        }

        /// <summary>
        /// The lokalniJezik argument is ignored. The fixed text is appended to the tweet intent URL
        /// as is, and the browser is opened on the UI thread.
        /// </summary>
        private void Tvitkam(System.String lokalniJezik)
        {
            string tekst = "";
            try
            {
                tekst = "My Talking Elly - Virtual Pet - http://hyperurl.co/mytalkingelly";

                Dispatcher.BeginInvoke(() =>
                {
                    // Launch an InAppBrowser in the Initial Uri
                    WebBrowserTask webBrowserTask = new WebBrowserTask();
                    webBrowserTask.URL = "https://twitter.com/intent/tweet?text=" + tekst;
                    webBrowserTask.Show();
                });

            }
            catch (Exception e)
            {

            }

        }

      
        #endregion

        #region flurry
        void Flurry(string obj)
        {
        }

        #endregion

        #region loadMyProducts

        //KOD ZA UGLAVLJIVANJE LISTINGA

        public static string price1 = "$1.99";
        /// <summary>
        /// price1 to price7 and priceDoubleCoins hold display strings for Unity. These initial
        /// values are also the fallback that PostaviCene restores when loading fails.
        /// </summary>
        public static string price2 = "$4.99";
        public static string price3 = "$9.99";
        public static string price4 = "$19.99";
        public static string price5 = "$49.99";
        public static string price6 = "$1.99";
        public static string price7 = "$4.99";

        public static string priceDoubleCoins = "$2.99";


        /// <summary>
        /// Works all or nothing. The ProductListings indexer throws when an ID is missing, and any
        /// failure sets sveUcitane to false. If, say, App.inApp5 is absent, price1 to price4 have
        /// already taken store values, but PostaviCene then resets all eight to the defaults.
        /// </summary>
        async public void LoadProductListing()
        {
            try
            {
                bool sveUcitane;
                try
                {
                    // Load the product listing information.
                    ListingInformation listing = await CurrentApp.LoadListingInformationAsync();

                    var productListing = listing.ProductListings[App.inApp1];
                    price1 = productListing.FormattedPrice;

                    var productListing2 = listing.ProductListings[App.inApp2];
                    price2 = productListing2.FormattedPrice;

                    var productListing3 = listing.ProductListings[App.inApp3];
                    price3 = productListing3.FormattedPrice;

                    var productListing4 = listing.ProductListings[App.inApp4];
                    price4 = productListing4.FormattedPrice;

                    var productListing5 = listing.ProductListings[App.inApp5];
                    price5 = productListing5.FormattedPrice;

                    var productListing6 = listing.ProductListings[App.inApp6];
                    price6 = productListing6.FormattedPrice;

                    var productListing7 = listing.ProductListings[App.inApp7];
                    price7 = productListing7.FormattedPrice;

                    var productListingDoubleCoins = listing.ProductListings[App.inAppDoubleCoins];
                    priceDoubleCoins = productListingDoubleCoins.FormattedPrice;

                    sveUcitane = true;
                }
                catch (Exception)
                {
                    sveUcitane = false;
                }

                // Called on both paths, so Unity always receives a full set of prices.
                PostaviCene(sveUcitane);
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Pushes each price to Unity through its own method. This needs komunikacijaSkripta, which
        /// holds because LoadProductListing is only started from Unity_Loaded after that
        /// assignment.
        /// </summary>
        void PostaviCene(bool sveUcitane)
        {
            try
            {
                if (sveUcitane == false)
                {
                    priceDoubleCoins = "$2.99";
                    price1 = "$1.99";
                    price2 = "$4.99";
                    price3 = "$9.99";
                    price4 = "$19.99";
                    price5 = "$49.99";
                    price6 = "$1.99";
                    price7 = "$4.99";
                }
                komunikacijaSkripta.Hvata_Cene_Sa_StoraDouble(MainPage.priceDoubleCoins);
                komunikacijaSkripta.Hvata_Cene_Sa_Stora1(MainPage.price1);
                komunikacijaSkripta.Hvata_Cene_Sa_Stora2(MainPage.price2);
                komunikacijaSkripta.Hvata_Cene_Sa_Stora3(MainPage.price3);
                komunikacijaSkripta.Hvata_Cene_Sa_Stora4(MainPage.price4);
                komunikacijaSkripta.Hvata_Cene_Sa_Stora5(MainPage.price5);
                komunikacijaSkripta.Hvata_Cene_Sa_Stora6(MainPage.price6);
                komunikacijaSkripta.Hvata_Cene_Sa_Stora7(MainPage.price7);
            }
            catch (Exception)
            {

            }
            }

        #endregion

        #region share

        /// <summary>
        /// The argument is ignored. It opens the system share sheet with a fixed title, link and
        /// message.
        /// </summary>
        private void Share(System.String pom)
        {

            GC.Collect();

            try
            {
                ShareLinkTask shareLinkTask = new ShareLinkTask();

                shareLinkTask.Title = "My Talking Elephant - Virtual Pet";
                shareLinkTask.LinkUri = new Uri("http://hyperurl.co/mytalkingelly");
                shareLinkTask.Message = "Hooray! I've just started playing My Talking Elephant - Virtual Pet Games For Kids!";
                shareLinkTask.Show();
            }
            catch (Exception e)
            {

            }

        }

        /// <summary>
        /// The image is path-relative to the app package. With CreateOptions set to None, decoding
        /// starts immediately so ImageOpened fires. The catch covers only setup: exceptions inside
        /// the ImageOpened handler are not caught. If the image fails, ImageFailed collapses the
        /// loader.
        /// </summary>
        private void ShareSlikeDefault(string putanja)
        {
            GC.Collect();

            Dispatcher.BeginInvoke(() =>
            {
                try
                {
                    moj_loader.Visibility = System.Windows.Visibility.Visible;                   

                    // The path Unity passes is treated as relative, so it must point into the app
                    // package rather than be an absolute URI.
                    BitmapImage img = new BitmapImage(new Uri(putanja, UriKind.Relative));
                    img.CreateOptions = BitmapCreateOptions.None;
                    img.ImageFailed += (s, e) => moj_loader.Visibility = System.Windows.Visibility.Collapsed;

                    img.ImageOpened += (s, e) =>
                    {
                        // writable bitmap from image
                        WriteableBitmap wb = new WriteableBitmap(s as BitmapSource);
                        int w = wb.PixelWidth;
                        int h = wb.PixelHeight;

                        // w * h * 4 is the size of uncompressed 32-bit pixels, used only as the
                        // starting capacity; for example, 480 by 800 gives 1,536,000 bytes. The
                        // stream still grows if it needs to.
                        using (var mstream = new MemoryStream(w * h * 4))
                        {
                            // write to the memory stream the jpeg encoded
                            wb.SaveJpeg(
                                mstream,       // memory stream
                                w, h,           // width and height
                                0,              // orientation
                                100);           // 1-100 quality

                            // mstream is now a jpeg stream
                            // writable stream for output
                            mstream.Seek(0, SeekOrigin.Begin);

                            // The rewind just above is needed because SaveJpeg leaves the position
                            // at the end of the data, and SavePicture reads from the current
                            // position.
                            MediaLibrary library = new MediaLibrary();

                            var picture = library.SavePicture("MyElephant.jpg", mstream);

                            // ShareMediaTask takes a media library file path, which is why the
                            // JPEG is saved to the library first and its path read through
                            // GetPath.
                            var task = new ShareMediaTask
                            {
                                FilePath = picture.GetPath()
                            };

                            task.Show();
                            // Show returns without waiting for the share to finish, so the loader
                            // is hidden as soon as the share UI has been requested.
                            moj_loader.Visibility = System.Windows.Visibility.Collapsed;
                        }
                    };
                }
                catch (Exception e)
                {
                    moj_loader.Visibility = System.Windows.Visibility.Collapsed;
                }
            });

        }

        private void ShareSlikeFacebook(string putanja)
        {
        }

        private void ShareSlikeInstagram(string putanja)
        {

        }
        private void ShareSlikeTviter(string putanja)
        {
          
        }

        #endregion

        #region otvori igricu

        /// <summary>
        /// Maps a game code from Unity to a fixed store link. Only the codes 12 to 15 produce a
        /// link; any other code leaves myUri empty before new Uri is called on the UI thread.
        /// </summary>
        private void OtvoriIgricu(System.String poruka)
        {
            GC.Collect();
            try
            {
                Dispatcher.BeginInvoke(() =>
                {
                    String myUri = "";

                    switch (poruka)
                    {

                        case "13":
                            myUri = "http://windowsphone.com/s?appId=d45f8a8f-7f73-423b-8e87-96c6fce20faf";
                            break;

                        case "14":
                            myUri = "http://windowsphone.com/s?appId=3b89ace9-9a80-434b-97db-286134ea2b30";
                            break;

                        case "15":
                            myUri = "http://windowsphone.com/s?appId=c5edf95c-b39a-4eb0-b7dd-e08535d7514e";
                            break;

                        case "12":
                            myUri = "http://windowsphone.com/s?appId=9fbbe945-aaf4-43f4-89ec-070a6c561dd8";
                            break;
                    }


                    if (isOnline())
                    {
                        WebBrowserTask webBrowserTask = new WebBrowserTask();
                        webBrowserTask.Uri = new Uri(myUri);
                        webBrowserTask.Show();
                    }
                    else
                    {
                        MessageBox.Show("No internet connection. Please try again later");
                    }
                });
            }
            catch (Exception)
            {

            }

        }

        #endregion
       
        #region komunikacija sa windows skriptom

       
        /// <summary>
        /// Reduces the current UI culture to its two-letter ISO code and maps it to the language
        /// name that PodesiJezik expects. For example, pt-BR becomes "pt", which maps to
        /// "Portugalski". Any code not listed, such as "ja", falls back to "Engleski".
        /// </summary>
        void PromeniJezik()
        {
            try
            {
                string LocalLanguage = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
                String language = "Engleski";
                switch (LocalLanguage)
                {
                    case "ar":
                        language = "Arapski";
                        break;
                    case "da":
                        language = "Danski";
                        break;
                    case "fr":
                        language = "Francuski";
                        break;
                    case "nl":
                        language = "Holandski";
                        break;
                    case "hr":
                        language = "Hrvatski";
                        break;
                    case "id":
                        language = "Indonezanski";
                        break;
                    case "it":
                        language = "Italijanski";
                        break;
                    case "ms":
                        language = "Malezijski";
                        break;
                    case "de":
                        language = "Nemacki";
                        break;
                    case "pl":
                        language = "Poljski";
                        break;
                    case "pt":
                        language = "Portugalski";
                        break;
                    case "ru":
                        language = "Ruski";
                        break;
                    case "es":
                        language = "Spanski";
                        break;
                    case "sr":
                        language = "Srpski";
                        break;
                    case "th":
                        language = "Tajlandski";
                        break;
                    case "tr":
                        language = "Turski";
                        break;
                    case "vi":
                        language = "Vijetnamski";
                        break;
                    default:
                        language = "Engleski";
                        break;
                }
                komunikacijaSkripta.PodesiJezik(language);
            }
            catch (Exception r)
            {

            }
        }

        #endregion

        #region kontakt


        /// <summary>
        /// Opens a prefilled email containing the OS version and the device manufacturer, model,
        /// hardware and firmware versions. The user still has to send it.
        /// </summary>
        private void ContactUS(System.String pom)
        {
            GC.Collect();

            try
            {
                EmailComposeTask emailComposeTask = new EmailComposeTask();

                emailComposeTask.To = @"contact@taldevo.example";
                emailComposeTask.Subject = "Elephant";
                emailComposeTask.Body = "\nDevice-infos:\nOS Version: "
                + Environment.OSVersion.ToString() + "\nDevice: "
                + DeviceStatus.DeviceManufacturer
                + "\nModel: "
                + DeviceStatus.DeviceName
                + "\nDevice Hardware Version: "
                + DeviceStatus.DeviceHardwareVersion
                + "\nDevice Firmware Version: "
                + DeviceStatus.DeviceFirmwareVersion;

                emailComposeTask.Show();
            }
            catch (Exception e)
            {

            }
        }

        #endregion

        #region CheckConnection

        public static Boolean isOnline()
        {
            // Reports only whether any network interface is available, not whether a given server
            // can be reached.
            return NetworkInterface.GetIsNetworkAvailable();
        }

        #endregion

        #region OstaliKod

        /// <summary>
        /// The loaded callback is registered before the resolution is set up, so Unity_Loaded is in
        /// place when Unity finishes loading.
        /// </summary>
        private void DrawingSurfaceBackground_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_unityStartedLoading )
            {
                // Initialize Unity
                _unityStartedLoading = true;
                UnityApp.SetLoadedCallback(() => {Unity_Loaded(); });
                
                
                // Setup resolution
                var host = Application.Current.Host.Content;
                // ScaleFactor is a percentage, and adding 0.5 before Math.Floor rounds to the
                // nearest pixel. For example, 480 logical pixels at 225 gives 1080, and 800 gives
                // 1800.
                int nativeWidth = (int)Math.Floor(host.ActualWidth * host.ScaleFactor/100.0+0.5);
                int nativeHeight = (int)Math.Floor(host.ActualHeight * host.ScaleFactor/100.0+0.5);
                var renderWidth = nativeWidth;
                var renderHeight = nativeHeight;
                object resolution;
                // The physical screen size is used as the render size only when its aspect ratio
                // is within 0.01 of the page's. For example, a 1080 by 1920 screen (about 1.778)
                // under a page of about 480 by 853 renders at 1080 by 1920. Otherwise the native
                // size is used.
                if (DeviceExtendedProperties.TryGetValue("PhysicalScreenResolution", out resolution))
                {
                    var renderResolution = (Size)resolution;
                    var appAspect = host.ActualHeight / host.ActualWidth;
                    var renderAspect = renderResolution.Height / renderResolution.Width;
                    if (Math.Abs(appAspect - renderAspect) < 0.01)
                    {
                        renderWidth = (int)renderResolution.Width;
                        renderHeight = (int)renderResolution.Height;
                    }
                }
                
                // The native size is the page size in physical pixels; the render size is the size
                // Unity draws its frames at.
                UnityApp.SetNativeResolution(nativeWidth, nativeHeight);
                UnityApp.SetRenderResolution(renderWidth,renderHeight);
                // Initialize orientation
                UnityApp.SetOrientation((int)Orientation);
                // Provide D3D background content and manipulation support to the Application
                DrawingSurfaceBackground.SetBackgroundContentProvider(UnityApp.GetBackgroundContentProvider());
                DrawingSurfaceBackground.SetBackgroundManipulationHandler(UnityApp.GetManipulationHandler());
            }
        }

        /// <summary>
        /// Back is handled in three stages. While the loader is visible, the press is swallowed.
        /// While an ad is flagged, the press only clears the flag and leaves e.Cancel false.
        /// Otherwise Unity decides, and a true result from BackButtonPressed cancels the
        /// navigation.
        /// </summary>
        private void PhoneApplicationPage_BackKeyPress(object sender, CancelEventArgs e)
        {
            

            if (this.moj_loader.Visibility == System.Windows.Visibility.Visible)
            {
                e.Cancel = true;
            }
            else
            {
                if (reklamaVidljiva == true)
                {
                    reklamaVidljiva = false;
                }
                else
                {
                    e.Cancel = UnityApp.BackButtonPressed();
                }
            }
            
        }

        private void PhoneApplicationPage_OrientationChanged(object sender, OrientationChangedEventArgs e)
        {
            // The page orientation enum is passed to Unity as its integer value, the same way the
            // constructor-time setup does it.
            UnityApp.SetOrientation((int)e.Orientation);
        }

        #endregion
	}
}
