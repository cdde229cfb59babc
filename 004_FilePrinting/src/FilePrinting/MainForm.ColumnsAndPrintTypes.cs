/*
 * Handles clicks and print-type events for the main form's file list, and supplies many small
 * static helpers. Most helpers take untyped object arguments, cast them to ObjectListView, PDF
 * preview, WinForms or repository types, then read or write one member or forward to a shared
 * library call. Cell clicks are ignored unless printStatus is None. A delete click removes the row
 * and then rebuilds the summary and the groups in that order. The five print-type handlers and two
 * preview handlers only forward to ShowPrintingTypeNotice or ShowPrintNotice with a fixed
 * argument.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BrightIdeasSoftware;
using DocumentConversion;
using Entities.Enums;
using InputDialogs;
using PdfPreview;
using MiriVio.Controls;

namespace FilePrinting
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// Registers a column by appending its aspect name, cast to string, to ItemNames, then
        /// makes the column read-only. A non-null aspect value that is not a string makes the cast
        /// throw before anything is added.
        /// </summary>
        private void AddColumnName(OLVColumn column)
        {
            ItemNames.Add((string)GetColumnAspectName(column));
            SetColumnEditable(column, false);
        }

        /// <summary>
        /// Turns on editing for the fileListView columns whose name the filter accepts; if no
        /// column matches, nothing changes.
        /// </summary>
        private void ApplyColumnFilter(string columnName)
        {
            // The filter holds only the target name, and its MatchesColumn serves as the Where
            // predicate. Each match is then handed to the shared MakeColumnEditable delegate.
            ColumnNameFilter filter = new ColumnNameFilter();
            filter.ColumnName = columnName;

            ((IEnumerable)GetColumns(fileListView)).Cast<OLVColumn>().ToList()
                .Where(filter.MatchesColumn).ToList()
                .ForEach(DelegateCache.Instance.MakeColumnEditable);
        }

        /// <summary>
        /// Multiplies three integers: two IsBelowLimit results for the file, each checked against a
        /// different SingletonHolder035 instance, and a value read from quantityBox through
        /// DriftHolder and JobNameAccessor. For example, factors 1, 1 and 4 give 4, while a 0 from
        /// either limit check gives 0 whatever the quantity.
        /// </summary>
        private int CalculatePageCount(Entities.FileEn file) =>
            SingletonHolder035.IsBelowLimit(file, SingletonHolder035.Instance01)
            * SingletonHolder035.IsBelowLimit(file, SingletonHolder035.Instance09)
            * JobNameAccessor.Invoke(DriftHolder.Invoke(quantityBox, DriftHolder.Instance), JobNameAccessor.Instance);

        /// <summary>
        /// Evaluates the same expression as CalculatePageCount, so for the same file and
        /// quantityBox state the two return equal values.
        /// </summary>
        private int CalculateCopyTotal(Entities.FileEn file) =>
            SingletonHolder035.IsBelowLimit(file, SingletonHolder035.Instance01)
            * SingletonHolder035.IsBelowLimit(file, SingletonHolder035.Instance09)
            * JobNameAccessor.Invoke(DriftHolder.Invoke(quantityBox, DriftHolder.Instance), JobNameAccessor.Instance);

        /// <summary>
        /// Same three-factor product as CalculatePageCount, so a zero from either limit check again
        /// forces 0.
        /// </summary>
        private int CalculateSheetUsage(Entities.FileEn file) =>
            SingletonHolder035.IsBelowLimit(file, SingletonHolder035.Instance01)
            * SingletonHolder035.IsBelowLimit(file, SingletonHolder035.Instance09)
            * JobNameAccessor.Invoke(DriftHolder.Invoke(quantityBox, DriftHolder.Instance), JobNameAccessor.Instance);

        /// <summary>
        /// Same three-factor product as CalculatePageCount; an int overflow of the product wraps
        /// unless checked arithmetic is enabled.
        /// </summary>
        private int CalculatePrintArea(Entities.FileEn file) =>
            SingletonHolder035.IsBelowLimit(file, SingletonHolder035.Instance01)
            * SingletonHolder035.IsBelowLimit(file, SingletonHolder035.Instance09)
            * JobNameAccessor.Invoke(DriftHolder.Invoke(quantityBox, DriftHolder.Instance), JobNameAccessor.Instance);

        /// <summary>
        /// Handles a click on a fileListView cell. Clicks on columns other than deleteColumn and
        /// infoColumn have no effect.
        /// </summary>
        private void HandleCellClick(object sender, CellClickEventArgs e)
        {
            // While printStatus holds any value other than None, rows can be neither removed nor
            // inspected.
            if (printStatus != PrintingFormStatusEnum.None)
            {
                return;
            }

            // The cast to object forces a reference comparison, so only the exact deleteColumn
            // instance matches.
            if ((object)e.Column == deleteColumn)
            {
                // The row is removed first so that BuildSummary and BuildGroups3 both work on the
                // shortened list.
                RemoveListObject(fileListView, GetRowObject(GetCellItem(e)));
                BuildSummary();
                BuildGroups3();
                return;
            }

            if ((object)e.Column == infoColumn)
            {
                // The row's file goes through BeechHolder with Slot4, and EbonyHolder checks the
                // result with Slot3. Only a false result leads to the notice.
                bool notAvailable = !EbonyHolder.Invoke(BeechHolder.Invoke((Entities.FileEn)GetRowObject(GetCellItem(e)), BeechHolder.Slot4), EbonyHolder.Slot3);

                if (notAvailable)
                {
                    // Fetches the BeechHolder value again and passes it to QuinoaHolder with an
                    // empty second string, an OK button and an exclamation icon.
                    QuinoaHolder.Invoke(BeechHolder.Invoke((Entities.FileEn)GetRowObject(GetCellItem(e)), BeechHolder.Slot4), "",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, QuinoaHolder.Instance);
                }
            }
        }

        /// <summary>
        /// Adds the group through InletHolder, applied to the fileListView group collection.
        /// </summary>
        private void AddGroup(ListViewGroup group)
        {
            InletHolder.Invoke(GetGroups(fileListView), group, InletHolder.Instance);
        }

        /// <summary>
        /// Each print-type handler forwards sender and args to ShowPrintingTypeNotice. The five
        /// differ only in the enum value passed: Fit, RealSize, Booklet, Percent or Zoom.
        /// </summary>
        private void OnPrintTypeOne(object sender, EventArgs e)
        {
            ShowPrintingTypeNotice(sender, e, PrintingTypeEnum.Fit);
        }

        private void OnPrintTypeTwo(object sender, EventArgs e)
        {
            ShowPrintingTypeNotice(sender, e, PrintingTypeEnum.RealSize);
        }

        private void OnPrintTypeThree(object sender, EventArgs e)
        {
            ShowPrintingTypeNotice(sender, e, PrintingTypeEnum.Booklet);
        }

        private void OnPrintTypeFour(object sender, EventArgs e)
        {
            ShowPrintingTypeNotice(sender, e, PrintingTypeEnum.Percent);
        }

        private void OnPrintTypeFive(object sender, EventArgs e)
        {
            ShowPrintingTypeNotice(sender, e, PrintingTypeEnum.Zoom);
        }

        /// <summary>
        /// Both preview handlers share ShowPrintNotice, passing false when the preview is hidden
        /// and true when it is shown.
        /// </summary>
        private void OnPreviewHidden(object sender, EventArgs e)
        {
            ShowPrintNotice(sender, e, false);
        }

        private void OnPreviewShown(object sender, EventArgs e)
        {
            ShowPrintNotice(sender, e, true);
        }

        /// <summary>
        /// In these one-line helpers, a non-null argument of the wrong type throws
        /// InvalidCastException at the cast, and a null casts through unchanged.
        /// </summary>
        internal static void SetPageSizeLabel(object preview, object label) => ((PdfPreviewControl)preview).lblpageSize = (Label)label;

        internal static void SetPaperSizeLabel(object preview, object label) => ((PdfPreviewControl)preview).lblpaperSize = (Label)label;

        internal static void SetScaleLabel(object preview, object label) => ((PdfPreviewControl)preview).lblscale = (Label)label;

        internal static void SetEmptyListOverlay(object listView, object overlay) => ((ObjectListView)listView).EmptyListMsgOverlay = (IOverlay)overlay;

        /// <summary>
        /// The resource getters return an application image resource typed as object.
        /// </summary>
        internal static object GetPrinterIcon()
        {
            return MiriVio.Properties.Resources.printer;
        }

        /// <summary>
        /// Returns the installed printer names as object, so callers cast before enumerating.
        /// </summary>
        internal static object GetInstalledPrinters()
        {
            return System.Drawing.Printing.PrinterSettings.InstalledPrinters;
        }

        /// <summary>
        /// The license reads forward to LicenseInfo on every call and keep nothing here, so each
        /// result is whatever LicenseInfo reports at that moment.
        /// </summary>
        internal static bool IsFeatureEnabled()
        {
            return LicenseInfo.IsFeatureEnabled();
        }

        internal static int GetMaxCopies()
        {
            return LicenseInfo.GetMaxCopies();
        }

        internal static int GetDefaultMargin()
        {
            return LicenseInfo.GetDefaultMargin();
        }

        internal static bool GetFlagValue()
        {
            return LicenseInfo.GetFlagValue();
        }

        internal static DateTime GetExpirationDate()
        {
            return LicenseInfo.GetExpirationDate();
        }

        internal static void SetShowGroups(object listView, bool value) => ((ObjectListView)listView).ShowGroups = value;

        /// <summary>
        /// ApplyColumnFilter enumerates this collection as IEnumerable and casts each element to
        /// OLVColumn.
        /// </summary>
        internal static object GetColumns(object listView) => ((ObjectListView)listView).Columns;

        internal static void SetColumnSortable(object column, bool value) => ((OLVColumn)column).Sortable = value;

        internal static void AddPaginationHandler(object view, object handler) => ((IPdfPreviewView)view).OnPagination += (EventHandler)handler;

        internal static object GetChildControls(object control) => ((Control)control).Controls;

        internal static object GetObjects(object listView) => ((ObjectListView)listView).Objects;

        internal static object GetItems(object listView) => ((ObjectListView)listView).Items;

        /// <summary>
        /// Unlike most accessors here, this one returns IList, so callers can index it without a
        /// cast.
        /// </summary>
        internal static IList GetSelectedObjects(object listView) => ((ObjectListView)listView).SelectedObjects;

        /// <summary>
        /// RefreshObjects redraws only the rows of the given models, not the whole list.
        /// </summary>
        internal static void RefreshObjectList(object listView, object models) => ((ObjectListView)listView).RefreshObjects((IList)models);

        internal static object GetSelectedObject(object listView) => ((ObjectListView)listView).SelectedObject;

        internal static void RemoveObjectsFromList(object listView, object models) => ((ObjectListView)listView).RemoveObjects((ICollection)models);

        internal static object GetStackedIcon()
        {
            return MiriVio.Properties.Resources.apilar;
        }

        internal static object GetStackDescendingIcon()
        {
            return MiriVio.Properties.Resources.apilarDes;
        }

        internal static object GetSortDescendingIcon()
        {
            return MiriVio.Properties.Resources.clasifDes;
        }

        internal static object GetGroups(object listView) => ((ObjectListView)listView).Groups;

        internal static int GetNameCount(object names) => ((List<string>)names).Count;

        /// <summary>
        /// Casts to the base ListView type, so it works for any ListView, not only an
        /// ObjectListView.
        /// </summary>
        internal static object GetSelectedIndices(object listView) => ((ListView)listView).SelectedIndices;

        internal static object GetSelectedItems(object listView) => ((ListView)listView).SelectedItems;

        /// <summary>
        /// Moves the given models so that they sit starting at index.
        /// </summary>
        internal static void MoveListObjects(object listView, int index, object models) => ((ObjectListView)listView).MoveObjects(index, (ICollection)models);

        /// <summary>
        /// Calls StartAll on the EntryRepository.
        /// </summary>
        internal static void RefreshSource(object repository) => ((EntryRepository)repository).StartAll();

        /// <summary>
        /// Locks on the list instance itself. Only code that also locks on this same list is kept
        /// from interleaving with the Clear.
        /// </summary>
        internal static void ClearEntries(object entries) { lock (entries) ((List<FileEntry>)entries).Clear(); }

        /// <summary>
        /// ToArray copies the list, so tasks added afterwards are not in the returned array.
        /// </summary>
        internal static object GetTasksArray(object tasks) => ((List<Task>)tasks).ToArray();

        internal static object GetSubItems(object item) => ((ListViewItem)item).SubItems;

        /// <summary>
        /// The WinForms indexer throws ArgumentOutOfRangeException for an index outside the
        /// sub-item count.
        /// </summary>
        internal static object GetSubItemAt(object subItems, int index) => ((ListViewItem.ListViewSubItemCollection)subItems)[index];

        internal static int GetFileCount(object files) => ((List<Entities.FileEn>)files).Count;

        internal static object GetGroupItems(object group) => ((ListViewGroup)group).Items;

        /// <summary>
        /// Passes the printer name, cast to string, to IsPrinterConnected.
        /// </summary>
        internal static bool IsPrinterOnline(object printerName)
        {
            return Common.CommonMethods.IsPrinterConnected((string)printerName);
        }

        /// <summary>
        /// Control.Invoke runs the delegate on the control's UI thread, blocks until it finishes
        /// and returns its result.
        /// </summary>
        internal static object InvokeOnControl(object control, object method) => ((Control)control).Invoke((Delegate)method);

        internal static object GetEntryByName(object repository, object name) => ((EntryRepository)repository).FindByName((string)name);

        internal static int GetEntryCount(object entries) => ((List<FileEntry>)entries).Count;

        /// <summary>
        /// Returns the entry's Key property.
        /// </summary>
        internal static object GetEntryValue(object entry) => ((FileEntry)entry).Key;

        /// <summary>
        /// Assigning SelectedObjects replaces the current selection with the given models.
        /// </summary>
        internal static void SetSelectedObjects(object listView, object models) => ((ObjectListView)listView).SelectedObjects = (IList)models;

        /// <summary>
        /// CellEditActivation decides which user gesture starts a cell edit.
        /// </summary>
        internal static void SetCellEditActivation(object listView, ObjectListView.CellEditActivateMode mode) => ((ObjectListView)listView).CellEditActivation = mode;

        internal static void SetSimpleDragSource(object listView, bool value) => ((ObjectListView)listView).IsSimpleDragSource = value;

        internal static void RefreshListItem(object listView, object item) => ((ObjectListView)listView).RefreshItem((OLVListItem)item);

        internal static void SetSimpleDropSink(object listView, bool value) => ((ObjectListView)listView).IsSimpleDropSink = value;

        /// <summary>
        /// All three arguments are cast to string before being forwarded to GetNewFilePath.
        /// </summary>
        internal static object BuildNewFilePath(object path, object name, object extension)
        {
            return Common.CommonMethods.GetNewFilePath((string)path, (string)name, (string)extension);
        }

        /// <summary>
        /// Returns the text entered in the InputDialog.
        /// </summary>
        internal static object GetSourceData(object dialog) => ((InputDialog)dialog).EnteredText;

        /// <summary>
        /// The three converters pass source and target to DocumentConverter as plain objects,
        /// without casting.
        /// </summary>
        internal static void ConvertWordToPdf(object source, object target)
        {
            DocumentConverter.WordToPDF(source, target);
        }

        internal static void ConvertPowerPointToPdf(object source, object target)
        {
            DocumentConverter.PowerPointToPDF(source, target);
        }

        internal static void ConvertToPdf(object source, object target)
        {
            DocumentConverter.TextFileToPdf(source, target);
        }

        /// <summary>
        /// Returns a new GUID from the shared helper, typed as object.
        /// </summary>
        internal static object CreateNewGuid()
        {
            return Common.CommonMethods.GetNewGuid();
        }

        /// <summary>
        /// Reports whether the named printer supports duplex, as answered by CanDuplex.
        /// </summary>
        internal static bool CanPrintDuplex(object printerName)
        {
            return Common.CommonMethods.CanDuplex((string)printerName);
        }

        /// <summary>
        /// SetObjects replaces the whole model list; SetObjectsSource below does this by assigning
        /// the Objects property instead.
        /// </summary>
        internal static void SetListObjects(object listView, object models) => ((ObjectListView)listView).SetObjects((IEnumerable)models);

        internal static void SetSelectedIndex(object listView, int index) => ((ObjectListView)listView).SelectedIndex = index;

        /// <summary>
        /// The argument order is source then target, matching ChangeFileDates.
        /// </summary>
        internal static void ApplyFileDates(object sourceFile, object targetFile)
        {
            Common.CommonMethods.ChangeFileDates((string)sourceFile, (string)targetFile);
        }

        internal static void SetObjectsSource(object listView, object models) => ((ObjectListView)listView).Objects = (IEnumerable)models;

        /// <summary>
        /// The delegate setters cast to the specific ObjectListView delegate type. A delegate of
        /// another type with the same signature still fails the cast.
        /// </summary>
        internal static void SetAspectGetter(object column, object getter) => ((OLVColumn)column).AspectGetter = (AspectGetterDelegate)getter;

        internal static object GetImageListImages(object imageList) => ((ImageList)imageList).Images;

        internal static void SetSmallImageList(object listView, object imageList) => ((ObjectListView)listView).SmallImageList = (ImageList)imageList;

        internal static void SetImageGetter(object column, object getter) => ((OLVColumn)column).ImageGetter = (ImageGetterDelegate)getter;

        internal static void SetAspectToStringConverter(object column, object converter) => ((OLVColumn)column).AspectToStringConverter = (AspectToStringConverterDelegate)converter;

        internal static object GetInfoIcon()
        {
            return MiriVio.Properties.Resources.Info_icon;
        }

        internal static void SetColumnEditable(object column, bool value) => ((OLVColumn)column).IsEditable = value;

        internal static object GetPrinterSettingsIcon()
        {
            return MiriVio.Properties.Resources.advSettPrinter;
        }

        /// <summary>
        /// Returns a short GUID form from the shared helper.
        /// </summary>
        internal static object CreateShortGuid()
        {
            return Common.CommonMethods.GetNewShortGuid();
        }

        /// <summary>
        /// Calls Clear on the preview view.
        /// </summary>
        internal static void ClearPagination(object view) => ((IPdfPreviewView)view).Clear();

        /// <summary>
        /// Returns the key of an OLVGroup.
        /// </summary>
        internal static object GetGroupKey(object group) => ((OLVGroup)group).Key;

        internal static object GetRedAlertIcon()
        {
            return MiriVio.Properties.Resources.Red_Alert;
        }

        /// <summary>
        /// Alignment is set through the GraphicAdornment base, while the text, color and font
        /// setters need a TextAdornment.
        /// </summary>
        internal static void SetAdornmentAlignment(object adornment, ContentAlignment alignment) => ((GraphicAdornment)adornment).Alignment = alignment;

        internal static void SetTextColor(object adornment, Color color) => ((TextAdornment)adornment).TextColor = color;

        internal static void SetBackColor(object adornment, Color color) => ((TextAdornment)adornment).BackColor = color;

        internal static void SetTextFont(object adornment, object font) => ((TextAdornment)adornment).Font = (Font)font;

        internal static void SetText(object adornment, object text) => ((TextAdornment)adornment).Text = (string)text;

        /// <summary>
        /// CurrentPage and TotalPages are read straight from the preview view, with no range checks
        /// here.
        /// </summary>
        internal static int GetCurrentPage(object view) => ((IPdfPreviewView)view).CurrentPage;

        internal static int GetTotalPages(object view) => ((IPdfPreviewView)view).TotalPages;

        internal static void GoToPreviousPage(object view) => ((IPdfPreviewView)view).PreviousPage();

        internal static void GoToNextPage(object view) => ((IPdfPreviewView)view).NextPage();

        /// <summary>
        /// The CellEditEventArgs accessors read the column, values, row and bounds of an edit in
        /// progress.
        /// </summary>
        internal static object GetEditColumn(object args) => ((CellEditEventArgs)args).Column;

        internal static bool IsColumnEditable(object column) => ((OLVColumn)column).IsEditable;

        internal static object GetNewValue(object args) => ((CellEditEventArgs)args).NewValue;

        /// <summary>
        /// The BorderDecoration setters configure the pen, brush, padding and corner rounding of a
        /// cell decoration.
        /// </summary>
        internal static void SetBorderPen(object decoration, object pen) => ((BorderDecoration)decoration).BorderPen = (Pen)pen;

        internal static void SetFillBrush(object decoration, object brush) => ((BorderDecoration)decoration).FillBrush = (Brush)brush;

        internal static void SetBoundsPadding(object decoration, Size padding) => ((BorderDecoration)decoration).BoundsPadding = padding;

        internal static void SetCornerRounding(object decoration, float rounding) => ((BorderDecoration)decoration).CornerRounding = rounding;

        internal static object GetFormatSubItem(object args) => ((FormatCellEventArgs)args).SubItem;

        /// <summary>
        /// Assigns the decoration to a single sub-item rather than to the whole row.
        /// </summary>
        internal static void SetSubItemDecoration(object subItem, object decoration) => ((OLVListSubItem)subItem).Decoration = (IDecoration)decoration;

        internal static object GetCheckingRowObject(object args) => ((SubItemCheckingEventArgs)args).RowObject;

        internal static object GetCheckingColumn(object args) => ((SubItemCheckingEventArgs)args).Column;

        /// <summary>
        /// NewValue is the CheckState the checkbox is about to take.
        /// </summary>
        internal static CheckState GetCheckingNewValue(object args) => ((SubItemCheckingEventArgs)args).NewValue;

        internal static object GetEditValue(object args) => ((CellEditEventArgs)args).Value;

        internal static object GetEditRowObject(object args) => ((CellEditEventArgs)args).RowObject;

        internal static object GetFormatColumn(object args) => ((FormatCellEventArgs)args).Column;

        internal static object GetFormatItem(object args) => ((FormatRowEventArgs)args).Item;

        internal static Rectangle GetEditCellBounds(object args) => ((CellEditEventArgs)args).CellBounds;

        internal static object GetComboItems(object comboBox) => ((ComboBox)comboBox).Items;

        /// <summary>
        /// Returns the description of the enum value from GetDescription.
        /// </summary>
        internal static object GetEnumDescription(Enum value)
        {
            return Common.CommonMethods.GetDescription(value);
        }

        internal static bool HasCheckBoxes(object column) => ((OLVColumn)column).CheckBoxes;

        /// <summary>
        /// Lets a handler replace the NewValue carried by the edit event.
        /// </summary>
        internal static void SetEditNewValue(object args, object value) => ((CellEditEventArgs)args).NewValue = value;

        /// <summary>
        /// Casts to the classic Menu type to reach its MenuItems.
        /// </summary>
        internal static object GetMenuItems(object menu) => ((Menu)menu).MenuItems;

        /// <summary>
        /// Sorts the list by the given column in the given order.
        /// </summary>
        internal static void SortListObjects(object listView, object column, SortOrder order) => ((ObjectListView)listView).Sort((OLVColumn)column, order);

        internal static void SetGroupKeyGetter(object column, object getter) => ((OLVColumn)column).GroupKeyGetter = (GroupKeyGetterDelegate)getter;

        internal static void SetGroupKeyToTitleConverter(object column, object converter) => ((OLVColumn)column).GroupKeyToTitleConverter = (GroupKeyToTitleConverterDelegate)converter;

        /// <summary>
        /// BuildGroups regroups the list by the given column and order.
        /// </summary>
        internal static void BuildListGroups(object listView, object column, SortOrder order) => ((ObjectListView)listView).BuildGroups((OLVColumn)column, order);

        /// <summary>
        /// Unwraps the underlying WinForms DragEventArgs from the ObjectListView drop event.
        /// </summary>
        internal static DragEventArgs GetDragEventArgs(object args) => ((OlvDropEventArgs)args).DragEventArgs;
    }
}
