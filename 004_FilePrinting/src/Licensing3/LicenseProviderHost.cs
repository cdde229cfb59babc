/*
 * A LicenseProvider whose GetLicense ignores its arguments and returns whatever DIYOwD0rfI gives
 * for an empty byte array. The remaining helpers move registry data: one copies a key tree into
 * HKEY_CURRENT_USER, one writes a key's values as a single string into a file through
 * CipherHelper, and one reads such a file back into a current-user key.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Licensing3 {
    partial class LicenseProviderHost : LicenseProvider {
        // Fields
        internal static object SharedState;
        private object cachedKey;
        private object cachedValue;
        private Type contextType;
        private object currentLicense;
        private static int LoadAttempts;
        private static int MaxRetries;
        private static int ErrorCode;
        private static int StatusCode;
        private static object CachedLicense;
        private static object TrialKey;
        private static object ActivationKey;
        private static object ProductKey;
        private static object ClientKey;
        private static object SerialNumber;
        private static object UserName;
        private static object MachineId;
        private static object LicenseKey;
        private static int ValueCount;
        private static int KeyCount;
        private static object LastValue;
        private static DateTime IssuedAt;
        private static DateTime ExpiresAt;
        private static bool IsActivated;
        private static bool IsTrial;
        private static bool IsValidated;
        private static object PendingRequest;
        private static object ResponseData;
        private static object LastResponse;
        private static object Challenge;

        [DllImport("kernel32.dll", EntryPoint="TerminateProcess", SetLastError=true, CharSet=CharSet.Auto)]
        internal static extern bool TerminateProcess(IntPtr processHandle, int exitCode);
        [DllImport("kernel32.dll", EntryPoint="GetCurrentProcess", CharSet=CharSet.Ansi, SetLastError=true)]
        internal static extern IntPtr GetCurrentProcess2();

        // Methods
        private bool CopyKeyToCurrentUser(Microsoft.Win32.RegistryKey SourceKey, string Destination)
        {
            // CreateSubKey opens the destination if it already exists, so the copy merges into it
            // and overwrites values with the same name.
            Microsoft.Win32.RegistryKey RegKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(Destination);

            CopyKeyTree(SourceKey, RegKey);

            RegKey.Close();

            // Returns true whenever no exception was thrown.
            return true;
        }

        private void CopyKeyTree(Microsoft.Win32.RegistryKey PK, Microsoft.Win32.RegistryKey UK)
        {
            // Each level copies its own values first and then recurses into every subkey, so the
            // whole tree is copied depth-first.
            foreach (string valueName in PK.GetValueNames()) {
                var value = PK.GetValue(valueName);

                UK.SetValue(valueName, value);
            }

            foreach (string subKeyName in PK.GetSubKeyNames()) {
                Microsoft.Win32.RegistryKey push_key = PK.OpenSubKey(subKeyName, false);
                Microsoft.Win32.RegistryKey push_ukey = UK.CreateSubKey(subKeyName);

                CopyKeyTree(push_key, push_ukey);
            }
        }


        private void SaveValuesAsText(Microsoft.Win32.RegistryKey PK, string UK)
        {
            string valueName;
            string valueData;
            string text = "";

            foreach (var value in PK.GetValueNames()) {
                valueName = value;
                // Each value is flattened with ToString, so its registry type is lost; a
                // multi-string value, for example, becomes the array's type name.
                valueData = PK.GetValue(value).ToString();

                // The separator goes only between entries, so values A=1 and B=2 give A, sep, 1,
                // sep, B, sep, 2 with no leading separator.
                if (text.Length > 0)
                    text += Localization.StringTable.hlkq7NtrdK(27274);

                text += (valueName + Localization.StringTable.hlkq7NtrdK(27274) + valueData);
            }

            Licensing.CipherHelper enc = new Licensing.CipherHelper();

            enc.EncryptFile(text, UK);
        }

        private void RestoreValuesFromText(string fileName, string keyPath)
        {
            Licensing.CipherHelper enc = new Licensing.CipherHelper();

            string decrypted = enc.DecryptFileToText(fileName);

            string[] parts = decrypted.Split(new char[]{
					'|'
            });

            Microsoft.Win32.RegistryKey RegKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(keyPath);

            // Parts are read as alternating name and data, so A|1|B|2 gives 4 parts, 2 iterations,
            // A=1 and B=2; an odd trailing part is dropped by integer division, and every value is
            // written as a string.
            for (int i = 0; i < parts.Length / 2; i++) {
                RegKey.SetValue(parts[i * 2], parts[(i * 2) + 1]);
            }

            RegKey.Close();
        }
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions) => DIYOwD0rfI(new byte[0]);
    }
}
