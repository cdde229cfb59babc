/*
 * Thin static accessors and small helper classes that let the column editor drive ObjectListView
 * grids of finish prices and sizes through untyped object parameters. Each accessor casts its
 * arguments to the real ObjectListView, OLVColumn, event-args or list type and reads, sets or
 * subscribes one member, so a wrongly typed argument throws InvalidCastException. The nested
 * classes carry the state that list callbacks need. ColumnBindings holds shared delegate slots and
 * aspect and format functions, CellClickHandler removes a clicked row, and NameFilter,
 * SelectedItemHolder and CellEditFilter keep text or the current edit so their predicates can test
 * rows. Price rows always go through SingletonHolder116.Instance04, or Instance05 when compared
 * against an edit, and size rows through Instance03 or Instance06.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Common;
using Entities;
using Entities.Configuration;
using MiriVio.Properties;
using Item = Entities.Item;

namespace FinishPricing
{
  internal partial class ColumnEditorForm : Form
  {
    /// <summary>
    /// Looks up a localized string by numeric key through the same table that
    /// ColumnBindings.LookupString uses.
    /// </summary>
    internal static object ToObject(int a) => Localization.StringTable.GetString(a);
    /// <summary>
    /// Must be checked before GetInstance, because casting a null SharedCache gives null rather
    /// than throwing.
    /// </summary>
    internal static bool IsInstanceNull() => SharedCache == null;
    /// <summary>
    /// Throws InvalidCastException if SharedCache holds something other than a ColumnEditorForm.
    /// </summary>
    internal static ColumnEditorForm GetInstance() => (ColumnEditorForm) SharedCache;
    internal static object GetPrinterImage() => (object) Resources.printer;
    internal static void SetShowGroups(object a, bool c) => ((ObjectListView) a).ShowGroups = c;
    internal static object GetColumns(object a) => (object) ((ObjectListView) a).Columns;
    internal static void SetColumnSortable(object a, bool c) => ((OLVColumn) a).Sortable = c;
    internal static void SetGroupKeyGetter(object a, object c) => ((OLVColumn) a).GroupKeyGetter = (GroupKeyGetterDelegate) c;
    internal static void SetGroupKeyToTitleConverter(object a, object c) => ((OLVColumn) a).GroupKeyToTitleConverter = (GroupKeyToTitleConverterDelegate) c;
    /// <summary>
    /// Builds the groups from the given column in the given order, so the column's GroupKeyGetter
    /// and title converter should be set first.
    /// </summary>
    internal static void BuildGroups2(object a, object c, SortOrder d) => ((ObjectListView) a).BuildGroups((OLVColumn) c, d);
    internal static object GetItems(object a) => (object) ((ObjectListView) a).Items;
    /// <summary>
    /// Assigns through the Objects property, while ApplyObjects below calls SetObjects directly;
    /// both take any IEnumerable of rows.
    /// </summary>
    internal static void SetObjects4(object a, object c) => ((ObjectListView) a).Objects = (IEnumerable) c;
    internal static void ApplyObjects(object a, object c) => ((ObjectListView) a).SetObjects((IEnumerable) c);
    internal static void SetPrimarySortColumn(object a, object c) => ((ObjectListView) a).PrimarySortColumn = (OLVColumn) c;
    internal static void SetPrimarySortOrder(object a, SortOrder c) => ((ObjectListView) a).PrimarySortOrder = c;
    internal static void SetSecondarySortColumn(object a, object c) => ((ObjectListView) a).SecondarySortColumn = (OLVColumn) c;
    internal static void SetSecondarySortOrder(object a, SortOrder c) => ((ObjectListView) a).SecondarySortOrder = c;
    internal static void SortBy(object a, object c, SortOrder d) => ((ObjectListView) a).Sort((OLVColumn) c, d);
    internal static void SetColumnEditable(object a, bool c) => ((OLVColumn) a).IsEditable = c;
    internal static object GetDeleteImage() => (object) Resources.delete40;
    internal static void SetSmallImageList(object a, object c) => ((ObjectListView) a).SmallImageList = (ImageList) c;
    internal static void SetImageGetter(object a, object c) => ((OLVColumn) a).ImageGetter = (ImageGetterDelegate) c;
    internal static void SetAspectToStringConverter(object a, object c) => ((OLVColumn) a).AspectToStringConverter = (AspectToStringConverterDelegate) c;
    /// <summary>
    /// The three count helpers each cast to a different list type (strings, prices, sizes), so each
    /// must be given its matching list.
    /// </summary>
    internal static int GetListCount(object a) => ((List<string>) a).Count;
    internal static object GetFormatCellColumn(object a) => (object) ((FormatCellEventArgs) a).Column;
    internal static bool IsColumnEditable(object a) => ((OLVColumn) a).IsEditable;
    internal static void SetBorderPen(object a, object c) => ((BorderDecoration) a).BorderPen = (Pen) c;
    internal static void SetFillBrush(object a, object c) => ((BorderDecoration) a).FillBrush = (Brush) c;
    internal static void SetBoundsPadding(object a, Size c) => ((BorderDecoration) a).BoundsPadding = c;
    internal static object GetFormatCellSubItem(object a) => (object) ((FormatCellEventArgs) a).SubItem;
    /// <summary>
    /// Attaches a decoration such as a BorderDecoration configured by the three setters above to
    /// the single subitem being formatted.
    /// </summary>
    internal static void SetDecoration(object a, object c) => ((OLVListSubItem) a).Decoration = (IDecoration) c;
    internal static object GetObjects(object a) => (object) ((ObjectListView) a).Objects;
    internal static int GetPriceCount(object a) => ((List<PlainFinishPrices>) a).Count;
    internal static int GetSizeCount(object a) => ((List<PlainFinishSizes>) a).Count;
    /// <summary>
    /// Deep-clones the row data through CommonMethods, so later edits to the copy do not touch the
    /// source object.
    /// </summary>
    internal static object CloneObject(object a) => CommonMethods.DeepClone(a);
    internal static object GetCellEditColumn(object a) => (object) ((CellEditEventArgs) a).Column;
    internal static object GetCellEditValue(object a) => (object) ((CellEditEventArgs) a).Value;
    internal static object GetCellEditNewValue(object a) => ((CellEditEventArgs) a).NewValue;
    internal static object GetControls(object a) => (object) ((Control) a).Controls;
    internal static void SetCellEditActivation(object a, ObjectListView.CellEditActivateMode c) => ((ObjectListView) a).CellEditActivation = c;
    internal static void SetView(object a, View c) => ((ObjectListView) a).View = c;
    /// <summary>
    /// The Add* helpers use +=, so calling one twice subscribes the handler twice and it then runs
    /// twice per event.
    /// </summary>
    internal static void AddCellEditFinished(object a, object c) => ((ObjectListView) a).CellEditFinished += (CellEditEventHandler) c;
    internal static void AddCellEditStarting(object a, object c) => ((ObjectListView) a).CellEditStarting += (CellEditEventHandler) c;
    internal static void AddCellEditValidating(object a, object c) => ((ObjectListView) a).CellEditValidating += (CellEditEventHandler) c;
    internal static void SetGroupable(object a, bool c) => ((OLVColumn) a).Groupable = c;
    internal static void SetIsVisible(object a, bool c) => ((OLVColumn) a).IsVisible = c;
    internal static void SetWidth(object a, int c) => ((OLVColumn) a).Width = c;
    internal static void SetAspectName(object a, object c) => ((OLVColumn) a).AspectName = (string) c;
    internal static void SetAspectToStringFormat(object a, object c) => ((OLVColumn) a).AspectToStringFormat = (string) c;
    internal static void SetAutoCompleteEditorMode(object a, AutoCompleteMode c) => ((OLVColumn) a).AutoCompleteEditorMode = c;
    internal static object GetChildControls(object a) => (object) ((Control) a).Controls;

    /// <summary>
    /// Stateless holder of shared callbacks; its single Instance supplies the instance methods used
    /// as list delegates.
    /// </summary>
    [Serializable]
    private sealed class ColumnBindings
    {
      public static readonly ColumnEditorForm.ColumnBindings Instance;
      /// <summary>
      /// These delegate slots are static, so every form shares them, and they stay null until
      /// something assigns them.
      /// </summary>
      public static GroupKeyGetterDelegate ItemGroupKeyGetter;
      public static GroupKeyToTitleConverterDelegate ItemGroupTitleConverter;
      public static GroupKeyGetterDelegate PriceGroupKeyGetter;
      public static GroupKeyToTitleConverterDelegate PriceGroupTitleConverter;
      public static Func<PlainFinishPrices, string> PriceNameSelector;
      public static Func<PlainFinishSizes, string> SizeNameSelector;
      public static AspectGetterDelegate AspectGetter;
      public static ImageGetterDelegate ImageGetter;
      public static AspectToStringConverterDelegate AspectToStringConverter;
      public static Func<PlainFinishPrices, int> PriceOrderSelector;
      public static Func<PlainFinishPrices, int> PriceSortSelector;
      public static Func<PlainFinishSizes, int> SizeOrderSelector;
      public static Func<PlainFinishSizes, int> SizeSortSelector;

      /// <summary>
      /// Creates the shared instance once, before any static member is first used.
      /// </summary>
      static ColumnBindings()
      {
        ColumnEditorForm.ColumnBindings.Instance = new ColumnEditorForm.ColumnBindings();
      }

      internal object GetSizeAspect(object rowObject) => SingletonHolder116.Invoke((PlainFinishSizes) rowObject, SingletonHolder116.Instance03);

      internal string GetRowName(object rowObject) => ValueConverter.Invoke(rowObject, ValueConverter.Default);

      internal object GetPriceAspect(object rowObject) => SingletonHolder116.Invoke((PlainFinishPrices) rowObject, SingletonHolder116.Instance04);

      internal string GetRowText(object rowObject) => ValueConverter.Invoke(rowObject, ValueConverter.Default);

      /// <summary>
      /// Takes the same price value as GetPriceAspect and passes it through BeechHolder with Slot16
      /// to get display text.
      /// </summary>
      internal string FormatPrice(PlainFinishPrices f) => BeechHolder.Invoke(SingletonHolder116.Invoke((object) f, SingletonHolder116.Instance04), BeechHolder.Slot16);

      /// <summary>
      /// Size counterpart of FormatPrice, starting from the value selected by Instance03.
      /// </summary>
      internal string FormatSize(PlainFinishSizes f) => BeechHolder.Invoke(SingletonHolder116.Invoke((object) f, SingletonHolder116.Instance03), BeechHolder.Slot16);

      /// <summary>
      /// Ignores its argument and returns the same localized string for every row.
      /// </summary>
      internal object GetResourceText(object a) => ColumnEditorForm.ColumnBindings.LookupString(24808);

      /// <summary>
      /// Returns a boxed integer zero for every row.
      /// </summary>
      internal object GetDefaultValue(object a) => 0;

      internal string GetEmptyText(object a) => string.Empty;

      internal int GetPriceOrder(PlainFinishPrices p) => ServiceRegistry.Invoke((object) p, ServiceRegistry.ArchiveService);

      internal int GetPriceSort(PlainFinishPrices p) => ServiceRegistry.Invoke((object) p, ServiceRegistry.ProfileService);

      internal int GetSizeOrder(PlainFinishSizes p) => ServiceRegistry.Invoke((object) p, ServiceRegistry.SearchService);

      internal int GetSizeSort(PlainFinishSizes p) => ServiceRegistry.Invoke((object) p, ServiceRegistry.AuditService);

      internal static object LookupString(int a) => Localization.StringTable.GetString(a);
    }

    /// <summary>
    /// Collects strings as Item entries; Items must be assigned before AddItem, or the Add call
    /// throws NullReferenceException.
    /// </summary>
    private sealed class FinishNameBuffer
    {
      public List<Item> Items;

      internal void AddItem(string f)
      {
        // Uses the same string as both constructor arguments of the Item.
        this.Items.Add(new Item(f, (object) f));
      }
    }

    /// <summary>
    /// State captured for one cell-click subscription: the column that triggers removal, the list
    /// it removes from, and the form to mark as changed.
    /// </summary>
    private sealed class CellClickHandler
    {
      public OLVColumn clickedColumn;
      public ObjectListView listView;
      public ColumnEditorForm owner;

      internal void OnCellClick(object lstsender, CellClickEventArgs lste)
      {
        // Both sides are typed as object, so this is a reference comparison, and only a click in
        // exactly that column instance continues.
        if (ColumnEditorForm.CellClickHandler.GetClickColumn((object) lste) != (object) this.clickedColumn)
          return;
        // Resolves the clicked list item to its row object and removes that row from listView.
        ColumnEditorForm.CellClickHandler.RemoveClickedObject(this.listView, ColumnEditorForm.CellClickHandler.GetClickRowObject(ColumnEditorForm.CellClickHandler.GetClickItem((object) lste)));
        // Set only after the removal so the form records an unsaved change for each row actually
        // removed.
        this.owner.IsDirty = true;
      }

      internal static object GetClickColumn(object a) => (object) ((CellEventArgs) a).Column;

      internal static object GetClickItem(object a) => (object) ((CellEventArgs) a).Item;

      internal static object GetClickRowObject(object a) => ((OLVListItem) a).RowObject;

      internal static void RemoveClickedObject(object a, object c) => ((ObjectListView) a).RemoveObject(c);
    }

    /// <summary>
    /// Holds two filter texts: MatchesName and the Apply methods use nameFilterText, while the
    /// price and size matchers use priceFilterText, so both fields must be set for their callers.
    /// </summary>
    private sealed class NameFilter
    {
      public string nameFilterText;
      public string priceFilterText;

      internal bool MatchesName(string f) => JuniperHolder.Invoke(f, this.nameFilterText, JuniperHolder.Secondary);

      /// <summary>
      /// Takes the price row's value from Instance04 and tests it against priceFilterText with
      /// JuniperHolder.Secondary, the same mode used by every matcher in this file.
      /// </summary>
      internal bool MatchesPriceName(PlainFinishPrices f) => JuniperHolder.Invoke(SingletonHolder116.Invoke((object) f, SingletonHolder116.Instance04), this.priceFilterText, JuniperHolder.Secondary);

      internal void ApplyPriceName(PlainFinishPrices n)
      {
        // Hands the price row and nameFilterText to MaplesHolder with Slot2, and the size version
        // uses Slot3.
        MaplesHolder.Invoke((object) n, this.nameFilterText, MaplesHolder.Slot2);
      }

      internal bool MatchesSizeName(PlainFinishSizes f) => JuniperHolder.Invoke(SingletonHolder116.Invoke((object) f, SingletonHolder116.Instance03), this.priceFilterText, JuniperHolder.Secondary);

      internal void ApplySizeName(PlainFinishSizes n)
      {
        MaplesHolder.Invoke((object) n, this.nameFilterText, MaplesHolder.Slot3);
      }
    }

    /// <summary>
    /// Keeps one search text that both predicates test, prices through Instance04 and sizes through
    /// Instance03.
    /// </summary>
    private sealed class SelectedItemHolder
    {
      public string searchText;

      internal bool MatchesPriceText(PlainFinishPrices p) => JuniperHolder.Invoke(SingletonHolder116.Invoke((object) p, SingletonHolder116.Instance04), this.searchText, JuniperHolder.Secondary);

      internal bool MatchesSizeText(PlainFinishSizes s) => JuniperHolder.Invoke(SingletonHolder116.Invoke((object) s, SingletonHolder116.Instance03), this.searchText, JuniperHolder.Secondary);
    }

    private sealed partial class CellEditFilter
    {
      public CellEditEventArgs EditArgs;
      internal static ColumnEditorForm.CellEditFilter Instance;

      /// <summary>
      /// Casts the edited row to PlainFinishPrices, so these price predicates apply only while a
      /// price row is being edited.
      /// </summary>
      internal bool IsEditedPrice(PlainFinishPrices p) => JuniperHolder.Invoke(SingletonHolder116.Invoke((object) p, SingletonHolder116.Instance05), SingletonHolder116.Invoke((PlainFinishPrices) ColumnEditorForm.CellEditFilter.GetRowObject((object) this.EditArgs), SingletonHolder116.Instance05), JuniperHolder.Secondary);

      internal bool IsEditedPriceOther(PlainFinishPrices p) => JuniperHolder.Invoke(SingletonHolder116.Invoke((object) p, SingletonHolder116.Instance05), SingletonHolder116.Invoke((PlainFinishPrices) ColumnEditorForm.CellEditFilter.GetRowObject((object) this.EditArgs), SingletonHolder116.Instance05), JuniperHolder.Secondary);

      internal bool IsEditedPriceAny(PlainFinishPrices p) => JuniperHolder.Invoke(SingletonHolder116.Invoke((object) p, SingletonHolder116.Instance05), SingletonHolder116.Invoke((PlainFinishPrices) ColumnEditorForm.CellEditFilter.GetRowObject((object) this.EditArgs), SingletonHolder116.Instance05), JuniperHolder.Secondary);

      /// <summary>
      /// Reads RowObject straight from EditArgs and casts it to PlainFinishSizes, so size
      /// predicates need a size row under edit.
      /// </summary>
      internal bool IsEditedSize(PlainFinishSizes p) => JuniperHolder.Invoke(SingletonHolder116.Invoke((object) p, SingletonHolder116.Instance06), SingletonHolder116.Invoke((object) (PlainFinishSizes) this.EditArgs.RowObject, SingletonHolder116.Instance06), JuniperHolder.Secondary);

      internal bool IsEditedSizeOther(PlainFinishSizes p) => JuniperHolder.Invoke(SingletonHolder116.Invoke((object) p, SingletonHolder116.Instance06), SingletonHolder116.Invoke((PlainFinishSizes) ColumnEditorForm.CellEditFilter.GetRowObject((object) this.EditArgs), SingletonHolder116.Instance06), JuniperHolder.Secondary);
    }
  }
}
