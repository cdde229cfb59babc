/*
 * Decides whether a license file on disk is valid for this machine and, if so, makes it the
 * provider's active license and caches its raw bytes in licenseBytes. ValidateLicense either opens
 * one named file or searches a directory with a file pattern. Each candidate goes through the same
 * checks: a key byte comparison, then, for machine-bound licenses, a match of BoundKey against
 * identifiers computed here or a record-by-record match of a stored system snapshot. The static
 * constructor seeds the shared identifier and state fields before any validation runs. The many
 * one-line static members cast object arguments to framework types and forward a single call, so
 * other code can reach those operations through this class.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Collections;
using System.Reflection;
using System.Threading;
using System.Security.Cryptography;
using System.Windows.Forms;
namespace Licensing2
{
    /// <summary>
    /// Licensing system. Replacement for standard .NET licensing system.
    /// </summary>
    internal partial class LicenseKeyProvider : LicenseProvider
    {
        /// <summary>
        /// Validates specified license.
        /// </summary>
        /// <param name="license">License file.</param>
        /// <returns>"True" if validation is successfull, "False" if validation error occured.</returns>
        private bool ValidateLicense(SystemInfo.CryptoDispatcher.LicenseLoader license)
        {
            // check if license has a location and it was loaded from it
            if (license.FileName.Length > 0 && license.FileName.IndexOf(AlgorithmProvider.Base64Codec.LookupString(902)) < 0)
            {
                // get directory from which to load license
                string licenseDirectory = Path.GetDirectoryName(Application.ExecutablePath);
                // Until the special-folder expansion below succeeds, the file is taken as a name
                // inside the executable's own directory.
                string licenseFile = license.FileName;
                // A name with this prefix is treated as a special-folder reference: the text up to
                // and including the first separator names an Environment.SpecialFolder, and the
                // rest is a path under that folder.
                if (licenseFile.StartsWith(AlgorithmProvider.Base64Codec.LookupString(15088)))
                {
                    // get the special folder
                    string folderName = "";
                    try
                    {
                        // IndexOf returns -1 when the separator is absent, so separatorIndex
                        // becomes 0 and the folder name below is empty, which makes Enum.Parse
                        // throw and leaves the defaults in place.
                        int separatorIndex = licenseFile.IndexOf(AlgorithmProvider.Base64Codec.LookupString(4136)) + 1;
                        // The three Replace calls strip prefix and separator characters so that
                        // only the bare enum name remains for Enum.Parse.
                        folderName = licenseFile.Substring(0, separatorIndex).Replace(AlgorithmProvider.Base64Codec.LookupString(15146), "").Replace(AlgorithmProvider.Base64Codec.LookupString(4130), "").Replace(AlgorithmProvider.Base64Codec.LookupString(4136), "");
                        // The parse ignores case, and an unknown name throws ArgumentException,
                        // which the empty catch absorbs.
                        Environment.SpecialFolder specialFolder = (Environment.SpecialFolder)Enum.Parse(typeof(Environment.SpecialFolder), folderName, true);
                        // The suffix after the separator is appended directly to the resolved
                        // folder path, so it is expected to begin with a path separator.
                        string fullPath = Environment.GetFolderPath(specialFolder).ToString() + licenseFile.Substring(separatorIndex);
                        // The path is split at its last separator into directory and file name. If
                        // none is found, Substring throws before either variable changes, so both
                        // keep their executable-directory defaults.
                        licenseDirectory = fullPath.Substring(0, fullPath.LastIndexOf(AlgorithmProvider.Base64Codec.LookupString(13854)));
                        licenseFile = fullPath.Substring(fullPath.LastIndexOf(AlgorithmProvider.Base64Codec.LookupString(13854)) + 1);
                    }
                    catch
                    {
                    }
                }

                // license exists
                if (File.Exists(licenseDirectory + AlgorithmProvider.Base64Codec.LookupString(13854) + licenseFile) == true)
                {
                    // try to load last license
                    try
                    {
                        // load license
                        SystemInfo.CryptoDispatcher.LicenseLoader loaded = new SystemInfo.CryptoDispatcher.LicenseLoader();
                        // The file is loaded with the caller's Encrypted setting, with the
                        // caller's licence passed as the reference.
                        loaded.LoadFile(licenseDirectory + AlgorithmProvider.Base64Codec.LookupString(13854) + licenseFile, license.Encrypted, license);
                        // The key check compares bytes only up to the loaded array's length. If
                        // the caller's array is shorter, indexing throws and the outer catch
                        // returns false.
                        bool keyMatches = true;
                        for (int i = 0; i < loaded.LastError.GetData().Length; i++)
                            if (license.LastError.GetData()[i] != loaded.LastError.GetData()[i])
                                keyMatches = false;
                        // A loaded key shorter than 32 bytes is rejected even when every compared
                        // byte matched, so an empty key cannot pass the loop trivially.
                        if (loaded.LastError.GetData().Length < 32)
                            keyMatches = false;
                        // key constraint failed
                        if (keyMatches == false)
                        {
                            // unload license
                            loaded.Release();
                            // loading failed
                            return false;
                        }
                        // The binding checks apply only to machine-bound licenses. An unbound
                        // license that passed the key check goes straight to the acceptance block
                        // further down.
                        if (loaded.IsMachineBound == true)
                        {
                            // These identifiers are written to static fields, so each validation
                            // by any instance overwrites the values seen by all instances. The
                            // four Use…Factor flags from the license select which factors each
                            // token is built from.
                            machineId = SystemInfo.CryptoDispatcher.ColorConverter.LoadKeyXml();
                            keyName = SystemInfo.CryptoDispatcher.ColorConverter.BuildPrimaryToken(loaded.UseFirstFactor, loaded.UseSecondFactor, loaded.UseThirdFactor, loaded.UseFourthFactor);
                            domainName = SystemInfo.CryptoDispatcher.ColorConverter.BuildSecondaryToken(loaded.UseFirstFactor, loaded.UseSecondFactor, loaded.UseThirdFactor, loaded.UseFourthFactor);
                            productId = SystemInfo.CryptoDispatcher.ColorConverter.BuildTertiaryToken(loaded.UseFirstFactor, loaded.UseSecondFactor, loaded.UseThirdFactor, loaded.UseFourthFactor);
                            installPath = SystemInfo.CryptoDispatcher.ColorConverter.ReadPrimaryToken(loaded.UseFirstFactor, loaded.UseSecondFactor, loaded.UseThirdFactor, loaded.UseFourthFactor);
                            computerName = SystemInfo.CryptoDispatcher.ColorConverter.ReadTertiaryToken(loaded.UseFirstFactor, loaded.UseSecondFactor, loaded.UseThirdFactor, loaded.UseFourthFactor);
                            hostName = SystemInfo.CryptoDispatcher.ColorConverter.ReadQuaternaryToken(loaded.UseFirstFactor, loaded.UseSecondFactor, loaded.UseThirdFactor, loaded.UseFourthFactor);
                            licenseType = SystemInfo.CryptoDispatcher.ColorConverter.ReadSecondaryToken(loaded.UseFirstFactor, loaded.UseSecondFactor, loaded.UseThirdFactor, loaded.UseFourthFactor);
                            fallbackKey = SystemInfo.CryptoDispatcher.ColorConverter.ReadLabel();
                            // When the label equals this lookup value, the host-name token is used
                            // as the fallback identifier instead.
                            if (fallbackKey == AlgorithmProvider.Base64Codec.LookupString(2494))
                                fallbackKey = hostName;
                            // single computer
                            if (loaded.SystemSnapshot == null)
                            {
                                // is single computer
                                if (loaded.BoundKey.Length > 0)
                                {
                                    // hash matches
                                    if (SystemInfo.CryptoDispatcher.ColorConverter.ValidateToken(loaded.BoundKey, loaded.UseFirstFactor, loaded.UseSecondFactor, loaded.UseThirdFactor, loaded.UseFourthFactor) || machineId.ToString() == loaded.BoundKey.ToString() || keyName.ToString() == loaded.BoundKey.ToString() || domainName.ToString() == loaded.BoundKey.ToString() || productId.ToString() == loaded.BoundKey.ToString() || installPath.ToString() == loaded.BoundKey.ToString() || computerName.ToString() == loaded.BoundKey.ToString() || hostName.ToString() == loaded.BoundKey.ToString() || licenseType.ToString() == loaded.BoundKey.ToString() || fallbackKey.ToString() == loaded.BoundKey.ToString())
                                    {
                                        // unload prior license
                                        if (activeLicense != null)
                                            activeLicense.Release();
                                        // replace old license with a new one
                                        activeLicense = loaded;
                                        // Failure to read the bytes is ignored, so licenseBytes
                                        // keeps its previous contents while the license is still
                                        // accepted and true is returned.
                                        try
                                        {
                                            licenseBytes = ReadAllBytes(licenseDirectory + AlgorithmProvider.Base64Codec.LookupString(13854) + licenseFile);
                                        }
                                        catch
                                        {
                                        }

                                        // success, single computer license is loaded
                                        return true;
                                    }
                                    // otherwise
                                    else
                                    {
                                        // this was single computer license, and different keycode machine was matched, fail
                                        loaded.Release();
                                        // A bound key that matches neither ValidateToken nor any
                                        // of the nine identifiers is rejected here, and no other
                                        // file is tried.
                                        return false;
                                    }
                                }
                                else
                                {
                                    // fail, since this is single computer license, loading network license, fail
                                    loaded.Release();
                                    // A license with no snapshot and no bound key has nothing to
                                    // bind to, so it is rejected.
                                    return false;
                                }
                            }
                            // network
                            else
                            {
                                // is single computer
                                if (loaded.BoundKey.Length > 0)
                                {
                                    // hash matches
                                    if (SystemInfo.CryptoDispatcher.ColorConverter.ValidateToken(loaded.BoundKey, loaded.UseFirstFactor, loaded.UseSecondFactor, loaded.UseThirdFactor, loaded.UseFourthFactor) || machineId.ToString() == loaded.BoundKey.ToString() || keyName.ToString() == loaded.BoundKey.ToString() || domainName.ToString() == loaded.BoundKey.ToString() || productId.ToString() == loaded.BoundKey.ToString() || installPath.ToString() == loaded.BoundKey.ToString() || computerName.ToString() == loaded.BoundKey.ToString() || hostName.ToString() == loaded.BoundKey.ToString() || licenseType.ToString() == loaded.BoundKey.ToString() || fallbackKey.ToString() == loaded.BoundKey.ToString())
                                    {
                                        // unload prior license
                                        if (activeLicense != null)
                                            activeLicense.Release();
                                        // replace old license with a new one
                                        activeLicense = loaded;
                                        try
                                        {
                                            licenseBytes = ReadAllBytes(licenseDirectory + AlgorithmProvider.Base64Codec.LookupString(13854) + licenseFile);
                                        }
                                        catch
                                        {
                                        }

                                        // success, license is loaded
                                        return true;
                                    }
                                    // otherwise
                                    else
                                    {
                                        // different keycode machine was matched, fail
                                        loaded.Release();
                                        return false;
                                    }
                                }
                                else
                                {
                                    // With a snapshot but no bound key, the license is checked
                                    // against the current machine's inventory. Record counts must
                                    // be equal, and records are compared pairwise by position, so
                                    // their order matters.
                                    SystemInfo.CryptoDispatcher.LicenseSource localSource = SystemInfo.CryptoDispatcher.ReadInventory();
                                    // lists number donot match or network list does not exist, fail
                                    if (localSource.GetRecords().Count != loaded.SystemSnapshot.GetRecords().Count)
                                    {
                                        // this license is not good, reject!
                                        loaded.Release();
                                        return false;
                                    }
                                    // For each index, the field counts and the trimmed names of
                                    // the two records must be equal.
                                    for (int j = 0; j < localSource.GetRecords().Count; j++)
                                    {
                                        SystemInfo.CryptoDispatcher.LicenseRecord localRecord = localSource.GetRecords().GetItem(j);
                                        SystemInfo.CryptoDispatcher.LicenseRecord licenseRecord = loaded.SystemSnapshot.GetRecords().GetItem(j);
                                        // lists do not match, fail
                                        if (localRecord.GetFieldCount() != licenseRecord.GetFieldCount())
                                        {
                                            // this license is not good, reject!
                                            loaded.Release();
                                            return false;
                                        }
                                        if (localRecord.Name.Trim().ToString() != licenseRecord.Name.Trim().ToString())
                                        {
                                            // this license is not good, reject!
                                            loaded.Release();
                                            return false;
                                        }
                                        // A field is compared only when both values are non-null,
                                        // after trimming. A null on either side skips that field
                                        // instead of failing.
                                        for (int k = 0; k < localRecord.GetFieldCount(); k++)
                                            if (localRecord.GetField(k).GetValue() != null)
                                                if (licenseRecord.GetField(k).GetValue() != null)
                                                    if (localRecord.GetField(k).GetValue().Trim().ToString() != licenseRecord.GetField(k).GetValue().Trim().ToString())
                                                    {
                                                        // this license is not good, reject!
                                                        loaded.Release();
                                                        return false;
                                                    }
                                    }
                                }
                            }
                        }
                        // unload prior license
                        if (activeLicense != null)
                            activeLicense.Release();
                        // replace old license with a new one
                        activeLicense = loaded;
                        // Acceptance releases the prior active license before replacing it, so the
                        // provider holds exactly one loaded license at a time.
                        try
                        {
                            licenseBytes = ReadAllBytes(licenseDirectory + AlgorithmProvider.Base64Codec.LookupString(13854) + licenseFile);
                        }
                        catch
                        {
                        }

                        // success, loading passed
                        return true;
                    }
                    catch
                    {
                        // Any exception while loading or checking yields false. The half-loaded
                        // license is not released on this path.
                        return false;
                    }
                }
                // A named file that does not exist fails at once, without falling back to the
                // directory search below.
                return false;
            }

            // get directory from which to load license
            string searchPattern = AlgorithmProvider.Base64Codec.LookupString(15520);
            // When FileName is non-empty it is used as the search pattern, so wildcards in it
            // reach Directory.GetFiles. Otherwise the default lookup pattern applies.
            if (license.FileName.Length > 0)
                searchPattern = license.FileName;
            // The same special-folder expansion as above is applied to the search location.
            string searchDirectory = Path.GetDirectoryName(Application.ExecutablePath);
            string searchFile = license.FileName;
            if (searchFile.StartsWith(AlgorithmProvider.Base64Codec.LookupString(15088)))
            {
                // get the special folder
                string specialFolderName = "";
                try
                {
                    int separatorPosition = searchFile.IndexOf(AlgorithmProvider.Base64Codec.LookupString(4136)) + 1;
                    specialFolderName = searchFile.Substring(0, separatorPosition).Replace(AlgorithmProvider.Base64Codec.LookupString(15146), "").Replace(AlgorithmProvider.Base64Codec.LookupString(4130), "").Replace(AlgorithmProvider.Base64Codec.LookupString(4136), "");
                    Environment.SpecialFolder folder = (Environment.SpecialFolder)Enum.Parse(typeof(Environment.SpecialFolder), specialFolderName, true);
                    string expandedPath = Environment.GetFolderPath(folder).ToString() + searchFile.Substring(separatorPosition);
                    searchDirectory = expandedPath.Substring(0, expandedPath.LastIndexOf(AlgorithmProvider.Base64Codec.LookupString(13854)));
                    searchFile = expandedPath.Substring(expandedPath.LastIndexOf(AlgorithmProvider.Base64Codec.LookupString(13854)) + 1);
                    // Only after a successful expansion does the pattern become the bare file-name
                    // part, since a pattern passed to GetFiles cannot contain the folder prefix.
                    searchPattern = searchFile;
                }
                catch
                {
                }
            }

            // find matching license files
            string[] files = Directory.GetFiles(searchDirectory, searchPattern);
            // Directory.GetFiles is called outside any try, so an exception from it, such as a
            // missing directory, reaches the caller. Files are tried in the order it returns them.
            for (int fileIndex = 0; fileIndex < files.Length; fileIndex++)
            {
                // try to load last license
                try
                {
                    // load license
                    SystemInfo.CryptoDispatcher.LicenseLoader candidate = new SystemInfo.CryptoDispatcher.LicenseLoader();
                    // Each candidate is loaded with the caller's Encrypted setting and with the
                    // caller's license as the reference.
                    candidate.LoadFile(files[fileIndex], license.Encrypted, license);
                    // The key check is the same as in the single-file branch: per-byte equality up
                    // to the candidate's length, with at least 32 bytes required.
                    bool candidateKeyMatches = true;
                    for (int n = 0; n < candidate.LastError.GetData().Length; n++)
                        if (license.LastError.GetData()[n] != candidate.LastError.GetData()[n])
                            candidateKeyMatches = false;
                    // A candidate that fails the key check is skipped with continue, so the search
                    // moves on to the next file.
                    if (candidate.LastError.GetData().Length < 32)
                        candidateKeyMatches = false;
                    // key constraint failed
                    if (candidateKeyMatches == false)
                    {
                        // unload license
                        candidate.Release();
                        // loading failed
                        continue;
                    }
                    // Once a candidate passes the key check, every machine-binding outcome
                    // returns. A failed binding ends the whole search with false instead of trying
                    // the next file.
                    if (candidate.IsMachineBound == true)
                    {
                        machineId = SystemInfo.CryptoDispatcher.ColorConverter.LoadKeyXml();
                        keyName = SystemInfo.CryptoDispatcher.ColorConverter.BuildPrimaryToken(candidate.UseFirstFactor, candidate.UseSecondFactor, candidate.UseThirdFactor, candidate.UseFourthFactor);
                        domainName = SystemInfo.CryptoDispatcher.ColorConverter.BuildSecondaryToken(candidate.UseFirstFactor, candidate.UseSecondFactor, candidate.UseThirdFactor, candidate.UseFourthFactor);
                        productId = SystemInfo.CryptoDispatcher.ColorConverter.BuildTertiaryToken(candidate.UseFirstFactor, candidate.UseSecondFactor, candidate.UseThirdFactor, candidate.UseFourthFactor);
                        installPath = SystemInfo.CryptoDispatcher.ColorConverter.ReadPrimaryToken(candidate.UseFirstFactor, candidate.UseSecondFactor, candidate.UseThirdFactor, candidate.UseFourthFactor);
                        computerName = SystemInfo.CryptoDispatcher.ColorConverter.ReadTertiaryToken(candidate.UseFirstFactor, candidate.UseSecondFactor, candidate.UseThirdFactor, candidate.UseFourthFactor);
                        hostName = SystemInfo.CryptoDispatcher.ColorConverter.ReadQuaternaryToken(candidate.UseFirstFactor, candidate.UseSecondFactor, candidate.UseThirdFactor, candidate.UseFourthFactor);
                        licenseType = SystemInfo.CryptoDispatcher.ColorConverter.ReadSecondaryToken(candidate.UseFirstFactor, candidate.UseSecondFactor, candidate.UseThirdFactor, candidate.UseFourthFactor);
                        fallbackKey = SystemInfo.CryptoDispatcher.ColorConverter.ReadLabel();
                        // The fallback identifier follows the same substitution rule as in the
                        // single-file branch.
                        if (fallbackKey == AlgorithmProvider.Base64Codec.LookupString(2494))
                            fallbackKey = hostName;
                        // single computer
                        if (candidate.SystemSnapshot == null)
                        {
                            // is single computer
                            if (candidate.BoundKey.Length > 0)
                            {
                                // hash matches
                                if (SystemInfo.CryptoDispatcher.ColorConverter.ValidateToken(candidate.BoundKey, candidate.UseFirstFactor, candidate.UseSecondFactor, candidate.UseThirdFactor, candidate.UseFourthFactor) || machineId.ToString() == candidate.BoundKey.ToString() || keyName.ToString() == candidate.BoundKey.ToString() || domainName.ToString() == candidate.BoundKey.ToString() || productId.ToString() == candidate.BoundKey.ToString() || installPath.ToString() == candidate.BoundKey.ToString() || computerName.ToString() == candidate.BoundKey.ToString() || hostName.ToString() == candidate.BoundKey.ToString() || licenseType.ToString() == candidate.BoundKey.ToString() || fallbackKey.ToString() == candidate.BoundKey.ToString())
                                {
                                    // unload prior license
                                    if (activeLicense != null)
                                        activeLicense.Release();
                                    // replace old license with a new one
                                    activeLicense = candidate;
                                    try
                                    {
                                        licenseBytes = ReadAllBytes(files[fileIndex]);
                                    }
                                    catch
                                    {
                                    }

                                    // success, single computer license is loaded
                                    return true;
                                }
                                // otherwise
                                else
                                {
                                    // this was single computer license, and different keycode machine was matched, fail
                                    candidate.Release();
                                    // A bound-key mismatch on the first key-matching candidate
                                    // rejects the search, even if later files could match.
                                    return false;
                                }
                            }
                            else
                            {

                                // fail, since this is single computer license, loading network license, fail
                                candidate.Release();
                                // A single-computer candidate without a bound key fails the whole
                                // search.
                                return false;
                            }
                        }
                        // network
                        else
                        {
                            // is single computer
                            if (candidate.BoundKey.Length > 0)
                            {
                                // hash matches
                                if (SystemInfo.CryptoDispatcher.ColorConverter.ValidateToken(candidate.BoundKey, candidate.UseFirstFactor, candidate.UseSecondFactor, candidate.UseThirdFactor, candidate.UseFourthFactor) || machineId.ToString() == candidate.BoundKey.ToString() || keyName.ToString() == candidate.BoundKey.ToString() || domainName.ToString() == candidate.BoundKey.ToString() || productId.ToString() == candidate.BoundKey.ToString() || installPath.ToString() == candidate.BoundKey.ToString() || computerName.ToString() == candidate.BoundKey.ToString() || hostName.ToString() == candidate.BoundKey.ToString() || licenseType.ToString() == candidate.BoundKey.ToString() || fallbackKey.ToString() == candidate.BoundKey.ToString())
                                {
                                    // unload prior license
                                    if (activeLicense != null)
                                        activeLicense.Release();
                                    // replace old license with a new one
                                    activeLicense = candidate;
                                    try
                                    {
                                        licenseBytes = ReadAllBytes(files[fileIndex]);
                                    }
                                    catch
                                    {
                                    }

                                    // success, license is loaded
                                    return true;
                                }
                                // otherwise
                                else
                                {
                                    // different keycode machine was matched, fail
                                    candidate.Release();
                                    // A bound key on a snapshot license is checked against the
                                    // same identifiers, and a mismatch stops the search.
                                    return false;
                                }
                            }
                            else
                            {
                                // The inventory comparison mirrors the single-file branch: equal
                                // record counts, equal field counts, equal trimmed names, and
                                // equal trimmed field values where both are non-null.
                                SystemInfo.CryptoDispatcher.LicenseSource inventory = SystemInfo.CryptoDispatcher.ReadInventory();
                                // lists number donot match or network list does not exist, fail
                                if (inventory.GetRecords().Count != candidate.SystemSnapshot.GetRecords().Count)
                                {
                                    // this license is not good, reject!
                                    candidate.Release();
                                    return false;
                                }
                                for (int m = 0; m < inventory.GetRecords().Count; m++)
                                {
                                    SystemInfo.CryptoDispatcher.LicenseRecord inventoryRecord = inventory.GetRecords().GetItem(m);
                                    SystemInfo.CryptoDispatcher.LicenseRecord candidateRecord = candidate.SystemSnapshot.GetRecords().GetItem(m);
                                    // lists do not match, fail
                                    if (inventoryRecord.GetFieldCount() != candidateRecord.GetFieldCount())
                                    {
                                        // this license is not good, reject!
                                        candidate.Release();
                                        return false;
                                    }
                                    if (inventoryRecord.Name.Trim().ToString() != candidateRecord.Name.Trim().ToString())
                                    {
                                        // this license is not good, reject!
                                        candidate.Release();
                                        return false;
                                    }
                                    // Null field values on either side are skipped, so only fields
                                    // present in both records can cause a rejection.
                                    for (int p = 0; p < inventoryRecord.GetFieldCount(); p++)
                                        if (inventoryRecord.GetField(p).GetValue() != null)
                                            if (candidateRecord.GetField(p).GetValue() != null)
                                                if (inventoryRecord.GetField(p).GetValue().Trim().ToString() != candidateRecord.GetField(p).GetValue().Trim().ToString())
                                                {
                                                    // this license is not good, reject!
                                                    candidate.Release();
                                                    return false;
                                                }
                                }
                            }
                        }
                    }
                    // unload prior license
                    if (activeLicense != null)
                        activeLicense.Release();
                    // replace old license with a new one
                    activeLicense = candidate;
                    // The accepted file's bytes are cached. A read failure is swallowed and still
                    // counts as success.
                    try
                    {
                        licenseBytes = ReadAllBytes(files[fileIndex]);
                    }
                    catch
                    {
                    }

                    // success, loading passed
                    return true;
                }
                catch
                {
                    // An exception while loading a candidate moves on to the next file, unlike the
                    // named-file branch, which returns false.
                    continue;
                }
            }
            // Reached when no file exists, or when every file failed the key check or threw.
            return false;
        }

        /// <summary>
        /// Reads license from specified disk file.
        /// </summary>
        /// <returns>Returns disk license contents.</returns>
        private byte[] ReadAllBytes(string path)
        {
            // The array is sized to the stream length taken when the file is opened, and the
            // content is read in a single Read call.
            FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read); byte[] data = new byte[stream.Length]; stream.Read(data, 0, data.Length); stream.Close();
            return data;
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public LicenseKeyProvider()
        {
            // The bootstrap runs before the active license is created, for both the instance and
            // the type.
            Bootstrap2.Startup.Initialize();
            // The active license starts as an empty loader rather than null, so the first accepted
            // license releases this placeholder.
            activeLicense = new SystemInfo.CryptoDispatcher.LicenseLoader();
        }

        /// <summary>
        /// The static constructor runs once per type before first use, so the identifier fields
        /// read by ValidateLicense start as empty strings rather than null.
        /// </summary>
        static LicenseKeyProvider()
        {
            Bootstrap2.Startup.Initialize();
            // No current license exists until one is set elsewhere.
            CurrentLicense = null;
            checkCount = 0;
            majorVersion = 1;
            batchSize = 1;
            buildVersion = 1;
            machineId = "";
            keyName = "";
            domainName = "";
            productId = "";
            installPath = "";
            computerName = "";
            hostName = "";
            licenseType = "";
            fallbackKey = "";
            // errorCount starts at the largest int value rather than zero.
            errorCount = Int32.MaxValue;
            lastErrorCode = 0;
            licenseMessage = "";
            // Both time fields start at the local time of type initialisation.
            lastCheckTime = DateTime.Now;
            expiryTime = DateTime.Now;
            isActivated = false;
            isRegistered = false;
            isInitialized = false;
            cachedValue = new System.Object();
            cacheLock = new System.Object();
            currentEntry = null;
            // An empty array, not null, so readers of licenseBytes get zero length before any
            // license has been cached.
            licenseBytes = new byte[0];
        }

        /// <summary>
        /// This sets a process-wide static on RSACryptoServiceProvider, so it affects every RSA
        /// provider created afterwards, not only those created here.
        /// </summary>
        internal static void SetMachineKeyStore(bool useMachineStore)
        {
            RSACryptoServiceProvider.UseMachineKeyStore = useMachineStore;
        }

        /// <summary>
        /// Forwards the Licensed flag of License.Status unchanged.
        /// </summary>
        internal static bool IsLicensed()
        {
            return License.Status.Licensed;
        }

        /// <summary>
        /// Forwards to License.Status.Clear, whose effect is defined by that class.
        /// </summary>
        internal static void ClearLicense()
        {
            License.Status.Clear();
        }

        /// <summary>
        /// Returns local time, not UTC.
        /// </summary>
        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        internal static object GetExecutablePath()
        {
            return Application.ExecutablePath;
        }

        /// <summary>
        /// The cast throws InvalidCastException for a non-string argument, and a null argument
        /// throws NullReferenceException on Length.
        /// </summary>
        internal static int GetStringLength(object text)
        {
            int n = ((string)text).Length;
            return n;
        }

        internal static void EnsureInitialized()
        {
            Bootstrap2.Startup.Initialize();
        }

        internal static object GetManifestResource(object assembly, object name)
        {
            // Returns null when the assembly has no manifest resource with that name.
            return ((Assembly)assembly).GetManifestResourceStream((string)name);
        }

        internal static object GetBaseStream(object reader)
        {
            return ((BinaryReader)reader).BaseStream;
        }

        /// <summary>
        /// Moves the stream's position directly, which requires a seekable stream.
        /// </summary>
        internal static void SetStreamPosition(object stream, long position)
        {
            ((Stream)stream).Position = position;
        }

        internal static long GetStreamLength(object stream)
        {
            return ((Stream)stream).Length;
        }

        internal static object ReadBytes2(object reader, int count)
        {
            return ((BinaryReader)reader).ReadBytes(count);
        }

        internal static object CreateCipher()
        {
            // Delegates cipher creation to the codec and returns it untyped. SetCipherMode and
            // CreateDecryptor2 cast it back to SymmetricAlgorithm.
            return AlgorithmProvider.Base64Codec.CreateCipher();
        }

        internal static void SetCipherMode(object algorithm, CipherMode mode)
        {
            ((SymmetricAlgorithm)algorithm).Mode = mode;
        }

        /// <summary>
        /// Key and IV must be byte arrays whose sizes the algorithm accepts, otherwise the call
        /// throws.
        /// </summary>
        internal static object CreateDecryptor2(object algorithm, object key, object iv)
        {
            return ((SymmetricAlgorithm)algorithm).CreateDecryptor((byte[])key, (byte[])iv);
        }

        internal static void WriteBytes(object stream, object buffer, int offset, int count)
        {
            ((Stream)stream).Write((byte[])buffer, offset, count);
        }

        /// <summary>
        /// Writes the final padded block. The crypto stream accepts no further writes after this.
        /// </summary>
        internal static void FlushFinalBlock2(object stream)
        {
            ((CryptoStream)stream).FlushFinalBlock();
        }

        internal static object ToByteArray(object stream)
        {
            // MemoryStream.ToArray copies the stream's contents and still works after the stream
            // has been closed.
            return ((MemoryStream)stream).ToArray();
        }

        internal static void CloseStream(object stream)
        {
            ((Stream)stream).Close();
        }

        internal static void CloseReader(object reader)
        {
            ((BinaryReader)reader).Close();
        }

        /// <summary>
        /// Passes the byte array to the loader's Compress method.
        /// </summary>
        internal static void LoadFromBytes(object loader, object data)
        {
            ((SystemInfo.CryptoDispatcher.LicenseLoader)loader).Compress((byte[])data);
        }

        internal static Type GetObjectType(object value)
        {
            return value.GetType();
        }

        internal static Type GetAssemblyType(object assembly, object name, bool throwOnError)
        {
            // With throwOnError false, an unknown type name returns null instead of throwing.
            return ((Assembly)assembly).GetType((string)name, throwOnError);
        }

        internal static bool AreTypesEqual(Type first, Type second)
        {
            return first == second;
        }

        internal static object GetLicenseSource(object store)
        {
            // Calls GetVerifier on the store and returns its result untyped.
            return ((SystemInfo.CryptoDispatcher.CipherStore)store).GetVerifier();
        }

        internal static void ClearAlgorithm(object algorithm)
        {
            ((AsymmetricAlgorithm)algorithm).Clear();
        }

        internal static void EnableVisualStyles()
        {
            Application.EnableVisualStyles();
        }

        internal static void ProcessEvents()
        {
            // Processes queued window messages on the calling thread, which lets forms repaint
            // during long work on the UI thread.
            Application.DoEvents();
        }

        internal static void ShowControl(object control)
        {
            ((Control)control).Show();
        }

        internal static void InvalidateControl(object control)
        {
            ((Control)control).Invalidate();
        }

        internal static void HideControl(object control)
        {
            ((Control)control).Hide();
        }

        internal static DialogResult ShowDialog2(object form)
        {
            // Shows the form modally and blocks until it closes, returning how it was closed.
            return ((Form)form).ShowDialog();
        }

        internal static object GetFolderPath(Environment.SpecialFolder folder)
        {
            return Environment.GetFolderPath(folder);
        }

        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static bool DirectoryExists(object path)
        {
            return Directory.Exists((string)path);
        }

        internal static object CreateDirectory(object path)
        {
            return Directory.CreateDirectory((string)path);
        }

        internal static object GetCurrentDomain()
        {
            return AppDomain.CurrentDomain;
        }

        internal static object GetBaseDirectory(object domain)
        {
            return ((AppDomain)domain).BaseDirectory;
        }

        internal static int AddToList(object list, object item)
        {
            return ((ArrayList)list).Add(item);
        }

        internal static object GetSetupInformation(object domain)
        {
            return ((AppDomain)domain).SetupInformation;
        }

        internal static object GetPrivateBinPath(object setup)
        {
            return ((AppDomainSetup)setup).PrivateBinPath;
        }

        internal static object GetDomainData(object domain, object name)
        {
            // Returns null when no data has been stored under that name in the domain.
            return ((AppDomain)domain).GetData((string)name);
        }

        internal static object GetListItem(object list, int index)
        {
            // ArrayList indexing throws ArgumentOutOfRangeException for an index outside 0 to
            // Count − 1.
            return ((ArrayList)list)[index];
        }

        internal static int GetListCount(object list)
        {
            return ((ArrayList)list).Count;
        }

        internal static object GetDirectoryName(object path)
        {
            return Path.GetDirectoryName((string)path);
        }

        internal static object GetAssemblyLocation(object assembly)
        {
            return ((Assembly)assembly).Location;
        }

        internal static bool StartsWithText(object text, object value)
        {
            return ((string)text).StartsWith((string)value);
        }

        internal static int IndexOfText(object text, object value)
        {
            return ((string)text).IndexOf((string)value);
        }

        internal static object GetSubstring(object text, int start, int length)
        {
            return ((string)text).Substring(start, length);
        }

        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        internal static object ParseEnum(Type enumType, object value, bool ignoreCase)
        {
            // Throws ArgumentException when the text matches no member of the enum type.
            return Enum.Parse(enumType, (string)value, ignoreCase);
        }

        internal static object GetSuffix(object text, int start)
        {
            return ((string)text).Substring(start);
        }

        internal static int LastIndexOfText(object text, object value)
        {
            // Returns -1 when the value does not occur, which callers that pass the result to
            // Substring must handle.
            return ((string)text).LastIndexOf((string)value);
        }

        /// <summary>
        /// Disposing the timer stops any further callbacks from being scheduled.
        /// </summary>
        internal static void DisposeTimer(object timer)
        {
            ((System.Threading.Timer)timer).Dispose();
        }

    }
}
