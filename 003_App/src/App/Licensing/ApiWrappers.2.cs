/*
 * Derives a machine identifier and checks a candidate license against this machine.
 * ComputeMachineId reads the session payload held by LicenseHandle. It uses that payload to create
 * a registry subkey under HKLM and HKCU and a folder under the common application data directory.
 * It then composes the identifier from a protected secret, built from LicenseHandle's four
 * options, and the same payload. VerifyLicense loads a new ArchiveWriter from a passphrase and a
 * stream, then compares session payloads and matches the token against several key values built
 * from the loaded options. When the license carries a configuration and no token, it compares that
 * configuration line by line with a freshly built report; on success the loaded object replaces
 * activeLicense and the passphrase is kept in lastSignedData.
 */
using System;
using System.Linq;
using System.Text;
using Microsoft.Win32;
using System.IO;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Management;
using System.Net.NetworkInformation;
using App.Crypto;

namespace App.Licensing
{
    partial class ApiWrappers : System.ComponentModel.LicenseProvider
    {
        /// <summary>
        /// LicenseHandle must cast to ArchiveWriter whose Session casts to ColorScheme. Each marker
        /// step swallows its own exception, so a refused write (for example no rights under HKLM)
        /// does not stop later steps. The result is the empty string unless the final composition
        /// step succeeds.
        /// </summary>
        internal static string ComputeMachineId()
        {
            string machineId = "";

            // The default table is set up here, before any Crc32.ToHexString call below uses it.
            CallRouter.Crc32.InitDefaultTable();
            try
            {
                try
                {
                    string machineKeyPath = StringTable.ResourceStrings.GetString(13806);
                    string machineKeySuffix = StringTable.ResourceStrings.GetString(13992);

                    RegistryKey machineRoot = Registry.LocalMachine;
                    // The subkey name is the path, the suffix, then the payload rendered as text.
                    // CreateSubKey opens the key if it already exists, and the returned key is not
                    // kept.
                    machineRoot.CreateSubKey(machineKeyPath + machineKeySuffix + CallRouter.BytesToText(((CallRouter.ColorScheme)((CallRouter.ArchiveWriter)LicenseHandle).Session).GetPayload()));
                }
                catch
                {
                }
                try
                {
                    string userKeyPath = StringTable.ResourceStrings.GetString(13630);
                    string userKeySuffix = StringTable.ResourceStrings.GetString(13992);

                    RegistryKey userRoot = Registry.CurrentUser;
                    // Unlike the HKLM key, this name uses the Crc32 hex of the payload text rather
                    // than the text itself, after the same suffix string (13992).
                    userRoot.CreateSubKey(userKeyPath + userKeySuffix + CallRouter.Crc32.ToHexString(CallRouter.BytesToText(((CallRouter.ColorScheme)((CallRouter.ArchiveWriter)LicenseHandle).Session).GetPayload())));
                }
                catch
                {
                }
                try
                {
                    // The folder name is built in three steps: resource string 15074 is prefixed
                    // to the payload text, that string goes through SHA-256 as Base64 text, and
                    // the result is reduced to Crc32 hex.
                    string folderName = CallRouter.Crc32.ToHexString(CallRouter.ComputeSha256Base64Text(StringTable.ResourceStrings.GetString(15074) + CallRouter.BytesToText(((CallRouter.ColorScheme)((CallRouter.ArchiveWriter)LicenseHandle).Session).GetPayload())));
                    // Directory.CreateDirectory does nothing if the folder already exists, so
                    // repeated calls are harmless.
                    Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + StringTable.ResourceStrings.GetString(13682) + folderName);
                }
                catch
                {
                }
                try
                {
                    // This block is the only place machineId is assigned. If GetProtectedSecret or
                    // ComposeIdentifier throws, the method returns "".
                    string protectedSecret = CallRouter.ResourceHelper.GetProtectedSecret(((CallRouter.ArchiveWriter)LicenseHandle).OptionOne, ((CallRouter.ArchiveWriter)LicenseHandle).OptionTwo, ((CallRouter.ArchiveWriter)LicenseHandle).OptionThree, ((CallRouter.ArchiveWriter)LicenseHandle).OptionFour);
                    machineId = CallRouter.ComposeIdentifier(protectedSecret, ((CallRouter.ColorScheme)((CallRouter.ArchiveWriter)LicenseHandle).Session).GetPayload());
                }
                catch
                {
                }
            }
            catch
            {
            }
            return machineId;
        }

        /// <summary>
        /// Returns true only when the loaded license passes every applicable check; any rejection
        /// calls DrainPending on the new object before returning false. Every accepting path drains
        /// the previous activeLicense, installs obj and stores passphrase in lastSignedData.
        /// </summary>
        bool VerifyLicense(CallRouter.ArchiveWriter _Stream, byte[] passphrase)
        {

            try
            {
                CallRouter.ArchiveWriter obj = new CallRouter.ArchiveWriter();

                // The stream's own IsCompressed flag is passed through, so the new object is read
                // the same way as _Stream.
                obj.Load(passphrase, _Stream.IsCompressed, _Stream);

                {
                    bool hashEqual = true;
                    // The loop walks the loaded payload's full length without stopping early,
                    // clearing the flag on any differing byte. If _Stream's payload is shorter,
                    // the indexing throws and the outer catch returns false.
                    for (int i = 0; i < ((CallRouter.ColorScheme)obj.Session).GetPayload().Length; i++)
                        if (((CallRouter.ColorScheme)obj.Session).GetPayload()[i] != ((CallRouter.ColorScheme)_Stream.Session).GetPayload()[i])
                            hashEqual = false;

                    // A loaded payload under 32 bytes is rejected even when every byte matched; an
                    // empty payload would otherwise pass the loop vacuously.
                    if (((CallRouter.ColorScheme)obj.Session).GetPayload().Length < 32)
                        hashEqual = false;


                    if (!hashEqual)
                    {
                        obj.DrainPending();
                        return false;
                    }

                    // When IsBound is false, the token and configuration checks are skipped
                    // entirely and obj is accepted at the common tail.
                    if (obj.IsBound)
                    {
                        // These candidates are stored in instance fields, so they stay set after
                        // the call whether or not the license is accepted.
                        PEunlsCTFJ = CallRouter.ResourceHelper.GetDefaultSecret();
                        cachedData = CallRouter.ResourceHelper.AssembleSecret(obj.OptionOne, obj.OptionTwo, obj.OptionThree, obj.OptionFour);
                        candidateKeyOne = CallRouter.ResourceHelper.AssembleChecksum(obj.OptionOne, obj.OptionTwo, obj.OptionThree, obj.OptionFour);
                        boardIdentity = CallRouter.ResourceHelper.AssembleDigest(obj.OptionOne, obj.OptionTwo, obj.OptionThree, obj.OptionFour);
                        biosIdentity = CallRouter.ResourceHelper.GetSecretValue(obj.OptionOne, obj.OptionTwo, obj.OptionThree, obj.OptionFour);
                        boardKeyHash = CallRouter.ResourceHelper.GetCachedSecret(obj.OptionOne, obj.OptionTwo, obj.OptionThree, obj.OptionFour);
                        candidateKeyFive = CallRouter.ResourceHelper.GetProtectedSecret(obj.OptionOne, obj.OptionTwo, obj.OptionThree, obj.OptionFour);
                        candidateKeySix = CallRouter.ResourceHelper.GetPreparedSecret(obj.OptionOne, obj.OptionTwo, obj.OptionThree, obj.OptionFour);
                        activeKeyMaterial = CallRouter.ResourceHelper.GetLabel();
                        // If GetLabel returns the same text as resource string 2136,
                        // candidateKeyFive is used instead.
                        if ((string)activeKeyMaterial == StringTable.ResourceStrings.GetString(2136))
                            activeKeyMaterial = candidateKeyFive;

                        if (obj.Configuration == null)
                        {
                            // Without a configuration, an empty token means rejection.
                            if (((string)obj.Token).Length > 0)
                            {
                                // The token passes if ValidateToken accepts it or its string form
                                // equals any of the nine candidates. The || chain stops at the
                                // first match.
                                if (CallRouter.ResourceHelper.ValidateToken(obj.Token, obj.OptionOne, obj.OptionTwo, obj.OptionThree, obj.OptionFour) ||
                                    PEunlsCTFJ.ToString() == obj.Token.ToString() ||
                                    cachedData.ToString() == obj.Token.ToString() ||
                                    candidateKeyOne.ToString() == obj.Token.ToString() ||
                                    boardIdentity.ToString() == obj.Token.ToString() ||
                                    biosIdentity.ToString() == obj.Token.ToString() ||
                                    boardKeyHash.ToString() == obj.Token.ToString() ||
                                    candidateKeyFive.ToString() == obj.Token.ToString() ||
                                    candidateKeySix.ToString() == obj.Token.ToString() ||
                                    activeKeyMaterial.ToString() == obj.Token.ToString())
                                {
                                    // The outgoing license is drained before the reference is
                                    // overwritten.
                                    if (activeLicense != null)
                                        ((CallRouter.ArchiveWriter)activeLicense).DrainPending();
                                    activeLicense = obj;
                                    try
                                    {
                                        lastSignedData = passphrase;
                                    }
                                    catch
                                    {
                                    }
                                    return true;
                                }
                                else
                                {
                                    obj.DrainPending();
                                    return false;
                                }
                            }
                            else
                            {
                                obj.DrainPending();
                                return false;
                            }
                        }
                        else
                        {
                            // With a configuration present, a non-empty token decides the outcome
                            // on its own; the configuration comparison below runs only when the
                            // token is empty.
                            if (((string)obj.Token).Length > 0)
                            {
                                if (CallRouter.ResourceHelper.ValidateToken(obj.Token, obj.OptionOne, obj.OptionTwo, obj.OptionThree, obj.OptionFour) ||
                                    PEunlsCTFJ.ToString() == obj.Token.ToString() ||
                                    cachedData.ToString() == obj.Token.ToString() ||
                                    candidateKeyOne.ToString() == obj.Token.ToString() ||
                                    boardIdentity.ToString() == obj.Token.ToString() ||
                                    biosIdentity.ToString() == obj.Token.ToString() ||
                                    boardKeyHash.ToString() == obj.Token.ToString() ||
                                    candidateKeyFive.ToString() == obj.Token.ToString() ||
                                    candidateKeySix.ToString() == obj.Token.ToString() ||
                                    activeKeyMaterial.ToString() == obj.Token.ToString())
                                {
                                    if (activeLicense != null)
                                        ((CallRouter.ArchiveWriter)activeLicense).DrainPending();
                                    activeLicense = obj;
                                    try
                                    {
                                        lastSignedData = passphrase;
                                    }
                                    catch
                                    {
                                    }
                                    return true;
                                }
                                else
                                {
                                    obj.DrainPending();
                                    return false;
                                }
                            }

                            // The report built for this machine must have the same number of lines
                            // as the stored configuration.
                            CallRouter.ConfigParser lic = CallRouter.BuildReport();
                            if (lic.GetLines().Count != ((CallRouter.ConfigParser)obj.Configuration).GetLines().Count)
                            {
                                obj.DrainPending();
                                return false;
                            }


                            // Lines are paired by index, so order matters: each pair must have
                            // equal entry counts and equal trimmed names.
                            for (int i = 0; i < lic.GetLines().Count; i++)
                            {
                                CallRouter.ArchiveHeader f = lic.GetLines().ItemAt(i);
                                CallRouter.ArchiveHeader other = ((CallRouter.ConfigParser)obj.Configuration).GetLines().ItemAt(i);

                                if (f.GetEntryCount() != other.GetEntryCount())
                                {
                                    obj.DrainPending();
                                    return false;
                                }

                                if (f.Name.Trim().ToString() != other.Name.Trim().ToString())
                                {
                                    obj.DrainPending();
                                    return false;
                                }
                                // Entry values are compared after trimming, and a null on either
                                // side skips that entry instead of failing it.
                                for (int j = 0; j < f.GetEntryCount(); j++)
                                    if (f.GetEntry(j).GetValue() != null &&
                                        other.GetEntry(j).GetValue() != null &&
                                        f.GetEntry(j).GetValue().Trim().ToString() != other.GetEntry(j).GetValue().Trim().ToString())
                                    {
                                        obj.DrainPending();
                                        return false;
                                    }
                            }
                        }


                    }

                    // Reached when IsBound is false, or when the token was empty and every
                    // configuration line matched.
                    if (activeLicense != null)
                        ((CallRouter.ArchiveWriter)activeLicense).DrainPending();
                    activeLicense = obj;
                    try
                    {
                        lastSignedData = passphrase;
                    }
                    catch
                    {
                    }
                    return true;
                }
            }
            catch (Exception)
            {
                // Any exception from loading, casting or comparing is reported as a failed
                // verification.
                return false;
            }
        }
    }
}
