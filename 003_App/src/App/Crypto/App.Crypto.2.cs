namespace App.Crypto {
  internal sealed partial class CallRouter {
    internal sealed partial class ArchiveWriter {
      public string TrimPathSegment(string e, string f) {
        string result = null;
        try
        {
          if (OrdinalComparer.Invoke(InstanceHolder060.Invoke(StringConverter.Invoke(InstanceHolder051.Invoke(TextReplacer.Invoke(TextReplacer.Invoke(f, StringLookup.Strings.Get(13478), "", TextReplacer.Primary), (string) LookupString(13484), "", TextReplacer.Primary), InstanceHolder051.Instance4), StringConverter.Instance9), (string) LookupString(0), InstanceHolder060.Instance1), StringConverter.Invoke(InstanceHolder060.Invoke(InstanceHolder051.Invoke(e, InstanceHolder051.Instance4), StringLookup.Strings.Get(0), InstanceHolder060.Instance1), StringConverter.Instance9), OrdinalComparer.Instance) < 0)
            result = f;
          else
            result = InstanceHolder073.Invoke(InstanceHolder045.Invoke(f, InstanceHolder014.Invoke(InstanceHolder051.Invoke(e, InstanceHolder051.Instance4), InstanceHolder014.Instance3), InstanceHolder045.Instance), new char[1]
            {
              '\\'
            }, InstanceHolder073.Instance2);
        }
        catch
        {
          result = f;
        }
        return result;
      }

      public string ExtractFolder(string e, string f)
      {
        string result = (string) null;
        try
        {
          if (f != null && InstanceHolder014.Invoke(f, InstanceHolder014.Instance3) > 0 && IndexMatcher.Invoke(f, 0, IndexMatcher.Instance) == '<' && TextComparer.Invoke(f, (string) LookupString(13490), TextComparer.Instance2))
            result = f;
          else if (ModeSwitch.Invoke(TextReplacer.Invoke(TextReplacer.Invoke(f, (string) LookupString(13478), "", TextReplacer.Primary), StringLookup.Strings.Get(13484), "", TextReplacer.Primary), ModeSwitch.Quaternary))
            result = f;
          else
            result = InstanceHolder123.Invoke(InstanceHolder051.Invoke(e, InstanceHolder051.Instance4), (object) '\\', f, InstanceHolder123.Instance);
        }
        catch
        {
          result = f;
        }
        return result;
      }

      public void WriteFile(string e, bool f)
      {
        string savedOutputPath = (string) this.OutputPath;
        string savedPrimaryPath = (string) this.PrimaryPath;
        string savedOffset = (string) this.Offset;
        string savedLength = (string) this.Length;
        string savedPendingPath = (string) this.PendingPath;
        this.BackupPath = StringConverter.Invoke(this.BackupPath, StringConverter.Instance7);
        string savedBackupPath = (string) this.BackupPath;

        if (InstanceHolder014.Invoke(this.OutputPath, InstanceHolder014.Instance3) > 0)
          this.OutputPath = TrimPathSegment(e, (string) this.OutputPath);
        if (InstanceHolder014.Invoke(this.PrimaryPath, InstanceHolder014.Instance3) > 0)
          this.PrimaryPath = TrimPathSegment(e, (string) this.PrimaryPath);
        if (InstanceHolder014.Invoke(StringConverter.Invoke(this.Offset, StringConverter.Instance7), InstanceHolder014.Instance3) > 0)
          this.Offset = TrimPathSegment(e, StringConverter.Invoke(this.Offset, StringConverter.Instance7));
        if (InstanceHolder014.Invoke(StringConverter.Invoke(this.Length, StringConverter.Instance7), InstanceHolder014.Instance3) > 0)
          this.Length = TrimPathSegment(e, StringConverter.Invoke(this.Length, StringConverter.Instance7));
        if (InstanceHolder014.Invoke(this.BackupPath, InstanceHolder014.Instance3) > 0)
          this.BackupPath = TrimPathSegment(e, (string) this.BackupPath);
        if (InstanceHolder014.Invoke(StringConverter.Invoke(this.PendingPath, StringConverter.Instance7), InstanceHolder014.Instance3) > 0)
          this.PendingPath = TrimPathSegment(e, StringConverter.Invoke(this.PendingPath, StringConverter.Instance7));

        if (!f)
        {
          SaveToFile(Build(false, false), e);
        }
        else
        {
          byte[] numArray = ToByteArray();
          System.IO.FileStream fileStream = new System.IO.FileStream(e, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
          InstanceHolder090.Invoke(fileStream, numArray, 0, numArray.Length, InstanceHolder090.Instance);
          DisposeHelper.Invoke(fileStream, DisposeHelper.Instance2);
        }

        this.OutputPath = savedOutputPath;
        this.PrimaryPath = savedPrimaryPath;
        this.PendingPath = savedPendingPath;
        this.BackupPath = savedBackupPath;
        this.Offset = savedOffset;
        this.Length = savedLength;
      }
    }
  }
}
