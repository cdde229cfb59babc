using System.IO;

namespace Common
{
    public static class Constants
    {
        public static readonly string TEMP_DIRECTORY = Path.Combine(Path.GetTempPath(), "FilePrinting");
        public const string FileInbox = "File";
        public const string NotExist = "does not exist";
    }
}
