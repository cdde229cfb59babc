using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using ComTypes = System.Runtime.InteropServices.ComTypes;

namespace MiriVio.Wrappers
{
    /// <summary>
    /// Reads the attachments a mail client drags: "FileGroupDescriptor" (ANSI) and "FileGroupDescriptorW" give the
    /// file names, "FileContents" gives one stream per file (read by index through the COM data object).
    /// </summary>
    internal class OutlookDataObject
    {
        private const int DescriptorSize = 332, NameOffset = 72, WideDescriptorSize = 592;

        private readonly IDataObject data;

        public OutlookDataObject(IDataObject data)
        {
            this.data = data;
        }

        public object GetData(string format)
        {
            if (format == "FileGroupDescriptor" || format == "FileGroupDescriptorW")
                return ReadFileNames(format);
            if (format == "FileContents")
            {
                string[] names = ReadFileNames("FileGroupDescriptor");
                MemoryStream[] streams = new MemoryStream[names.Length];
                for (int i = 0; i < names.Length; i++)
                    streams[i] = ReadContents(i);
                return streams;
            }
            return data.GetData(format);
        }

        private string[] ReadFileNames(string format)
        {
            bool wide = format.EndsWith("W");
            byte[] bytes = ((MemoryStream)data.GetData(format)).ToArray();
            int count = BitConverter.ToInt32(bytes, 0);
            string[] names = new string[count];
            for (int i = 0; i < count; i++)
            {
                int start = 4 + i * (wide ? WideDescriptorSize : DescriptorSize) + NameOffset;
                string name = wide ? Encoding.Unicode.GetString(bytes, start, 520) : Encoding.Default.GetString(bytes, start, 260);
                names[i] = name.Substring(0, name.IndexOf('\0') < 0 ? name.Length : name.IndexOf('\0'));
            }
            return names;
        }

        private MemoryStream ReadContents(int index)
        {
            ComTypes.FORMATETC format = new ComTypes.FORMATETC
            {
                cfFormat = (short)DataFormats.GetFormat("FileContents").Id,
                dwAspect = ComTypes.DVASPECT.DVASPECT_CONTENT,
                lindex = index,
                tymed = ComTypes.TYMED.TYMED_ISTREAM | ComTypes.TYMED.TYMED_HGLOBAL
            };
            ((ComTypes.IDataObject)data).GetData(ref format, out ComTypes.STGMEDIUM medium);
            try
            {
                if (medium.tymed == ComTypes.TYMED.TYMED_HGLOBAL)
                {
                    IntPtr pointer = medium.unionmember;
                    byte[] bytes = new byte[(int)GlobalSize(pointer)];
                    Marshal.Copy(GlobalLock(pointer), bytes, 0, bytes.Length);
                    GlobalUnlock(pointer);
                    return new MemoryStream(bytes);
                }
                ComTypes.IStream stream = (ComTypes.IStream)Marshal.GetObjectForIUnknown(medium.unionmember);
                stream.Stat(out ComTypes.STATSTG stat, 1);
                byte[] content = new byte[stat.cbSize];
                stream.Read(content, content.Length, IntPtr.Zero);
                return new MemoryStream(content);
            }
            finally
            {
                ReleaseStgMedium(ref medium);
            }
        }

        [DllImport("kernel32.dll")] private static extern IntPtr GlobalLock(IntPtr handle);
        [DllImport("kernel32.dll")] private static extern bool GlobalUnlock(IntPtr handle);
        [DllImport("kernel32.dll")] private static extern UIntPtr GlobalSize(IntPtr handle);
        [DllImport("ole32.dll")] private static extern void ReleaseStgMedium(ref ComTypes.STGMEDIUM medium);
    }
}
