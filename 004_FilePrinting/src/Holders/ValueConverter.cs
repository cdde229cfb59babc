// Obfuscator call proxy: each member makes the one framework call that its call sites show;
// the slot names the call site's kind (where one member serves several, the slot picks the member).
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Entities;
using Entities.Configuration;

internal static class ValueConverter
{
    internal const int TempDir = 1, TextGetter = 2, ExceptionMessage = 3, Instance01 = TextGetter, Instance02 = 4, Default = 5,
        First = TempDir, FolderPath = TempDir, ErrorText = ExceptionMessage, FormInstance = TextGetter, SeparatorAccessor = Instance02,
        DefaultInstance = Default, KeyText = Default, ObjectToText = Default, TextAccessor = Default,
        Instance = 6, Getter = 7, Second = 8, Converter1 = Second, Slot2 = Second, Normalize = Second, SourceText = 9,
        NameAccessor = 10, Converter5 = NameAccessor, JobSource = 11, FileSource = 12, Converter2 = FileSource, FileName = FileSource,
        FileToText = 13, FullPath = FileToText, NameGetter = FileToText, Slot1 = FileToText,
        Converter3 = 14, Converter4 = 15, Slot3 = 16, PrinterName = Slot3,
        PagesPerPage = 17, BindingType = 18;

    /// <summary>TempDir: GeneralConfig.TempDir; ExceptionMessage: the exception's message.</summary>

    /// <summary>
    /// TextGetter: the control's Text; Instance02: the decimal separator; Default: the object as text; Instance: the
    /// exception's message, the file's binding type or the control's text; Getter: the file dialog filter; Second:
    /// the text in lower case; SourceText: the process name; on a file: its name (NameAccessor), the file added
    /// (FileSource), its PDF (FileToText), advanced settings file (Converter4), printer (Slot3), pages per sheet
    /// (PagesPerPage), binding type (BindingType); JobSource: the job's file; Converter3: an orientation rule's pages per sheet.
    /// </summary>
    internal static string Invoke(object target, int slot)
    {
        switch (slot)
        {
            case TempDir: return ((GeneralConfig)target).TempDir;
            case TextGetter: return ((Control)target).Text;
            case ExceptionMessage: return ((Exception)target).Message;
            case Instance02: return ((System.Globalization.NumberFormatInfo)target).NumberDecimalSeparator;
            case Instance:
                return target is Exception exception ? exception.Message : target is FileEn binding ? binding.BindingType
                    : target is Control control ? control.Text : System.Convert.ToString(target);
            case Getter: return ((FilesConfig)target).ExtensionsFilter;
            case Second: return ((string)target).ToLower();
            case SourceText: return ((Process)target).ProcessName;
            case NameAccessor: return ((FileEn)target).File;
            case JobSource: return ((JobEn)target).XmlFile;
            case FileSource: return ((FileEn)target).SourceFilePath;
            case FileToText: return ((FileEn)target).InternalFilePath;
            case Converter3: return ((Entities.Configuration.Orientation)target).Pagesperpage;
            case Converter4: return ((FileEn)target).AdvPrintingConfigFile;
            case Slot3: return ((FileEn)target).Printer;
            case PagesPerPage: return ((FileEn)target).PagesPerPage;
            case BindingType: return ((FileEn)target).BindingType;
            default: return System.Convert.ToString(target);
        }
    }

    internal static string GetText(object target, int slot) => Invoke(target, slot);
    internal static string Convert(object target, int slot) => Invoke(target, slot);
    internal static string GetMessage(Exception exception, int slot) => exception.Message;
}
