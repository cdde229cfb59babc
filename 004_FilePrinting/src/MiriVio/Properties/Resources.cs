// The program's icons, images, sound, manual and EULA are not in the repository: each resource is a
// blank placeholder built here (an empty image of the usual size, a silent sound, an empty manual
// and EULA).
using System.Drawing;
using System.IO;

namespace MiriVio.Properties
{
    internal static class Resources
    {
        internal static Icon printer => Icon.FromHandle(new Bitmap(32, 32).GetHicon());

        internal static Bitmap clasif => new Bitmap(30, 30);
        internal static Bitmap clasifDes => new Bitmap(30, 30);
        internal static Bitmap apilar => new Bitmap(30, 30);
        internal static Bitmap apilarDes => new Bitmap(30, 30);
        internal static Bitmap delete40 => new Bitmap(40, 40);
        internal static Bitmap Info_icon => new Bitmap(16, 16);
        internal static Bitmap Warning_icon => new Bitmap(16, 16);
        internal static Bitmap advSettPrinter => new Bitmap(16, 16);
        internal static Bitmap down_arrow_30 => new Bitmap(30, 30);
        internal static Bitmap up_arrow_30 => new Bitmap(30, 30);

        /// <summary>A silent WAVE sound (PCM, 8 kHz, 8 bit, mono, 0.1 s).</summary>
        internal static Stream Red_Alert
        {
            get
            {
                const int samples = 800;
                var stream = new MemoryStream();
                var writer = new BinaryWriter(stream);
                writer.Write("RIFF".ToCharArray());
                writer.Write(36 + samples);
                writer.Write("WAVEfmt ".ToCharArray());
                writer.Write(16);
                writer.Write((short)1);
                writer.Write((short)1);
                writer.Write(8000);
                writer.Write(8000);
                writer.Write((short)1);
                writer.Write((short)8);
                writer.Write("data".ToCharArray());
                writer.Write(samples);
                for (int i = 0; i < samples; i++)
                {
                    writer.Write((byte)128);
                }
                writer.Flush();
                stream.Position = 0;
                return stream;
            }
        }

        internal static byte[] manual => new byte[0];

        internal static string EULA => "";
    }
}
