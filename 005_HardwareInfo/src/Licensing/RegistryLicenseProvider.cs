/*
 * Derives from LicenseProvider and moves license data between registry keys and encrypted files
 * through LicenseStore. One method copies a key tree into the current-user hive, another flattens
 * a key's values into encrypted text, and a third reads that text back into a key. GetLicense does
 * not look at its arguments and builds its result from an empty byte array. The static fields are
 * shared by every instance of the provider.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Management;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using ResourceStrings;
using HardwareInfo;
using System.Resources;
using Microsoft.Win32;

namespace Licensing
{
    partial class RegistryLicenseProvider : LicenseProvider
    {
        internal static LicenseStore.DocumentStore defaultContext;
        private System.Threading.Timer checkTimer, expiryTimer;
        private Type licensedType;
        private LicenseStore.DocumentStore context;
        private static int usageCount, maxUsageCount, elapsedDays, maxDays;
        private static string productName, productVersion, machineId, userName, licenseKey, licenseFile, registryPath, companyName, serialNumber;
        private static int graceDays, remainingDays;
        private static string statusMessage;
        private static DateTime startDate;
        private static DateTime expiryDate;
        private static bool isLicensed, isExpired, isTrial;
        private static object syncRoot, stateLock;
        private static LicenseState state;
        private static byte[] licenseData;

        /// <summary>
        /// The pseudo-handle from GetCurrentProcess can be passed here to end the calling process
        /// itself.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "TerminateProcess", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern Boolean TerminateProcess(IntPtr processHandle, Int32 exitCode);
        [DllImport("kernel32.dll", EntryPoint = "GetCurrentProcess", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern IntPtr GetCurrentProcess();


        /// <summary>
        /// CreateSubKey opens the target if it already exists, so existing values with the same
        /// names are overwritten. The method returns true whenever it completes; registry errors
        /// surface as exceptions.
        /// </summary>
        private bool CopyKeyToCurrentUser(RegistryKey source, string targetPath) {
            RegistryKey target = Registry.CurrentUser.CreateSubKey(targetPath);
            CopyKey(source, target);            
            target.Close();
            return true;
        }

        private void CopyKey(RegistryKey source, RegistryKey target)
        {
            // Values are copied before subkeys, and the recursion goes depth-first. SetValue
            // without a kind picks the registry type from the runtime type of the value read.
            object value; foreach (string name in source.GetValueNames()) { value = source.GetValue(name); target.SetValue(name, value); }
            RegistryKey sourceChild, targetChild; foreach (string childName in source.GetSubKeyNames()) { sourceChild = source.OpenSubKey(childName, false); targetChild = target.CreateSubKey(childName); CopyKey(sourceChild, targetChild); }
        }

        /// <summary>
        /// Each value is stored as its ToString text, so the original registry kinds are not kept.
        /// Names and values alternate, joined by the separator string.
        /// </summary>
        private void ExportKeyToFile(RegistryKey source, string fileName) { string text = "", value; foreach (string name in source.GetValueNames()) { value = source.GetValue(name).ToString(); if (text.Length > 0) text += StringTable.GetString(4058); text += name + StringTable.GetString(4058) + value; } LicenseStore store = new LicenseStore(); store.EncryptFileTo(text, fileName); }

        /// <summary>
        /// Parts are read in pairs, with part 2i as the name and 2i+1 as the value. Five parts give
        /// two pairs, and the last part is dropped. A value that contains '|' shifts every later
        /// pair.
        /// </summary>
        private void ImportKeyFromFile(string fileName, string targetPath) { LicenseStore store = new LicenseStore(); string text = store.DecryptFileToText(fileName); string[] parts = text.Split(new char[] { '|' }); RegistryKey target = Registry.CurrentUser.CreateSubKey(targetPath); for (int i = 0; i < parts.Length / 2; i++) target.SetValue(parts[i * 2], parts[i * 2 + 1]); target.Close(); }

        public override License GetLicense(LicenseContext context, Type type, object instance, Boolean allowExceptions) => CreateLicense(new Byte[0]);
    }
}
