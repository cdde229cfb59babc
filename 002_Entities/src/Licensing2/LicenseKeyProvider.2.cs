/*
 * Decides whether license data, given as bytes or found in a folder, becomes the provider's active
 * license. Each attempt loads a fresh LicenseLoader candidate with the request's Encrypted flag
 * and the request itself. The candidate's LastError bytes must match the request's and hold at
 * least 32 bytes. A machine-bound candidate must then match locally derived tokens or a freshly
 * read system inventory. On acceptance the previous activeLicense is released, the candidate
 * replaces it and licenseBytes is set. The token fields are state shared by both methods and are
 * overwritten on every machine-bound check.
 */
using System;
using System.Linq;
using System.Text;
using System.ComponentModel;

namespace Licensing2
{
    partial class LicenseKeyProvider : LicenseProvider
    {
        /// <summary>
        /// Loads a license from the given data and makes it the active license when it is valid.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="licenseData">The license file data.</param>
        /// <returns>true if the license was accepted; otherwise, false.</returns>
        private bool TryLoadFromBytes(SystemInfo.CryptoDispatcher.LicenseLoader request, byte[] licenseData)
        {

            // The whole check runs in one try, so any exception from loading, token building or
            // inventory reading becomes a false result instead of reaching the caller.
            try
            {
                // A new loader is built for each attempt, so a rejected candidate never disturbs
                // activeLicense; only the acceptance paths below replace it.
                SystemInfo.CryptoDispatcher.LicenseLoader candidate = new SystemInfo.CryptoDispatcher.LicenseLoader();
                // SaveFileSafe gets the raw bytes, the request's Encrypted flag and the request.
                // The checks that follow read only what it fills in: LastError, IsMachineBound,
                // BoundKey, SystemSnapshot and the four factor flags.
                candidate.SaveFileSafe(licenseData, request.Encrypted, request);
                // keyMatches stays true only when every byte of the candidate's LastError equals
                // the request's byte at the same index. Example: two 32-byte arrays that differ
                // only at index 7 leave it false.
                bool keyMatches = true;
                // The loop is bounded by the candidate's length. If the request's bytes are
                // shorter, the indexing throws and the catch at the end returns false.
                for (int i = 0; i < candidate.LastError.GetBytes().Length; i++)
                    if (candidate.LastError.GetBytes()[i] != request.LastError.GetBytes()[i]) keyMatches = false;
                // The length floor is applied after the loop. A 16-byte candidate that matches the
                // request's first 16 bytes still fails here, and so does an empty array, which the
                // loop alone would let through.
                if (candidate.LastError.GetBytes().Length < 32) keyMatches = false;
                // A rejected candidate is released before returning, and activeLicense keeps
                // whatever it held before.
                if (!keyMatches) { candidate.Release(); return false; }
                // A license that is not machine-bound skips this whole block and is accepted at
                // the end with no token or inventory check.
                if (candidate.IsMachineBound)
                {
                    // These nine fields are class state shared with TryLoadFromFolder. Each
                    // machine-bound check reassigns all of them before comparing, so values from
                    // an earlier attempt take no part.
                    machineId = SystemInfo.CryptoDispatcher.ColorConverter.LoadKeyXml();
                    // Every builder and reader gets the same four factor flags taken from the
                    // candidate, so the local values are derived under the settings stored in the
                    // license itself.
                    keyName = SystemInfo.CryptoDispatcher.ColorConverter.BuildPrimaryToken(candidate.UseFirstFactor, candidate.UseSecondFactor, candidate.UseThirdFactor, candidate.UseFourthFactor);
                    domainName = SystemInfo.CryptoDispatcher.ColorConverter.BuildSecondaryToken(candidate.UseFirstFactor, candidate.UseSecondFactor, candidate.UseThirdFactor, candidate.UseFourthFactor);
                    productId = SystemInfo.CryptoDispatcher.ColorConverter.BuildTertiaryToken(candidate.UseFirstFactor, candidate.UseSecondFactor, candidate.UseThirdFactor, candidate.UseFourthFactor);
                    installPath = SystemInfo.CryptoDispatcher.ColorConverter.ReadPrimaryToken(candidate.UseFirstFactor, candidate.UseSecondFactor, candidate.UseThirdFactor, candidate.UseFourthFactor);
                    computerName = SystemInfo.CryptoDispatcher.ColorConverter.ReadTertiaryToken(candidate.UseFirstFactor, candidate.UseSecondFactor, candidate.UseThirdFactor, candidate.UseFourthFactor);
                    hostName = SystemInfo.CryptoDispatcher.ColorConverter.ReadQuaternaryToken(candidate.UseFirstFactor, candidate.UseSecondFactor, candidate.UseThirdFactor, candidate.UseFourthFactor);
                    licenseType = SystemInfo.CryptoDispatcher.ColorConverter.ReadSecondaryToken(candidate.UseFirstFactor, candidate.UseSecondFactor, candidate.UseThirdFactor, candidate.UseFourthFactor);

                    // When the label equals the LookupString(2494) entry, hostName takes its
                    // place. That label value is therefore never compared with BoundKey.
                    fallbackKey = SystemInfo.CryptoDispatcher.ColorConverter.ReadLabel();
                    if (fallbackKey == AlgorithmProvider.Base64Codec.LookupString(2494)) fallbackKey = hostName;
                    // Two facts pick the path: whether a SystemSnapshot exists and whether
                    // BoundKey is non-empty. No snapshot with an empty key rejects. A non-empty
                    // key is judged by tokens in both branches. Only a snapshot with an empty key
                    // reaches the inventory comparison.
                    if (candidate.SystemSnapshot == null)
                    {
                        // Without a snapshot, BoundKey is the only thing tying the license to this
                        // machine, so an empty BoundKey leads straight to the rejecting else.
                        if (candidate.BoundKey.Length > 0)
                        {
                            bool tokenValid;
                            // If ValidateToken says no, the condition below still accepts when
                            // BoundKey's string form equals any of the nine local values. Those
                            // comparisons use C# string ==, which is ordinal and case-sensitive.
                            tokenValid = SystemInfo.CryptoDispatcher.ColorConverter.ValidateToken(candidate.BoundKey, candidate.UseFirstFactor, candidate.UseSecondFactor, candidate.UseThirdFactor, candidate.UseFourthFactor);
                            if (tokenValid || machineId.ToString() == candidate.BoundKey.ToString() || keyName.ToString() == candidate.BoundKey.ToString() || domainName.ToString() == candidate.BoundKey.ToString() || productId.ToString() == candidate.BoundKey.ToString() || installPath.ToString() == candidate.BoundKey.ToString() || computerName.ToString() == candidate.BoundKey.ToString() || hostName.ToString() == candidate.BoundKey.ToString() || licenseType.ToString() == candidate.BoundKey.ToString() || fallbackKey.ToString() == candidate.BoundKey.ToString())
                            {
                                // The old active license is released before its reference is
                                // overwritten. Assigning first would drop the only reference
                                // without calling Release.
                                if (activeLicense != null) activeLicense.Release();
                                activeLicense = candidate;
                                // licenseBytes now refers to the caller's own array, not a copy,
                                // so later writes to that array show through the field.
                                try { licenseBytes = licenseData; }
                                catch { ; }
                                return true;
                            }
                            else
                            {
                                // A failed token check returns false at once; no inventory
                                // comparison is tried as a fallback.
                                candidate.Release();
                                return false;
                            }
                        }
                        else
                        {
                            candidate.Release();
                            return false;
                        }
                                           
                    }
                    else
                    {
                        // With a snapshot present, a non-empty BoundKey still takes priority. Its
                        // token result decides alone and the inventory below is never read.
                        if (candidate.BoundKey.Length > 0)
                        {
                            bool tokenValid;
                            tokenValid = SystemInfo.CryptoDispatcher.ColorConverter.ValidateToken(candidate.BoundKey, candidate.UseFirstFactor, candidate.UseSecondFactor, candidate.UseThirdFactor, candidate.UseFourthFactor);
                            // Same acceptance rule as the no-snapshot branch: ValidateToken or an
                            // exact string match against any of the nine local values.
                            if (tokenValid || machineId.ToString() == candidate.BoundKey.ToString() || keyName.ToString() == candidate.BoundKey.ToString() || domainName.ToString() == candidate.BoundKey.ToString() || productId.ToString() == candidate.BoundKey.ToString() || installPath.ToString() == candidate.BoundKey.ToString() || computerName.ToString() == candidate.BoundKey.ToString() || hostName.ToString() == candidate.BoundKey.ToString() || licenseType.ToString() == candidate.BoundKey.ToString() || fallbackKey.ToString() == candidate.BoundKey.ToString())
                            {
                                if (activeLicense != null) activeLicense.Release();
                                activeLicense = candidate;
                                try { licenseBytes = licenseData; }
                                catch { ; }
                                return true;
                            }
                            else
                            {
                                candidate.Release();
                                return false;
                            }
                        }
                        // System Check
                        SystemInfo.CryptoDispatcher.LicenseSource currentSystem;
                        // Reached only with a snapshot and an empty BoundKey. The live inventory
                        // is read on every call and compared by position with the stored snapshot,
                        // so records must appear in the same order in both.
                        currentSystem = SystemInfo.CryptoDispatcher.ReadInventory();
                        // Unequal record counts reject before any record is read. This also keeps
                        // GetAt on the snapshot within range in the loop below.
                        if (currentSystem.GetRecords().Count != candidate.SystemSnapshot.GetRecords().Count)
                        {
                            candidate.Release();
                            return false;
                        }
                        for (int recordIndex = 0; recordIndex < currentSystem.GetRecords().Count; recordIndex++)
                        {
                            SystemInfo.CryptoDispatcher.LicenseRecord currentRecord;
                            SystemInfo.CryptoDispatcher.LicenseRecord licensedRecord;
                            currentRecord = currentSystem.GetRecords().GetAt(recordIndex);
                            licensedRecord = candidate.SystemSnapshot.GetRecords().GetAt(recordIndex);
                            // Equal value counts let the inner loop index both records with the
                            // same valueIndex.
                            if (currentRecord.GetValueCount() != licensedRecord.GetValueCount())
                            {
                                candidate.Release();
                                return false;
                            }
                            // Record names must match after trimming surrounding whitespace only.
                            // Case and inner characters still count, so "X1 " matches "X1" but not
                            // "x1".
                            if (currentRecord.Name.Trim().ToString() != licensedRecord.Name.Trim().ToString())
                            {
                                candidate.Release();
                                return false;
                            }
                            // A value counts only when the live text is non-null; then the stored
                            // text must be non-null and equal after trimming. A null live value is
                            // skipped whatever the snapshot holds. Example: live ["A ", null]
                            // against stored ["A", "B"] passes, while live ["A"] against stored
                            // [null] fails.
                            for (int valueIndex = 0; valueIndex < currentRecord.GetValueCount(); valueIndex++)
                                if (currentRecord.GetValue(valueIndex).GetText() != null &&
                                        (licensedRecord.GetValue(valueIndex).GetText() == null ||
                                            currentRecord.GetValue(valueIndex).GetText().Trim().ToString() !=
                                                licensedRecord.GetValue(valueIndex).GetText().Trim().ToString()))
                                {
                                    candidate.Release();
                                    return false;
                                }
                        }
                                
                    }
                }
                // Reached by licenses that are not machine-bound and by snapshot licenses whose
                // inventory matched record for record. Old license released, candidate adopted,
                // caller's bytes kept.
                if (activeLicense != null) activeLicense.Release();
                activeLicense = candidate;
                try { licenseBytes = licenseData; }
                catch { ; }
                return true;
            }
            catch (Exception)
            {
                // Any exception in the checks yields false and leaves activeLicense and
                // licenseBytes as they were.
                return false;
            }
        }

        /// <summary>
        /// Searches the folder for license files.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="folder">The folder to search for license files.</param>
        /// <returns>true if a license was accepted; otherwise, false.</returns>
        private bool TryLoadFromFolder(SystemInfo.CryptoDispatcher.LicenseLoader request, string folder)
        {
            // A non-empty FileName that does not contain the LookupString(902) entry names one
            // file to load directly. An empty FileName, or one containing that entry, falls
            // through to the directory search, where FileName serves as the search pattern.
            if (request.FileName.Length > 0 && request.FileName.IndexOf(AlgorithmProvider.Base64Codec.LookupString(902)) < 0)
            {
                // The path joins folder, the LookupString(13854) entry and FileName. A missing
                // file returns false without falling back to a search.
                if (System.IO.File.Exists(folder + AlgorithmProvider.Base64Codec.LookupString(13854) + request.FileName))
                {
                    // This path repeats the checks of TryLoadFromBytes but loads by path with
                    // LoadFile; any exception from loading or checking returns false.
                    try
                    {
                        SystemInfo.CryptoDispatcher.LicenseLoader candidate = new SystemInfo.CryptoDispatcher.LicenseLoader();
                        candidate.LoadFile(folder + AlgorithmProvider.Base64Codec.LookupString(13854) + request.FileName, request.Encrypted, request);
                        // Same key rule: every candidate LastError byte must equal the request's
                        // at that index, and the array must hold at least 32 bytes.
                        bool keyMatches = true;
                        for (int i = 0; i < candidate.LastError.GetBytes().Length; i++)
                            if (candidate.LastError.GetBytes()[i] != request.LastError.GetBytes()[i]) keyMatches = false;
                        if (candidate.LastError.GetBytes().Length < 32) keyMatches = false;
                        if (!keyMatches) { candidate.Release(); return false; }
                        if (candidate.IsMachineBound)
                        {
                            // Reassigns the shared token fields for this candidate before any
                            // comparison uses them.
                            machineId = SystemInfo.CryptoDispatcher.ColorConverter.LoadKeyXml();
                            keyName = SystemInfo.CryptoDispatcher.ColorConverter.BuildPrimaryToken(candidate.UseFirstFactor, candidate.UseSecondFactor, candidate.UseThirdFactor, candidate.UseFourthFactor);
                            domainName = SystemInfo.CryptoDispatcher.ColorConverter.BuildSecondaryToken(candidate.UseFirstFactor, candidate.UseSecondFactor, candidate.UseThirdFactor, candidate.UseFourthFactor);
                            productId = SystemInfo.CryptoDispatcher.ColorConverter.BuildTertiaryToken(candidate.UseFirstFactor, candidate.UseSecondFactor, candidate.UseThirdFactor, candidate.UseFourthFactor);
                            installPath = SystemInfo.CryptoDispatcher.ColorConverter.ReadPrimaryToken(candidate.UseFirstFactor, candidate.UseSecondFactor, candidate.UseThirdFactor, candidate.UseFourthFactor);
                            computerName = SystemInfo.CryptoDispatcher.ColorConverter.ReadTertiaryToken(candidate.UseFirstFactor, candidate.UseSecondFactor, candidate.UseThirdFactor, candidate.UseFourthFactor);
                            hostName = SystemInfo.CryptoDispatcher.ColorConverter.ReadQuaternaryToken(candidate.UseFirstFactor, candidate.UseSecondFactor, candidate.UseThirdFactor, candidate.UseFourthFactor);
                            licenseType = SystemInfo.CryptoDispatcher.ColorConverter.ReadSecondaryToken(candidate.UseFirstFactor, candidate.UseSecondFactor, candidate.UseThirdFactor, candidate.UseFourthFactor);


                            fallbackKey = SystemInfo.CryptoDispatcher.ColorConverter.ReadLabel();
                            if (fallbackKey == AlgorithmProvider.Base64Codec.LookupString(2494)) fallbackKey = hostName;
                            // Same path choice as in TryLoadFromBytes: no snapshot needs a
                            // non-empty BoundKey, a non-empty BoundKey decides by tokens, and only
                            // a snapshot with an empty BoundKey compares the inventory.
                            if (candidate.SystemSnapshot == null)
                            {
                                if (candidate.BoundKey.Length > 0)
                                {
                                    bool tokenValid;
                                    // Accepts on ValidateToken or on an exact match between
                                    // BoundKey's string and any of the nine local values.
                                    tokenValid = SystemInfo.CryptoDispatcher.ColorConverter.ValidateToken(candidate.BoundKey, candidate.UseFirstFactor, candidate.UseSecondFactor, candidate.UseThirdFactor, candidate.UseFourthFactor);
                                    if (tokenValid || machineId.ToString() == candidate.BoundKey.ToString() || keyName.ToString() == candidate.BoundKey.ToString() || domainName.ToString() == candidate.BoundKey.ToString() || productId.ToString() == candidate.BoundKey.ToString() || installPath.ToString() == candidate.BoundKey.ToString() || computerName.ToString() == candidate.BoundKey.ToString() || hostName.ToString() == candidate.BoundKey.ToString() || licenseType.ToString() == candidate.BoundKey.ToString() || fallbackKey.ToString() == candidate.BoundKey.ToString())
                                    {
                                        if (activeLicense != null) activeLicense.Release();
                                        activeLicense = candidate;
                                        // On acceptance the file is read again with ReadAllBytes
                                        // from the same path. A failure in that read is swallowed,
                                        // so the license stays active and licenseBytes keeps its
                                        // earlier value.
                                        try { licenseBytes = ReadAllBytes(folder + AlgorithmProvider.Base64Codec.LookupString(13854) + request.FileName); }
                                        catch { ; }
                                        return true;
                                    }
                                    else
                                    {
                                        candidate.Release();
                                        return false;
                                    }
                                }
                                else
                                {
                                    // Without a snapshot, an empty BoundKey leaves nothing to bind
                                    // against, so the file is rejected.
                                    candidate.Release();
                                    return false;
                                }

                            }
                            else
                            {
                                if (candidate.BoundKey.Length > 0)
                                {
                                    bool tokenValid;
                                    tokenValid = SystemInfo.CryptoDispatcher.ColorConverter.ValidateToken(candidate.BoundKey, candidate.UseFirstFactor, candidate.UseSecondFactor, candidate.UseThirdFactor, candidate.UseFourthFactor);
                                    // With a snapshot present, a non-empty BoundKey still decides
                                    // alone and the inventory is skipped.
                                    if (tokenValid || machineId.ToString() == candidate.BoundKey.ToString() || keyName.ToString() == candidate.BoundKey.ToString() || domainName.ToString() == candidate.BoundKey.ToString() || productId.ToString() == candidate.BoundKey.ToString() || installPath.ToString() == candidate.BoundKey.ToString() || computerName.ToString() == candidate.BoundKey.ToString() || hostName.ToString() == candidate.BoundKey.ToString() || licenseType.ToString() == candidate.BoundKey.ToString() || fallbackKey.ToString() == candidate.BoundKey.ToString())
                                    {
                                        if (activeLicense != null) activeLicense.Release();
                                        activeLicense = candidate;
                                        try { licenseBytes = ReadAllBytes(folder + AlgorithmProvider.Base64Codec.LookupString(13854) + request.FileName); }
                                        catch { ; }
                                        return true;
                                    }
                                    else
                                    {
                                        candidate.Release();
                                        return false;
                                    }
                                }
                                // System Check
                                SystemInfo.CryptoDispatcher.LicenseSource currentSystem;
                                // The live inventory is compared by position with the stored
                                // snapshot, using the same count, trimmed-name and non-null-value
                                // rules as TryLoadFromBytes.
                                currentSystem = SystemInfo.CryptoDispatcher.ReadInventory();
                                if (currentSystem.GetRecords().Count != candidate.SystemSnapshot.GetRecords().Count)
                                {
                                    candidate.Release();
                                    return false;
                                }
                                for (int recordIndex = 0; recordIndex < currentSystem.GetRecords().Count; recordIndex++)
                                {
                                    SystemInfo.CryptoDispatcher.LicenseRecord currentRecord;
                                    SystemInfo.CryptoDispatcher.LicenseRecord licensedRecord;
                                    currentRecord = currentSystem.GetRecords().GetAt(recordIndex);
                                    licensedRecord = candidate.SystemSnapshot.GetRecords().GetAt(recordIndex);
                                    if (currentRecord.GetValueCount() != licensedRecord.GetValueCount())
                                    {
                                        candidate.Release();
                                        return false;
                                    }
                                    if (currentRecord.Name.Trim().ToString() != licensedRecord.Name.Trim().ToString())
                                    {
                                        candidate.Release();
                                        return false;
                                    }
                                    for (int valueIndex = 0; valueIndex < currentRecord.GetValueCount(); valueIndex++)
                                        if (currentRecord.GetValue(valueIndex).GetText() != null &&
                                                (licensedRecord.GetValue(valueIndex).GetText() == null ||
                                                    currentRecord.GetValue(valueIndex).GetText().Trim().ToString() !=
                                                        licensedRecord.GetValue(valueIndex).GetText().Trim().ToString()))
                                        {
                                            candidate.Release();
                                            return false;
                                        }
                                }

                            }
                        }
                        // Reached by licenses that are not machine-bound or whose inventory
                        // matched. The old license is released before the candidate replaces it.
                        if (activeLicense != null) activeLicense.Release();
                        activeLicense = candidate;
                        try { licenseBytes = ReadAllBytes(folder + AlgorithmProvider.Base64Codec.LookupString(13854) + request.FileName); }
                        catch { ; }
                        return true;
                    }
                    catch (Exception) {

                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            // In search mode the pattern defaults to the LookupString(15520) entry. It is replaced
            // by FileName when one is given, so FileName acts as the search pattern passed to
            // Directory.GetFiles.
            string searchPattern;
            searchPattern = AlgorithmProvider.Base64Codec.LookupString(15520);
            if (request.FileName.Length > 0) searchPattern = request.FileName;

            string[] licenseFiles;
            // Directory.GetFiles is outside any try, so a missing or unreadable folder throws to
            // the caller instead of returning false.
            licenseFiles = System.IO.Directory.GetFiles(folder, searchPattern);
            // Each file gets its own loader. A file whose key bytes mismatch, or whose attempt
            // throws, is skipped and the next one is tried.
            for (int fileIndex = 0; fileIndex < licenseFiles.Length; fileIndex++)
            {
                try
                {

                SystemInfo.CryptoDispatcher.LicenseLoader candidate = new SystemInfo.CryptoDispatcher.LicenseLoader();
                candidate.LoadFile(licenseFiles[fileIndex], request.Encrypted, request);
                bool keyMatches = true;
                // The same byte rule, written request-first. An index past the end of the
                // request's bytes throws, and the catch below moves on to the next file.
                for (int i = 0; i < candidate.LastError.GetBytes().Length; i++)
                    if (request.LastError.GetBytes()[i] != candidate.LastError.GetBytes()[i]) keyMatches = false;
                if (candidate.LastError.GetBytes().Length < 32) keyMatches = false;
                if (!keyMatches) { candidate.Release(); continue; }

                        // Once a file passes the key check, a machine-bound rejection returns
                        // false for the whole search instead of continuing. Example: if files A
                        // and B both match the key and A's BoundKey fails, B is never loaded.
                        if (candidate.IsMachineBound)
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
                            if (fallbackKey == AlgorithmProvider.Base64Codec.LookupString(2494)) fallbackKey = hostName;
                            if (candidate.SystemSnapshot == null)
                            {
                                if (candidate.BoundKey.Length > 0)
                                {
                                    bool tokenValid;
                                    // Accepts on ValidateToken or an exact string match against
                                    // any of the nine local values reassigned above for this file.
                                    tokenValid = SystemInfo.CryptoDispatcher.ColorConverter.ValidateToken(candidate.BoundKey, candidate.UseFirstFactor, candidate.UseSecondFactor, candidate.UseThirdFactor, candidate.UseFourthFactor);
                                    if (tokenValid || machineId.ToString() == candidate.BoundKey.ToString() || keyName.ToString() == candidate.BoundKey.ToString() || domainName.ToString() == candidate.BoundKey.ToString() || productId.ToString() == candidate.BoundKey.ToString() || installPath.ToString() == candidate.BoundKey.ToString() || computerName.ToString() == candidate.BoundKey.ToString() || hostName.ToString() == candidate.BoundKey.ToString() || licenseType.ToString() == candidate.BoundKey.ToString() || fallbackKey.ToString() == candidate.BoundKey.ToString())
                                    {
                                        if (activeLicense != null) activeLicense.Release();
                                        activeLicense = candidate;
                                        // Bytes are re-read from the matched file's path; a failed
                                        // read leaves licenseBytes unchanged but the license
                                        // active.
                                        try { licenseBytes = ReadAllBytes(licenseFiles[fileIndex]); }
                                        catch { ; }
                                        return true;
                                    }
                                    else
                                    {
                                        candidate.Release();
                                        return false;
                                    }
                                }
                                else
                                {
                                    // An empty BoundKey without a snapshot ends the search with
                                    // false rather than moving to the next file.
                                    candidate.Release();
                                    return false;
                                }

                            }
                            else
                            {
                                if (candidate.BoundKey.Length > 0)
                                {
                                    bool tokenValid;
                                    tokenValid = SystemInfo.CryptoDispatcher.ColorConverter.ValidateToken(candidate.BoundKey, candidate.UseFirstFactor, candidate.UseSecondFactor, candidate.UseThirdFactor, candidate.UseFourthFactor);
                                    if (tokenValid || machineId.ToString() == candidate.BoundKey.ToString() || keyName.ToString() == candidate.BoundKey.ToString() || domainName.ToString() == candidate.BoundKey.ToString() || productId.ToString() == candidate.BoundKey.ToString() || installPath.ToString() == candidate.BoundKey.ToString() || computerName.ToString() == candidate.BoundKey.ToString() || hostName.ToString() == candidate.BoundKey.ToString() || licenseType.ToString() == candidate.BoundKey.ToString() || fallbackKey.ToString() == candidate.BoundKey.ToString())
                                    {
                                        if (activeLicense != null) activeLicense.Release();
                                        activeLicense = candidate;
                                        try { licenseBytes = ReadAllBytes(licenseFiles[fileIndex]); }
                                        catch { ; }
                                        return true;
                                    }
                                    else
                                    {
                                        candidate.Release();
                                        return false;
                                    }
                                }
                                // System Check
                                SystemInfo.CryptoDispatcher.LicenseSource currentSystem;
                                // Inventory comparison for a searched file, by the same positional
                                // rules. Any mismatch ends the whole search with false.
                                currentSystem = SystemInfo.CryptoDispatcher.ReadInventory();
                                if (currentSystem.GetRecords().Count != candidate.SystemSnapshot.GetRecords().Count)
                                {
                                    candidate.Release();
                                    return false;
                                }
                                for (int recordIndex = 0; recordIndex < currentSystem.GetRecords().Count; recordIndex++)
                                {
                                    SystemInfo.CryptoDispatcher.LicenseRecord currentRecord;
                                    SystemInfo.CryptoDispatcher.LicenseRecord licensedRecord;
                                    currentRecord = currentSystem.GetRecords().GetAt(recordIndex);
                                    licensedRecord = candidate.SystemSnapshot.GetRecords().GetAt(recordIndex);
                                    if (currentRecord.GetValueCount() != licensedRecord.GetValueCount())
                                    {
                                        candidate.Release();
                                        return false;
                                    }
                                    if (currentRecord.Name.Trim().ToString() != licensedRecord.Name.Trim().ToString())
                                    {
                                        candidate.Release();
                                        return false;
                                    }
                                    for (int valueIndex = 0; valueIndex < currentRecord.GetValueCount(); valueIndex++)
                                        if (currentRecord.GetValue(valueIndex).GetText() != null &&
                                                (licensedRecord.GetValue(valueIndex).GetText() == null ||
                                                    currentRecord.GetValue(valueIndex).GetText().Trim().ToString() !=
                                                        licensedRecord.GetValue(valueIndex).GetText().Trim().ToString()))
                                        {
                                            candidate.Release();
                                            return false;
                                        }
                                }

                            }
                        }
                        // The first file that passes every applicable check becomes active and the
                        // search stops; later files are not examined.
                        if (activeLicense != null) activeLicense.Release();
                        activeLicense = candidate;
                        try { licenseBytes = ReadAllBytes(licenseFiles[fileIndex]); }
                        catch { ; }
                        return true;
                    }
                    catch {
                        // An exception anywhere in one file's attempt, including token building or
                        // inventory reading, moves on to the next file instead of ending the
                        // search.
                        continue;
                    }
            }
            // Reached when no file matched the pattern or every file was skipped by the key check
            // or an exception; activeLicense is then unchanged.
            return false;
        }
    }
}
