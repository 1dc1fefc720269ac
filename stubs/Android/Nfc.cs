// Stand-in for Mono.Android's Android.Nfc and Android.Nfc.Tech: the phone's NFC adapter with
// foreground dispatch, and Mifare Classic 1K tags read from dump files.
using System;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Handset;

namespace Android.App
{
    public class PendingIntent : Java.Lang.Object
    {
        PendingIntent(Intent intent) { Intent = intent; }
        internal Intent Intent { get; }
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, int flags) => new PendingIntent(intent);
    }
}

namespace Android.Content
{
    public class IntentFilter : Java.Lang.Object
    {
        public IntentFilter(string action) { Action = action; }
        public string Action { get; }
    }
}

namespace Android.Nfc
{
    public sealed class NfcAdapter : Java.Lang.Object
    {
        public const string ActionTagDiscovered = "android.nfc.action.TAG_DISCOVERED";
        public const string ExtraTag = "android.nfc.extra.TAG";

        NfcAdapter() { }

        /// <summary>Null on a phone without NFC.</summary>
        public static NfcAdapter GetDefaultAdapter(Context context) => Phone.Current.Nfc == "none" ? null : new NfcAdapter();

        public bool IsEnabled => Phone.Current.Nfc == "on";

        /// <summary>
        /// Filters and tech lists are ignored, so every tag held to the phone reaches the activity.
        /// </summary>
        public void EnableForegroundDispatch(Activity activity, PendingIntent intent, IntentFilter[] filters, string[][] techLists) =>
            Phone.Current.NfcDispatch = (activity, intent);
    }

    /// <summary>A tag held to the phone: the bytes of its dump file.</summary>
    public sealed class Tag : Java.Lang.Object
    {
        internal Tag(byte[] data) { Data = data; }
        internal byte[] Data { get; }
    }
}

namespace Android.Nfc.Tech
{
    public sealed class MifareClassic : Java.Lang.Object
    {
        const int Size1K = 1024;
        readonly Tag tag;
        readonly bool[] authenticated = new bool[16];

        MifareClassic(Tag tag) { this.tag = tag; }

        /// <summary>Null when the tag is not a Mifare Classic 1K.</summary>
        public static MifareClassic Get(Tag tag) => tag?.Data.Length == Size1K ? new MifareClassic(tag) : null;

        public bool IsConnected { get; private set; }
        public int SectorCount => 16;

        public void Connect() => IsConnected = true;
        public void Close() => IsConnected = false;
        public override void Dispose() => Close();

        public bool AuthenticateSectorWithKeyA(int sectorIndex, byte[] key)
        {
            if (!IsConnected) throw new IOException("Transceive failed: not connected");
            var trailer = (sectorIndex * 4 + 3) * 16;
            // Key A is compared with the dump's trailer bytes, and ReadBlock returns the trailer
            // as stored, where a real card reads key A back as zeros.
            return authenticated[sectorIndex] = tag.Data.Skip(trailer).Take(6).SequenceEqual(key);
        }

        public byte[] ReadBlock(int blockIndex)
        {
            if (!IsConnected || !authenticated[blockIndex / 4]) throw new IOException("Transceive failed");
            return tag.Data.Skip(blockIndex * 16).Take(16).ToArray();
        }
    }
}
