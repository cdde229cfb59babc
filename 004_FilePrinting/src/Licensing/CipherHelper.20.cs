using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using Licensing2;

namespace Licensing {
  internal sealed partial class CipherHelper {
    internal sealed partial class IndexedDictionary : IDictionary, ICollection, IEnumerable {

      public ICollection Values {
        get {
          ArrayList arrayList = new ArrayList();
          for (int num = 0; num < ((ArrayList)entryList).Count; num++) {
            DictionaryEntry dictionaryEntry = (DictionaryEntry)((ArrayList)entryList)[num];
            arrayList.Add(dictionaryEntry.Value);
          }
          return arrayList;
        }
      }

      public object SyncRoot => this;

      public void Add(object key, object value) {
        ((Hashtable)hashtable).Add(key, value);
        ((ArrayList)entryList).Add(new DictionaryEntry(key, value));
      }

      public void Clear() {
        ((Hashtable)hashtable).Clear();
        ((ArrayList)entryList).Clear();
      }

      public bool Contains(object key) => ((Hashtable)hashtable).Contains(key);

      public void CopyTo(Array array, int index) {
        ((Hashtable)hashtable).CopyTo(array, index);
      }

      public void CopyTo2(DictionaryEntry[] array, int index) {
        ((Hashtable)hashtable).CopyTo(array, index);
      }

      public void Insert(int index, object key, object value) {
        if (index > Count) {
          throw new ArgumentOutOfRangeException(Localization.StringTable.hlkq7NtrdK(10706));
        }
        ((Hashtable)hashtable).Add(key, value);
        ((ArrayList)entryList).Insert(index, new DictionaryEntry(key, value));
      }

      public void Remove(object key) {
        ((Hashtable)hashtable).Remove(key);
        int index = IndexOfKey(key);
        if (index >= 0) {
          ((ArrayList)entryList).RemoveAt(index);
        }
      }

      public void RemoveAt(int index) {
        if (index >= Count) {
          throw new ArgumentOutOfRangeException((string)GetResourceString(10706));
        }
        DictionaryEntry dictionaryEntry = (DictionaryEntry)((ArrayList)entryList)[index];
        ((Hashtable)hashtable).Remove(dictionaryEntry.Key);
        ((ArrayList)entryList).RemoveAt(index);
      }

      public IEnumerator GetEnumerator() => new OrderedDictionaryEnumerator((ArrayList)entryList);

      IDictionaryEnumerator IDictionary.GetEnumerator() => new OrderedDictionaryEnumerator((ArrayList)entryList);

      IEnumerator IEnumerable.GetEnumerator() => new OrderedDictionaryEnumerator((ArrayList)entryList);

      private int IndexOfKey(object key) {
        for (int num = 0; num < ((ArrayList)entryList).Count; num++) {
          DictionaryEntry dictionaryEntry = (DictionaryEntry)((ArrayList)entryList)[num];
          if (dictionaryEntry.Key.Equals(key)) {
            return num;
          }
        }
        return -1;
      }

      public IndexedDictionary() {
        InitializeResources();
        InitializeRuntime();
        hashtable = new Hashtable();
        entryList = new ArrayList();
      }

      internal static bool IsSlotEmpty() => defaultSlot == null;

      internal static IndexedDictionary GetCachedInstance() => (IndexedDictionary)defaultSlot;

      internal static object GetResourceString(int a) => Localization.StringTable.hlkq7NtrdK(a);

      internal static void InitializeResources() {
        Localization.StringTable.FIhqKk7tvL();
      }

      internal static void InitializeRuntime() {
        Bootstrapper.Initializer.k998bJqzh5uKx();
      }
    }

    internal sealed class OrderedDictionaryEnumerator : IDictionaryEnumerator, IEnumerator {
      private int position;

      private ArrayList list;

      internal OrderedDictionaryEnumerator(ArrayList list) {
        InitializeEnumerator();
        Bootstrapper.Initializer.k998bJqzh5uKx();
        position = -1;
        this.list = list;
      }

      object IEnumerator.Current {
        get {
          if (position < 0 || position >= list.Count) {
            throw new InvalidOperationException();
          }
          return list[position];
        }
      }

      [SpecialName]
      public DictionaryEntry GetCurrentEntry() {
        if (position < 0 || position >= list.Count) {
          throw new InvalidOperationException();
        }
        return (DictionaryEntry)list[position];
      }

      public DictionaryEntry Entry => GetCurrentEntry();

      public object Key => Entry.Key;

      public object Value => Entry.Value;

      public bool MoveNext() {
        position++;
        if (position >= list.Count) {
          return false;
        }
        return true;
      }

      public void Reset() {
        position = -1;
      }

      internal static void InitializeEnumerator() {
        Localization.StringTable.FIhqKk7tvL();
      }
    }

    internal sealed partial class ClientOptions {
      public bool ShowHeaders;
      public bool ShowStatusBar;
      public bool AutoSave;
      public List<string> RecentFiles;
      public List<string> PinnedFiles;
      public bool ConfirmOnExit;
      public bool EnableLogging2;
      public object HeadValue;
      public object FooterText;
      public object BodyText;
      public object ProxyUser;
      public object ProxyDomain;
      public bool SaveSearchHistory;
      public object LastSearch;
      public bool ShowToolbar;
      public bool WrapText;
      public bool HighlightSyntax;
      public bool ShowLineNumbers;
      public bool AutoIndent;
      public bool CheckSpelling;
      public bool ShowWhitespace;
      public bool ConfirmDelete;
      public bool RememberWindow;
      public bool StartMinimized;
      public bool PlaySounds;
      public bool ShowTooltips;
      public bool CompactMode;
      public bool ShowGridLines;
      public bool UseDarkTheme;
      public bool EnableAnimations;
      public bool TrackChanges;
      public bool AllowDrop;
      public bool SnapToGrid;
      public bool DoubleClickOpens;
      public bool AutoComplete;
      public bool ShowPreview;
      public bool ConfirmOverwrite;
      public bool KeepBackups;
      public bool ShowHidden;
      public bool ReadOnlyMode;
      public bool IsFirstRun;
      public bool ShowRuler;
      public bool ShowFooter;
      public bool ShowIcons;
      public bool UseCache;
      public bool ShowStatusIcons;
      public bool AllowResize;
      public bool ShowBreadcrumbs;
      public bool ShowScrollbars;
      public int MaxHistory;
      public bool UseSmoothing;
      public bool ShowTitle;
      public object Caption;
      public object ReportFooter;
      public object DateFormat;
      public bool ShowClock;
      public bool UseUtc;
      public bool AutoRefresh;
      public bool ShowProgress;
      public bool ConfirmRefresh;
      public bool ShowNotifications;
      public bool EnableSound;
      public bool ShowWelcome;
      internal object ActiveReaderState;
      public object Locale;
      public object Culture;
      public object TimeZoneId;
      public object Description;
      public bool ShowDescription;
      public object Font;
      public object FontFamily;
      public object DisplayName;
      public object IconPath;
      public bool ShowLegend;
      public bool ShowGrid;
      public bool ShowMinorGrid;
      public bool ShowAxis;
      public bool EnableZoom;
      public bool EnablePan;
      public bool EnableRotation;
      public DateTime CreatedAt;
      public object Notes;
      public bool IsLocked;
      public bool ShowComments;
      public bool IncludeHeader;
      public bool IsTrusted;
      public bool EnableLogging;
      public bool PrintFooters;
      public bool PrintBackground;
      public int RetryCount;
      public int SelectedIndex;
      public bool ShowSelection;
      public LicenseLimit DisplayMode;
      public int MarginLeft;
      public int MarginTop;
      public int MarginRight;
      public int Level;
      public bool ShowMenu;
      public object Prefix;
      public object Suffix;
      public bool ShowStatus;
      public bool ShowHelp;
      public bool ShowSearch;
      public object HelpUrl;
      public object ContactEmail;
      public object SupportPhone;
      public object Copyright;
      public object Homepage;
      public object UpdateUrl;
      public Color HeaderColor;
      public Color AccentColor;
      public bool ShowAccent;
      public bool ShowBorders;
      public object Data;
      public bool Encrypted;
      public bool Flushed;
      public object Payload;
      public object Tag;
      public bool ShowWatermark;
      public DateTime Timestamp;
      public bool Closed;
      public LicenseLimit DefaultMode;
      public int Index;
      public object Root;
      public bool IsDirty;
      internal object Checksum;
      private static object cachedInstance;

      public ClientOptions() {
        Localization.StringTable.FIhqKk7tvL();
        Initialize();
        ShowStatusBar = true;
        RecentFiles = new List<string>();
        PinnedFiles = new List<string>();
        ConfirmOnExit = true;
        HeadValue = "";
        FooterText = "";
        BodyText = "";
        ProxyUser = "";
        ProxyDomain = "";
        SaveSearchHistory = true;
        LastSearch = "";
        ShowLineNumbers = true;
        ShowWhitespace = true;
        PlaySounds = true;
        ShowPreview = true;
        ConfirmOverwrite = true;
        ShowIcons = true;
        ShowStatusIcons = true;
        MaxHistory = 9;
        ShowTitle = true;
        Caption = "";
        ReportFooter = "";
        DateFormat = Localization.StringTable.hlkq7NtrdK(28222);
        ShowNotifications = true;
        EnableSound = true;
        ShowWelcome = true;
        ActiveReaderState = new BufferHolder();
        Locale = "";
        Culture = "";
        TimeZoneId = "";
        Description = "";
        Font = "";
        FontFamily = "";
        DisplayName = Localization.StringTable.hlkq7NtrdK(28344);
        IconPath = BoxInt(28448);
        ShowLegend = true;
        ShowGrid = true;
        ShowAxis = true;
        EnableZoom = true;
        EnablePan = true;
        CreatedAt = LedgerHolder.ryXGpoxEI(LedgerHolder.Instance);
        Notes = "";
        IncludeHeader = true;
        IsTrusted = true;
        EnableLogging = true;
        RetryCount = 5;
        SelectedIndex = -1;
        MarginLeft = 14;
        MarginTop = 10;
        MarginRight = 10;
        Level = 5;
        ShowMenu = true;
        Prefix = BoxInt(28562);
        Suffix = "";
        ShowStatus = true;
        ShowHelp = true;
        ShowSearch = true;
        HelpUrl = BoxInt(28588);
        ContactEmail = BoxInt(28772);
        SupportPhone = Localization.StringTable.hlkq7NtrdK(29416);
        Copyright = BoxInt(29686);
        Homepage = BoxInt(30030);
        UpdateUrl = BoxInt(30424);
        HeaderColor = ConfigurationHelper.ryXGpoxEI(ConfigurationHelper.eJWCIswarD);
        AccentColor = Color.FromArgb(157, 211, 252);
        ShowBorders = true;
        Data = new byte[0];
        Payload = new ConfigParser();
        Tag = BoxInt(30598);
        Timestamp = LedgerHolder.ryXGpoxEI(LedgerHolder.Instance);
        Index = 1;
        Root = new Hashtable();
        Checksum = new byte[0];
        RecentFiles.Add(Localization.StringTable.hlkq7NtrdK(30650));
      }

      internal void ReleaseReaderState() {
        if (ActiveReaderState == null) {
          return;
        }
        if (CallTextSourceRead(ActiveReaderState) == null) {
          return;
        }
        ResourceReleaser.ryXGpoxEI(((BufferHolder)ActiveReaderState).GetVerifier(), ResourceReleaser.ltVwnoy1V8);
      }
    }
  }
}
