/*
 * A nested helper class of MainForm holds small instance methods: predicates, value selectors and
 * setters over file entries, printing-summary rows, printer types, drives and list items. Each
 * method reads or writes its argument through a static holder's Invoke or Set call and keeps no
 * state between calls. Several methods have identical bodies under different names, so each such
 * pair or group returns the same result for the same argument. The file-entry predicates combine
 * the same few values: Column1, Column2, Action1, and the number read with Instance01.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FilePrinting
{
    internal partial class MainForm : Form
    {
        private sealed partial class DelegateCache
        {
            /// <summary>
            /// Wraps f in a LinkPattern and passes that pattern's MatchesRegex as the predicate to
            /// List.Find over LinkRegexs. The method returns true as soon as any regex in the list
            /// satisfies the predicate. An empty list makes Find return null, so the result is
            /// false.
            /// </summary>
            internal bool HasLinkRegex(string f)
            {
                MainForm.LinkPattern a = new MainForm.LinkPattern();
                a.Text = f;
                return Compression.PackageManager.LinkRegexs.Find(new System.Predicate<Regex>(a.MatchesRegex)) != null;
            }
            /// <summary>
            /// Logs l by passing it to AlderHolder.Invoke together with AlderHolder.Instance.
            /// </summary>
            internal void WriteLogLine(string l)
            {
                AlderHolder.Invoke(l,
                    AlderHolder.Instance);
            }
            internal bool HasPrimaryFlag(Entities.FileEn f)
                => ColumnHelper.Invoke(f, ColumnHelper.Column1);
            /// <summary>
            /// Column2 must be false. If Action1 is true, Column1 must also be true and the
            /// Instance01 value must be exactly 1. If Action1 is false, Column1 alone decides.
            /// Example: Column2 false, Action1 true, Column1 true and a value of 3 gives false.
            /// </summary>
            internal bool IsPrintable(Entities.FileEn t)
                => !ColumnHelper.Invoke(t,
                ColumnHelper.Column2)
                && (ControlActions.Invoke(t,
                ControlActions.Action1)
                ? ColumnHelper.Invoke(t,
                ColumnHelper.Column1) && SingletonHolder035.IsBelowLimit(t,
                SingletonHolder035.Instance01) == 1
                : ColumnHelper.Invoke(t,
                ColumnHelper.Column1));
            /// <summary>
            /// This is the other side of IsPrintable's Action1 branch. For a row with Column2
            /// false, Action1 true and Column1 true, exactly one of the two methods returns true:
            /// this one when the Instance01 value is anything other than 1, such as 0 or 2.
            /// </summary>
            internal bool IsNotStandardType(Entities.FileEn t)
                => !ColumnHelper.Invoke(t,
                ColumnHelper.Column2) && ControlActions.Invoke(t,
                ControlActions.Action1) && ColumnHelper.Invoke(t,
                ColumnHelper.Column1) && !(SingletonHolder035.IsBelowLimit(t,
                SingletonHolder035.Instance01) == 1);
            /// <summary>
            /// Has the same structure as IsPrintable, except that Column2 must be true instead of
            /// false.
            /// </summary>
            internal bool IsEligibleForPrint(Entities.FileEn t) =>
                ColumnHelper.Invoke(t,
                ColumnHelper.Column2)
                && (ControlActions.Invoke(t,
                ControlActions.Action1)
                ? ColumnHelper.Invoke(t,
                ColumnHelper.Column1) && SingletonHolder035.IsBelowLimit(t,
                SingletonHolder035.Instance01) == 1
                : ColumnHelper.Invoke(t,
                ColumnHelper.Column1));
            /// <summary>
            /// Has the same structure as IsNotStandardType, except that Column2 must be true. It is
            /// the complement of IsEligibleForPrint's Action1 branch.
            /// </summary>
            internal bool IsNonDefaultType(Entities.FileEn t)
                => ColumnHelper.Invoke(t,
                ColumnHelper.Column2) && ControlActions.Invoke(t,
                ControlActions.Action1) && ColumnHelper.Invoke(t,
                ColumnHelper.Column1)
                && !(SingletonHolder035.IsBelowLimit(t,
                SingletonHolder035.Instance01) == 1);
            /// <summary>
            /// All four TipoImpresora predicates read the Secondary value. The one-sided and
            /// two-sided variants have identical bodies, so each colour returns one answer
            /// whichever variant is called.
            /// </summary>
            internal bool IsBlackAndWhitePricesForOneSided(Entities.Configuration.TipoImpresora t)
                => PrinterTypeHolder.Invoke(t,
                PrinterTypeHolder.Secondary) == Entities.Enums.PrinterTypeEnum.BN;
            internal bool IsBlackAndWhitePricesForTwoSided(Entities.Configuration.TipoImpresora t)
                => PrinterTypeHolder.Invoke(t,
                PrinterTypeHolder.Secondary) == Entities.Enums.PrinterTypeEnum.BN;
            internal bool IsColorPricesForOneSided(Entities.Configuration.TipoImpresora t)
                => PrinterTypeHolder.Invoke(t,
                PrinterTypeHolder.Secondary) == Entities.Enums.PrinterTypeEnum.Color;
            internal bool IsColorPricesForTwoSided(Entities.Configuration.TipoImpresora t)
                => PrinterTypeHolder.Invoke(t,
                PrinterTypeHolder.Secondary) == Entities.Enums.PrinterTypeEnum.Color;
            /// <summary>
            /// Every PrintingSummaryEn predicate here reads the Primary value. The BN checks at 71,
            /// 77, 83 and 104 are identical, and so are the Color checks at 74, 89, 95 and 110.
            /// </summary>
            internal bool IsBlackAndWhiteRowToPrice(Entities.PrintingSummaryEn p)
                => PrinterTypeHolder.Invoke(p,
                PrinterTypeHolder.Primary) == Entities.Enums.PrinterTypeEnum.BN;
            internal bool IsColorRowToPrice(Entities.PrintingSummaryEn p)
                => PrinterTypeHolder.Invoke(p,
                PrinterTypeHolder.Primary) == Entities.Enums.PrinterTypeEnum.Color;
            internal bool IsBlackAndWhiteRowForOneSidedPages(Entities.PrintingSummaryEn p)
                => PrinterTypeHolder.Invoke(p,
                PrinterTypeHolder.Primary) == Entities.Enums.PrinterTypeEnum.BN;
            /// <summary>
            /// Both one-sided getters read Token1 and do not look at the row's printer type.
            /// </summary>
            internal int GetOneSidedPages(Entities.PrintingSummaryEn p2)
                => MemberTokens.Invoke(p2,
                MemberTokens.Token1);
            internal bool IsBlackAndWhiteRowForTwoSidedPages(Entities.PrintingSummaryEn p)
                => PrinterTypeHolder.Invoke(p,
                PrinterTypeHolder.Primary) == Entities.Enums.PrinterTypeEnum.BN;
            /// <summary>
            /// Both two-sided getters read Token2 and, like the one-sided ones, do not check the
            /// printer type.
            /// </summary>
            internal int GetTwoSidedPages(Entities.PrintingSummaryEn p2)
                => MemberTokens.Invoke(p2,
                MemberTokens.Token2);
            internal bool IsColorRowForOneSidedPages(Entities.PrintingSummaryEn p)
                => PrinterTypeHolder.Invoke(p,
                PrinterTypeHolder.Primary) == Entities.Enums.PrinterTypeEnum.Color;
            internal int GetColorOneSidedPages(Entities.PrintingSummaryEn p2)
                => MemberTokens.Invoke(p2,
                MemberTokens.Token1);
            internal bool IsColorRowForTwoSidedPages(Entities.PrintingSummaryEn p)
                => PrinterTypeHolder.Invoke(p,
                PrinterTypeHolder.Primary) == Entities.Enums.PrinterTypeEnum.Color;
            internal int GetColorTwoSidedPages(Entities.PrintingSummaryEn p2)
                => MemberTokens.Invoke(p2,
                MemberTokens.Token2);
            /// <summary>
            /// The three price getters all return Slot11 unchanged, whatever the row's printer type
            /// is.
            /// </summary>
            internal double GetTotalPrice(Entities.PrintingSummaryEn p)
                => LichenHolder.Invoke(p,
                LichenHolder.Slot11);
            internal bool IsBlackAndWhiteRowForPrice(Entities.PrintingSummaryEn p)
                => PrinterTypeHolder.Invoke(p,
                PrinterTypeHolder.Primary) == Entities.Enums.PrinterTypeEnum.BN;
            internal double GetBlackAndWhiteTotalPrice(Entities.PrintingSummaryEn p2)
                => LichenHolder.Invoke(p2,
                LichenHolder.Slot11);
            internal bool IsColorRowForPrice(Entities.PrintingSummaryEn p)
                => PrinterTypeHolder.Invoke(p,
                PrinterTypeHolder.Primary) == Entities.Enums.PrinterTypeEnum.Color;
            internal double GetColorTotalPrice(Entities.PrintingSummaryEn p2)
                => LichenHolder.Invoke(p2,
                LichenHolder.Slot11);
            /// <summary>
            /// Converts f first through Instance01 and then through Converter1. It then tests that
            /// result for membership in the collection read from FilesConfiguration's Slot7.
            /// </summary>
            internal bool IsFileInConfiguredList(string f)
                => DuskHolder.Invoke(Entities.Configuration.Helper.FilesConfiguration,
                DuskHolder.Slot7).Contains(ValueConverter.Invoke(SingletonHolder115.Invoke(f,
                SingletonHolder115.Instance01), ValueConverter.Converter1));
            /// <summary>
            /// Ignores a and returns GetCachedIndex(24808).
            /// </summary>
            internal object LoadResourceObject(object a)
                => GetCachedIndex(24808);
            /// <summary>
            /// Ignores a and returns a boxed int 0, not null.
            /// </summary>
            internal object GetEmptyObject(object a)
                => 0;
            internal string GetEmptyText(object a)
                => string.Empty;
            /// <summary>
            /// Ignores a and returns entry 3110 of the string table.
            /// </summary>
            internal object LoadObjectResource(object a)
                => Localization.StringTable.GetString(3110);
            /// <summary>
            /// Ignores a and returns a boxed int -1.
            /// </summary>
            internal object GetNotFoundValue(object a)
                => -1;
            internal string GetBlankText(object a)
                => string.Empty;
            /// <summary>
            /// Casts the item to OLVListItem and its RowObject to FileEn, so an item of any other
            /// type throws InvalidCastException. The rest of the test matches IsFileUnlisted.
            /// </summary>
            internal bool IsListItemUnlisted(System.Windows.Forms.ListViewItem i)
                => (!EbonyHolder.Invoke(SingletonHolder116.Invoke((Entities.FileEn)((BrightIdeasSoftware.OLVListItem)i)
                .RowObject,
                SingletonHolder116.Instance01),
                EbonyHolder.Slot3));
            internal bool IsFileUnlisted(Entities.FileEn f)
                => !EbonyHolder.Invoke(SingletonHolder116.Invoke(f,
                SingletonHolder116.Instance01),
                EbonyHolder.Slot3);
            /// <summary>
            /// Applies three conversions in order: Converter2 on the entry, then Instance04, then
            /// Instance06.
            /// </summary>
            internal string GetFileDisplayName(Entities.FileEn f)
                => SingletonHolder115.Invoke(SingletonHolder115.Invoke(ValueConverter.Invoke(f,
                ValueConverter.Converter2),
                SingletonHolder115.Instance04),
                SingletonHolder115.Instance06);
            /// <summary>
            /// True only for DriveType.Removable. Fixed, network, CD-ROM and unknown drives all
            /// give false.
            /// </summary>
            internal bool IsRemovableDrive(System.IO.DriveInfo d)
                => ReedHolder.Invoke(d,
                ReedHolder.Instance) == System.IO.DriveType.Removable;
            internal string GetDriveLabel(System.IO.DriveInfo d)
                => SingletonHolder116.Invoke(d,
                SingletonHolder116.Instance02);
            /// <summary>
            /// Identical to GetOrientationLabel; both use Converter3.
            /// </summary>
            internal string GetOrientationText(Entities.Configuration.Orientation o)
                => ValueConverter.Invoke(o,
                ValueConverter.Converter3);
            /// <summary>
            /// Identical to LogFileName; both log the Slot2 value.
            /// </summary>
            internal void WriteFileLabel(Entities.FileEn f)
                => AlderHolder.Invoke(BeechHolder.Invoke(f,
                BeechHolder.Slot2),
                AlderHolder.Instance);
            /// <summary>
            /// True only for PrintingTypeEnum.Booklet.
            /// </summary>
            internal bool IsSpecialPrintType(Entities.FileEn f)
                => SingletonHolder020.Invoke(f,
                SingletonHolder020.Instance) == Entities.Enums.PrintingTypeEnum.Booklet;
            internal string GetOrientationLabel(Entities.Configuration.Orientation o)
                => ValueConverter.Invoke(o,
                ValueConverter.Converter3);
            /// <summary>
            /// Identical to IsFileNotRestricted: the Converter4 value is tested with Slot3 and the
            /// result negated.
            /// </summary>
            internal bool IsFileAllowed(Entities.FileEn f) => !EbonyHolder.Invoke(ValueConverter.Invoke(f,
                ValueConverter.Converter4),
                EbonyHolder.Slot3);
            internal void LogFileName(Entities.FileEn f)
                => AlderHolder.Invoke(BeechHolder.Invoke(f,
                BeechHolder.Slot2),
                AlderHolder.Instance);
            /// <summary>
            /// Logs the Slot1 value, where LogFileName logs Slot2.
            /// </summary>
            internal void LogFilePath(Entities.FileEn f)
                => AlderHolder.Invoke(BeechHolder.Invoke(f,
                BeechHolder.Slot1),
                AlderHolder.Instance);
            /// <summary>
            /// SetFileFlagOff and SetFileFlagOn write false and true to Property1.
            /// </summary>
            internal void SetFileFlagOff(Entities.FileEn f)
                => ControlPropertyHelper.SetVisible(f,
                false,
                ControlPropertyHelper.Property1);
            internal void SetFileFlagOn(Entities.FileEn f)
                => ControlPropertyHelper.SetVisible(f,
                true,
                ControlPropertyHelper.Property1);
            /// <summary>
            /// ClearFileMark and MarkFile write false and true to Property2.
            /// </summary>
            internal void ClearFileMark(Entities.FileEn f)
                => ControlPropertyHelper.SetVisible(f,
                false,
                ControlPropertyHelper.Property2);
            internal void MarkFile(Entities.FileEn f)
                => ControlPropertyHelper.SetVisible(f,
                true,
                ControlPropertyHelper.Property2);
            internal string GetFileText(Entities.FileEn f)
                => ValueConverter.Invoke(f,
                ValueConverter.Converter5);
            /// <summary>
            /// Returns Action1 alone, the same value the compound predicates branch on.
            /// </summary>
            internal bool IsFileFlagged(Entities.FileEn f)
                => ControlActions.Invoke(f,
                ControlActions.Action1);
            internal bool IsFileNotRestricted(Entities.FileEn f) => !EbonyHolder.Invoke(ValueConverter.Invoke(f,
                ValueConverter.Converter4),
                EbonyHolder.Slot3);
            internal bool IsFileVisible2(Entities.FileEn f)
                => ColumnHelper.Invoke(f,
                ColumnHelper.Column1);
            /// <summary>
            /// Same as IsPrintable without its Column2 check, so it ignores Column2 entirely.
            /// </summary>
            internal bool IsFileEnabled(Entities.FileEn t)
                => ControlActions.Invoke(t,
                ControlActions.Action1)
                ? ColumnHelper.Invoke(t,
                ColumnHelper.Column1) && (SingletonHolder035.IsBelowLimit(t,
                SingletonHolder035.Instance01) == 1)
                : ColumnHelper.Invoke(t,
                ColumnHelper.Column1);
            /// <summary>
            /// Multiplies the Instance01 value by the Instance09 value, so 2 and 3 give 6. The
            /// result is identical to GetFileSize.
            /// </summary>
            internal int GetFileArea(Entities.FileEn t)
                => SingletonHolder035.IsBelowLimit(t,
                SingletonHolder035.Instance01) * SingletonHolder035.IsBelowLimit(t,
                SingletonHolder035.Instance09);
            /// <summary>
            /// Same as IsNotStandardType without its Column2 check: Action1 and Column1 must be
            /// true and the Instance01 value must differ from 1.
            /// </summary>
            internal bool IsFileNotOversized(Entities.FileEn t)
                => ControlActions.Invoke(t,
                ControlActions.Action1) && (ColumnHelper.Invoke(t,
                ColumnHelper.Column1) && !(SingletonHolder035.IsBelowLimit(t,
                SingletonHolder035.Instance01) == 1));
            internal int GetFileSize(Entities.FileEn t)
                => SingletonHolder035.IsBelowLimit(t,
                SingletonHolder035.Instance01) * SingletonHolder035.IsBelowLimit(t,
                SingletonHolder035.Instance09);
            /// <summary>
            /// FlagFileAsHidden writes true to Property3, and UnflagFileAsHidden below writes
            /// false.
            /// </summary>
            internal void FlagFileAsHidden(Entities.FileEn f)
                => ControlPropertyHelper.SetVisible(f,
                true,
                ControlPropertyHelper.Property3);
            internal void UnflagFileAsHidden(Entities.FileEn f)
                => ControlPropertyHelper.SetVisible(f,
                false,
                ControlPropertyHelper.Property3);
        }
    }
}
