using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Timers;
using System.Windows.Forms;

namespace Licensing {
    internal sealed partial class CipherHelper {

        internal static object ReadEntry(object instance, object stream, bool flag) => ((CipherHelper)instance).DecryptStream((System.IO.MemoryStream)stream, flag);

        internal static object ReadEntryBlock(object instance, object stream, bool flag) => ((CipherHelper)instance).TransformMemoryStream((System.IO.MemoryStream)stream, flag);

        internal static object DecryptBlock(object instance, object stream, object key, bool flag) => ((CipherHelper)instance).EncryptToBytes((System.IO.MemoryStream)stream, (byte[])key, flag);

        internal static object EncryptBlock(object instance, object stream, object key, bool flag) => ((CipherHelper)instance).EncryptWithKey((System.IO.MemoryStream)stream, (byte[])key, flag);

        internal partial class ColorConverter {
            public static string ColorToHex(System.Drawing.Color color) {
                byte red = SingletonHolder103.Invoke(ref color, SingletonHolder103.Instance01);
                string redText = ArrayElementAccess.Invoke(ref red, (string)LookupString(26446), ArrayElementAccess.Instance);
                byte green = SingletonHolder103.Invoke(ref color, SingletonHolder103.Instance02);
                string greenText = ArrayElementAccess.Invoke(ref green, (string)LookupString(26446), ArrayElementAccess.Instance);
                byte blue = SingletonHolder103.Invoke(ref color, SingletonHolder103.Instance03);
                return XylemHolder.Invoke(redText, greenText, ArrayElementAccess.Invoke(ref blue, (string)LookupString(26446), ArrayElementAccess.Instance), XylemHolder.Instance);
            }

            public static void DrawIcon(object icon, object graphics) {
                PrinterHolder.Invoke(graphics, (System.Drawing.Icon)icon, 0, 0, PrinterHolder.Printer);
            }
        }
    }
}
