/*
 * Saves printer settings to a file and loads them back, and opens the printer's properties dialog
 * to edit them. On Windows the settings travel as a raw DEVMODE block: a global memory handle
 * taken from the PrinterSettings is locked, copied byte by byte to or from the file, then unlocked
 * and freed. On Mono a short text line is used instead. Each public entry point first runs the
 * same byte-sequence comparison and refuses to continue when it fails. The Win32 imports below
 * exist only for the Windows path.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace PrinterInterop
{
    internal abstract class PrinterHelper
    {
        [DllImport("winspool.Drv", EntryPoint = "DocumentPropertiesW", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        private static extern int DocumentProperties(IntPtr windowHandle, IntPtr printerHandle, [MarshalAs(UnmanagedType.LPWStr)] string deviceName, IntPtr devModeOutput, IntPtr devModeInput, int mode);

        [DllImport("kernel32.dll", EntryPoint = "GlobalFree", ExactSpelling = true)]
        private static extern IntPtr GlobalFree(IntPtr memory);

        [DllImport("kernel32.dll", EntryPoint = "GlobalLock", ExactSpelling = true)]
        private static extern IntPtr GlobalLock(IntPtr memory);

        [DllImport("kernel32.dll", EntryPoint = "GlobalUnlock", ExactSpelling = true)]
        private static extern IntPtr GlobalUnlock(IntPtr memory);

        [DllImport("kernel32.dll", EntryPoint = "GlobalSize", ExactSpelling = true)]
        private static extern UIntPtr GlobalSize(IntPtr memory);

        internal static void ReadMemoryFromFile(object printerSettings, object fileName)
        {
            // Two byte sequences are built through the same helper chain, one from Instance01 and
            // one from Instance02. Any difference aborts before the file or the printer is
            // touched.
            bool tokenMismatch = !Enumerable.SequenceEqual((IEnumerable<byte>)ByteSequenceHelper.ryXGpoxEI(AnvilHolder.ryXGpoxEI(SingletonHolder046.ryXGpoxEI(SingletonHolder046.Instance01), AnvilHolder.Instance), ByteSequenceHelper.eDcBZooyl), (IEnumerable<byte>)ByteSequenceHelper.ryXGpoxEI(AnvilHolder.ryXGpoxEI(SingletonHolder046.ryXGpoxEI(SingletonHolder046.Instance02), AnvilHolder.Instance), ByteSequenceHelper.eDcBZooyl));
            if (tokenMismatch)
            {
                throw new UnauthorizedAccessException(Localization.StringTable.hlkq7NtrdK(0));
            }

            // On Mono the file holds the pipe-separated text written by SettingsText, not a
            // DEVMODE image.
            if (IsMono)
            {
                ApplySettingsText((PrinterSettings)printerSettings, File.ReadAllText((string)fileName));
                return;
            }
            IntPtr hDevMode = IntPtr.Zero;
            IntPtr devModePointer = IntPtr.Zero;
            try
            {
                // The handle obtained here is treated as global memory: it is locked, sized with
                // GlobalSize and later freed with GlobalFree.
                hDevMode = VelvetHolder.Invoke(printerSettings, SingletonHolder082.Invoke(printerSettings, SingletonHolder082.Instance), VelvetHolder.Instance);
                devModePointer = GlobalLock(hDevMode);
                FileStream fileStream = new FileStream((string)fileName, FileMode.Open, FileAccess.Read);
                // The byte array is sized by a value taken from the open stream, and the whole
                // array is then read in one call.
                byte[] buffer = new byte[SingletonHolder011.Invoke(fileStream, SingletonHolder011.Instance)];
                SingletonHolder045.Invoke(fileStream, buffer, 0, buffer.Length, SingletonHolder045.Instance);
                SingletonHolder013.FlushOrClose(fileStream, SingletonHolder013.Instance13);
                SingletonHolder013.FlushOrClose(fileStream, SingletonHolder013.Instance16);
                ulong blockSize = GlobalSize(hDevMode).ToUInt64();
                // The copy stops at whichever is smaller, the file contents or the locked block.
                // For example, a 220-byte file into a 200-byte block copies 200 bytes and ignores
                // the rest. A 150-byte file leaves bytes 150 to 199 as they already were.
                for (int index = 0; index < buffer.Length && (ulong)index < blockSize; index++)
                {
                    ZincHolder.Invoke(devModePointer, index, buffer[index], ZincHolder.Instance);
                }
                // The block must be unlocked before it is handed to SetHdevmode and freed. The
                // same handle is applied both to the settings object and to the object returned by
                // SingletonHolder082.
                GlobalUnlock(hDevMode);
                ((PrinterSettings)printerSettings).SetHdevmode(hDevMode);
                SingletonHolder082.Invoke(printerSettings, SingletonHolder082.Instance).SetHdevmode(hDevMode);
                GlobalFree(hDevMode);
            }
            catch (Exception)
            {
                // The handle is released only if it was obtained before the failure. The exception
                // is then rethrown unchanged.
                if (SingletonHolder052.Invoke(hDevMode, IntPtr.Zero, SingletonHolder052.Instance))
                {
                    GlobalUnlock(hDevMode);
                    GlobalFree(hDevMode);
                    hDevMode = IntPtr.Zero;
                }
                throw;
            }
        }

        internal static void WriteMemoryToFile(object printerSettings, object fileName, IntPtr windowHandle)
        {
            bool tokenMismatch = !Enumerable.SequenceEqual((IEnumerable<byte>)ByteSequenceHelper.ryXGpoxEI(AnvilHolder.ryXGpoxEI(SingletonHolder046.ryXGpoxEI(SingletonHolder046.Instance01), AnvilHolder.Instance), ByteSequenceHelper.eDcBZooyl), (IEnumerable<byte>)ByteSequenceHelper.ryXGpoxEI(AnvilHolder.ryXGpoxEI(SingletonHolder046.ryXGpoxEI(SingletonHolder046.Instance02), AnvilHolder.Instance), ByteSequenceHelper.eDcBZooyl));
            if (tokenMismatch)
            {
                throw new UnauthorizedAccessException((string)LookupString(0));
            }

            if (IsMono)
            {
                File.WriteAllText((string)fileName, SettingsText((PrinterSettings)printerSettings));
                return;
            }
            IntPtr hDevMode = IntPtr.Zero;
            IntPtr devModePointer = IntPtr.Zero;
            // The window handle becomes the parent for DocumentProperties. No dialog is requested
            // here, because mode 0 only asks for a size.
            IntPtr handle = windowHandle;
            try
            {
                hDevMode = VelvetHolder.Invoke(printerSettings, SingletonHolder082.Invoke(printerSettings, SingletonHolder082.Instance), VelvetHolder.Instance);
                devModePointer = GlobalLock(hDevMode);
                // With mode 0, DocumentProperties returns the byte size of the printer's full
                // DEVMODE, driver-private data included. That count, not GlobalSize, decides how
                // many bytes reach the file.
                int size = DocumentProperties(handle, IntPtr.Zero, BeechHolder.GetPrinterName(printerSettings, BeechHolder.Slot6), IntPtr.Zero, devModePointer, 0);
                // A zero or negative size means the driver gave no usable size. The handle is
                // released here and zeroed so the catch block does not free it twice.
                if (size <= 0)
                {
                    GlobalUnlock(hDevMode);
                    GlobalFree(hDevMode);
                    hDevMode = IntPtr.Zero;
                    throw new Exception(Localization.StringTable.hlkq7NtrdK(13902));
                }
                // FileMode.Create truncates any existing file, so a failed write can leave a
                // partial settings file behind.
                FileStream fileStream = new FileStream((string)fileName, FileMode.Create);
                for (int index = 0; index < size; index++)
                {
                    fileStream.WriteByte(FlintHolder.Invoke(devModePointer, index, FlintHolder.Instance));
                }
                SingletonHolder013.FlushOrClose(fileStream, SingletonHolder013.Instance13);
                SingletonHolder013.FlushOrClose(fileStream, SingletonHolder013.Instance16);
                GlobalUnlock(hDevMode);
                GlobalFree(hDevMode);
                // Zeroing the handle after freeing it marks it as already released for the catch
                // block.
                hDevMode = IntPtr.Zero;
            }
            catch (Exception)
            {
                if (SingletonHolder052.Invoke(hDevMode, IntPtr.Zero, SingletonHolder052.Instance))
                {
                    GlobalUnlock(hDevMode);
                    GlobalFree(hDevMode);
                    hDevMode = IntPtr.Zero;
                }
                throw;
            }
        }

        internal static PrinterSettings ReadPrinterSettings(object printerSettings, IntPtr windowHandle, out int dialogResult)
        {
            bool tokenMismatch = !Enumerable.SequenceEqual((IEnumerable<byte>)ByteSequenceHelper.ryXGpoxEI(AnvilHolder.ryXGpoxEI(SingletonHolder046.ryXGpoxEI(SingletonHolder046.Instance01), AnvilHolder.Instance), ByteSequenceHelper.eDcBZooyl), (IEnumerable<byte>)ByteSequenceHelper.ryXGpoxEI(AnvilHolder.ryXGpoxEI(SingletonHolder046.ryXGpoxEI(SingletonHolder046.Instance02), AnvilHolder.Instance), ByteSequenceHelper.eDcBZooyl));
            if (tokenMismatch)
            {
                throw new UnauthorizedAccessException(Localization.StringTable.hlkq7NtrdK(0));
            }

            // Two blocks are in play. hDevMode holds the current settings, and devModeBuffer
            // receives what the dialog returns.
            IntPtr hDevMode = IntPtr.Zero;
            IntPtr devModeBuffer = IntPtr.Zero;
            string printerName = BeechHolder.GetPrinterName(printerSettings, BeechHolder.Slot6);
            try
            {
                try
                {
                    hDevMode = VelvetHolder.Invoke(printerSettings, SingletonHolder082.Invoke(printerSettings, SingletonHolder082.Instance), VelvetHolder.Instance);
                    IntPtr devModePointer = GlobalLock(hDevMode);
                    int size = DocumentProperties(windowHandle, IntPtr.Zero, printerName, devModePointer, devModePointer, 0);
                    // Unlike WriteMemoryToFile, a size of zero is accepted here; only a negative
                    // result is an error.
                    if (size < 0)
                    {
                        Marshal.FreeHGlobal(devModeBuffer);
                        Marshal.FreeHGlobal(hDevMode);
                        devModeBuffer = IntPtr.Zero;
                        hDevMode = IntPtr.Zero;
                        throw new Exception((string)LookupString(14012));
                    }

                    // The output buffer is obtained for exactly the size the driver reported in
                    // the previous call.
                    devModeBuffer = QuayHolder.Invoke(size, QuayHolder.Instance);
                    // Mode 14 is DM_IN_BUFFER (8), DM_IN_PROMPT (4) and DM_OUT_BUFFER (2). The
                    // dialog starts from the current settings and writes the edited copy into
                    // devModeBuffer. The return value is passed out as the dialog result.
                    dialogResult = DocumentProperties(windowHandle, IntPtr.Zero, printerName, devModeBuffer, devModePointer, 14);
                    if (dialogResult < 0)
                    {
                        Marshal.FreeHGlobal(devModeBuffer);
                        Marshal.FreeHGlobal(hDevMode);
                        devModeBuffer = IntPtr.Zero;
                        hDevMode = IntPtr.Zero;
                        throw new Exception((string)LookupString(14100));
                    }

                    // A result of 2 is IDCANCEL. Both blocks are released and zeroed, so the later
                    // steps skip applying anything and the settings stay unchanged.
                    if (dialogResult == 2)
                    {
                        GlobalUnlock(hDevMode);
                        if (SingletonHolder052.Invoke(hDevMode, IntPtr.Zero, SingletonHolder052.Instance))
                        {
                            Marshal.FreeHGlobal(hDevMode);
                            hDevMode = IntPtr.Zero;
                        }
                        if (SingletonHolder052.Invoke(devModeBuffer, IntPtr.Zero, SingletonHolder052.Instance))
                        {
                            GlobalFree(devModeBuffer);
                            devModeBuffer = IntPtr.Zero;
                        }
                    }

                    GlobalUnlock(hDevMode);
                    if (SingletonHolder052.Invoke(hDevMode, IntPtr.Zero, SingletonHolder052.Instance))
                    {
                        Marshal.FreeHGlobal(hDevMode);
                        hDevMode = IntPtr.Zero;
                    }
                    // Only a buffer that survived a confirmed dialog is applied, to both settings
                    // objects, and then freed.
                    if (SingletonHolder052.Invoke(devModeBuffer, IntPtr.Zero, SingletonHolder052.Instance))
                    {
                        ((PrinterSettings)printerSettings).SetHdevmode(devModeBuffer);
                        SingletonHolder082.Invoke(printerSettings, SingletonHolder082.Instance).SetHdevmode(devModeBuffer);
                        GlobalFree(devModeBuffer);
                        devModeBuffer = IntPtr.Zero;
                    }
                }
                catch (Exception ex)
                {
                    // Every failure inside is rethrown as a new Exception. Its message joins a
                    // looked-up text with the caught exception's message.
                    throw new Exception(StringJoiner.ryXGpoxEI((string)LookupString(14226), ValueConverter.Invoke(ex, ValueConverter.ExceptionMessage), StringJoiner.SXOdwOOXkN));
                }
            }
            finally
            {
                // Each success or cancel path zeroes what it freed, so this cleanup acts only on
                // blocks left behind by an exception.
                if (SingletonHolder052.Invoke(hDevMode, IntPtr.Zero, SingletonHolder052.Instance))
                {
                    Marshal.FreeHGlobal(hDevMode);
                }
                if (SingletonHolder052.Invoke(devModeBuffer, IntPtr.Zero, SingletonHolder052.Instance))
                {
                    Marshal.FreeHGlobal(devModeBuffer);
                }
            }
            // The same object passed in is returned, changed only when the dialog was confirmed.
            return (PrinterSettings)printerSettings;
        }

        // Mono has no DEVMODE (GetHdevmode, winspool and kernel32 are missing there): a settings
        // file then keeps, as text, the settings that Mono's CUPS printing honours.
        private static bool IsMono => Type.GetType("Mono.Runtime") != null;

        /// <summary>
        /// Five fields are joined in a fixed order that ApplySettingsText reads by position. For
        /// example, "Office|2|Vertical|True|False" gives the printer name, copies, duplex, collate
        /// and landscape.
        /// </summary>
        private static string SettingsText(PrinterSettings settings) =>
            string.Join("|", settings.PrinterName, settings.Copies, settings.Duplex, settings.Collate, settings.DefaultPageSettings.Landscape);

        private static void ApplySettingsText(PrinterSettings settings, string text)
        {
            // Fewer than five parts causes an IndexOutOfRangeException. A field that fails to
            // parse throws from its Parse call, after the earlier fields have already been
            // assigned.
            string[] parts = text.Split('|');
            // The printer name is assigned only when it differs from the current one.
            if (settings.PrinterName != parts[0])
                settings.PrinterName = parts[0];
            settings.Copies = short.Parse(parts[1]);
            settings.Duplex = (Duplex)Enum.Parse(typeof(Duplex), parts[2]);
            settings.Collate = bool.Parse(parts[3]);
            settings.DefaultPageSettings.Landscape = bool.Parse(parts[4]);
        }

        internal static object LookupString(int index)
        {
            // The result comes back as object, so callers cast it to string before using it as a
            // message.
            return Localization.StringTable.hlkq7NtrdK(index);
        }
    }
}
