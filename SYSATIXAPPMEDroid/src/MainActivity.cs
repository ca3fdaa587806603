/*
 * Starts the Android app. It sets certificate validation for web requests, initialises
 * Xamarin.Forms and the dialog library, and registers the device for GCM push messages. It then
 * gives the shared IMEClient service a certificate read from the app's assets and loads the Forms
 * App. Forms is initialised before Forms.Context and DependencyService are used, and the
 * certificate bytes are set before the App is created.
 */
using Android.App;
using Android.Widget;
using Android.OS;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using SYSATIX.APP.ME;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Net;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System;
using Acr.UserDialogs;
using Android.Content.PM;
using Gcm.Client;
using System.Collections.Generic;
using Xamarin;
using Android.Content;

namespace SYSATIX.APP.ME.Droid
{
    [Activity(Label = "SYSATIX.APP.ME.Droid", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Orientation)]
    public class MainActivity : FormsApplicationActivity
    {
        protected override void OnCreate(Bundle bundle)
        {

            // The callback accepts a server certificate only when no SSL policy errors are
            // reported.
            ServicePointManager.ServerCertificateValidationCallback += (sender, cert, chain, sslPolicyErrors) => { return sslPolicyErrors == SslPolicyErrors.None; };
            base.OnCreate(bundle);

         global::Xamarin.Forms.Forms.Init(this, bundle);


         UserDialogs.Init(() => (Android.App.Activity)Forms.Context);


            GcmClient.CheckDevice(this);
            GcmClient.CheckManifest(this);

            Insights.Track("RegisteringForGCM", new Dictionary<string, string>{
                    {
                        "RegisteringForGCM", "Yes"
                    }
                });

            GcmClient.Register(this, GcmBroadcastReceiver.SENDER_IDS);


            IMEClient client = DependencyService.Get<IMEClient>();

            // The asset stream is copied into memory so the whole file can be handed to the client
            // as one byte array.
            using (var certificateStream = new MemoryStream())
            using (var asset = this.Assets.Open("au.com.bralalin.me.p12"))
            {
                asset.CopyTo(certificateStream);
                client.RegWebSvcCertBytes = certificateStream.ToArray();
            }

            LoadApplication(new App());
        }
    }
}
