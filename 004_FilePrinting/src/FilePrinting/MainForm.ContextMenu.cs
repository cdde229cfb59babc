/*
 * Rebuilds the file list's right-click menu from scratch each time it runs. It first detaches any
 * existing menu and stops if the list's items fail the SingletonHolder035 check. Otherwise it adds
 * disabled summary lines built from GetSelectedTotals. When no print is running and something is
 * selected, it adds the printing, printer, orientation and notice groups. The "other" submenu is
 * added either way, with fewer entries when the printing groups are left out, and the finished
 * menu is then attached to fileListView.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using BrightIdeasSoftware;

using Entities;
using Entities.Configuration;
using Entities.Enums;



namespace FilePrinting
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// Runs as a cell right-click handler; the menu it attaches is fresh each time, so its
        /// enabled states reflect the selection and printStatus at the moment of the click.
        /// </summary>
        private void forwardControlToolStripMenuItem_Click(object sender, CellRightClickEventArgs e)
        {
            (fileListView as ObjectListView).ContextMenu = null;

            // The objects and items must be non-null, and IsBelowLimit against Instance07 must
            // return a positive count; otherwise no menu is built.
            bool hasItems = GetObjects(fileListView) != null
                && GetItems(fileListView) != null
                && SingletonHolder035.IsBelowLimit(GetItems(fileListView), SingletonHolder035.Instance07) > 0;
            if (!hasItems)
                return;

            // Selected objects that pass IsSpecialPrintType; if any are selected, the clear item
            // and the orientation submenu are disabled further down. Cast<FileEn> throws if a
            // selected object is not a FileEn.
            List<FileEn> onefiles = (fileListView as ObjectListView).SelectedObjects.Cast<FileEn>().ToList().Where(DelegateCache.Instance.IsSpecialPrintType).ToList();
            Tuple<int, int> totals = GetSelectedTotals();

            ContextMenu contextMenu1;
            MenuItem menuItem1;
            MenuItem menuItem2;
            MenuItem menuItem3;
            contextMenu1 = new ContextMenu();

            // The first three entries are disabled and serve only as labels showing the two totals
            // and their sum.
            menuItem1 = new MenuItem(string.Format((string)GetResourceByIndex(8332), totals.Item1));
            menuItem1.Enabled = false;
            contextMenu1.MenuItems.Add(menuItem1);

            menuItem2 = new MenuItem(string.Format(Localization.StringTable.GetString(8352), totals.Item2));
            menuItem2.Enabled = false;
            contextMenu1.MenuItems.Add(menuItem2);

            // Shows Item1 + Item2; with totals (3, 5) the format receives 8.
            menuItem3 = new MenuItem(string.Format((string)GetResourceByIndex(8374), totals.Item1 + totals.Item2));
            menuItem3.Enabled = false;
            // A WinForms default item is drawn in bold, so the combined total stands out.
            menuItem3.DefaultItem = true;
            contextMenu1.MenuItems.Add(menuItem3);
            // The entry from index 8392 recurs between each group of items below.
            contextMenu1.MenuItems.Add(Localization.StringTable.GetString(8392));

            // Printing actions are offered only while printStatus is None and at least one row is
            // selected.
            bool gFileEnable = printStatus == PrintingFormStatusEnum.None && (fileListView as ObjectListView).SelectedObjects.Count > 0;

            if (gFileEnable)
            {
                // Owner is set before any orientation items are added through this state object.
                PrintMenuState menuState = new PrintMenuState();
                menuState.Owner = this;

                MenuItem clearItem = new MenuItem((string)GetResourceByIndex(8398), new EventHandler(ClearSelectedFiles));
                contextMenu1.MenuItems.Add(clearItem);
                // Clearing is blocked while any special-print-type file is selected.
                if (onefiles.Count > 0)
                    clearItem.Enabled = false;

                contextMenu1.MenuItems.Add(new MenuItem(Localization.StringTable.GetString(8432), new EventHandler(ListPrinterNames)));
                contextMenu1.MenuItems.Add((string)GetResourceByIndex(8392));
                contextMenu1.MenuItems.Add(new MenuItem((string)GetResourceByIndex(8466), new EventHandler(ReloadFiles)));
                contextMenu1.MenuItems.Add(new MenuItem(Localization.StringTable.GetString(8514), new EventHandler(BuildPrinterList)));
                contextMenu1.MenuItems.Add((string)GetResourceByIndex(8392));

                MenuItem printTypeMenu = new MenuItem((string)GetResourceByIndex(8542));
                printTypeMenu.MenuItems.Add(new MenuItem((string)GetResourceByIndex(8574), new EventHandler(OnPrintTypeOne)));
                printTypeMenu.MenuItems.Add(new MenuItem((string)GetResourceByIndex(8592), new EventHandler(OnPrintTypeTwo)));
                printTypeMenu.MenuItems.Add(new MenuItem((string)GetResourceByIndex(8618), new EventHandler(OnPrintTypeThree)));
                printTypeMenu.MenuItems.Add(new MenuItem(Localization.StringTable.GetString(8636), new EventHandler(OnPrintTypeFour)));
                printTypeMenu.MenuItems.Add(new MenuItem((string)GetResourceByIndex(8660), new EventHandler(OnPrintTypeFive)));
                contextMenu1.MenuItems.Add(printTypeMenu);
                contextMenu1.MenuItems.Add(Localization.StringTable.GetString(8392));

                MenuItem menu5_printers = new MenuItem((string)GetResourceByIndex(8672));
                // Every printer item shares OnPrinterMenuClick, so the sender MenuItem is the only
                // thing that tells them apart.
                foreach (Printer item7 in Helper.Printers.printers)
                {
                    var item = new MenuItem(item7.VisibleName, new EventHandler(OnPrinterMenuClick));
                    menu5_printers.MenuItems.Add(item);
                }
                contextMenu1.MenuItems.Add(menu5_printers);

                menuState.ParentItem = new MenuItem((string)GetResourceByIndex(8696));
                // Orientations are mapped to labels and deduplicated, so two orientations with the
                // same label produce a single item; each remaining label is passed to
                // AddPrinterItem, which fills ParentItem.
                var orientations = ((IEnumerable<Entities.Configuration.Orientation>)SingletonHolder006.GetOrientations(Helper.OrientationConfiguration, SingletonHolder006.Instance))
                    .Select<Entities.Configuration.Orientation, string>(DelegateCache.Instance.GetOrientationLabel)
                    .Distinct()
                    .ToList();
                orientations.ForEach(menuState.AddPrinterItem);
                contextMenu1.MenuItems.Add(menuState.ParentItem);
                // As with the clear item, orientation choice is disabled when a special-print-type
                // file is selected.
                if (onefiles.Count > 0)
                    menuState.ParentItem.Enabled = false;

                contextMenu1.MenuItems.Add(Localization.StringTable.GetString(8392));
                contextMenu1.MenuItems.Add(new MenuItem(Localization.StringTable.GetString(1558), new EventHandler(Print)));
                contextMenu1.MenuItems.Add(new MenuItem((string)GetResourceByIndex(8732), new EventHandler(ApplyFileActions)));
                contextMenu1.MenuItems.Add((string)GetResourceByIndex(8392));
            }

            {
                // Unlike the printing groups, this submenu is always added once the item check
                // passes; without a usable selection it holds only SaveJob and the selection
                // submenu with ShowSelectedFileInFolder.
                MenuItem menu6_other = new MenuItem((string)GetResourceByIndex(8758));
                if (gFileEnable)
                {
                    menu6_other.MenuItems.Add(new MenuItem((string)GetResourceByIndex(8786), new EventHandler(ShowWarningNotice)));
                    menu6_other.MenuItems.Add(new MenuItem(Localization.StringTable.GetString(8840), new EventHandler(OnPreviewHidden)));
                    menu6_other.MenuItems.Add(new MenuItem((string)GetResourceByIndex(8874), new EventHandler(OnPreviewShown)));
                    menu6_other.MenuItems.Add(new MenuItem(Localization.StringTable.GetString(8964), new EventHandler(CopySelectedFiles)));
                    menu6_other.MenuItems.Add(new MenuItem(Localization.StringTable.GetString(9006), new EventHandler(ConfirmDeleteSelected)));
                }
                // SaveJob stays available even when nothing is selected or a print is running.
                menu6_other.MenuItems.Add(new MenuItem(Localization.StringTable.GetString(9022), new EventHandler(SaveJob)));

                MenuItem selectionMenu = new MenuItem(Localization.StringTable.GetString(9056));
                // This entry is added regardless of gFileEnable, so the selection submenu is never
                // empty.
                selectionMenu.MenuItems.Add(new MenuItem((string)GetResourceByIndex(9070), new EventHandler(ShowSelectedFileInFolder)));
                if (gFileEnable)
                {
                    selectionMenu.MenuItems.Add(new MenuItem((string)GetResourceByIndex(9100), new EventHandler(SaveJobIfAny)));
                    selectionMenu.MenuItems.Add(new MenuItem((string)GetResourceByIndex(9152), new EventHandler(RefreshFileList)));
                }
                menu6_other.MenuItems.Add(selectionMenu);
                contextMenu1.MenuItems.Add(menu6_other);
            }

            if (gFileEnable)
            {
                // The notice group is added last and only when printing actions are enabled.
                contextMenu1.MenuItems.Add((string)GetResourceByIndex(8392));

                MenuItem noticeMenu = new MenuItem(Localization.StringTable.GetString(9204));
                MenuItem startupItem = new MenuItem((string)GetResourceByIndex(9252), new EventHandler(ShowStartupNotice));
                noticeMenu.MenuItems.Add(startupItem);
                MenuItem readyItem = new MenuItem((string)GetResourceByIndex(9282), new EventHandler(ShowReadyNotice));
                noticeMenu.MenuItems.Add(readyItem);
                MenuItem statusItem = new MenuItem((string)GetResourceByIndex(9354), new EventHandler(ShowStatusNotice));
                noticeMenu.MenuItems.Add(statusItem);

                // The variable is true when Find returns null, meaning no selected file satisfies
                // HasMultiplePages; in that case the status notice item is disabled.
                bool multipleFilesChosen = (fileListView as ObjectListView).SelectedObjects.Cast<FileEn>().ToList().Find(DelegateCache.Instance.HasMultiplePages) == null;
                if (multipleFilesChosen)
                    statusItem.Enabled = false;

                contextMenu1.MenuItems.Add(noticeMenu);
            }

            (fileListView as ObjectListView).ContextMenu = contextMenu1;
        }
    }
}
