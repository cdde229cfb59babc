using System;
using System.Collections;
using System.IO;
using App.Licensing.Models;

namespace App.Activation
{
    internal partial class ActivationState
    {

        public static string GetFallbackText(bool e, bool f, bool o, bool p)
        {
            return App.Crypto.CallRouter.LoadFallbackText(f, p, e, o);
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

        private static object dataReceivedHandler;
    }
}
