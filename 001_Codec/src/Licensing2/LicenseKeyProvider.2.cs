/*
 * Checks a candidate license, given either as raw bytes or as files in a directory, against a
 * reference DataHelper `e`, and on success makes it the provider's current license. Each path
 * loads the candidate into a fresh DataHelper `t` and compares its key bytes with `e`'s. If
 * `t.IsTransferable`, it then needs either a product name matching one of several values from
 * AttributeNames, or a policy whose nodes match the local inventory. Acceptance flushes the
 * previous `activeLicense`, stores `t` there and keeps the raw bytes in `licenseBytes`. The key
 * fields (`baseKey`, `keyDigestOne` and the rest) are shared state that every transferable check
 * overwrites.
 */
using System;
using System.Linq;
using System.Text;
namespace Licensing2
{
using System.ComponentModel;
partial class LicenseKeyProvider : System.ComponentModel.LicenseProvider
	{
    /// <summary>
    /// Validates an in-memory license `o` using `e` as the reference. It returns true only after
    /// storing the decoded license in `activeLicense`, and returns false on any rejection or
    /// exception. The caller's `e` supplies the compression flag and acts as the context for
    /// decoding.
    /// </summary>
    private bool ValidateLicenseBytes(Codec.AesCipher.DataHelper e, byte[] o)
    {
        try
        {

            // A new helper is used for each attempt, so a rejected candidate never touches
            // `activeLicense` until every check has passed.
            Codec.AesCipher.DataHelper t = new Codec.AesCipher.DataHelper();
            t.TryProcessBytes(o, e.IsCompressed, e);
            bool u = true;
            // The loop runs over `t`'s key length and indexes `e`'s key with the same positions.
            // For example, a 32-byte `t` key that equals the first 32 bytes of a 40-byte `e` key
            // passes. If `e`'s key is shorter than `t`'s, the indexing throws and the outer catch
            // returns false.
            for (int v = 0; v < t.KeyHolder.GetBytes().Length; v++) if (t.KeyHolder.GetBytes()[v] != e.KeyHolder.GetBytes()[v]) u = false;
            // The length floor is applied after the byte loop, so a key shorter than 32 bytes is
            // rejected even when every byte matched.
            if (t.KeyHolder.GetBytes().Length < 32) u = false;
            // Rejected candidates are flushed before returning, so their cached state is released.
            if (!u) { t.FlushCache(); return false; }
            // Only transferable licenses go through the product-name or inventory checks. A
            // non-transferable one that passed the key check is accepted directly at the end of
            // the method.
            if (t.IsTransferable)
            {
                // All nine candidate values are recomputed from the license's four flags on every
                // transferable check, so the fields always reflect the latest candidate, even if
                // it is later rejected.
                baseKey = Codec.AesCipher.AttributeNames.LoadCachedValue();
                keyDigestOne = Codec.AesCipher.AttributeNames.ComposeFirstKey(t.AllowRemoteAccess, t.IsExpired, t.AllowMultipleSessions, t.IsActivated2);
                keyDigestTwo = Codec.AesCipher.AttributeNames.ComposeSecondKey(t.AllowRemoteAccess, t.IsExpired, t.AllowMultipleSessions, t.IsActivated2);
                customerKey = Codec.AesCipher.AttributeNames.ComposeThirdKey(t.AllowRemoteAccess, t.IsExpired, t.AllowMultipleSessions, t.IsActivated2);
                companyName = Codec.AesCipher.AttributeNames.ResolveFirstKey(t.AllowRemoteAccess, t.IsExpired, t.AllowMultipleSessions, t.IsActivated2);
                activationKey = Codec.AesCipher.AttributeNames.ResolveThirdKey(t.AllowRemoteAccess, t.IsExpired, t.AllowMultipleSessions, t.IsActivated2);
                fallbackKey2 = Codec.AesCipher.AttributeNames.ResolveFourthKey(t.AllowRemoteAccess, t.IsExpired, t.AllowMultipleSessions, t.IsActivated2);
                WkiftSClQM = Codec.AesCipher.AttributeNames.ResolveSecondKey(t.AllowRemoteAccess, t.IsExpired, t.AllowMultipleSessions, t.IsActivated2);
                fallbackKey = Codec.AesCipher.AttributeNames.LoadLabel();
                // When the loaded label equals this table entry, `fallbackKey2` takes its place in
                // the comparison list below.
                if (fallbackKey == AesProvider.StringTable.GetString(1710)) fallbackKey = fallbackKey2;
                // With no policy, a product name is required, and an empty name is a rejection.
                if (t.Policy == null)
                {
                    if (t.ProductName.Length > 0)
                    {
                        // The name passes if CheckAccess accepts it with the four flags, or if it
                        // equals any of the nine computed values as strings. One match is enough.
                        if (Codec.AesCipher.AttributeNames.CheckAccess(t.ProductName, t.AllowRemoteAccess, t.IsExpired, t.AllowMultipleSessions, t.IsActivated2) || baseKey.ToString() == t.ProductName.ToString() || keyDigestOne.ToString() == t.ProductName.ToString() || keyDigestTwo.ToString() == t.ProductName.ToString() || customerKey.ToString() == t.ProductName.ToString() || companyName.ToString() == t.ProductName.ToString() || activationKey.ToString() == t.ProductName.ToString() || fallbackKey2.ToString() == t.ProductName.ToString() || WkiftSClQM.ToString() == t.ProductName.ToString() || fallbackKey.ToString() == t.ProductName.ToString())
                        {
                            // The old license is flushed before being replaced, so only one
                            // license holds cached state at a time.
                            if (activeLicense != null) activeLicense.FlushCache();
                            // `licenseBytes` keeps the caller's array itself, not a copy.
                            activeLicense = t; try { licenseBytes = o; } catch { }
                            return true;
                        }
                        else { t.FlushCache(); return false; }
                    }
                    else { t.FlushCache(); return false; }
                }
                else
                {
                    // When a policy exists and a product name is present, the same name test
                    // decides the result and the policy is not consulted.
                    if (t.ProductName.Length > 0)
                    {
                        if (Codec.AesCipher.AttributeNames.CheckAccess(t.ProductName, t.AllowRemoteAccess, t.IsExpired, t.AllowMultipleSessions, t.IsActivated2) || baseKey.ToString() == t.ProductName.ToString() || keyDigestOne.ToString() == t.ProductName.ToString() || keyDigestTwo.ToString() == t.ProductName.ToString() || customerKey.ToString() == t.ProductName.ToString() || companyName.ToString() == t.ProductName.ToString() || activationKey.ToString() == t.ProductName.ToString() || fallbackKey2.ToString() == t.ProductName.ToString() || WkiftSClQM.ToString() == t.ProductName.ToString() || fallbackKey.ToString() == t.ProductName.ToString())
                        {
                            if (activeLicense != null) activeLicense.FlushCache();
                            activeLicense = t; try { licenseBytes = o; } catch { }
                            return true;
                        }
                        else { t.FlushCache(); return false; }
                    }
                    else
                    {
                        // With a policy and an empty product name, the policy must match the
                        // freshly collected inventory node for node.
                        Codec.AesCipher.ConfigContext w = Codec.AesCipher.CollectInventory();
                        // The node counts must be equal. Nodes are compared by position, so the
                        // same nodes in a different order fail.
                        if (w.Nodes().Count != t.Policy.Nodes().Count) { t.FlushCache(); return false; }
                        for (int x = 0; x < w.Nodes().Count; x++)
                        {
                            Codec.AesCipher.ConfigSection y = w.Nodes().GetAt(x);
                            Codec.AesCipher.ConfigSection z = t.Policy.Nodes().GetAt(x);
                            // Each node pair must have the same number of attributes and the same
                            // trimmed name.
                            if (y.AttributeCount() != z.AttributeCount()) { t.FlushCache(); return false; }
                            if (y.Name.Trim().ToString() != z.Name.Trim().ToString()) { t.FlushCache(); return false; }
                            // Attribute values are compared trimmed, and only when both sides are
                            // non-null. A null on either side skips that attribute, and " A "
                            // matches "A".
                            for (int aa = 0; aa < y.AttributeCount(); aa++) if (y.GetAttribute(aa).GetValue() != null && z.GetAttribute(aa).GetValue() != null && y.GetAttribute(aa).GetValue().Trim().ToString() != z.GetAttribute(aa).GetValue().Trim().ToString()) { t.FlushCache(); return false; }
                        }
                    }
                }
            }
            // This is reached by a non-transferable license, or by a transferable one whose
            // inventory comparison passed.
            if (activeLicense != null) activeLicense.FlushCache();
            activeLicense = t; try { licenseBytes = o; } catch { }
            return true;
        }
        catch (System.Exception ) { return false; }

    }

    /// <summary>
    /// Looks for a license file in directory `o`. It tries one named file when `e.CustomerEmail` is
    /// a plain name, and otherwise searches with a pattern. It returns true after installing the
    /// first acceptable file.
    /// </summary>
    private bool ValidateLicenseFile(Codec.AesCipher.DataHelper e, string o)
    {
        // A non-empty `CustomerEmail` that lacks this table substring is used as an exact file
        // name. Only that one file is tried.
        if (e.CustomerEmail.Length > 0 && e.CustomerEmail.IndexOf(AesProvider.StringTable.GetString(14748)) < 0)
        {
            // The path is built as directory, then a table separator string, then the name. A
            // missing file returns false without searching the directory.
            if (System.IO.File.Exists(o + AesProvider.StringTable.GetString(13076) + e.CustomerEmail))
            {
                try
                {
                    Codec.AesCipher.DataHelper t = new Codec.AesCipher.DataHelper();
                    // The file is read and decoded with `e`'s compression flag and `e` as the
                    // context, the same as the byte path.
                    t.ReadAndProcessFile(o + AesProvider.StringTable.GetString(13076) + e.CustomerEmail, e.IsCompressed, e);
                    bool u = true;
                    // The key check works the same way as in the byte path: `t`'s length drives
                    // the loop, and an exception here lands in the catch below and returns false.
                    for (int v = 0; v < t.KeyHolder.GetBytes().Length; v++) if (t.KeyHolder.GetBytes()[v] != e.KeyHolder.GetBytes()[v]) u = false;
                    if (t.KeyHolder.GetBytes().Length < 32) u = false;
                    if (!u) { t.FlushCache(); return false; }
                    // The transferable checks repeat the byte-path rules: either a product-name
                    // match, or, with a policy and an empty name, an inventory match.
                    if (t.IsTransferable)
                    {
                        baseKey = Codec.AesCipher.AttributeNames.LoadCachedValue();
                        keyDigestOne = Codec.AesCipher.AttributeNames.ComposeFirstKey(t.AllowRemoteAccess, t.IsExpired, t.AllowMultipleSessions, t.IsActivated2);
                        keyDigestTwo = Codec.AesCipher.AttributeNames.ComposeSecondKey(t.AllowRemoteAccess, t.IsExpired, t.AllowMultipleSessions, t.IsActivated2);
                        customerKey = Codec.AesCipher.AttributeNames.ComposeThirdKey(t.AllowRemoteAccess, t.IsExpired, t.AllowMultipleSessions, t.IsActivated2);
                        companyName = Codec.AesCipher.AttributeNames.ResolveFirstKey(t.AllowRemoteAccess, t.IsExpired, t.AllowMultipleSessions, t.IsActivated2);
                        activationKey = Codec.AesCipher.AttributeNames.ResolveThirdKey(t.AllowRemoteAccess, t.IsExpired, t.AllowMultipleSessions, t.IsActivated2);
                        fallbackKey2 = Codec.AesCipher.AttributeNames.ResolveFourthKey(t.AllowRemoteAccess, t.IsExpired, t.AllowMultipleSessions, t.IsActivated2);
                        WkiftSClQM = Codec.AesCipher.AttributeNames.ResolveSecondKey(t.AllowRemoteAccess, t.IsExpired, t.AllowMultipleSessions, t.IsActivated2);
                        fallbackKey = Codec.AesCipher.AttributeNames.LoadLabel();
                        if (fallbackKey == AesProvider.StringTable.GetString(1710)) fallbackKey = fallbackKey2;
                        // With no policy and an empty product name, the file is rejected.
                        if (t.Policy == null)
                        {
                            if (t.ProductName.Length > 0)
                            {
                                if (Codec.AesCipher.AttributeNames.CheckAccess(t.ProductName, t.AllowRemoteAccess, t.IsExpired, t.AllowMultipleSessions, t.IsActivated2) || baseKey.ToString() == t.ProductName.ToString() || keyDigestOne.ToString() == t.ProductName.ToString() || keyDigestTwo.ToString() == t.ProductName.ToString() || customerKey.ToString() == t.ProductName.ToString() || companyName.ToString() == t.ProductName.ToString() || activationKey.ToString() == t.ProductName.ToString() || fallbackKey2.ToString() == t.ProductName.ToString() || WkiftSClQM.ToString() == t.ProductName.ToString() || fallbackKey.ToString() == t.ProductName.ToString())
                                {
                                    if (activeLicense != null) activeLicense.FlushCache();
                                    activeLicense = t;
                                    // `licenseBytes` is re-read from disk rather than taken from
                                    // `t`. If the read throws, `activeLicense` still holds the new
                                    // license while `licenseBytes` keeps its earlier value.
                                    try { licenseBytes = ReadFileBytes(o + AesProvider.StringTable.GetString(13076) + e.CustomerEmail); } catch { }
                                    return true;
                                }
                                else { t.FlushCache(); return false; }
                            }
                            else { t.FlushCache(); return false; }
                        }
                        else
                        {
                            // A policy with a non-empty product name is decided by the name test
                            // alone.
                            if (t.ProductName.Length > 0)
                            {
                                if (Codec.AesCipher.AttributeNames.CheckAccess(t.ProductName, t.AllowRemoteAccess, t.IsExpired, t.AllowMultipleSessions, t.IsActivated2) || baseKey.ToString() == t.ProductName.ToString() || keyDigestOne.ToString() == t.ProductName.ToString() || keyDigestTwo.ToString() == t.ProductName.ToString() || customerKey.ToString() == t.ProductName.ToString() || companyName.ToString() == t.ProductName.ToString() || activationKey.ToString() == t.ProductName.ToString() || fallbackKey2.ToString() == t.ProductName.ToString() || WkiftSClQM.ToString() == t.ProductName.ToString() || fallbackKey.ToString() == t.ProductName.ToString())
                                {
                                    if (activeLicense != null) activeLicense.FlushCache();
                                    activeLicense = t;
                                    try { licenseBytes = ReadFileBytes(o + AesProvider.StringTable.GetString(13076) + e.CustomerEmail); } catch { }
                                    return true;
                                }
                                else { t.FlushCache(); return false; }
                            }
                            else
                            {
                                // The inventory is compared positionally against the policy: equal
                                // node counts, equal attribute counts, equal trimmed names, and
                                // equal trimmed non-null values.
                                Codec.AesCipher.ConfigContext w = Codec.AesCipher.CollectInventory();
                                if (w.Nodes().Count != t.Policy.Nodes().Count) { t.FlushCache(); return false; }
                                for (int x = 0; x < w.Nodes().Count; x++)
                                {
                                    Codec.AesCipher.ConfigSection y = w.Nodes().GetAt(x);
                                    Codec.AesCipher.ConfigSection z = t.Policy.Nodes().GetAt(x);
                                    if (y.AttributeCount() != z.AttributeCount()) { t.FlushCache(); return false; }
                                    if (y.Name.Trim().ToString() != z.Name.Trim().ToString()) { t.FlushCache(); return false; }
                                    // An attribute that is null on either side is ignored in the
                                    // comparison.
                                    for (int aa = 0; aa < y.AttributeCount(); aa++) if (y.GetAttribute(aa).GetValue() != null && z.GetAttribute(aa).GetValue() != null && y.GetAttribute(aa).GetValue().Trim().ToString() != z.GetAttribute(aa).GetValue().Trim().ToString()) { t.FlushCache(); return false; }
                                }
                            }
                        }
                    }
                    // This is reached by non-transferable files and by transferable files that
                    // matched the inventory.
                    if (activeLicense != null) activeLicense.FlushCache();
                    activeLicense = t; try { licenseBytes = ReadFileBytes(o + AesProvider.StringTable.GetString(13076) + e.CustomerEmail); } catch { }

                    return true;
                }
                catch { return false; }
            }
            else return false;
        }
        // The default search pattern comes from the string table. It is replaced by
        // `CustomerEmail` when that is non-empty, which at this point means it contains the table
        // substring tested above.
        string g12 = AesProvider.StringTable.GetString(14754);
        if (e.CustomerEmail.Length > 0) g12 = e.CustomerEmail;
        // `Directory.GetFiles` matches the pattern only in the top level of `o`. Files are tried
        // in the order it returns them.
        string[] s = System.IO.Directory.GetFiles(o, g12);
        for (int d = 0; d < s.Length; d++)
        {
            try
            {
                Codec.AesCipher.DataHelper t = new Codec.AesCipher.DataHelper();
                t.ReadAndProcessFile(s[d], e.IsCompressed, e);
                bool u = true;
                // The bytes are compared in the opposite order from the other paths, with the same
                // result: `t`'s key length bounds the loop.
                for (int v = 0; v < t.KeyHolder.GetBytes().Length; v++) if (e.KeyHolder.GetBytes()[v] != t.KeyHolder.GetBytes()[v]) u = false;
                if (t.KeyHolder.GetBytes().Length < 32) u = false;
                // A key mismatch moves on to the next file instead of ending the search.
                if (!u) { t.FlushCache(); continue; }
                if (t.IsTransferable)
                {
                    baseKey = Codec.AesCipher.AttributeNames.LoadCachedValue();
                    keyDigestOne = Codec.AesCipher.AttributeNames.ComposeFirstKey(t.AllowRemoteAccess, t.IsExpired, t.AllowMultipleSessions, t.IsActivated2);
                    keyDigestTwo = Codec.AesCipher.AttributeNames.ComposeSecondKey(t.AllowRemoteAccess, t.IsExpired, t.AllowMultipleSessions, t.IsActivated2);
                    customerKey = Codec.AesCipher.AttributeNames.ComposeThirdKey(t.AllowRemoteAccess, t.IsExpired, t.AllowMultipleSessions, t.IsActivated2);
                    companyName = Codec.AesCipher.AttributeNames.ResolveFirstKey(t.AllowRemoteAccess, t.IsExpired, t.AllowMultipleSessions, t.IsActivated2);
                    activationKey = Codec.AesCipher.AttributeNames.ResolveThirdKey(t.AllowRemoteAccess, t.IsExpired, t.AllowMultipleSessions, t.IsActivated2);
                    fallbackKey2 = Codec.AesCipher.AttributeNames.ResolveFourthKey(t.AllowRemoteAccess, t.IsExpired, t.AllowMultipleSessions, t.IsActivated2);
                    WkiftSClQM = Codec.AesCipher.AttributeNames.ResolveSecondKey(t.AllowRemoteAccess, t.IsExpired, t.AllowMultipleSessions, t.IsActivated2);
                    fallbackKey = Codec.AesCipher.AttributeNames.LoadLabel();
                    if (fallbackKey == AesProvider.StringTable.GetString(1710)) fallbackKey = fallbackKey2;
                    // Unlike a key mismatch, a failed product-name or inventory check returns
                    // false at once. Later files in the directory are then never tried.
                    if (t.Policy == null)
                    {
                        if (t.ProductName.Length > 0)
                        {
                            if (Codec.AesCipher.AttributeNames.CheckAccess(t.ProductName, t.AllowRemoteAccess, t.IsExpired, t.AllowMultipleSessions, t.IsActivated2) || baseKey.ToString() == t.ProductName.ToString() || keyDigestOne.ToString() == t.ProductName.ToString() || keyDigestTwo.ToString() == t.ProductName.ToString() || customerKey.ToString() == t.ProductName.ToString() || companyName.ToString() == t.ProductName.ToString() || activationKey.ToString() == t.ProductName.ToString() || fallbackKey2.ToString() == t.ProductName.ToString() || WkiftSClQM.ToString() == t.ProductName.ToString() || fallbackKey.ToString() == t.ProductName.ToString())
                            {
                                if (activeLicense != null) activeLicense.FlushCache();
                                activeLicense = t;
                                // The raw bytes come from re-reading the matched file. A read
                                // failure is ignored, and the license is still installed.
                                try { licenseBytes = ReadFileBytes(s[d]); } catch { }
                                return true;
                            }
                            else { t.FlushCache(); return false; }
                        }
                        else { t.FlushCache(); return false; }
                    }
                    else
                    {
                        if (t.ProductName.Length > 0)
                        {
                            if (Codec.AesCipher.AttributeNames.CheckAccess(t.ProductName, t.AllowRemoteAccess, t.IsExpired, t.AllowMultipleSessions, t.IsActivated2) || baseKey.ToString() == t.ProductName.ToString() || keyDigestOne.ToString() == t.ProductName.ToString() || keyDigestTwo.ToString() == t.ProductName.ToString() || customerKey.ToString() == t.ProductName.ToString() || companyName.ToString() == t.ProductName.ToString() || activationKey.ToString() == t.ProductName.ToString() || fallbackKey2.ToString() == t.ProductName.ToString() || WkiftSClQM.ToString() == t.ProductName.ToString() || fallbackKey.ToString() == t.ProductName.ToString())
                            {
                                // With a policy and a product name, only the name test matters.
                                // The inventory is compared only when the name is empty.
                                if (activeLicense != null) activeLicense.FlushCache();
                                activeLicense = t;
                                try { licenseBytes = ReadFileBytes(s[d]); } catch { }
                                return true;
                            }
                            else { t.FlushCache(); return false; }
                        }
                        else
                        {
                            Codec.AesCipher.ConfigContext w = Codec.AesCipher.CollectInventory();
                            // A different node count from the local inventory ends the whole
                            // search with false.
                            if (w.Nodes().Count != t.Policy.Nodes().Count) { t.FlushCache(); return false; }
                            for (int x = 0; x < w.Nodes().Count; x++)
                            {
                                Codec.AesCipher.ConfigSection y = w.Nodes().GetAt(x);
                                Codec.AesCipher.ConfigSection z = t.Policy.Nodes().GetAt(x);
                                if (y.AttributeCount() != z.AttributeCount()) { t.FlushCache(); return false; }
                                if (y.Name.Trim().ToString() != z.Name.Trim().ToString()) { t.FlushCache(); return false; }
                                // Values are trimmed and compared only when both are non-null, the
                                // same rule as the other paths.
                                for (int aa = 0; aa < y.AttributeCount(); aa++) if (y.GetAttribute(aa).GetValue() != null && z.GetAttribute(aa).GetValue() != null && y.GetAttribute(aa).GetValue().Trim().ToString() != z.GetAttribute(aa).GetValue().Trim().ToString()) { t.FlushCache(); return false; }
                            }
                        }
                    }
                }
                // This is reached by a non-transferable file, or a transferable one that matched
                // the inventory. It is the first such file found.
                if (activeLicense != null) activeLicense.FlushCache();
                activeLicense = t; try { licenseBytes = ReadFileBytes(s[d]); } catch { }
                return true;
            }
            catch { continue; }
        }
        // False is returned when no file matched the pattern, or when every file failed the key
        // check or threw.
        return false;
    }
}
}
