using System.Collections.Generic;
using System.Linq;
using BrightIdeasSoftware;
using Entities;

namespace FilePrinting
{
    /// <summary>Members the main window's parts call and no part held.</summary>
    internal partial class MainForm
    {
        internal static string GetResourceByIndex(int id) => Localization.StringTable.GetString(id);

        /// <summary>The rows of the price summary, as the print summary shows them.</summary>
        internal List<PrintingSummaryEn> PrintSummary => (((ObjectListView)summaryListView).Objects ?? new PrintingSummaryEn[0]).Cast<PrintingSummaryEn>().ToList();

        private static void ResetCache() => Localization.StringTable.Initialize();

        private static void ShutdownServices() => Bootstrapper.Initializer.Initialize();

        private sealed partial class DelegateCache
        {
            internal bool HasMultiplePages(FileEn f) => SingletonHolder035.Invoke(f, SingletonHolder035.Instance01) > 1;

            internal string GetPrinterName(FileEn f) => ValueConverter.Invoke(f, ValueConverter.PrinterName);
        }

        internal partial class FileEntry
        {
            private static object cachedInstance;
        }
    }
}
