using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32;

namespace Licensing2
{
    internal partial class LicenseKeyProvider : LicenseProvider
    {
        internal static SystemInfo.CryptoDispatcher.LicenseLoader CurrentLicense = null;

        Timer cleanupTimer;
        Timer retryTimer;
        Type licensedType;
        SystemInfo.CryptoDispatcher.LicenseLoader activeLicense;

        static int checkCount;
        static int majorVersion;
        static int batchSize;
        static int buildVersion;
        static string machineId;
        static string keyName;
        static string domainName;
        static string productId;
        static string installPath;
        static string computerName;
        static string hostName;
        static string licenseType;
        static string fallbackKey;
        static int errorCount;
        static int lastErrorCode;
        static string licenseMessage;
        static DateTime lastCheckTime;
        static DateTime expiryTime;
        static bool isActivated;
        static bool isRegistered;
        static bool isInitialized;
        static object cachedValue;
        static object cacheLock = null;
        static LicenseState currentEntry;
        static byte[] licenseBytes;

        [DllImport("Kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern bool TerminateProcess(nint processHandle, int exitCode);

        [DllImport("Kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern nint GetCurrentProcess();

        /// <summary>
        /// Opens the key under the current user's hive if it already exists and creates it
        /// otherwise. Returns true on every path that completes; registry exceptions reach the
        /// caller.
        /// </summary>
        bool CopyToCurrentUser(RegistryKey sourceKey, string subKeyPath)
        {
            RegistryKey targetKey = Registry.CurrentUser.CreateSubKey(subKeyPath);

            CopyKeyTree(sourceKey, targetKey);

            targetKey.Close();

            return true;
        }

        /// <summary>
        /// Copies depth-first, reading each source subkey read-only. Values with matching names in
        /// the target are overwritten, and target values with other names are kept.
        /// </summary>
        void CopyKeyTree(RegistryKey source, RegistryKey target)
        {
            foreach (string valueName in source.GetValueNames())
            {
                object value = source.GetValue(valueName);
                target.SetValue(valueName, value);
            }

            foreach (string subKeyName in source.GetSubKeyNames())
            {
                RegistryKey sourceSubKey = source.OpenSubKey(subKeyName, false);
                RegistryKey targetSubKey = target.CreateSubKey(subKeyName);
                CopyKeyTree(sourceSubKey, targetSubKey);
            }
        }

        void SaveValuesAsText(RegistryKey sourceKey, string filePath)
        {
            string text = "";

            foreach (string valueName in sourceKey.GetValueNames())
            {
                // The value is stored as text, so it is restored as a string whatever its original
                // registry kind.
                string value = sourceKey.GetValue(valueName).ToString();

                // The separator between pairs is the same as the one between a name and its value,
                // so the text is one flat list alternating name, value.
                if (text.Length > 0)
                    text += AlgorithmProvider.Base64Codec.LookupString(3298);

                text += valueName + AlgorithmProvider.Base64Codec.LookupString(3298) + value;
            }

            SystemInfo.CryptoDispatcher dispatcher = new SystemInfo.CryptoDispatcher();
            dispatcher.WriteEncryptedFile(text, filePath);
        }

        void RestoreValuesFromText(string filePath, string subKeyPath)
        {
            SystemInfo.CryptoDispatcher dispatcher = new SystemInfo.CryptoDispatcher();
            string text = dispatcher.ReadEncryptedText(filePath);
            // A name or value containing '|' shifts the pairing of every later entry.
            string[] parts = text.Split('|');
            RegistryKey targetKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(subKeyPath);

            // Integer division drops an unpaired trailing part. Empty text splits to one part, so
            // nothing is written.
            for (int index = 0; index < parts.Length / 2; index++)
                targetKey.SetValue(parts[index * 2], parts[index * 2 + 1]);

            targetKey.Close();
        }

        public override System.ComponentModel.License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            // Context, type, instance and allowExceptions are not used.
            return BuildLicense(new byte[0]);
        }
    }
}
