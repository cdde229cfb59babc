/*
 * Writes the options to the file at path a, first rewriting several string properties against that
 * path through TrimToSegment. WriteFile then writes either raw bytes from GetBytes or a built
 * report, and puts the saved property values back afterwards, so the rewritten values last only
 * for the write. TrimToSegment and ExpandSegment each return their input c unchanged when a check
 * declines it or when any exception is thrown, so neither passes an error to its caller.
 */
using System.IO;

namespace Licensing
{
    internal sealed partial class CipherHelper
    {
        internal sealed partial class ClientOptions
        {
            public string TrimToSegment(string a, string c)
            {
                try
                {
                    // c goes twice through a helper that swaps a fixed string for an empty one;
                    // this cleaned value is used only in the comparison, while the returned value
                    // is cut from the original c.
                    var cleaned = SingletonHolder094.Invoke(SingletonHolder094.Invoke(c, (string)BoxInt(2316), "", SingletonHolder094.Instance01), (string)BoxInt(2288), "", SingletonHolder094.Instance01);
                    var valueFolder = StringJoiner.Invoke(BeechHolder.Invoke(SingletonHolder115.Invoke(cleaned, SingletonHolder115.Instance05), BeechHolder.Slot16), (string)BoxInt(9416), StringJoiner.Instance);
                    var baseFolder = BeechHolder.Invoke(StringJoiner.Invoke(SingletonHolder115.Invoke(a, SingletonHolder115.Instance05), (string)BoxInt(9416), StringJoiner.Instance), BeechHolder.Slot16);

                    // A negative comparison between the cleaned c and a's transformed form leaves
                    // c as it is; only otherwise is a part of c removed.
                    if (UplandHolder.Invoke(valueFolder, baseFolder, UplandHolder.Tertiary) < 0)
                    {
                        return c;
                    }

                    // c is cut at an offset taken from a's transformed form, and the rest is
                    // passed with a backslash character set to a final helper.
                    string rest = SingletonHolder050.Invoke(c, ServiceRegistry.Invoke(SingletonHolder115.Invoke(a, SingletonHolder115.Instance05), ServiceRegistry.MetricsService), SingletonHolder050.Instance);
                    return MossHolder.Invoke(rest, new char[] { '\\' }, MossHolder.Instance);
                }
                catch
                {
                    // Any exception gives back the unchanged input, so WriteFile carries on with
                    // that property as it was.
                    return c;
                }
            }

            public string ExpandSegment(string a, string c)
            {
                try
                {
                    // c is returned as it is only when it is non-null, a count check on it is
                    // positive, the helper result for position 0 is '<', and a check against a
                    // fixed string passes.
                    if (c != null
                        && ServiceRegistry.Invoke(c, ServiceRegistry.MetricsService) > 0
                        && HazelHolder.Invoke(c, 0, HazelHolder.Instance) == '<'
                        && JuniperHolder.Invoke(c, (string)BoxInt(37796), JuniperHolder.Primary))
                    {
                        return c;
                    }

                    var cleaned = SingletonHolder094.Invoke(SingletonHolder094.Invoke(c, (string)BoxInt(2316), "", SingletonHolder094.Instance01), (string)BoxInt(2288), "", SingletonHolder094.Instance01);
                    // c is also returned unchanged when a check on its cleaned form succeeds.
                    if (EbonyHolder.Invoke(cleaned, EbonyHolder.Slot4))
                    {
                        return c;
                    }

                    // Otherwise a's transformed form, a backslash and c are passed together to a
                    // helper that builds the result.
                    return QuartzHolder.Invoke(SingletonHolder115.Invoke(a, SingletonHolder115.Instance05), (object)'\\', c, QuartzHolder.Instance);
                }
                catch
                {
                    return c;
                }
            }

            public void WriteFile(string a, bool c)
            {
                // Each value is saved before any rewriting, so it can be restored once the file is
                // written.
                string description = (string)Description;
                string headValue = (string)HeadValue;
                string footerText = (string)FooterText;
                string bodyText = (string)BodyText;
                string caption = (string)Caption;
                // DateFormat is converted before it is saved, so the restore leaves the converted
                // value and not the value it had on entry.
                DateFormat = ValueConverter.Invoke(DateFormat, ValueConverter.Instance);
                string dateFormat = (string)DateFormat;

                if (ServiceRegistry.Invoke((string)Description, ServiceRegistry.MetricsService) > 0)
                {
                    Description = TrimToSegment(a, (string)Description);
                }
                if (ServiceRegistry.Invoke((string)HeadValue, ServiceRegistry.MetricsService) > 0)
                {
                    HeadValue = TrimToSegment(a, (string)HeadValue);
                }
                // FooterText, BodyText and Caption go through ValueConverter for both the check
                // and the rewrite, while the other three are cast directly.
                if (ServiceRegistry.Invoke(ValueConverter.Invoke(FooterText, ValueConverter.Instance), ServiceRegistry.MetricsService) > 0)
                {
                    FooterText = TrimToSegment(a, ValueConverter.Invoke(FooterText, ValueConverter.Instance));
                }
                if (ServiceRegistry.Invoke(ValueConverter.Invoke(BodyText, ValueConverter.Instance), ServiceRegistry.MetricsService) > 0)
                {
                    BodyText = TrimToSegment(a, ValueConverter.Invoke(BodyText, ValueConverter.Instance));
                }
                if (ServiceRegistry.Invoke((string)DateFormat, ServiceRegistry.MetricsService) > 0)
                {
                    DateFormat = TrimToSegment(a, (string)DateFormat);
                }
                if (ServiceRegistry.Invoke(ValueConverter.Invoke(Caption, ValueConverter.Instance), ServiceRegistry.MetricsService) > 0)
                {
                    Caption = TrimToSegment(a, ValueConverter.Invoke(Caption, ValueConverter.Instance));
                }

                if (c)
                {
                    byte[] data = GetBytes();
                    // FileMode.Create replaces an existing file at a or creates a new one.
                    FileStream stream = new FileStream(a, FileMode.Create, FileAccess.ReadWrite);
                    try
                    {
                        GraniteHolder.Invoke(stream, data, 0, data.Length, GraniteHolder.Instance);
                    }
                    finally
                    {
                        // This runs even when the write throws, so the stream is always passed to
                        // the helper.
                        SingletonHolder013.Invoke(stream, SingletonHolder013.Instance13);
                    }
                }
                else
                {
                    // When c is false, a report built with both flags false goes to LoadEntryName
                    // together with the path.
                    LoadEntryName(BuildReport(false, false), a);
                }

                // These restores run only if nothing above throws; a failed write leaves the
                // rewritten values on the object.
                Description = description;
                HeadValue = headValue;
                Caption = caption;
                DateFormat = dateFormat;
                FooterText = footerText;
                BodyText = bodyText;
            }
        }
    }
}
