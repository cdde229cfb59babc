using System.Collections.Generic;
using System.Drawing;

namespace SystemInfo
{
    internal sealed partial class CryptoDispatcher
    {
        /// <summary>The record's field text under the key, or null.</summary>
        internal static object InvokeStringMapGet(LicenseRecord record, object key)
        {
            return record.GetValue((string)key);
        }

        internal static object InvokeCollectionGet(object records, object name)
        {
            return ((LicenseRecordList)records).GetRecord((string)name);
        }

        internal static object InvokeTextSourceE2F8(LicenseSource source)
        {
            return source.GetTextSource();
        }

        internal static void InvokeSrkSetText(CipherStore store, object text)
        {
            store.Parse((string)text);
        }

        internal static void ClearList(List<string> list)
        {
            list.Clear();
        }

        /// <summary>A colour written as three-digit red, green and blue values (ColorConverter.HexToColor).</summary>
        internal static Color ParseColor(object text)
        {
            return ColorConverter.HexToColor(text);
        }
    }
}
