/*
 * Works as a component-model license provider that keeps license and machine state in static
 * fields and can move registry data. A key tree can be copied recursively into HKEY_CURRENT_USER.
 * A key's values can be flattened to text and stored as an encrypted file through CallRouter, then
 * decrypted and written back under a current-user subkey. GetLicense hands off to another method
 * with an empty byte array.
 */
using System;
using System.Security.Cryptography;
using System.Resources;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.ComponentModel;

namespace App.Licensing {
  internal partial class ApiWrappers : System.ComponentModel.LicenseProvider {
    internal static object LicenseHandle;
    private object pendingValue;
    private object lastValue;
    private System.Type licenseType;
    private object activeLicense;
    private static int attemptCount2;
    private static int attemptCount;
    private static int minorVersion;
    private static int auxiliaryCount;
    private static object auxiliaryState;
    private static object cachedData;
    private static object candidateKeyOne;
    private static object boardIdentity;
    private static object biosIdentity;
    private static object boardKeyHash;
    private static object candidateKeyFive;
    private static object candidateKeySix;
    private static object activeKeyMaterial;
    private static int earliestExpiry;
    private static int failureCount;
    private static object lastError;
    private static System.DateTime expiryDate;
    private static System.DateTime lastCheckDate;
    private static bool isActivated;
    private static bool isTrial;
    private static bool isOfflineMode;
    private static object hostName;
    private static object fileLock;
    private static object cachedResult;
    private static object lastSignedData;

    [DllImport("Kernel32.dll", EntryPoint = "TerminateProcess", CharSet = CharSet.Auto, SetLastError = true)]
    internal static extern bool TerminateProcess(IntPtr processHandle, int exitCode);

    [DllImport("Kernel32.dll", EntryPoint = "GetCurrentProcess", CharSet = CharSet.Ansi, SetLastError = true)]
    internal static extern IntPtr GetCurrentProcess2();

    /// <summary>
    /// Creates or opens subKeyPath under HKEY_CURRENT_USER, copies into it and closes it; the
    /// result is always true, so failures show only as exceptions from registry calls.
    /// </summary>
    private bool CopyKeyToCurrentUser(RegistryKey source, string subKeyPath) {
      RegistryKey target = Registry.CurrentUser.CreateSubKey(subKeyPath);
      CopyKeyContents(source, target);
      target.Close();
      return true;
    }

    /// <summary>
    /// Copies depth-first: this key's values, then each subkey is created on the target and
    /// recursed into. Same-named target values are overwritten, while target values missing from
    /// source remain.
    /// </summary>
    private void CopyKeyContents(RegistryKey source, RegistryKey target) {
      foreach (string name in source.GetValueNames()) {
        object value = source.GetValue(name);
        target.SetValue(name, value);
      }
      foreach (string name in source.GetSubKeyNames()) {
        RegistryKey sourceChild = source.OpenSubKey(name, false);
        RegistryKey targetChild = target.CreateSubKey(name);
        CopyKeyContents(sourceChild, targetChild);
      }
    }

    /// <summary>
    /// Joins name, separator, value and puts the separator between pairs as well, so values a=1 and
    /// b=2 give a, sep, 1, sep, b, sep, 2. A null value would throw on ToString.
    /// </summary>
    private void SaveValuesAsText(RegistryKey source, string fileName) {
      string text = "";
      foreach (string name in source.GetValueNames()) {
        string value = source.GetValue(name).ToString();
        if (text.Length > 0)
          text += StringTable.ResourceStrings.gcp35EjFS(2940);
        text = text + name + StringTable.ResourceStrings.gcp35EjFS(2940) + value;
      }
      App.Crypto.CallRouter router = new App.Crypto.CallRouter();
      router.SaveEncryptedFile(text, fileName);
    }

    private void RestoreValuesFromText(string fileName, string subKeyPath) {
      App.Crypto.CallRouter router = new App.Crypto.CallRouter();
      string decrypted = router.LoadDecryptedText(fileName);
      string text = decrypted;
      string[] parts;
      RegistryKey target;

      int index;
      parts = text.Split(new char[] { '|' });
      target = Registry.CurrentUser.CreateSubKey(subKeyPath);
      // Pairs are taken by position, name then value; with 5 parts, 5 / 2 = 2 pairs are written
      // and the last part is dropped. Every value is stored as a string.
      for (index = 0; index < parts.Length / 2; index++)
        target.SetValue(parts[index * 2], parts[index * 2 + 1]);
      target.Close();
    }

    /// <summary>
    /// Ignores context, type, instance and allowExceptions.
    /// </summary>
    public override System.ComponentModel.License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions) => KsVJPfQWUV(new byte[0]);
  }
}
