/*
 * Fills a DocumentStore's license settings from one named configuration source found in a
 * BufferStream. Each setting is read by key and converted on its own, mostly inside its own try
 * block, so a missing key or a value that fails to convert gets a fixed default instead of
 * stopping the load. A few later steps depend on earlier ones: the logo flag decides where
 * LicenseData comes from. Two packed values are unpacked at the end: a digit-encoded byte block
 * becomes the Envelope stream, and a '|'-separated list becomes key/value pairs in Attributes.
 */
namespace HardwareInfo
{
    using System;
    using System.IO;

    internal sealed partial class LicenseStore
    {
        internal sealed partial class DocumentStore
        {
            public void ReadLicense(LicenseStore.BufferStream e)
            {
                // All later reads come from this one source, found by name among the entries that
                // FinishEntry produces from the stream. The cast expects that entry to be a
                // ConfigSource.
                LicenseStore.ConfigSource source = (LicenseStore.ConfigSource)FindByName(FinishEntry(e), ResourceResolver.StringTable.Get(14362));

                try
                {
                    // The value must exist and its count must be above zero; the same count is
                    // divided by three for the byte block further down. If this test fails, IsBeta
                    // is not assigned and keeps whatever value it already had. Only a thrown
                    // exception forces it to false.
                    if (Lookup(source, BoxValue(12360)) != null
                        && StateHolder134.Invoke(source.GetValue((string)BoxValue(12360)), StateHolder134.Slot03) > 0)
                    {
                        IsBeta = StateHolder95.Invoke((string)Lookup(source, BoxValue(12360)), StateHolder95.Slot05);
                    }
                }
                catch
                {
                    IsBeta = false;
                }

                try
                {
                    // The stored text is read as fixed positions: characters 0-3 are the year, 4-5
                    // the month and 6-7 the day. An eight-digit value becomes a DateTime with
                    // those three numbers. A short value or a number out of range throws, and the
                    // empty catch leaves ExpiryDate unchanged.
                    if ((object)source.GetValue((string)BoxValue(12402)) != null)
                    {
                        string year = StateHolder35.Invoke(Lookup(source, BoxValue(12402)), 0, 4, StateHolder35.Current);
                        string month = StateHolder35.Invoke(Lookup(source, BoxValue(12402)), 4, 2, StateHolder35.Current);
                        string day = StateHolder35.Invoke(Lookup(source, BoxValue(12402)), 6, 2, StateHolder35.Current);
                        ExpiryDate = new DateTime(StateHolder161.Invoke(year, StateHolder161.Current), StateHolder161.Invoke(month, StateHolder161.Current), StateHolder161.Invoke(day, StateHolder161.Current));
                    }
                }
                catch
                {
                }

                // This call is outside any try block, so an exception here leaves ReadLicense
                // before any of the later settings are read.
                SetText(Payload, Lookup(source, BoxValue(11186)));

                try
                {
                    // This and the following flags all work the same way: an absent key and a
                    // failed conversion both produce the same default. For this flag and the next,
                    // that default is false.
                    if (Lookup(source, BoxValue(13414)) != null)
                    {
                        IsCertificateTrusted = StateHolder95.Invoke((string)Lookup(source, BoxValue(13414)), StateHolder95.Slot05);
                    }
                    else
                    {
                        IsCertificateTrusted = false;
                    }
                }
                catch
                {
                    IsCertificateTrusted = false;
                }

                try
                {
                    if (Lookup(source, BoxValue(12204)) != null)
                    {
                        IsActivated2 = StateHolder95.Invoke((string)Lookup(source, BoxValue(12204)), StateHolder95.Slot05);
                    }
                    else
                    {
                        IsActivated2 = false;
                    }
                }
                catch
                {
                    IsActivated2 = false;
                }

                try
                {
                    // Backup, network and auto-activation default to true, so they stay enabled
                    // unless the source explicitly turns them off.
                    if (Lookup(source, ResourceResolver.StringTable.Get(12242)) != null)
                    {
                        IsBackupAllowed = StateHolder95.Invoke((string)Lookup(source, BoxValue(12242)), StateHolder95.Slot05);
                    }
                    else
                    {
                        IsBackupAllowed = true;
                    }
                }
                catch
                {
                    IsBackupAllowed = true;
                }

                try
                {
                    if ((object)source.GetValue(ResourceResolver.StringTable.Get(12280)) == null)
                    {
                        IsNetworkEnabled = true;
                    }
                    else
                    {
                        IsNetworkEnabled = StateHolder95.Invoke((string)Lookup(source, BoxValue(12280)), StateHolder95.Slot05);
                    }
                }
                catch
                {
                    IsNetworkEnabled = true;
                }

                try
                {
                    if (Lookup(source, BoxValue(12322)) != null)
                    {
                        IsAutoActivate = StateHolder95.Invoke(source.GetValue((string)BoxValue(12322)), StateHolder95.Slot05);
                    }
                    else
                    {
                        IsAutoActivate = true;
                    }
                }
                catch
                {
                    IsAutoActivate = true;
                }

                try
                {
                    if (Lookup(source, ResourceResolver.StringTable.Get(13464)) != null)
                    {
                        IsDemo = StateHolder95.Invoke((string)Lookup(source, BoxValue(13464)), StateHolder95.Slot05);
                    }
                    else
                    {
                        IsDemo = false;
                    }
                }
                catch
                {
                    IsDemo = false;
                }

                try
                {
                    // The stored text is converted to a License.EvaluationType value using the
                    // enum's runtime type. Text that is missing or does not convert falls back to
                    // Trial_Days.
                    if (Lookup(source, ResourceResolver.StringTable.Get(13518)) != null)
                    {
                        EvaluationKind = (License.EvaluationType)StateHolder96.Invoke(StateHolder77.Invoke(typeof(License.EvaluationType).TypeHandle, StateHolder77.Current), (string)Lookup(source, ResourceResolver.StringTable.Get(13518)), StateHolder96.Current);
                    }
                    else
                    {
                        EvaluationKind = License.EvaluationType.Trial_Days;
                    }
                }
                catch
                {
                    EvaluationKind = License.EvaluationType.Trial_Days;
                }

                try
                {
                    // DeviceLimit and LicenseCount fall back to 1, and ActivationRetries falls
                    // back to 5.
                    if (Lookup(source, BoxValue(13568)) == null)
                    {
                        DeviceLimit = 1;
                    }
                    else
                    {
                        DeviceLimit = StateHolder161.Invoke((string)Lookup(source, ResourceResolver.StringTable.Get(13568)), StateHolder161.Current);
                    }
                }
                catch
                {
                    DeviceLimit = 1;
                }

                try
                {
                    if ((object)source.GetValue(ResourceResolver.StringTable.Get(13200)) == null)
                    {
                        IsColorCustomized = false;
                    }
                    else
                    {
                        IsColorCustomized = StateHolder95.Invoke(source.GetValue((string)BoxValue(13200)), StateHolder95.Slot05);
                    }
                }
                catch
                {
                    IsColorCustomized = false;
                }

                try
                {
                    if (Lookup(source, BoxValue(13262)) != null)
                    {
                        IsLogoVisible = StateHolder95.Invoke(source.GetValue(ResourceResolver.StringTable.Get(13262)), StateHolder95.Slot05);
                    }
                    else
                    {
                        IsLogoVisible = true;
                    }
                }
                catch
                {
                    IsLogoVisible = true;
                }

                // IsLogoVisible must already be set at this point, because it chooses where
                // LicenseData comes from. When the logo is visible, the value is computed by a new
                // ChecksumVerifier and the source is not consulted. Otherwise the stored value is
                // converted. Neither branch is in a try block, so a failure here propagates to the
                // caller.
                if (IsLogoVisible)
                {
                    LicenseData = new LicenseStore.ChecksumVerifier().Compute();
                }
                else
                {
                    LicenseData = StateHolder150.Invoke((string)Lookup(source, BoxValue(14398)), StateHolder150.Current);
                }

                try
                {
                    if ((object)source.GetValue(ResourceResolver.StringTable.Get(13334)) == null)
                    {
                        IsPerpetual2 = false;
                    }
                    else
                    {
                        IsPerpetual2 = StateHolder95.Invoke((string)Lookup(source, BoxValue(13334)), StateHolder95.Slot05);
                    }
                }
                catch
                {
                    IsPerpetual2 = false;
                }

                try
                {
                    if (Lookup(source, ResourceResolver.StringTable.Get(12890)) != null)
                    {
                        LicenseCount = StateHolder161.Invoke(source.GetValue((string)BoxValue(12890)), StateHolder161.Current);
                    }
                    else
                    {
                        LicenseCount = 1;
                    }
                }
                catch
                {
                    LicenseCount = 1;
                }

                try
                {
                    if ((object)source.GetValue((string)BoxValue(12938)) == null)
                    {
                        ActivationRetries = 5;
                    }
                    else
                    {
                        ActivationRetries = StateHolder161.Invoke(source.GetValue((string)BoxValue(12938)), StateHolder161.Current);
                    }
                }
                catch
                {
                    ActivationRetries = 5;
                }

                try
                {
                    // ProductName receives the value exactly as it is stored, with no default when
                    // the key is absent. It is set to an empty string only when the read throws.
                    ProductName = source.GetValue((string)BoxValue(14318));
                }
                catch
                {
                    ProductName = "";
                }

                try
                {
                    // Envelope is cleared first, so it ends up null both when the key is absent
                    // and when decoding fails partway through.
                    Envelope = null;
                    if (Lookup(source, ResourceResolver.StringTable.Get(14446)) != null)
                    {
                        string text = (string)Lookup(source, BoxValue(14446));
                        // Every three characters encode one byte, and integer division drops any
                        // remainder. A 9-character text yields 3 bytes; a 10-character text also
                        // yields 3, and its last character is ignored.
                        byte[] bytes = new byte[StateHolder134.Invoke(text, StateHolder134.Slot03) / 3];
                        for (int i = 0; i < bytes.Length; i++)
                        {
                            string part = StateHolder35.Invoke(text, i * 3, 3, StateHolder35.Current);
                            bytes[i] = StateHolder137.Invoke(part, StateHolder137.Current);
                        }
                        MemoryStream stream = new MemoryStream();
                        StateHolder168.Invoke(stream, bytes, 0, bytes.Length, StateHolder168.Current);
                        // After the write, the stream position is at the end, so it is moved back
                        // to 0. That lets whoever reads the BufferStream start from the first
                        // byte.
                        StateHolder104.Invoke(stream, 0L, StateHolder104.Current);
                        Envelope = new LicenseStore.BufferStream((Stream)stream);
                    }
                }
                catch
                {
                }

                try
                {
                    // This call is made on Attributes before any pair from the source is added. It
                    // runs even when the list read below turns out to be absent or fails.
                    StateHolder55.Invoke(Attributes, StateHolder55.Slot10);
                    string list = (string)Lookup(source, BoxValue(11400));
                    char[] separators = new char[] { '|' };
                    string[] items = StateHolder120.Invoke(list, separators, StateHolder120.Current);
                    // Items are taken in pairs: an even index is a key and the next odd index is
                    // its value. An odd item count leaves the last item unused. For example, 5
                    // items give 2 pairs. A failure partway through keeps the pairs already added.
                    for (int i = 0; i < items.Length / 2; i++)
                    {
                        // Both the key and the value go through the same two text substitutions,
                        // in the same order, before the pair is added to Attributes.
                        StateHolder12.Invoke(
                            Attributes,
                            StateHolder56.Invoke(StateHolder56.Invoke(items[i * 2], (string)BoxValue(11356), (string)BoxValue(11350), StateHolder56.Primary), (string)BoxValue(11372), (string)BoxValue(4058), StateHolder56.Primary),
                            StateHolder56.Invoke(StateHolder56.Invoke(items[i * 2 + 1], (string)BoxValue(11356), (string)BoxValue(11350), StateHolder56.Primary), ResourceResolver.StringTable.Get(11372), (string)BoxValue(4058), StateHolder56.Primary),
                            StateHolder12.Tertiary);
                    }
                }
                catch
                {
                }
            }
        }
    }
}
