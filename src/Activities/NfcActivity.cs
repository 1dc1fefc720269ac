/*
 * Reads a string from an NFC tag and hands it to NoAmsActivity. While the activity is resumed,
 * foreground dispatch routes tag-discovered intents back to it through OnNewIntent. OnNewIntent
 * opens the tag as a MifareClassic card, authenticates sector 1 with key A, reads block 4, strips
 * trailing zero bytes and decodes the rest as UTF-8. OnCreate and OnResume warn and send the user
 * on when NFC is missing or off. Errors while reading are reported to App Center crash tracking
 * along with the user name.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Nfc;
using Android.Nfc.Tech;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using OBROVIO.Droid.Helpers;
using OBROVIO.Droid.Models;
using Java.IO;
using Microsoft.AppCenter.Crashes;
using RestSharp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using static Android.Nfc.NfcAdapter;

namespace OBROVIO.Droid.Activities
{
    [Activity(Label = "NfcActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class NfcActivity : Activity
    {
        NfcAdapter nfcAdapter;
        private AspNetUser user = LocalData.GetUser();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            RequestWindowFeature(WindowFeatures.NoTitle);
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_nfc);
            // A null adapter means the device has no NFC hardware.
            nfcAdapter = NfcAdapter.GetDefaultAdapter(ApplicationContext);
            if (nfcAdapter == null)
            {
                var alert = new AlertDialog.Builder(this);
                alert.SetMessage("NFC is not available");
                alert.SetNegativeButton("OK", (senderAlertSites, argsSites) =>
                {
                    // OK opens NoAmsActivity without finishing this screen.
                    StartActivity(typeof(NoAmsActivity));
                });
                alert.SetTitle("Warning");
                alert.Create().Show();
            }
            else
            {
                if (!nfcAdapter.IsEnabled)
                {
                    var alert = new AlertDialog.Builder(this);
                    alert.SetMessage("NFC is disabled.");
                    alert.SetNegativeButton("OK", (senderAlertSites, argsSites) =>
                    {
                        StartActivity(typeof(NoAmsActivity));
                    });
                    alert.SetTitle("Warning");
                    alert.Create().Show();
                }
            }
        }

        protected override void OnResume()
        {
            base.OnResume();

            if (nfcAdapter == null)
            {
                AlertDialog alert = new AlertDialog.Builder(this).Create();
                alert.SetMessage("NFC is not supported on this device.");
                alert.SetTitle("NFC Unavailable");
                alert.Show();
            }
            else
            {
                IntentFilter ndef = new IntentFilter(NfcAdapter.ActionTagDiscovered);
                IntentFilter[] filters = new IntentFilter[] { ndef };

                // SingleTop makes the pending intent reach this running instance through
                // OnNewIntent instead of starting a new copy.
                var intent = new Intent(this, this.GetType()).AddFlags(ActivityFlags.SingleTop);
                var pendingIntent = PendingIntent.GetActivity(this, 0, intent, 0);

                nfcAdapter.EnableForegroundDispatch(this, pendingIntent, filters, null);
            }

        }
        /// <summary>
        /// Cuts trailing zero bytes: {0x41, 0x42, 0, 0} becomes {0x41, 0x42}. An array of only
        /// zeros gives a last index of -1 and comes back empty.
        /// </summary>
        public static byte[] TrimEnd(byte[] array)
        {
            int lastIndex = Array.FindLastIndex(array, b => b != 0);

            Array.Resize(ref array, lastIndex + 1);

            return array;
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            try
            {
                

                if (intent.Action == "android.nfc.action.TAG_DISCOVERED") //ACTION_TAG_DISCOVERED
                {

                    Tag tag = intent.GetParcelableExtra(NfcAdapter.ExtraTag) as Tag;
                    // MifareClassic.Get returns null for tags without that technology, so Connect
                    // then throws and the error is tracked below.
                    var mifare = MifareClassic.Get(tag);
                    mifare.Connect();

                    if (mifare.IsConnected)
                    {
                        var sectorcount = mifare.SectorCount;
                        bool auth = false;
                        //TAG KEY
                        byte[] keyArray = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                        // Block 4 is the first block of sector 1 on a MifareClassic card, so that
                        // sector is authenticated before the read.
                        auth = mifare.AuthenticateSectorWithKeyA(1, keyArray);

                        // When authentication fails nothing further happens, and the user can scan
                        // again.
                        if (auth)
                        {
                            byte[] decrypted;
                            decrypted = mifare.ReadBlock(4); 
                            mifare.Dispose();
                            decrypted = TrimEnd(decrypted);

                            // Trimming first keeps the zero padding of the 16-byte block out of
                            // the decoded string.
                            var val = System.Text.Encoding.UTF8.GetString(decrypted, 0, decrypted.Length);

                            Intent startScreen = new Intent(this, typeof(NoAmsActivity));
                            startScreen.PutExtra("NFCscanned", val);
                            this.StartActivity(startScreen);
                            this.Finish();
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // The user name and full exception text go with the crash report, keyed by
                // activity.
                Dictionary<string, string> errprops = new Dictionary<string, string>();
                errprops.Add("Activity", "NFCactivity");
                errprops.Add("User", user.UserName);
                errprops.Add("Error", ex.ToString());
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex, errprops);
            }
        }
        
    }
}
