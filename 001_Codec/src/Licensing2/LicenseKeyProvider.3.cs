/*
 * Finds and checks a license file for the running executable, then keeps the accepted one as the
 * provider's active license, together with its raw bytes. TryValidateLicense takes the location,
 * compression flag and expected key from the caller's DataHelper. It loads either one named file
 * or each file matching a pattern through ReadAndProcessFile and compares the file's key bytes
 * with the caller's. A transferable license must also match its product name against computed
 * values, or match a local inventory section by section. The comparison values are static fields
 * that each transferable check overwrites; the previous activeLicense is flushed before it is
 * replaced. Most remaining static members cast object arguments and forward them to one framework
 * call.
 */
#pragma warning disable 1591

namespace Licensing2
{
    using System;
    using System.Text;
    using System.Windows.Forms;
    using System.Security.Cryptography;
    using System.Collections;
    using System.Reflection;
    using System.Runtime;
    using Codec;
    internal partial class LicenseKeyProvider : System.ComponentModel.LicenseProvider
    {
        
        #region Methods
        
        #region Other Methods
        
        /// <summary>
        /// Returns true only after a candidate file has been accepted and stored in activeLicense;
        /// false means nothing was replaced. CustomerEmail on e is used as a location, not as mail:
        /// if it is non-empty and lacks the marker string, it names one exact file (first branch).
        /// Otherwise it is a search pattern, or empty so that a default pattern applies (second
        /// branch). e also supplies UseCompression and the KeyHolder whose bytes every candidate
        /// must reproduce.
        /// </summary>
        private bool TryValidateLicense(AesCipher.DataHelper e)
        {
            // An empty CustomerEmail fails the Length test and goes to the search branch, where
            // the default pattern from the string table is used.
            if (e.CustomerEmail.Length > 0 && e.CustomerEmail.IndexOf(AesProvider.StringTable.GetString(14748)) < 0)
            {
                // The default directory is the executable's own folder, so a bare file name is
                // looked up beside the program.
                string directory = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
                string fileName = e.CustomerEmail;
                // A name with this prefix begins with a special-folder token. The text up to and
                // including the first separator is stripped of three marker strings, leaving a
                // folder name; for example a token reducing to "ApplicationData" resolves to that
                // folder's path, and the rest of the name is appended to it.
                if (fileName.StartsWith(AesProvider.StringTable.GetString(14424)))
                {
                    // Any failure while resolving the token is swallowed and leaves directory and
                    // fileName as they were, so the raw name is then tried beside the executable.
                    // Both are assigned together only after every earlier step has succeeded.
                    try
                    {
                        // IndexOf returns -1 when no separator exists, making separatorIndex 0;
                        // folderName is then empty and Enum.Parse throws, which drops into the
                        // empty catch.
                        int separatorIndex = fileName.IndexOf(AesProvider.StringTable.GetString(3352)) + 1;
                        string folderName = fileName.Substring(0, separatorIndex).Replace(AesProvider.StringTable.GetString(14482), "").Replace(AesProvider.StringTable.GetString(3346), "").Replace(AesProvider.StringTable.GetString(3352), "");
                        // Parsing ignores case, so any casing of a SpecialFolder member name is
                        // accepted.
                        System.Environment.SpecialFolder folder = (System.Environment.SpecialFolder)System.Enum.Parse(typeof(System.Environment.SpecialFolder), folderName, true);
                        // The remainder after the separator is appended to the folder path as is;
                        // no path separator is inserted between them.
                        string fullPath = System.Environment.GetFolderPath(folder).ToString() + fileName.Substring(separatorIndex);
                        // Splits at the last occurrence of the separator string. This is the same
                        // string later used to rejoin directory and fileName, so directory +
                        // separator + fileName rebuilds fullPath exactly.
                        directory = fullPath.Substring(0, fullPath.LastIndexOf(AesProvider.StringTable.GetString(13076)));
                        fileName = fullPath.Substring(fullPath.LastIndexOf(AesProvider.StringTable.GetString(13076)) + 1);
                    }
                    catch
                    {
                    }
                }
                // A missing file returns false at once, without creating a candidate.
                if (System.IO.File.Exists(directory + AesProvider.StringTable.GetString(13076) + fileName))
                {
                    try
                    {
                        // Each attempt builds a fresh DataHelper. ReadAndProcessFile also receives
                        // e, so the candidate is read with the caller's settings.
                        AesCipher.DataHelper candidate = new AesCipher.DataHelper();
                        candidate.ReadAndProcessFile(directory + AesProvider.StringTable.GetString(13076) + fileName, e.UseCompression, e);
                        // Compares every byte position up to the candidate key's length instead of
                        // stopping at the first difference. A single differing byte clears
                        // keysMatch.
                        bool keysMatch = true;
                        for (int i = 0; i < candidate.KeyHolder.GetKeyBytes().Length; i++)
                        {
                            if (e.KeyHolder.GetKeyBytes()[i] !=
                                candidate.KeyHolder.GetKeyBytes()[i])
                            {
                                keysMatch = false;
                            }
                        }
                        // A key shorter than 32 bytes is rejected even when every compared byte
                        // agreed, so a short or empty key can never pass the loop above.
                        if (candidate.KeyHolder.GetKeyBytes().Length < 32)
                        {
                            keysMatch = false;
                        }
                        // A rejected candidate is released through FlushCache before returning;
                        // activeLicense and licenseBytes stay untouched.
                        if (keysMatch == false)
                        {
                            candidate.FlushCache();
                            return false;
                        }
                        else if (candidate.IsTransferable == true)
                        {
                            // Only transferable licenses compute these nine comparison values.
                            // Seven of them depend on the candidate's four flags; baseKey and
                            // fallbackKey do not. They are written to static fields, so they stay
                            // visible to other code after this call, whatever its result.
                            baseKey = AesCipher.AttributeNames.LoadCachedValue();
                            keyDigestOne = AesCipher.AttributeNames.ComposeFirstKey(candidate.AllowRemoteAccess, candidate.IsExpired, candidate.AllowMultipleSessions, candidate.IsActivated2);
                            keyDigestTwo = AesCipher.AttributeNames.ComposeSecondKey(candidate.AllowRemoteAccess, candidate.IsExpired, candidate.AllowMultipleSessions, candidate.IsActivated2);
                            customerKey = AesCipher.AttributeNames.ComposeThirdKey(candidate.AllowRemoteAccess, candidate.IsExpired, candidate.AllowMultipleSessions, candidate.IsActivated2);
                            companyName = AesCipher.AttributeNames.ResolveFirstKey(candidate.AllowRemoteAccess, candidate.IsExpired, candidate.AllowMultipleSessions, candidate.IsActivated2);
                            activationKey = AesCipher.AttributeNames.ResolveThirdKey(candidate.AllowRemoteAccess, candidate.IsExpired, candidate.AllowMultipleSessions, candidate.IsActivated2);
                            fallbackKey2 = AesCipher.AttributeNames.ResolveFourthKey(candidate.AllowRemoteAccess, candidate.IsExpired, candidate.AllowMultipleSessions, candidate.IsActivated2);
                            WkiftSClQM = AesCipher.AttributeNames.ResolveSecondKey(candidate.AllowRemoteAccess, candidate.IsExpired, candidate.AllowMultipleSessions, candidate.IsActivated2);
                            fallbackKey = AesCipher.AttributeNames.LoadLabel();
                            
                            // When LoadLabel yields this particular string, fallbackKey is
                            // replaced by fallbackKey2, so those two slots then hold the same
                            // value.
                            if (fallbackKey == AesProvider.StringTable.GetString(1710))
                            {
                                fallbackKey = fallbackKey2;
                            }

                            // No policy: the license is accepted only by its product name. An
                            // empty name is rejected without checking anything else.
                            if(candidate.Policy == null)
                            {
                                if (candidate.ProductName.Length > 0)
                                {
                                    // Accepts when CheckAccess approves the product name or when
                                    // the name equals any of the nine computed values. The ||
                                    // chain short-circuits, so CheckAccess runs first and the
                                    // string comparisons run only if it fails.
                                    if (AesCipher.AttributeNames.CheckAccess(candidate.ProductName, candidate.AllowRemoteAccess, candidate.IsExpired, candidate.AllowMultipleSessions,
                                            candidate.IsActivated2) || baseKey.ToString() ==
                                        candidate.ProductName.ToString() || keyDigestOne.ToString() ==
                                        candidate.ProductName.ToString() || keyDigestTwo.ToString() ==
                                        candidate.ProductName.ToString() || customerKey.ToString() ==
                                        candidate.ProductName.ToString() || companyName.ToString() ==
                                        candidate.ProductName.ToString() || activationKey.ToString() ==
                                        candidate.ProductName.ToString() || fallbackKey2.ToString() ==
                                        candidate.ProductName.ToString() || WkiftSClQM.ToString() ==
                                        candidate.ProductName.ToString() || fallbackKey.ToString() ==
                                        candidate.ProductName.ToString())
                                    {
                                        // The previous active license is flushed before the new
                                        // one takes its place, so only one DataHelper stays live
                                        // in activeLicense.
                                        if (activeLicense != null)
                                            activeLicense.FlushCache();
                                        this.activeLicense = candidate;
                                        // A failed byte read is swallowed: the method still
                                        // returns true, and licenseBytes keeps its previous
                                        // content, initially an empty array.
                                        try
                                        {
                                            licenseBytes = ReadFileBytes(directory + AesProvider.StringTable.GetString(13076) + fileName);
                                        }
                                        catch
                                        {
                                        }
                                        return true;
                                    }
                                    else
                                    {
                                        // With no policy, a non-matching product name ends the
                                        // check with false.
                                        candidate.FlushCache();
                                        return false;
                                    }
                                }
                                else
                                {
                                    // With no policy, an empty product name is always rejected.
                                    candidate.FlushCache();
                                    return false;
                                }
                            }
                            else
                            {
                                // With a policy and a non-empty product name, the test is the same
                                // as without a policy; the policy itself is not consulted.
                                if (candidate.ProductName.Length > 0)
                                {
                                    if (AesCipher.AttributeNames.CheckAccess(candidate.ProductName, candidate.AllowRemoteAccess, candidate.IsExpired, candidate.AllowMultipleSessions,
                                            candidate.IsActivated2) || baseKey.ToString() ==
                                        candidate.ProductName.ToString() || keyDigestOne.ToString() ==
                                        candidate.ProductName.ToString() || keyDigestTwo.ToString() ==
                                        candidate.ProductName.ToString() || customerKey.ToString() ==
                                        candidate.ProductName.ToString() || companyName.ToString() ==
                                        candidate.ProductName.ToString() || activationKey.ToString() ==
                                        candidate.ProductName.ToString() || fallbackKey2.ToString() ==
                                        candidate.ProductName.ToString() || WkiftSClQM.ToString() ==
                                        candidate.ProductName.ToString() || fallbackKey.ToString() ==
                                        candidate.ProductName.ToString())
                                    {

                                        if (activeLicense != null)
                                            activeLicense.FlushCache();
                                        activeLicense = candidate;
                                        try
                                        {
                                            licenseBytes = ReadFileBytes(directory + AesProvider.StringTable.GetString(13076) + fileName);
                                        }
                                        catch
                                        {
                                        }
                                        return true;
                                    }
                                    else
                                    {
                                        candidate.FlushCache();
                                        return false;
                                    }
                                }
                                else
                                {
                                    // With a policy and an empty product name, the license must
                                    // match the local inventory from CollectInventory instead.
                                    // Section counts must be equal, and sections are compared by
                                    // position, so the same sections in a different order fail.
                                    AesCipher.ConfigContext inventory = AesCipher.CollectInventory();
                                    if (inventory.Nodes().Count != candidate.Policy.Nodes().Count)
                                    {
                                        candidate.FlushCache();
                                        return false;
                                    }
                                    else
                                    {
                                        // Each section pair must agree in entry count and in
                                        // trimmed name before its entries are compared. The first
                                        // difference flushes the candidate and returns false.
                                        for(int sectionIndex = 0; sectionIndex < inventory.Nodes().Count; sectionIndex++)
                                        {
                                            AesCipher.ConfigSection localSection = inventory.Nodes().GetAt(sectionIndex);
                                            AesCipher.ConfigSection licensedSection = candidate.Policy.Nodes().GetAt(sectionIndex);
                                            if(localSection.GetCount() != licensedSection.GetCount())
                                            {
                                                candidate.FlushCache();
                                                return false;
                                            }
                                            else
                                            {
                                                if (localSection.Name.Trim().ToString() != licensedSection.Name.Trim().ToString())
                                                {
                                                    candidate.FlushCache();
                                                    return false;
                                                }
                                                for (int entryIndex = 0; entryIndex < localSection.GetCount(); entryIndex++)
                                                {
                                                    // Entries where either side's value is null are
                                                    // skipped, so a null on one side never causes a
                                                    // rejection.
                                                    if (localSection.GetEntry(entryIndex).GetValue() != null && licensedSection.GetEntry(entryIndex).GetValue() != null)
                                                    {
                                                        // Values are compared after trimming, so " A1 " and
                                                        // "A1" count as equal; case still matters.
                                                        if (localSection.GetEntry(entryIndex).GetValue().Trim().ToString() != licensedSection.GetEntry(entryIndex).GetValue().Trim().ToString())
                                                        {
                                                            candidate.FlushCache();
                                                            return false;
                                                        }
                                                    }
                                                }
                                            }


                                        }
                                    }
                                }
                            }
                        }
                        // Reached when the license is not transferable (the key check alone
                        // sufficed) or when every inventory section matched. The candidate is then
                        // accepted exactly as in the other success paths.
                        if (activeLicense != null)
                            activeLicense.FlushCache();
                        activeLicense = candidate;
                        try
                        {
                            licenseBytes = ReadFileBytes(directory + AesProvider.StringTable.GetString(13076) + fileName);
                        }
                        catch
                        {
                        }
                        return true;

                    }
                    catch
                    {
                        // Any exception while reading or comparing the candidate is reported as
                        // false rather than propagated.
                        return false;
                    }
                }
                else
                {
                    return false;
                }

            }
            else
            {
                // Search branch: the string-table default pattern applies only when CustomerEmail
                // is empty; otherwise CustomerEmail itself is the pattern.
                string searchPattern;
                searchPattern = AesProvider.StringTable.GetString(14754);
                if (e.CustomerEmail.Length > 0)
                    searchPattern = e.CustomerEmail;

                string directory = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
                string fileName = e.CustomerEmail;
                // Same special-folder resolution as the first branch. On success searchPattern
                // also becomes the resolved file name, so only that name is searched in the
                // resolved folder.
                if (fileName.StartsWith(AesProvider.StringTable.GetString(14424)))
                {
                    try
                    {
                        int separatorIndex = fileName.IndexOf(AesProvider.StringTable.GetString(3352)) + 1;
                        string folderName = fileName.Substring(0, separatorIndex).Replace(AesProvider.StringTable.GetString(14482), "").Replace(AesProvider.StringTable.GetString(3346), "").Replace(AesProvider.StringTable.GetString(3352), "");
                        System.Environment.SpecialFolder folder = (System.Environment.SpecialFolder)System.Enum.Parse(typeof(System.Environment.SpecialFolder), folderName, true);
                        string fullPath = System.Environment.GetFolderPath(folder).ToString() + fileName.Substring(separatorIndex);
                        directory = fullPath.Substring(0, fullPath.LastIndexOf(AesProvider.StringTable.GetString(13076)));
                        fileName = fullPath.Substring(fullPath.LastIndexOf(AesProvider.StringTable.GetString(13076)) + 1);
                        searchPattern = fileName;
                    }
                    catch
                    {
                    }
                }

                string[] files;
                // GetFiles sits outside any try, so a missing directory or an invalid pattern
                // throws out of TryValidateLicense instead of returning false.
                files = System.IO.Directory.GetFiles(directory, searchPattern);
                // Files are tried in the order GetFiles returns them, and the first accepted file
                // ends the loop.
                for(int fileIndex = 0; fileIndex < files.Length; fileIndex++)
                {
                    try
                    {
                        AesCipher.DataHelper candidate = new AesCipher.DataHelper();
                        candidate.ReadAndProcessFile(files[fileIndex], e.UseCompression, e);
                        bool keysMatch = true;
                        for (int i = 0; i < candidate.KeyHolder.GetKeyBytes().Length; i++)
                        {
                            if (e.KeyHolder.GetKeyBytes()[i] !=
                                candidate.KeyHolder.GetKeyBytes()[i])
                            {
                                keysMatch = false;
                            }
                        }
                        if (candidate.KeyHolder.GetKeyBytes().Length < 32)
                        {
                            keysMatch = false;
                        }
                        // Only a key mismatch or an exception moves on to the next file. Every
                        // rejection after a key match returns false, which ends the whole search.
                        if (keysMatch == false)
                        {
                            candidate.FlushCache();
                            continue;
                        }
                        else if (candidate.IsTransferable == true)
                        {
                            // The same nine comparison values as in the first branch, recomputed
                            // for each file whose key matched and that is transferable.
                            baseKey = AesCipher.AttributeNames.LoadCachedValue();
                            keyDigestOne = AesCipher.AttributeNames.ComposeFirstKey(candidate.AllowRemoteAccess, candidate.IsExpired, candidate.AllowMultipleSessions, candidate.IsActivated2);
                            keyDigestTwo = AesCipher.AttributeNames.ComposeSecondKey(candidate.AllowRemoteAccess, candidate.IsExpired, candidate.AllowMultipleSessions, candidate.IsActivated2);
                            customerKey = AesCipher.AttributeNames.ComposeThirdKey(candidate.AllowRemoteAccess, candidate.IsExpired, candidate.AllowMultipleSessions, candidate.IsActivated2);
                            companyName = AesCipher.AttributeNames.ResolveFirstKey(candidate.AllowRemoteAccess, candidate.IsExpired, candidate.AllowMultipleSessions, candidate.IsActivated2);
                            activationKey = AesCipher.AttributeNames.ResolveThirdKey(candidate.AllowRemoteAccess, candidate.IsExpired, candidate.AllowMultipleSessions, candidate.IsActivated2);
                            fallbackKey2 = AesCipher.AttributeNames.ResolveFourthKey(candidate.AllowRemoteAccess, candidate.IsExpired, candidate.AllowMultipleSessions, candidate.IsActivated2);
                            WkiftSClQM = AesCipher.AttributeNames.ResolveSecondKey(candidate.AllowRemoteAccess, candidate.IsExpired, candidate.AllowMultipleSessions, candidate.IsActivated2);
                            fallbackKey = AesCipher.AttributeNames.LoadLabel();
                            
                            if (fallbackKey == AesProvider.StringTable.GetString(1710))
                            {
                                fallbackKey = fallbackKey2;
                            }

                            if(candidate.Policy == null)
                            {
                                if (candidate.ProductName.Length > 0)
                                {
                                    // Same product-name test as in the first branch; the first
                                    // file that passes becomes the active license.
                                    if (AesCipher.AttributeNames.CheckAccess(candidate.ProductName, candidate.AllowRemoteAccess, candidate.IsExpired, candidate.AllowMultipleSessions,
                                            candidate.IsActivated2) || baseKey.ToString() ==
                                        candidate.ProductName.ToString() || keyDigestOne.ToString() ==
                                        candidate.ProductName.ToString() || keyDigestTwo.ToString() ==
                                        candidate.ProductName.ToString() || customerKey.ToString() ==
                                        candidate.ProductName.ToString() || companyName.ToString() ==
                                        candidate.ProductName.ToString() || activationKey.ToString() ==
                                        candidate.ProductName.ToString() || fallbackKey2.ToString() ==
                                        candidate.ProductName.ToString() || WkiftSClQM.ToString() ==
                                        candidate.ProductName.ToString() || fallbackKey.ToString() ==
                                        candidate.ProductName.ToString())
                                    {
                                        if (activeLicense != null)
                                            activeLicense.FlushCache();
                                        this.activeLicense = candidate;
                                        try
                                        {
                                            // The bytes are read from the matched file's full path
                                            // as returned by GetFiles.
                                            licenseBytes = ReadFileBytes(files[fileIndex]);
                                        }
                                        catch
                                        {
                                        }
                                        return true;
                                    }
                                    else
                                    {
                                        candidate.FlushCache();
                                        return false;
                                    }
                                }
                                else
                                {
                                    candidate.FlushCache();
                                    return false;
                                }
                            }
                            else
                            {
                                if (candidate.ProductName.Length > 0)
                                {
                                    if (AesCipher.AttributeNames.CheckAccess(candidate.ProductName, candidate.AllowRemoteAccess, candidate.IsExpired, candidate.AllowMultipleSessions,
                                            candidate.IsActivated2) || baseKey.ToString() ==
                                        candidate.ProductName.ToString() || keyDigestOne.ToString() ==
                                        candidate.ProductName.ToString() || keyDigestTwo.ToString() ==
                                        candidate.ProductName.ToString() || customerKey.ToString() ==
                                        candidate.ProductName.ToString() || companyName.ToString() ==
                                        candidate.ProductName.ToString() || activationKey.ToString() ==
                                        candidate.ProductName.ToString() || fallbackKey2.ToString() ==
                                        candidate.ProductName.ToString() || WkiftSClQM.ToString() ==
                                        candidate.ProductName.ToString() || fallbackKey.ToString() ==
                                        candidate.ProductName.ToString())
                                    {

                                        if (activeLicense != null)
                                            activeLicense.FlushCache();
                                        activeLicense = candidate;
                                        try
                                        {
                                            licenseBytes = ReadFileBytes(files[fileIndex]);
                                        }
                                        catch
                                        {
                                        }
                                        return true;
                                    }
                                    else
                                    {
                                        candidate.FlushCache();
                                        return false;
                                    }
                                }
                                else
                                {
                                    // Same inventory comparison as in the first branch: count,
                                    // then per-section entry count and trimmed name, then trimmed
                                    // non-null values.
                                    AesCipher.ConfigContext inventory = AesCipher.CollectInventory();
                                    if (inventory.Nodes().Count != candidate.Policy.Nodes().Count)
                                    {
                                        candidate.FlushCache();
                                        return false;
                                    }
                                    else
                                    {
                                        for(int sectionIndex = 0; sectionIndex < inventory.Nodes().Count; sectionIndex++)
                                        {
                                            AesCipher.ConfigSection localSection = inventory.Nodes().GetAt(sectionIndex);
                                            AesCipher.ConfigSection licensedSection = candidate.Policy.Nodes().GetAt(sectionIndex);
                                            if(localSection.GetCount() != licensedSection.GetCount())
                                            {
                                                candidate.FlushCache();
                                                return false;
                                            }
                                            else
                                            {
                                                if (localSection.Name.Trim().ToString() != licensedSection.Name.Trim().ToString())
                                                {
                                                    candidate.FlushCache();
                                                    return false;
                                                }
                                                for (int entryIndex = 0; entryIndex < localSection.GetCount(); entryIndex++)
                                                {
                                                    if (localSection.GetEntry(entryIndex).GetValue() != null && licensedSection.GetEntry(entryIndex).GetValue() != null)
                                                    {
                                                        if (localSection.GetEntry(entryIndex).GetValue().Trim().ToString() != licensedSection.GetEntry(entryIndex).GetValue().Trim().ToString())
                                                        {
                                                            candidate.FlushCache();
                                                            return false;
                                                        }
                                                    }
                                                }
                                            }


                                        }
                                    }
                                }
                            }
                        }
                        // Non-transferable matches and full inventory matches are accepted here,
                        // ending the search.
                        if (activeLicense != null)
                            activeLicense.FlushCache();
                        activeLicense = candidate;
                        try
                        {
                            licenseBytes = ReadFileBytes(files[fileIndex]);
                        }
                        catch
                        {
                        }
                        return true;

                    }
                    catch
                    {
                        // A file that cannot be read or compared is skipped rather than ending the
                        // search.
                        continue;
                    }
                }
                // Reached when no file matched the pattern or every file was skipped for a key
                // mismatch or an exception.
                return false;
            }
        }
        
        /// <summary>
        /// Opens the path read-only, sizes the buffer to the stream length and fills it with one
        /// Read call. An exception from opening the file propagates; the callers above swallow it.
        /// </summary>
        private byte[] ReadFileBytes(string e)
        {
            System.IO.FileStream stream = new System.IO.FileStream(e, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            byte[] s;
            s = new byte[stream.Length];
            stream.Read(s, 0, s.Length);
            stream.Close();
            return s;
        }
        
        /// <summary>
        /// Initializes the global settings first, then gives activeLicense an empty DataHelper, so
        /// the replacement steps above have an instance to flush on the first successful check.
        /// </summary>
        public LicenseKeyProvider()
        {
            Bootstrap.GlobalSettings.Initialize();
            activeLicense = new AesCipher.DataHelper();
        }
        #endregion
        #endregion

        /// <summary>
        /// Resets all shared static state once per type: counters start at zero or one,
        /// maxUsageCount has no practical limit, and both dates are the current time. The
        /// comparison strings start empty, and licenseBytes is an empty array rather than null.
        /// </summary>
        static LicenseKeyProvider()
        {
            Bootstrap.GlobalSettings.Initialize();
            CurrentLicense = null;
            attemptCount = 0;
            graceDays = 1;
            failedAttempts = 1;
            buildVersion = 1;
            baseKey = "";
            keyDigestOne = "";
            keyDigestTwo = "";
            customerKey = "";
            companyName = "";
            activationKey = "";
            fallbackKey2 = "";
            WkiftSClQM = "";
            fallbackKey = "";
            maxUsageCount = int.MaxValue;
            currentUsageCount = 0;
            lastError = "";
            issueDate = DateTime.Now;
            expiryDate = DateTime.Now;
            isActivated = false;
            isOfflineMode = false;
            isOffline = false;
            cachedToken = new System.Object();
            cachedResponse = new System.Object();
            licenseState = null;
            licenseBytes = new byte[]{} ;
        }
        /// <summary>
        /// RSACryptoServiceProvider.UseMachineKeyStore is static, so the setting affects every RSA
        /// provider created afterwards in the process.
        /// </summary>
        internal static void SetUseMachineKeyStore(bool value) { RSACryptoServiceProvider.UseMachineKeyStore = value; }
        
        internal static bool IsLicensed() { return License.Status.Licensed ; }
        
        internal static void ClearLicenseStatus() { License.Status.Clear() ; }
        
        internal static DateTime GetNow() { return System.DateTime.Now ; }
        
        internal static System.Type GetTypeFromHandle(RuntimeTypeHandle handle) { return System.Type.GetTypeFromHandle(handle) ; }
        
        /// <summary>
        /// Returns the executable path boxed as object, matching the object-typed style of the
        /// helpers below.
        /// </summary>
        internal static object GetExecutablePath() { return Application.ExecutablePath; }

        /// <summary>
        /// The argument must be a string; any other object throws InvalidCastException, and null
        /// throws when Length is read.
        /// </summary>
        internal static int GetStringLength(object text) { return ((string)text).Length; }

        internal static void InitializeResources() { Bootstrap.GlobalSettings.Initialize(); }

        /// <summary>
        /// GetManifestResourceStream returns null when the assembly has no resource by that name,
        /// so callers get null rather than an exception.
        /// </summary>
        internal static object GetManifestResource(object assembly, object name) { return ((Assembly)assembly).GetManifestResourceStream((string)name); }

        /// <summary>
        /// The argument must be a BinaryReader; its underlying stream is returned so position and
        /// length can be handled directly.
        /// </summary>
        internal static object GetBaseStream(object reader) { return ((System.IO.BinaryReader)reader).BaseStream; }

        /// <summary>
        /// Setting Position works only on a seekable stream; other streams throw.
        /// </summary>
        internal static void SetStreamPosition(object stream, long position) { ((System.IO.Stream)stream).Position = position; }

        internal static long GetStreamLength(object stream) { return ((System.IO.Stream)stream).Length; }

        /// <summary>
        /// ReadBytes returns fewer than count bytes when the stream ends first, and an empty array
        /// at end of stream.
        /// </summary>
        internal static object ReadBytes2(object reader, int count) { return ((System.IO.BinaryReader)reader).ReadBytes(count); }

        /// <summary>
        /// The algorithm instance comes from the string table's factory, not from the framework.
        /// </summary>
        internal static object CreateCryptoProvider() { return AesProvider.StringTable.CreateAlgorithm(); }

        /// <summary>
        /// Sets the block cipher mode; this must happen before CreateDecryptor2, since a transform
        /// uses the mode in effect when it is created.
        /// </summary>
        internal static void SetCipherMode(object algorithm, CipherMode mode) { ((SymmetricAlgorithm)algorithm).Mode = mode; }

        /// <summary>
        /// Key and IV are cast to byte arrays; their lengths must suit the algorithm or
        /// CreateDecryptor throws.
        /// </summary>
        internal static object CreateDecryptor2(object algorithm, object key, object iv) { return ((SymmetricAlgorithm)algorithm).CreateDecryptor((byte[])key, (byte[])iv); }

        internal static void WriteBytes(object stream, object buffer, int offset, int count) { ((System.IO.Stream)stream).Write((byte[])buffer, offset, count); }

        /// <summary>
        /// FlushFinalBlock writes the last padded block. It has to run before the underlying memory
        /// stream is read through ToByteArray, or the final block is missing from the result.
        /// </summary>
        internal static void FlushCryptoStream(object stream) { ((CryptoStream)stream).FlushFinalBlock(); }

        /// <summary>
        /// ToArray copies the whole memory stream content, independent of its current position.
        /// </summary>
        internal static object ToByteArray(object stream) { return ((System.IO.MemoryStream)stream).ToArray(); }

        internal static void CloseStream(object stream) { ((System.IO.Stream)stream).Close(); }

        internal static void CloseReader(object reader) { ((System.IO.BinaryReader)reader).Close(); }

        /// <summary>
        /// Forwards the data bytes to WriteCompressed on the given DataHelper.
        /// </summary>
        internal static void InitializeLicense(object license, object data) { ((AesCipher.DataHelper)license).WriteCompressed((byte[])data); }

        /// <summary>
        /// Throws when value is null, since GetType is an instance call.
        /// </summary>
        internal static System.Type GetObjectType(object value) { return value.GetType(); }

        /// <summary>
        /// With throwOnError false, an unknown type name yields null instead of an exception.
        /// </summary>
        internal static System.Type GetAssemblyType(object assembly, object name, bool throwOnError) { return ((Assembly)assembly).GetType((string)name, throwOnError); }

        /// <summary>
        /// Compares two Type objects for equality, which here amounts to reference equality of the
        /// runtime types.
        /// </summary>
        internal static bool AreTypesEqual(System.Type left, System.Type right) { return left == right; }

        /// <summary>
        /// The cache argument must be a ConfigurationCache; its GetContext result is returned as
        /// object.
        /// </summary>
        internal static object CreateHostInstance(object cache) { return ((AesCipher.ConfigurationCache)cache).GetContext(); }

        /// <summary>
        /// Clear releases the resources held by the asymmetric algorithm; the instance should not
        /// be used afterwards.
        /// </summary>
        internal static void ClearAlgorithm(object algorithm) { ((AsymmetricAlgorithm)algorithm).Clear(); }

        internal static void EnableAppVisualStyles() { Application.EnableVisualStyles(); }

        /// <summary>
        /// DoEvents processes the queued window messages on the calling thread before returning.
        /// </summary>
        internal static void ProcessPendingEvents() { Application.DoEvents(); }

        internal static void ShowControl(object control) { ((Control)control).Show(); }

        internal static void InvalidateControl(object control) { ((Control)control).Invalidate(); }

        internal static void HideControl(object control) { ((Control)control).Hide(); }

        /// <summary>
        /// ShowDialog blocks until the form closes and returns how it was closed.
        /// </summary>
        internal static DialogResult ShowDialogForm(object form) { return ((Form)form).ShowDialog(); }

        /// <summary>
        /// Returns an empty string when the special folder does not exist on the machine.
        /// </summary>
        internal static object GetSpecialFolderPath(System.Environment.SpecialFolder folder) { return System.Environment.GetFolderPath(folder); }

        /// <summary>
        /// Both arguments are cast to string before concatenation; a null string concatenates as
        /// empty.
        /// </summary>
        internal static object ConcatStrings(object first, object second) { return ((string)first) + ((string)second); }

        internal static bool DirectoryExists(object path) { return System.IO.Directory.Exists((string)path); }

        /// <summary>
        /// CreateDirectory creates any missing parent folders and does nothing if the folder
        /// already exists; it returns the DirectoryInfo as object.
        /// </summary>
        internal static object CreateDirectory(object path) { return System.IO.Directory.CreateDirectory((string)path); }

        internal static object GetCurrentDomain() { return System.AppDomain.CurrentDomain; }

        /// <summary>
        /// BaseDirectory is the folder the application domain uses to probe for assemblies.
        /// </summary>
        internal static object GetBaseDirectory(object domain) { return ((System.AppDomain)domain).BaseDirectory; }

        /// <summary>
        /// ArrayList.Add returns the index at which the item was inserted.
        /// </summary>
        internal static int AddToList(object list, object item) { return ((ArrayList)list).Add(item); }

        internal static object GetSetupInformation(object domain) { return ((System.AppDomain)domain).SetupInformation; }

        internal static object GetPrivateBinPath(object setup) { return ((AppDomainSetup)setup).PrivateBinPath; }

        /// <summary>
        /// GetData returns null for a name that was never set in the domain.
        /// </summary>
        internal static object GetDomainData(object domain, object name) { return ((System.AppDomain)domain).GetData((string)name); }

        internal static object GetListItem(object list, int index) { return ((ArrayList)list)[index]; }

        /// <summary>
        /// Returns the number of items currently held in the ArrayList.
        /// </summary>
        internal static int GetListCount(object list) { return ((ArrayList)list).Count; }

        /// <summary>
        /// Returns the directory part of the path; a root path yields null.
        /// </summary>
        internal static object GetDirectoryName(object path) { return System.IO.Path.GetDirectoryName((string)path); }

        /// <summary>
        /// Location is an empty string for an assembly loaded from bytes rather than from a file.
        /// </summary>
        internal static object GetAssemblyLocation(object assembly) { return ((Assembly)assembly).Location; }

        /// <summary>
        /// This StartsWith overload compares with the current culture, as does IndexOf below.
        /// </summary>
        internal static bool StringStartsWith(object text, object prefix) { return ((string)text).StartsWith((string)prefix); }

        internal static int IndexOfString(object text, object value) { return ((string)text).IndexOf((string)value); }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when start plus length passes the end of the string.
        /// </summary>
        internal static object SubstringRange(object text, int start, int length) { return ((string)text).Substring(start, length); }

        internal static object ReplaceString(object text, object oldValue, object newValue) { return ((string)text).Replace((string)oldValue, (string)newValue); }

        /// <summary>
        /// Throws ArgumentException when the value names no member of the enum type.
        /// </summary>
        internal static object ParseEnum(System.Type enumType, object value, bool ignoreCase) { return System.Enum.Parse(enumType, (string)value, ignoreCase); }

        internal static object SubstringFrom(object text, int start) { return ((string)text).Substring(start); }

        /// <summary>
        /// Returns -1 when value does not occur in text.
        /// </summary>
        internal static int LastIndexOfString(object text, object value) { return ((string)text).LastIndexOf((string)value); }

        /// <summary>
        /// Disposing the timer stops any further callbacks from it.
        /// </summary>
        internal static void DisposeTimer(object timer) { ((System.Threading.Timer)timer).Dispose(); }

    }
}

#pragma warning restore 1591
