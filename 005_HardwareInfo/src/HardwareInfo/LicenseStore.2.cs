/*
 * Builds a license text string by folding up to four sources into one value, in a fixed order
 * chosen by the flags e, o, x and y, and then running one closing pass over the result. For each
 * stage a string is turned into a byte array through StateHolder93, StateHolder14 and
 * CreateFromBytes. Two bytes at fixed indices are passed by reference to ValueHolder.Invoke
 * together with resource 2466. Each result is merged into the running text through StateHolder157,
 * or through StateHolder102, which also takes resource 448. BuildPrimaryText and BuildFallbackText
 * run the same sequence but read different sources for the o, x and y stages.
 */
namespace HardwareInfo
{
    internal sealed partial class LicenseStore
    {
        /// <summary>
        /// The flags select which sources feed the result: e picks CreateFirstObject, o picks
        /// CreateFifthObject, x picks CreateSixthObject and y picks ReadHardwareId1. The stages run
        /// in the order e, o, x, y, then a final pass. Several stages read the text built so far,
        /// so reordering them or changing one stage changes every later stage and the returned
        /// value.
        /// </summary>
        internal static string BuildPrimaryText(bool e, bool o, bool x, bool y)
        {
            string text = "";
            // StateHolder165 is invoked once, before any bytes are derived; BuildFallbackText
            // makes the same call at the same point.
            StateHolder165.Invoke(true, StateHolder165.Current);

            // With e true, text starts empty and takes in the first object's bytes. With e false,
            // text is replaced by resource 2474, so later stages that derive bytes from the text
            // always have a fixed starting string.
            if (e)
            {
                // Reading indices 3 and 11 requires the array from CreateFromBytes to hold at
                // least 12 bytes; a shorter array throws IndexOutOfRangeException.
                byte[] firstBytes = (byte[])CreateFromBytes(StateHolder14.Invoke(StateHolder93.Invoke(StateHolder93.Secondary), (string)CreateFirstObject(), StateHolder14.Current));
                // StateHolder157 merges using only the text and the ValueHolder result. The
                // following StateHolder102 call also passes resource 448 as an extra argument.
                text = StateHolder157.Invoke(text, ValueHolder.Invoke(ref firstBytes[3], (string)LookupResource(2466), ValueHolder.Value), StateHolder157.Primary);
                text = StateHolder102.Invoke(text, ValueHolder.Invoke(ref firstBytes[11], ResourceResolver.StringTable.GetString(2466), ValueHolder.Value), (string)LookupResource(448), StateHolder102.Current);
            }
            else
            {
                text = (string)LookupResource(2474);
            }

            if (o)
            {
                byte[] fifthBytes = (byte[])CreateFromBytes(StateHolder14.Invoke(StateHolder93.Invoke(StateHolder93.Secondary), (string)CreateFifthObject(), StateHolder14.Current));
                text = StateHolder157.Invoke(text, ValueHolder.Invoke(ref fifthBytes[3], (string)LookupResource(2466), ValueHolder.Value), StateHolder157.Primary);
                text = StateHolder102.Invoke(text, ValueHolder.Invoke(ref fifthBytes[11], ResourceResolver.StringTable.GetString(2466), ValueHolder.Value), (string)LookupResource(448), StateHolder102.Current);
            }
            else
            {
                // With o false, the bytes come from the text accumulated so far rather than from a
                // separate source. Indices 15 and 7 are read, so that array needs at least 16
                // bytes.
                byte[] plainBytes = (byte[])CreateFromBytes(StateHolder14.Invoke(StateHolder93.Invoke(StateHolder93.Secondary), text, StateHolder14.Current));
                text = StateHolder157.Invoke(text, ValueHolder.Invoke(ref plainBytes[15], (string)LookupResource(2466), ValueHolder.Value), StateHolder157.Primary);
                text = StateHolder102.Invoke(text, ValueHolder.Invoke(ref plainBytes[7], (string)LookupResource(2466), ValueHolder.Value), ResourceResolver.StringTable.GetString(448), StateHolder102.Current);
            }

            if (x)
            {
                byte[] sixthBytes = (byte[])CreateFromBytes(StateHolder14.Invoke(StateHolder93.Invoke(StateHolder93.Secondary), (string)CreateSixthObject(), StateHolder14.Current));
                text = StateHolder157.Invoke(text, ValueHolder.Invoke(ref sixthBytes[3], ResourceResolver.StringTable.GetString(2466), ValueHolder.Value), StateHolder157.Primary);
                text = StateHolder102.Invoke(text, ValueHolder.Invoke(ref sixthBytes[11], ResourceResolver.StringTable.GetString(2466), ValueHolder.Value), (string)LookupResource(448), StateHolder102.Current);
            }
            else
            {
                // The x-false branch also reads from the current text but uses indices 2 and 14,
                // so it differs from the o-false branch even on identical text.
                byte[] altBytes = (byte[])CreateFromBytes(StateHolder14.Invoke(StateHolder93.Invoke(StateHolder93.Secondary), text, StateHolder14.Current));
                text = StateHolder157.Invoke(text, ValueHolder.Invoke(ref altBytes[2], (string)LookupResource(2466), ValueHolder.Value), StateHolder157.Primary);
                text = StateHolder102.Invoke(text, ValueHolder.Invoke(ref altBytes[14], ResourceResolver.StringTable.GetString(2466), ValueHolder.Value), (string)LookupResource(448), StateHolder102.Current);
            }

            if (y)
            {
                byte[] hardwareBytes = (byte[])CreateFromBytes(StateHolder14.Invoke(StateHolder93.Invoke(StateHolder93.Secondary), ReadHardwareId1(), StateHolder14.Current));
                text = StateHolder157.Invoke(text, ValueHolder.Invoke(ref hardwareBytes[3], (string)LookupResource(2466), ValueHolder.Value), StateHolder157.Primary);
                text = StateHolder102.Invoke(text, ValueHolder.Invoke(ref hardwareBytes[11], (string)LookupResource(2466), ValueHolder.Value), ResourceResolver.StringTable.GetString(448), StateHolder102.Current);
            }
            else
            {
                // The y-false branch uses indices 1 and 9 on bytes from the current text.
                byte[] tailBytes = (byte[])CreateFromBytes(StateHolder14.Invoke(StateHolder93.Invoke(StateHolder93.Secondary), text, StateHolder14.Current));
                text = StateHolder157.Invoke(text, ValueHolder.Invoke(ref tailBytes[1], ResourceResolver.StringTable.GetString(2466), ValueHolder.Value), StateHolder157.Primary);
                text = StateHolder102.Invoke(text, ValueHolder.Invoke(ref tailBytes[9], (string)LookupResource(2466), ValueHolder.Value), (string)LookupResource(448), StateHolder102.Current);
            }

            // This closing pass runs for every combination of flags. Both merges go through
            // StateHolder157, with no resource 448 argument. Example with all flags false: text
            // becomes resource 2474, then takes in bytes 15 and 7, then 2 and 14, then 1 and 9,
            // each derived from itself, and finally 1 and 9 again. The result then depends only on
            // resources and shared state and not on any source read.
            byte[] finalBytes = (byte[])CreateFromBytes(StateHolder14.Invoke(StateHolder93.Invoke(StateHolder93.Secondary), text, StateHolder14.Current));
            text = StateHolder157.Invoke(text, ValueHolder.Invoke(ref finalBytes[1], (string)LookupResource(2466), ValueHolder.Value), StateHolder157.Primary);
            text = StateHolder157.Invoke(text, ValueHolder.Invoke(ref finalBytes[9], (string)LookupResource(2466), ValueHolder.Value), StateHolder157.Primary);
            return text;
        }

        /// <summary>
        /// This method has the same stage order, index choices and closing pass as
        /// BuildPrimaryText. The e stage still uses CreateFirstObject, but o reads ReadBiosVersion,
        /// x reads ReadHardwareId3 and y reads ReadHardwareId2. The output from the same flags can
        /// therefore differ from BuildPrimaryText's output.
        /// </summary>
        internal static string BuildFallbackText(bool e, bool o, bool x, bool y)
        {
            string text = "";
            StateHolder165.Invoke(true, StateHolder165.Current);

            if (e)
            {
                byte[] firstBytes = (byte[])CreateFromBytes(StateHolder14.Invoke(StateHolder93.Invoke(StateHolder93.Secondary), (string)CreateFirstObject(), StateHolder14.Current));
                text = StateHolder157.Invoke(text, ValueHolder.Invoke(ref firstBytes[3], ResourceResolver.StringTable.GetString(2466), ValueHolder.Value), StateHolder157.Primary);
                text = StateHolder102.Invoke(text, ValueHolder.Invoke(ref firstBytes[11], ResourceResolver.StringTable.GetString(2466), ValueHolder.Value), (string)LookupResource(448), StateHolder102.Current);
            }
            else
            {
                // As in BuildPrimaryText, e false seeds text with resource 2474 so that the o, x
                // and y fallbacks have input to derive bytes from.
                text = (string)LookupResource(2474);
            }

            if (o)
            {
                // ReadBiosVersion replaces CreateFifthObject here. Indices 3 and 11 still require
                // at least 12 bytes.
                byte[] biosBytes = (byte[])CreateFromBytes(StateHolder14.Invoke(StateHolder93.Invoke(StateHolder93.Secondary), ReadBiosVersion(), StateHolder14.Current));
                text = StateHolder157.Invoke(text, ValueHolder.Invoke(ref biosBytes[3], (string)LookupResource(2466), ValueHolder.Value), StateHolder157.Primary);
                text = StateHolder102.Invoke(text, ValueHolder.Invoke(ref biosBytes[11], (string)LookupResource(2466), ValueHolder.Value), (string)LookupResource(448), StateHolder102.Current);
            }
            else
            {
                byte[] plainBytes = (byte[])CreateFromBytes(StateHolder14.Invoke(StateHolder93.Invoke(StateHolder93.Secondary), text, StateHolder14.Current));
                text = StateHolder157.Invoke(text, ValueHolder.Invoke(ref plainBytes[15], (string)LookupResource(2466), ValueHolder.Value), StateHolder157.Primary);
                text = StateHolder102.Invoke(text, ValueHolder.Invoke(ref plainBytes[7], (string)LookupResource(2466), ValueHolder.Value), (string)LookupResource(448), StateHolder102.Current);
            }

            if (x)
            {
                // ReadHardwareId3 is the x-stage source in this method, where BuildPrimaryText
                // uses CreateSixthObject.
                byte[] hardwareBytes = (byte[])CreateFromBytes(StateHolder14.Invoke(StateHolder93.Invoke(StateHolder93.Secondary), ReadHardwareId3(), StateHolder14.Current));
                text = StateHolder157.Invoke(text, ValueHolder.Invoke(ref hardwareBytes[3], (string)LookupResource(2466), ValueHolder.Value), StateHolder157.Primary);
                text = StateHolder102.Invoke(text, ValueHolder.Invoke(ref hardwareBytes[11], ResourceResolver.StringTable.GetString(2466), ValueHolder.Value), (string)LookupResource(448), StateHolder102.Current);
            }
            else
            {
                byte[] altBytes = (byte[])CreateFromBytes(StateHolder14.Invoke(StateHolder93.Invoke(StateHolder93.Secondary), text, StateHolder14.Current));
                text = StateHolder157.Invoke(text, ValueHolder.Invoke(ref altBytes[2], (string)LookupResource(2466), ValueHolder.Value), StateHolder157.Primary);
                text = StateHolder102.Invoke(text, ValueHolder.Invoke(ref altBytes[14], ResourceResolver.StringTable.GetString(2466), ValueHolder.Value), (string)LookupResource(448), StateHolder102.Current);
            }

            if (y)
            {
                // Only this stage obtains its array from StringTable.DecodeBytes instead of
                // casting the result of CreateFromBytes. Bytes 3 and 11 of it are read as in the
                // other source stages, so it too must hold at least 12 bytes.
                byte[] secondIdBytes = ResourceResolver.StringTable.DecodeBytes(StateHolder14.Invoke(StateHolder93.Invoke(StateHolder93.Secondary), ReadHardwareId2(), StateHolder14.Current));
                text = StateHolder157.Invoke(text, ValueHolder.Invoke(ref secondIdBytes[3], (string)LookupResource(2466), ValueHolder.Value), StateHolder157.Primary);
                text = StateHolder102.Invoke(text, ValueHolder.Invoke(ref secondIdBytes[11], (string)LookupResource(2466), ValueHolder.Value), ResourceResolver.StringTable.GetString(448), StateHolder102.Current);
            }
            else
            {
                // As in BuildPrimaryText, y false derives bytes from the current text and reads
                // indices 1 and 9.
                byte[] tailBytes = (byte[])CreateFromBytes(StateHolder14.Invoke(StateHolder93.Invoke(StateHolder93.Secondary), text, StateHolder14.Current));
                text = StateHolder157.Invoke(text, ValueHolder.Invoke(ref tailBytes[1], (string)LookupResource(2466), ValueHolder.Value), StateHolder157.Primary);
                text = StateHolder102.Invoke(text, ValueHolder.Invoke(ref tailBytes[9], ResourceResolver.StringTable.GetString(2466), ValueHolder.Value), (string)LookupResource(448), StateHolder102.Current);
            }

            // The closing pass matches BuildPrimaryText's: bytes from the final text, indices 1
            // and 9, and two StateHolder157 merges before the text is returned.
            byte[] finalBytes = (byte[])CreateFromBytes(StateHolder14.Invoke(StateHolder93.Invoke(StateHolder93.Secondary), text, StateHolder14.Current));
            text = StateHolder157.Invoke(text, ValueHolder.Invoke(ref finalBytes[1], ResourceResolver.StringTable.GetString(2466), ValueHolder.Value), StateHolder157.Primary);
            text = StateHolder157.Invoke(text, ValueHolder.Invoke(ref finalBytes[9], (string)LookupResource(2466), ValueHolder.Value), StateHolder157.Primary);
            return text;
        }
    }
}
