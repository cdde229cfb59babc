/*
 * Fills the fields of a LicenseLoader from a LicenseSource, reading one setting per key. Load
 * reads three LicenseRecord sections in turn. The first comes through GetTextSource().GetRecord,
 * and the other two come through InvokeCollectionGet on InvokeTextSourceE2F8. A single local
 * variable is reassigned at each switch, so every read after a switch uses the newer section. Each
 * value is looked up by a key made with BoxValue or AlgorithmProvider.Base64Codec.Decode, and is
 * then turned into a flag with Holder22, a number with Holder140, or kept as text. Most reads fall
 * back to a default, but several are unguarded or keep the field's earlier value, so results can
 * depend on what a previous Load left behind.
 */
using Common;
using System;
using System.Collections.Generic;

namespace SystemInfo
{
  internal sealed partial class CryptoDispatcher
  {
    internal sealed partial class LicenseLoader
    {
      /// <summary>
      /// Copies every setting from the source's sections into this instance. The only result is the
      /// changed fields. Reads run in a fixed order because some fields depend on earlier ones:
      /// Option54–56 start from DefaultOption, and Text21 falls back to Text20. An exception from
      /// an unguarded read leaves Load at that point, and the fields assigned before it keep their
      /// new values.
      /// </summary>
      public void Load(CryptoDispatcher.LicenseSource e)
      {
        // First section. All reads up to the reassignment of record further down use this section.
        CryptoDispatcher.LicenseRecord record = e.GetTextSource().GetRecord(AlgorithmProvider.Base64Codec.Decode(6722));
        // Unguarded read. Holder22 gives the value a flag field takes, so any exception from the
        // lookup or the conversion propagates out of Load before any other field is set.
        this.Option01 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(6758)), Holder22.InstanceF);
        try
        {
          // Typical guarded read: a missing key (null lookup) gives the default false, and a
          // conversion that throws also gives false. So Option02 always ends this block with a
          // defined value.
          if ((object) record.GetValue((string) BoxValue(7080)) != null)
            this.Option02 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(7080)), Holder22.InstanceF);
          else
            this.Option02 = false;
        }
        catch (Exception)
        {
          this.Option02 = false;
        }
        try
        {
          if (InvokeStringMapGet(record, BoxValue(7112)) != null)
            this.Option03 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(7112)), Holder22.InstanceF);
          else
            this.Option03 = false;
        }
        catch (Exception)
        {
          this.Option03 = false;
        }
        try
        {
          // Unlike most flags, Option04 defaults to true, both when the key is absent and when the
          // conversion fails.
          if (InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.Decode(6820)) != null)
            this.Option04 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(6820)), Holder22.InstanceF);
          else
            this.Option04 = true;
        }
        catch (Exception)
        {
          this.Option04 = true;
        }
        try
        {
          // Same guarded pattern. The presence check uses InvokeStringMapGet while the value is
          // fetched with record.GetValue. Either form yields null for an absent key, as the null
          // checks throughout rely on.
          if (InvokeStringMapGet(record, BoxValue(6924)) != null)
            this.Option05 = Holder22.Invoke(record.GetValue((string) BoxValue(6924)), Holder22.InstanceF);
          else
            this.Option05 = false;
        }
        catch (Exception)
        {
          this.Option05 = false;
        }
        try
        {
          if ((object) record.GetValue((string) BoxValue(6876)) != null)
            this.Option06 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(6876)), Holder22.InstanceF);
          else
            this.Option06 = false;
        }
        catch (Exception)
        {
          this.Option06 = false;
        }
        try
        {
          // Items is rebuilt only when this key is present. When the key is absent, Items keeps
          // whatever entries it held before Load was called.
          if (InvokeStringMapGet(record, BoxValue(7010)) != null)
          {
            // Three chained HolderReplace calls, each with its own pair of string arguments,
            // rewrite the raw text before it is split. The innermost call runs first, so the
            // rewrites apply in that order.
            string itemText = HolderReplace.Invoke(HolderReplace.Invoke(HolderReplace.Invoke(record.GetValue((string) BoxValue(7010)), (string) BoxValue(7004), (string) BoxValue(4136), HolderReplace.InstanceA), (string) BoxValue(6998), (string) BoxValue(4130), HolderReplace.InstanceA), AlgorithmProvider.Base64Codec.Decode(6974), (string) BoxValue(896), HolderReplace.InstanceA);
            char[] separators = new char[1]{ ';' };
            // Splits on ';' and drops empty pieces because of RemoveEmptyEntries. For example,
            // "a;;b;" gives two items, "a" and "b", and a value of ";;" gives zero items.
            string[] items = Holder23.Invoke(itemText, separators, StringSplitOptions.RemoveEmptyEntries, Holder23.Instance);
            // Clears the list before refilling, so repeated Loads do not pile up entries.
            ClearList(this.Items);
            // A leading default entry is added when the split gave nothing. It is also added when
            // the first item matches neither of the two strings compared by Holder122. When the
            // first item does match one of them, the list starts directly with the parsed items.
            if (items.Length == 0)
              this.Items.Add((string) BoxValue(6696));
            else if (!Holder122.Invoke(items[0], (string) BoxValue(13900), Holder122.Instance) && !Holder122.Invoke(items[0], (string) BoxValue(13924), Holder122.Instance))
              this.Items.Add(AlgorithmProvider.Base64Codec.Decode(6696));
            // The parsed items follow the optional leading entry, in their original order.
            this.Items.AddRange((IEnumerable<string>) items);
          }
        }
        catch (Exception)
        {
          // Any failure while building the list leaves Items empty rather than half filled.
          ClearList(this.Items);
        }
        // Reset on every Load. No record value is read into Text01 here.
        this.Text01 = "";
        try
        {
          // Artist and Album are passed through Holder126 with InstanceB. They are empty strings
          // when the key is absent or the call throws.
          if (InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.Decode(7188)) != null)
            this.Artist = Holder126.Invoke(InvokeStringMapGet(record, BoxValue(7188)), Holder126.InstanceB);
          else
            this.Artist = "";
        }
        catch (Exception)
        {
          this.Artist = "";
        }
        try
        {
          if (InvokeStringMapGet(record, BoxValue(7208)) != null)
            this.Album = Holder126.Invoke(record.GetValue((string) BoxValue(7208)), Holder126.InstanceB);
          else
            this.Album = "";
        }
        catch (Exception)
        {
          this.Album = "";
        }
        try
        {
          // Text02 and Text03 are stored exactly as read, with "" for an absent key or a failure.
          if (InvokeStringMapGet(record, BoxValue(7228)) != null)
            this.Text02 = (string) InvokeStringMapGet(record, BoxValue(7228));
          else
            this.Text02 = "";
        }
        catch (Exception)
        {
          this.Text02 = "";
        }
        try
        {
          if ((object) record.GetValue((string) BoxValue(7256)) != null)
            this.Text03 = record.GetValue((string) BoxValue(7256));
          else
            this.Text03 = "";
        }
        catch (Exception)
        {
          this.Text03 = "";
        }
        // Option07 and Option08 have no try block: an absent key gives false, but a throwing
        // conversion ends Load.
        if (InvokeStringMapGet(record, BoxValue(7454)) != null)
          this.Option07 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(7454)), Holder22.InstanceF);
        else
          this.Option07 = false;
        if (InvokeStringMapGet(record, BoxValue(7496)) != null)
          this.Option08 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(7496)), Holder22.InstanceF);
        else
          this.Option08 = false;
        try
        {
          // Absent key gives true. The empty catch means a failed conversion leaves Option09 at
          // whatever value it had before this Load.
          if ((object) record.GetValue((string) BoxValue(7536)) != null)
            this.Option09 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(7536)), Holder22.InstanceF);
          else
            this.Option09 = true;
        }
        catch (Exception)
        {
        }
        try
        {
          // Absent key gives false. As with Option09, a failure keeps the previous value.
          if (InvokeStringMapGet(record, BoxValue(7580)) != null)
            this.Option10 = Holder22.Invoke((string) InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.Decode(7580)), Holder22.InstanceF);
          else
            this.Option10 = false;
        }
        catch (Exception)
        {
        }
        try
        {
          if ((object) record.GetValue((string) BoxValue(7618)) != null)
            this.Option11 = Holder22.Invoke((string) InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.Decode(7618)), Holder22.InstanceF);
          else
            this.Option11 = false;
        }
        catch (Exception)
        {
          this.Option11 = false;
        }
        try
        {
          // Defaults to true when absent. A failure keeps the previous value because the catch is
          // empty.
          if (InvokeStringMapGet(record, BoxValue(7692)) != null)
            this.Option12 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(7692)), Holder22.InstanceF);
          else
            this.Option12 = true;
        }
        catch (Exception)
        {
        }
        try
        {
          // Defaults to false when absent. A failure keeps the previous value.
          if (InvokeStringMapGet(record, BoxValue(7742)) != null)
            this.Option13 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(7742)), Holder22.InstanceF);
          else
            this.Option13 = false;
        }
        catch (Exception)
        {
        }
        try
        {
          if ((object) record.GetValue((string) BoxValue(7776)) != null)
            this.Option14 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(7776)), Holder22.InstanceF);
          else
            this.Option14 = false;
        }
        catch (Exception)
        {
          this.Option14 = false;
        }
        try
        {
          if (InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.Decode(7814)) != null)
            this.Option15 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(7814)), Holder22.InstanceF);
          else
            this.Option15 = false;
        }
        catch (Exception)
        {
          this.Option15 = false;
        }
        try
        {
          if (InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.Decode(7862)) != null)
            this.Option16 = Holder22.Invoke((string) InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.Decode(7862)), Holder22.InstanceF);
          else
            this.Option16 = true;
        }
        catch (Exception)
        {
          this.Option16 = true;
        }
        try
        {
          if (InvokeStringMapGet(record, BoxValue(7908)) != null)
            this.Option17 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(7908)), Holder22.InstanceF);
          else
            this.Option17 = false;
        }
        catch (Exception)
        {
          this.Option17 = false;
        }
        try
        {
          if (InvokeStringMapGet(record, BoxValue(7954)) != null)
            this.Option18 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(7954)), Holder22.InstanceF);
          else
            this.Option18 = false;
        }
        catch (Exception)
        {
          this.Option18 = false;
        }
        try
        {
          // Option19 and Option20 default to true on both an absent key and a failure.
          if (InvokeStringMapGet(record, BoxValue(8008)) != null)
            this.Option19 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(8008)), Holder22.InstanceF);
          else
            this.Option19 = true;
        }
        catch (Exception)
        {
          this.Option19 = true;
        }
        try
        {
          if (InvokeStringMapGet(record, BoxValue(8082)) != null)
            this.Option20 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(8082)), Holder22.InstanceF);
          else
            this.Option20 = true;
        }
        catch (Exception)
        {
          this.Option20 = true;
        }
        try
        {
          if (InvokeStringMapGet(record, BoxValue(8156)) != null)
            this.Option21 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(8156)), Holder22.InstanceF);
          else
            this.Option21 = false;
        }
        catch (Exception)
        {
          this.Option21 = false;
        }
        try
        {
          if (InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.Decode(8192)) != null)
            this.Option22 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(8192)), Holder22.InstanceF);
          else
            this.Option22 = false;
        }
        catch (Exception)
        {
          this.Option22 = false;
        }
        try
        {
          if (InvokeStringMapGet(record, BoxValue(8230)) != null)
            this.Option23 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(8230)), Holder22.InstanceF);
          else
            this.Option23 = false;
        }
        catch (Exception)
        {
          this.Option23 = false;
        }
        try
        {
          if ((object) record.GetValue((string) BoxValue(8276)) != null)
            this.Option24 = Holder22.Invoke(record.GetValue((string) BoxValue(8276)), Holder22.InstanceF);
          else
            this.Option24 = false;
        }
        catch (Exception)
        {
          this.Option24 = false;
        }
        try
        {
          if (InvokeStringMapGet(record, BoxValue(8314)) != null)
            this.Option25 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(8314)), Holder22.InstanceF);
          else
            this.Option25 = false;
        }
        catch (Exception)
        {
          this.Option25 = false;
        }
        try
        {
          if (InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.Decode(8350)) != null)
            this.Option26 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(8350)), Holder22.InstanceF);
          else
            this.Option26 = false;
        }
        catch (Exception)
        {
          this.Option26 = false;
        }
        try
        {
          if (InvokeStringMapGet(record, BoxValue(8392)) != null)
            this.Option27 = Holder22.Invoke(record.GetValue((string) BoxValue(8392)), Holder22.InstanceF);
          else
            this.Option27 = false;
        }
        catch (Exception)
        {
          this.Option27 = false;
        }
        try
        {
          if ((object) record.GetValue(AlgorithmProvider.Base64Codec.Decode(8474)) != null)
            this.Option28 = Holder22.Invoke((string) InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.Decode(8474)), Holder22.InstanceF);
          else
            this.Option28 = false;
        }
        catch (Exception)
        {
          this.Option28 = false;
        }
        try
        {
          if (InvokeStringMapGet(record, BoxValue(8514)) != null)
            this.Option29 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(8514)), Holder22.InstanceF);
          else
            this.Option29 = false;
        }
        catch (Exception)
        {
          this.Option29 = false;
        }
        try
        {
          if (InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.Decode(8430)) != null)
            this.Option30 = Holder22.Invoke(record.GetValue((string) BoxValue(8430)), Holder22.InstanceF);
          else
            this.Option30 = false;
        }
        catch (Exception)
        {
          this.Option30 = false;
        }
        try
        {
          if (InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.Decode(8560)) != null)
            this.Option31 = Holder22.Invoke(record.GetValue((string) BoxValue(8560)), Holder22.InstanceF);
          else
            this.Option31 = false;
        }
        catch (Exception)
        {
          this.Option31 = false;
        }
        try
        {
          if (InvokeStringMapGet(record, BoxValue(8592)) != null)
            this.Option32 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(8592)), Holder22.InstanceF);
          else
            this.Option32 = true;
        }
        catch (Exception)
        {
          this.Option32 = true;
        }
        try
        {
          if ((object) record.GetValue((string) BoxValue(8624)) != null)
            this.Option33 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(8624)), Holder22.InstanceF);
          else
            this.Option33 = true;
        }
        catch (Exception)
        {
          this.Option33 = true;
        }
        try
        {
          if (InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.Decode(8700)) != null)
            this.Option34 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(8700)), Holder22.InstanceF);
          else
            this.Option34 = false;
        }
        catch (Exception)
        {
          this.Option34 = false;
        }
        try
        {
          if ((object) record.GetValue((string) BoxValue(8764)) != null)
            this.Option35 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(8764)), Holder22.InstanceF);
          else
            this.Option35 = false;
        }
        catch (Exception)
        {
          this.Option35 = false;
        }
        try
        {
          if (InvokeStringMapGet(record, BoxValue(8814)) != null)
            this.Option36 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(8814)), Holder22.InstanceF);
          else
            this.Option36 = false;
        }
        catch (Exception)
        {
          this.Option36 = false;
        }
        try
        {
          if (InvokeStringMapGet(record, BoxValue(8878)) != null)
            this.Option37 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(8878)), Holder22.InstanceF);
          else
            this.Option37 = false;
        }
        catch (Exception)
        {
          this.Option37 = false;
        }
        try
        {
          if (InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.Decode(8942)) != null)
            this.Option38 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(8942)), Holder22.InstanceF);
          else
            this.Option38 = false;
        }
        catch (Exception)
        {
          this.Option38 = false;
        }
        try
        {
          if ((object) record.GetValue((string) BoxValue(9004)) != null)
            this.Option39 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(9004)), Holder22.InstanceF);
          else
            this.Option39 = false;
        }
        catch (Exception)
        {
          this.Option39 = false;
        }
        try
        {
          if (InvokeStringMapGet(record, BoxValue(9074)) != null)
            this.Option40 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(9074)), Holder22.InstanceF);
          else
            this.Option40 = false;
        }
        catch (Exception)
        {
          this.Option40 = false;
        }
        try
        {
          if (InvokeStringMapGet(record, BoxValue(9132)) != null)
            this.Option41 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(9132)), Holder22.InstanceF);
          else
            this.Option41 = true;
        }
        catch (Exception)
        {
          this.Option41 = true;
        }
        try
        {
          if (InvokeStringMapGet(record, BoxValue(9178)) != null)
            this.Option42 = Holder22.Invoke(record.GetValue(AlgorithmProvider.Base64Codec.Decode(9178)), Holder22.InstanceF);
          else
            this.Option42 = false;
        }
        catch (Exception)
        {
          this.Option42 = false;
        }
        // Number01 is parsed with Holder140. It is 9 when the key is absent or the text does not
        // convert.
        try
        {
          if (InvokeStringMapGet(record, BoxValue(9246)) != null)
            this.Number01 = Holder140.Invoke((string) InvokeStringMapGet(record, BoxValue(9246)), Holder140.InstanceB);
          else
            this.Number01 = 9;
        }
        catch (Exception)
        {
          this.Number01 = 9;
        }
        try
        {
          // Option43 and Option44 default to false. Option45 defaults to true on both paths.
          if (InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.Decode(9326)) != null)
            this.Option43 = Holder22.Invoke((string) InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.Decode(9326)), Holder22.InstanceF);
          else
            this.Option43 = false;
        }
        catch (Exception)
        {
          this.Option43 = false;
        }
        try
        {
          if (InvokeStringMapGet(record, BoxValue(9422)) != null)
            this.Option44 = Holder22.Invoke((string) InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.Decode(9422)), Holder22.InstanceF);
          else
            this.Option44 = false;
        }
        catch (Exception)
        {
          this.Option44 = false;
        }
        try
        {
          if (InvokeStringMapGet(record, BoxValue(9508)) != null)
            this.Option45 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(9508)), Holder22.InstanceF);
          else
            this.Option45 = true;
        }
        catch (Exception)
        {
          this.Option45 = true;
        }
        try
        {
          // Option46 and Option47 default to true when absent, but keep their previous values if
          // the conversion throws.
          if (InvokeStringMapGet(record, BoxValue(9560)) != null)
            this.Option46 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(9560)), Holder22.InstanceF);
          else
            this.Option46 = true;
        }
        catch (Exception)
        {
        }
        try
        {
          if (InvokeStringMapGet(record, BoxValue(9612)) != null)
            this.Option47 = Holder22.Invoke((string) InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.Decode(9612)), Holder22.InstanceF);
          else
            this.Option47 = true;
        }
        catch (Exception)
        {
        }
        // Unguarded: an absent key gives true, while a throwing conversion ends Load.
        if ((object) record.GetValue(AlgorithmProvider.Base64Codec.Decode(9818)) != null)
          this.Option48 = Holder22.Invoke(record.GetValue((string) BoxValue(9818)), Holder22.InstanceF);
        else
          this.Option48 = true;
        // Text04 and Genre are stored as read with no default, so they can end up null when the
        // key is absent.
        this.Text04 = (string) InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.Decode(9910));
        // The stored text is passed to HolderReplace together with a string produced by Holder86.
        // The result replaces the value in Text05. It is not wrapped in a try, so a failure
        // propagates.
        this.Text05 = HolderReplace.Invoke(InvokeStringMapGet(record, BoxValue(9980)), (string) BoxValue(13944), Holder86.Invoke(Holder86.InstanceB), HolderReplace.InstanceA);
        this.Genre = (string) InvokeStringMapGet(record, BoxValue(10060));
        try
        {
          if (InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.Decode(10100)) != null)
            this.Text06 = (string) InvokeStringMapGet(record, BoxValue(10100));
          else
            this.Text06 = "";
        }
        catch (Exception)
        {
          this.Text06 = "";
        }
        try
        {
          // Read first and then null-checked, so Text07 is never left null: both an absent key and
          // an exception give "".
          this.Text07 = (string) InvokeStringMapGet(record, BoxValue(10034));
          if ((object) this.Text07 == null)
            this.Text07 = "";
        }
        catch (Exception)
        {
          this.Text07 = "";
        }
        try
        {
          if ((object) record.GetValue((string) BoxValue(10496)) != null)
            this.Text08 = (string) InvokeStringMapGet(record, BoxValue(10496));
          else
            this.Text08 = "";
        }
        catch (Exception)
        {
          this.Text08 = "";
        }
        try
        {
          // Text09 and Text10 fall back to fixed strings from BoxValue rather than "" when absent
          // or when the read fails.
          if (InvokeStringMapGet(record, BoxValue(10524)) != null)
            this.Text09 = (string) InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.Decode(10524));
          else
            this.Text09 = (string) BoxValue(4390);
        }
        catch (Exception)
        {
          this.Text09 = (string) BoxValue(4390);
        }
        try
        {
          if (InvokeStringMapGet(record, BoxValue(10558)) != null)
            this.Text10 = record.GetValue(AlgorithmProvider.Base64Codec.Decode(10558));
          else
            this.Text10 = (string) BoxValue(4494);
        }
        catch (Exception)
        {
          this.Text10 = (string) BoxValue(4494);
        }
        // Prefix stays null when the key is absent. Only a present value is passed through
        // Holder126 with InstanceB.
        this.Prefix = (string) InvokeStringMapGet(record, BoxValue(10140));
        if ((object) this.Prefix != null)
          this.Prefix = Holder126.Invoke(this.Prefix, Holder126.InstanceB);
        try
        {
          // Comment and Text11 use the same read-then-null-check shape as Text07, so each ends as
          // a string.
          this.Comment = (string) InvokeStringMapGet(record, BoxValue(10208));
          if ((object) this.Comment == null)
            this.Comment = "";
        }
        catch (Exception)
        {
          this.Comment = "";
        }
        try
        {
          this.Text11 = (string) InvokeStringMapGet(record, BoxValue(10258));
          if ((object) this.Text11 == null)
            this.Text11 = "";
        }
        catch (Exception)
        {
          this.Text11 = "";
        }
        // Unguarded flag read. Its failure ends Load.
        this.Option49 = Holder22.Invoke((string) InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.Decode(10332)), Holder22.InstanceF);
        // Option50 is assigned only when the key is present and Holder104 returns a count above
        // zero. Otherwise it keeps its previous value.
        if (InvokeStringMapGet(record, BoxValue(10392)) != null && Holder104.Invoke(record.GetValue((string) BoxValue(10392)), Holder104.InstanceB) > 0)
          this.Option50 = Holder22.Invoke(record.GetValue((string) BoxValue(10392)), Holder22.InstanceF);
        // LastError parses its own state from this text. Load relies on LastError already
        // existing.
        this.LastError.Parse((string) InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.Decode(10432)));
        this.Text12 = (string) InvokeStringMapGet(record, BoxValue(10454));
        // Splits on '|' into a flat sequence in which even positions hold names and odd positions
        // hold their values.
        string pairText = (string) InvokeStringMapGet(record, BoxValue(10640));
        char[] pairSeparators = new char[1]{ '|' };
        string[] pairs = Holder21.Invoke(pairText, pairSeparators, Holder21.Instance);
        // Runs Length / 2 times using integer division. For example, 5 pieces give 2 pairs (0,1)
        // and (2,3), and the unpaired fifth piece is ignored. Before Holder92 adds each name and
        // value to Pairs, both are rewritten by two HolderReplace calls. The same argument numbers
        // are used for the name and for the value, so both sides get matching rewrites.
        for (int index = 0; index < pairs.Length / 2; ++index)
          Holder92.Invoke(this.Pairs, HolderReplace.Invoke(HolderReplace.Invoke(pairs[index * 2], AlgorithmProvider.Base64Codec.Decode(10596), (string) BoxValue(896), HolderReplace.InstanceA), (string) BoxValue(10612), AlgorithmProvider.Base64Codec.Decode(3298), HolderReplace.InstanceA), HolderReplace.Invoke(HolderReplace.Invoke(pairs[index * 2 + 1], AlgorithmProvider.Base64Codec.Decode(10596), AlgorithmProvider.Base64Codec.Decode(896), HolderReplace.InstanceA), (string) BoxValue(10612), (string) BoxValue(3298), HolderReplace.InstanceA), Holder92.InstanceC);
        // Last read from the first section. The next line replaces record.
        this.Option51 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(10698)), Holder22.InstanceF);
        // Second section. From here on every lookup goes to this section until record is
        // reassigned again.
        record = (CryptoDispatcher.LicenseRecord) InvokeCollectionGet(InvokeTextSourceE2F8(e), BoxValue(10762));
        try
        {
          // Option52 defaults to true on both an absent key and a failure.
          if (InvokeStringMapGet(record, BoxValue(12280)) != null)
            this.Option52 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(12280)), Holder22.InstanceF);
          else
            this.Option52 = true;
        }
        catch (Exception)
        {
          this.Option52 = true;
        }
        try
        {
          // Text13 changes only when the key is present. An exception sets it to "", and an absent
          // key leaves its old value.
          if (InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.Decode(12354)) != null)
            this.Text13 = record.GetValue((string) BoxValue(12354));
        }
        catch (Exception)
        {
          this.Text13 = "";
        }
        // Option53 and DefaultOption are read without a guard. DefaultOption must be read before
        // the following lines because they copy it.
        this.Option53 = Holder22.Invoke(record.GetValue((string) BoxValue(10792)), Holder22.InstanceF);
        this.DefaultOption = Holder22.Invoke(record.GetValue((string) BoxValue(10996)), Holder22.InstanceF);
        // Seeds Option54, Option55 and Option56 with DefaultOption. Each is then overridden by its
        // own key if that key is present, and a missing key or a failure falls back to
        // DefaultOption again.
        this.Option54 = this.DefaultOption;
        this.Option55 = this.DefaultOption;
        this.Option56 = this.DefaultOption;
        try
        {
          if (InvokeStringMapGet(record, BoxValue(11126)) != null)
            this.Option54 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(11126)), Holder22.InstanceF);
          else
            this.Option54 = this.DefaultOption;
        }
        catch (Exception)
        {
          this.Option54 = this.DefaultOption;
        }
        try
        {
          // Option57 defaults to true on both paths. Its read sits between the DefaultOption-based
          // reads but does not depend on them.
          if ((object) record.GetValue((string) BoxValue(10842)) != null)
            this.Option57 = Holder22.Invoke((string) InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.Decode(10842)), Holder22.InstanceF);
          else
            this.Option57 = true;
        }
        catch (Exception)
        {
          this.Option57 = true;
        }
        try
        {
          if (InvokeStringMapGet(record, BoxValue(11190)) != null)
            this.Option55 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(11190)), Holder22.InstanceF);
          else
            this.Option55 = this.DefaultOption;
        }
        catch (Exception)
        {
          this.Option55 = this.DefaultOption;
        }
        try
        {
          if ((object) record.GetValue((string) BoxValue(11058)) != null)
            this.Option56 = Holder22.Invoke(record.GetValue((string) BoxValue(11058)), Holder22.InstanceF);
          else
            this.Option56 = this.DefaultOption;
        }
        catch (Exception)
        {
          this.Option56 = this.DefaultOption;
        }
        try
        {
          // Option58 and Option60 default to true on both paths. Option59 below is unguarded, so
          // its failure ends Load.
          if ((object) record.GetValue((string) BoxValue(11256)) != null)
            this.Option58 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(11256)), Holder22.InstanceF);
          else
            this.Option58 = true;
        }
        catch (Exception)
        {
          this.Option58 = true;
        }
        if (InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.Decode(10892)) != null)
          this.Option59 = Holder22.Invoke(record.GetValue(AlgorithmProvider.Base64Codec.Decode(10892)), Holder22.InstanceF);
        else
          this.Option59 = true;
        try
        {
          if (InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.Decode(10944)) != null)
            this.Option60 = Holder22.Invoke(record.GetValue((string) BoxValue(10944)), Holder22.InstanceF);
          else
            this.Option60 = true;
        }
        catch (Exception)
        {
          this.Option60 = true;
        }
        if (InvokeStringMapGet(record, BoxValue(11600)) != null)
          this.Option61 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(11600)), Holder22.InstanceF);
        else
          this.Option61 = false;
        if ((object) record.GetValue((string) BoxValue(11342)) != null)
          this.Option61 = Holder22.Invoke(record.GetValue((string) BoxValue(11342)), Holder22.InstanceF);
        else
          this.Option61 = false;
        // Always false after Load. No record value is read into Option62.
        this.Option62 = false;
        // IsMachineBound, Option64 and Option65 are unguarded: an absent key gives false, and a
        // throwing conversion ends Load.
        if (InvokeStringMapGet(record, BoxValue(12654)) != null)
          this.IsMachineBound = Holder22.Invoke(record.GetValue((string) BoxValue(12654)), Holder22.InstanceF);
        else
          this.IsMachineBound = false;
        if (InvokeStringMapGet(record, BoxValue(12858)) != null)
          this.Option64 = Holder22.Invoke(record.GetValue((string) BoxValue(12858)), Holder22.InstanceF);
        else
          this.Option64 = false;
        if ((object) record.GetValue((string) BoxValue(12704)) != null)
          this.Option65 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(12704)), Holder22.InstanceF);
        else
          this.Option65 = false;
        try
        {
          // Holder59 converts the text into a License.EvaluationType, using the type obtained from
          // the TypeHandle through Holder143. When the key is absent or the conversion throws,
          // EvaluationTypeSetting keeps its previous value.
          if ((object) record.GetValue((string) BoxValue(12758)) != null)
            this.EvaluationTypeSetting = (License.EvaluationType) Holder59.Invoke(Holder143.Invoke(typeof (License.EvaluationType).TypeHandle, Holder143.Instance), (string) InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.Decode(12758)), Holder59.Instance);
        }
        catch (Exception)
        {
        }
        // Unguarded flag read.
        this.Option66 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(11702)), Holder22.InstanceF);
        try
        {
          // Of the four factor flags, UseFourthFactor defaults to false. UseSecondFactor,
          // UseThirdFactor and UseFirstFactor default to true. Each default applies both when the
          // key is absent and when the conversion throws.
          if ((object) record.GetValue((string) BoxValue(11444)) != null)
            this.UseFourthFactor = Holder22.Invoke((string) InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.Decode(11444)), Holder22.InstanceF);
          else
            this.UseFourthFactor = false;
        }
        catch (Exception)
        {
          this.UseFourthFactor = false;
        }
        try
        {
          if (InvokeStringMapGet(record, BoxValue(11482)) != null)
            this.UseSecondFactor = Holder22.Invoke(record.GetValue((string) BoxValue(11482)), Holder22.InstanceF);
          else
            this.UseSecondFactor = true;
        }
        catch (Exception)
        {
          this.UseSecondFactor = true;
        }
        try
        {
          if ((object) record.GetValue(AlgorithmProvider.Base64Codec.Decode(11520)) != null)
            this.UseThirdFactor = Holder22.Invoke(record.GetValue((string) BoxValue(11520)), Holder22.InstanceF);
          else
            this.UseThirdFactor = true;
        }
        catch (Exception)
        {
          this.UseThirdFactor = true;
        }
        try
        {
          if (InvokeStringMapGet(record, BoxValue(11562)) != null)
            this.UseFirstFactor = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(11562)), Holder22.InstanceF);
          else
            this.UseFirstFactor = true;
        }
        catch (Exception)
        {
          this.UseFirstFactor = true;
        }
        try
        {
          // Option71–73 default to false. Option74 defaults to true. Each default covers both an
          // absent key and a failure.
          if (InvokeStringMapGet(record, BoxValue(11750)) != null)
            this.Option71 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(11750)), Holder22.InstanceF);
          else
            this.Option71 = false;
        }
        catch (Exception)
        {
          this.Option71 = false;
        }
        try
        {
          if ((object) record.GetValue((string) BoxValue(11806)) != null)
            this.Option72 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(11806)), Holder22.InstanceF);
          else
            this.Option72 = false;
        }
        catch (Exception)
        {
          this.Option72 = false;
        }
        try
        {
          if (InvokeStringMapGet(record, BoxValue(12440)) != null)
            this.Option73 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(12440)), Holder22.InstanceF);
          else
            this.Option73 = false;
        }
        catch (Exception)
        {
          this.Option73 = false;
        }
        try
        {
          if ((object) record.GetValue((string) BoxValue(12502)) != null)
            this.Option74 = Holder22.Invoke((string) InvokeStringMapGet(record, BoxValue(12502)), Holder22.InstanceF);
          else
            this.Option74 = true;
        }
        catch (Exception)
        {
          this.Option74 = true;
        }
        try
        {
          // Encrypted defaults to false on both an absent key and a failure.
          if (InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.Decode(12574)) != null)
            this.Encrypted = Holder22.Invoke(record.GetValue(AlgorithmProvider.Base64Codec.Decode(12574)), Holder22.InstanceF);
          else
            this.Encrypted = false;
        }
        catch (Exception)
        {
          this.Encrypted = false;
        }
        // Two-way choice: the value matching the string compared by Holder158 selects Trial_Days,
        // and any other result selects Runtime_Minutes. This field is set independently of
        // EvaluationTypeSetting.
        if (Holder158.Invoke(record.GetValue((string) BoxValue(11880)), (string) BoxValue(13976), Holder158.InstanceA))
          this.EvaluationMode = License.EvaluationType.Trial_Days;
        else
          this.EvaluationMode = License.EvaluationType.Runtime_Minutes;
        // Unguarded numeric read. A missing or non-numeric value can end Load here.
        this.Number02 = Holder140.Invoke((string) InvokeStringMapGet(record, BoxValue(11924)), Holder140.InstanceB);
        try
        {
          // Number03, Number04, Number05, Number07 and Number08 change only when the key is
          // present and converts. Otherwise they keep their previous values.
          if (InvokeStringMapGet(record, BoxValue(12808)) != null)
            this.Number03 = Holder140.Invoke((string) InvokeStringMapGet(record, BoxValue(12808)), Holder140.InstanceB);
        }
        catch (Exception)
        {
        }
        try
        {
          if (InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.Decode(11968)) != null)
            this.Number04 = Holder140.Invoke((string) InvokeStringMapGet(record, BoxValue(11968)), Holder140.InstanceB);
        }
        catch (Exception)
        {
        }
        try
        {
          if ((object) record.GetValue((string) BoxValue(12010)) != null)
            this.Number05 = Holder140.Invoke((string) InvokeStringMapGet(record, BoxValue(12010)), Holder140.InstanceB);
        }
        catch (Exception)
        {
        }
        try
        {
          // Number06 uses -1 both when absent and when the text does not convert.
          if (InvokeStringMapGet(record, BoxValue(12062)) != null)
            this.Number06 = Holder140.Invoke((string) InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.Decode(12062)), Holder140.InstanceB);
          else
            this.Number06 = -1;
        }
        catch (Exception)
        {
          this.Number06 = -1;
        }
        try
        {
          if (InvokeStringMapGet(record, BoxValue(12130)) != null)
            this.Number07 = Holder140.Invoke((string) InvokeStringMapGet(record, BoxValue(12130)), Holder140.InstanceB);
        }
        catch (Exception)
        {
        }
        try
        {
          if (InvokeStringMapGet(record, BoxValue(12178)) != null)
            this.Number08 = Holder140.Invoke((string) InvokeStringMapGet(record, BoxValue(12178)), Holder140.InstanceB);
        }
        catch (Exception)
        {
        }
        try
        {
          if (InvokeStringMapGet(record, BoxValue(12236)) != null)
          {
            // The same value is cut with the offset and length pairs (0,4), (4,2) and (6,2), so
            // its first eight characters are read as year, month and day in that order.
            string year = Holder161.Invoke(InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.Decode(12236)), 0, 4, Holder161.Instance);
            string month = Holder161.Invoke(InvokeStringMapGet(record, BoxValue(12236)), 4, 2, Holder161.Instance);
            string day = Holder161.Invoke(InvokeStringMapGet(record, BoxValue(12236)), 6, 2, Holder161.Instance);
            // DateTime's constructor throws for an out-of-range month or day. The empty catch then
            // leaves Date1 unchanged, just as an absent key does.
            this.Date1 = new DateTime(Holder140.Invoke(year, Holder140.InstanceB), Holder140.Invoke(month, Holder140.InstanceB), Holder140.Invoke(day, Holder140.InstanceB));
          }
        }
        catch (Exception)
        {
        }
        try
        {
          if (InvokeStringMapGet(record, BoxValue(12922)) != null)
          {
            // Same eight-character year, month and day layout as Date1. Invalid or absent values
            // leave Date2 at its previous value.
            string year = Holder161.Invoke(InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.Decode(12922)), 0, 4, Holder161.Instance);
            string month = Holder161.Invoke(InvokeStringMapGet(record, BoxValue(12922)), 4, 2, Holder161.Instance);
            string day = Holder161.Invoke(InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.Decode(12922)), 6, 2, Holder161.Instance);
            this.Date2 = new DateTime(Holder140.Invoke(year, Holder140.InstanceB), Holder140.Invoke(month, Holder140.InstanceB), Holder140.Invoke(day, Holder140.InstanceB));
          }
        }
        catch (Exception)
        {
        }
        // Third section. All remaining reads come from here.
        record = (CryptoDispatcher.LicenseRecord) InvokeCollectionGet(InvokeTextSourceE2F8(e), AlgorithmProvider.Base64Codec.Decode(12972));
        // Text14 is stored as read and can be null.
        this.Text14 = (string) InvokeStringMapGet(record, BoxValue(12990));
        try
        {
          // BoundKey falls back to a fixed string from BoxValue when the key is absent or the read
          // throws.
          this.BoundKey = record.GetValue((string) BoxValue(13558));
          if ((object) this.BoundKey == null)
            this.BoundKey = (string) BoxValue(6644);
        }
        catch (Exception)
        {
          this.BoundKey = (string) BoxValue(6644);
        }
        try
        {
          // Text16 ends as "" when absent or on failure.
          this.Text16 = record.GetValue((string) BoxValue(13024));
          if ((object) this.Text16 == null)
            this.Text16 = "";
        }
        catch (Exception)
        {
          this.Text16 = "";
        }
        // Text17 and FileName are unguarded and can end as null.
        this.Text17 = record.GetValue((string) BoxValue(13066));
        this.FileName = (string) InvokeStringMapGet(record, BoxValue(13116));
        try
        {
          // Text19 is assigned only when Holder104, applied to the Holder126 result, returns a
          // value above zero. Otherwise, or on an exception, it keeps its previous value.
          if (Holder104.Invoke(Holder126.Invoke(record.GetValue((string) BoxValue(13156)), Holder126.InstanceA), Holder104.InstanceB) > 0)
            this.Text19 = (string) InvokeStringMapGet(record, BoxValue(13156));
        }
        catch (Exception)
        {
        }
        // Read before Text21 because Text21's failure path copies Text20.
        this.Text20 = (string) InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.Decode(13278));
        try
        {
          // When the check throws, Text21 takes Text20's value. When the check simply returns zero
          // or less, Text21 keeps its previous value.
          if (Holder104.Invoke(Holder126.Invoke(InvokeStringMapGet(record, BoxValue(13330)), Holder126.InstanceA), Holder104.InstanceB) > 0)
            this.Text21 = (string) InvokeStringMapGet(record, BoxValue(13330));
        }
        catch (Exception)
        {
          this.Text21 = this.Text20;
        }
        try
        {
          // Same positive-count check as Text19. Text22 is unchanged when the check fails or
          // throws.
          if (Holder104.Invoke(Holder126.Invoke(InvokeStringMapGet(record, BoxValue(13378)), Holder126.InstanceA), Holder104.InstanceB) > 0)
            this.Text22 = (string) InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.Decode(13378));
        }
        catch (Exception)
        {
        }
        // Both colours go through ParseColor with no try block, so any exception it raises ends
        // Load after all other fields are set.
        this.Color1 = ParseColor(record.GetValue((string) BoxValue(13442)));
        this.Color2 = ParseColor(InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.Decode(13502)));
      }
    }
  }
}
