using System;
using System.Collections;
using System.IO;
using App.Licensing.Models;

namespace App.Activation
{
    internal partial class ActivationState
    {
        static ActivationState()
        {
            ActivationState.InitializeCore();
            ActivationState.isActivated = false;
            ActivationState.isRegistered = false;
            ActivationState.isOffline = false;
            ActivationState.isChecked = false;
            ActivationState.isWarned = false;
            ActivationState.isLocked = false;
            ActivationState.failureCount = 0;
            ActivationState.retryCount = 0;
            ActivationState.productNameValue = ActivationState.LoadString(6286);
            ActivationState.licenseKey = ActivationState.LoadString(6286);
            ActivationState.gracePeriod = 1;
            ActivationState.attemptCount = 0;
            ActivationState.statusCode = 1;
            ActivationState.licenseKind = LicenseLimit.Trial_Days;
            ActivationState.expiryDate = InstanceHolder146.ih7QxneH7(InstanceHolder146.Instance2);
            ActivationState.settings = new SortedList();
            ActivationState.payload = new byte[0];
        }

        private ActivationState()
        {
        }

        internal static void Initialize()
        {
            ActivationState.isActivated = false;
            ActivationState.isRegistered = false;
            ActivationState.isOffline = false;
            ActivationState.isChecked = false;
            ActivationState.isWarned = false;
            ActivationState.isLocked = false;
            ActivationState.failureCount = 0;
            ActivationState.retryCount = 0;
            ActivationState.licenseKey = ActivationState.LoadString(6286);
            ActivationState.gracePeriod = 1;
            ActivationState.attemptCount = 0;
            ActivationState.statusCode = 1;
            ActivationState.licenseKind = LicenseLimit.Trial_Days;
            InstanceHolder146.ih7QxneH7(InstanceHolder146.Instance2);
            ActivationState.settings = new SortedList();
            ActivationState.payload = new byte[0];
        }

        public static string GetFallbackText(bool e, bool f, bool o, bool p)
        {
            return App.Crypto.CallRouter.LoadFallbackText(f, p, e, o);
        }

        public static bool GetIsActivated()
        {
            return ActivationState.isActivated;
        }

        public static void SetIsActivated(bool e)
        {
            ActivationState.isActivated = e;
        }

        public static string GetProductNameValue()
        {
            return (string)ActivationState.productNameValue;
        }

        public static void SetProductNameValue(object e)
        {
            ActivationState.productNameValue = e;
        }

        public static string GetLicenseKey()
        {
            return (string)ActivationState.licenseKey;
        }

        public static void SetLicenseKey(object e)
        {
            ActivationState.licenseKey = e;
        }

        public static bool GetIsRegistered()
        {
            return ActivationState.isRegistered;
        }

        public static void SetIsRegistered(bool e)
        {
            ActivationState.isRegistered = e;
        }

        public static bool GetIsOffline()
        {
            return ActivationState.isOffline;
        }

        public static void SetIsOffline(bool e)
        {
            ActivationState.isOffline = e;
        }

        public static bool GetIsChecked()
        {
            return ActivationState.isChecked;
        }

        public static void SetIsChecked(bool e)
        {
            ActivationState.isChecked = e;
        }

        public static bool GetIsWarned()
        {
            return ActivationState.isWarned;
        }

        public static void SetIsWarned(bool e)
        {
            ActivationState.isWarned = e;
        }

        public static bool AreValuesEqual(object e, object f)
        {
            return App.Licensing.ApiWrappers.dABJyNZStV(e, f);
        }

        public static bool GetIsLocked()
        {
            return ActivationState.isLocked;
        }

        public static void SetIsLocked(bool e)
        {
            ActivationState.isLocked = e;
        }

        public static int GetFailureCount()
        {
            return ActivationState.failureCount;
        }

        public static void SetFailureCount(int e)
        {
            ActivationState.failureCount = e;
        }

        public static int GetRetryCount()
        {
            return ActivationState.retryCount;
        }

        public static void SetRetryCount(int e)
        {
            ActivationState.retryCount = e;
        }

        public static int GetStatusCode()
        {
            return ActivationState.statusCode;
        }

        public static void SetStatusCode(int e)
        {
            ActivationState.statusCode = e;
        }

        public static int GetGracePeriod()
        {
            return ActivationState.gracePeriod;
        }

        public static void SetGracePeriod(int e)
        {
            ActivationState.gracePeriod = e;
        }

        public static int GetAttemptCount()
        {
            return ActivationState.attemptCount;
        }

        public static void SetAttemptCount(int e)
        {
            ActivationState.attemptCount = e;
        }

        public static LicenseLimit GetLicenseKind()
        {
            return ActivationState.licenseKind;
        }

        public static void SetLicenseKind(LicenseLimit e)
        {
            ActivationState.licenseKind = e;
        }

        public static string GetProductName()
        {
            return (string)App.Licensing.ApiWrappers.mIVJTbqOFf();
        }

        public static byte[] GetPayload()
        {
            return (byte[])ActivationState.payload;
        }

        public static void SetPayload(object e)
        {
            ActivationState.payload = e;
        }

        public static DateTime GetExpiryDate()
        {
            return ActivationState.expiryDate;
        }

        public static void SetExpiryDate(DateTime e)
        {
            ActivationState.expiryDate = e;
        }

        public static SortedList GetSettings()
        {
            return (SortedList)ActivationState.settings;
        }

        public static void SetSettings(object e)
        {
            ActivationState.settings = e;
        }

        internal void OnDataReceived(byte[] e)
        {
            if (ActivationState.dataReceivedHandler != null)
            {
                ((ActivationState.DataReceivedHandler)ActivationState.dataReceivedHandler)(e);
            }
        }

        public static void ProcessPayload(object e)
        {
            byte[] bytes = (byte[])e;
            if (bytes == null || bytes.Length == 0)
            {
                bytes = new byte[1];
            }
            new App.Licensing.ApiWrappers().KsVJPfQWUV(bytes);
        }

        public static bool IsEmptyPayload(object e)
        {
            return App.Licensing.ApiWrappers.E66J9eFkQR(e);
        }

        public static void LoadLicenseFile(object e)
        {
            string path = (string)e;
            FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
            byte[] bytes = new byte[fileStream.Length];
            fileStream.Read(bytes, 0, bytes.Length);
            fileStream.Close();
            ActivationState.ProcessPayload(bytes);
        }

        internal static object LoadString(int e)
        {
            return StringTable.ResourceStrings.gcp35EjFS(e);
        }

        internal static void InitializeCore()
        {
            StringTable.ResourceStrings.N9LlS7m1W();
        }

        private static bool isActivated;

        private static bool isRegistered;

        private static bool isOffline;

        private static bool isChecked;

        private static bool isWarned;

        private static bool isLocked;

        private static int failureCount;

        private static int retryCount;

        private static object productNameValue;

        private static object licenseKey;

        private static int gracePeriod;

        private static int attemptCount;

        private static int statusCode;

        private static LicenseLimit licenseKind;

        private static DateTime expiryDate;

        private static object settings;

        private static object payload;

        private static object dataReceivedHandler;
    }
}
