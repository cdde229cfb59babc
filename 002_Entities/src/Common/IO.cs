using System.IO;

/// <summary>
/// Opens the configuration files for reading.
/// </summary>
internal static class IO
{
    internal static FileStream OpenFile(string path)
    {
        return new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
    }
}
