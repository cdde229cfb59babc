/*
 * Copies, saves and restores registry data for a LicenseProvider subclass. A registry tree can be
 * copied wholesale under HKEY_CURRENT_USER, or one key's values can be flattened to text,
 * encrypted to a file through Codec.AesCipher, and later read back and split into name/value pairs
 * under a user key. License state is held in static fields that every instance shares.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
namespace Licensing2 {
    internal partial class LicenseKeyProvider : System.ComponentModel.LicenseProvider{
        /// <summary>
        /// Native declarations so the process can end itself; GetCurrentProcess yields a
        /// pseudo-handle for the calling process.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Kernel32.dll", EntryPoint = "TerminateProcess",
    CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        internal static extern bool TerminateProcess(nint processHandle, int exitCode);
        [System.Runtime.InteropServices.DllImport("Kernel32.dll", EntryPoint = "GetCurrentProcess",
    CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        internal static extern nint GetCurrentProcess();
        /// <summary>
        /// Creates or opens subKeyPath under HKEY_CURRENT_USER and copies the whole source tree
        /// into it. It returns true whenever no exception is thrown.
        /// </summary>
        bool ExportToUserKey(RegistryKey source, string subKeyPath) {
            RegistryKey target = Registry.CurrentUser.CreateSubKey(subKeyPath);
            CopyKeyRecursive(source, target);
            target.Close();
            return true;
        }
        /// <summary>
        /// Depth-first copy that writes a key's values before recursing into each child subkey.
        /// Same-named values in the target are overwritten, and extra target entries are kept.
        /// </summary>
        void CopyKeyRecursive(RegistryKey source, RegistryKey target) {
            object value;
            foreach (string valueName in source.GetValueNames()) {
                value = source.GetValue(valueName);
                target.SetValue(valueName, value);
            }
            RegistryKey sourceChild, targetChild;
            foreach (string subKeyName in source.GetSubKeyNames()) {
                sourceChild = source.OpenSubKey(subKeyName, false);
                targetChild = target.CreateSubKey(subKeyName);
                CopyKeyRecursive(sourceChild, targetChild);
            }
        }
        /// <summary>
        /// Each value goes through ToString, so its registry type is lost. The separator goes
        /// between every name and value, giving one alternating list, as in name1, sep, value1,
        /// sep, name2, sep, value2.
        /// </summary>
        void SaveValuesToStorage(RegistryKey source, string filePath) {
            string text = "";
            string value;
            foreach (string valueName in source.GetValueNames()) {
                value = source.GetValue(valueName).ToString();
                if (text.Length > 0) text += AesProvider.StringTable.GetString(2514);
                text = text + valueName + AesProvider.StringTable.GetString(2514) + value;
            }
            Codec.AesCipher cipher = new Codec.AesCipher();
            cipher.WriteEncryptedFile(text, filePath);
        }
        void WriteEncodedValues(string filePath, string subKeyPath) {
            Codec.AesCipher cipher = new Codec.AesCipher();
            string decoded = cipher.ReadEncryptedText(filePath);
            string[] parts;
            RegistryKey key;
            string text = decoded; char[] separators = new char[1]; separators[0] = '|'; parts = text.Split(separators);
            key = Registry.CurrentUser.CreateSubKey(subKeyPath);
            // Parts pair as name, value. "a|1|b|2" sets a=1 and b=2, while "a|1|b" gives 3/2 = 1
            // pair, so the trailing "b" is dropped.
            for (int index = 0; index < parts.Length / 2; index++) { key.SetValue(parts[index * 2], parts[index * 2 + 1]); }
            key.Close();
        }
        /// <summary>
        /// All arguments are ignored, and the license is built from an empty byte array.
        /// </summary>
        public override System.ComponentModel.License GetLicense(System.ComponentModel.LicenseContext context, System.Type type, object instance, bool allowExceptions) => CreateLicense(new byte[0]);
        /// <summary>
        /// Static, so it is shared across all provider instances.
        /// </summary>
        internal static Codec.AesCipher.DataHelper CurrentLicense;
        System.Threading.Timer expiryTimer;
        System.Threading.Timer refreshTimer;
        System.Type licenseType; Codec.AesCipher.DataHelper activeLicense;
        static int attemptCount, graceDays, failedAttempts, buildVersion; static string baseKey, keyDigestOne, keyDigestTwo,
    customerKey, companyName, activationKey, fallbackKey2, serialNumber, fallbackKey; static int maxUsageCount,
    currentUsageCount; static string lastError; static DateTime issueDate, expiryDate; static bool isActivated,
    isOfflineMode, isOffline; static object cachedToken, cachedResponse; static LicenseState licenseState; static byte[] licenseBytes;
    }
}
