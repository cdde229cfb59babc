namespace Common
{
    /// <summary>
    /// Names of the configuration files and folders, all beside the program.
    /// </summary>
    public static class CommonKeys
    {
        public const string PRINTERS_CONFIG_FILE = "Printers.xml";
        public const string PRICES_CONFIG_FILE = "Prices.xml";
        public const string ORIENTATIONS_CONFIG_FILE = "Orientations.xml";
        public const string FILES_CONFIG_FILE = "Files.xml";
        public const string FINISHES_CONFIG_FILE = "Finishes.xml";
        public const string ADV_PRINTING_CONFIG_FILE = "AdvPrinting.xml";
        public const string GENERAL_CONFIG_FILE = "General.xml";
        public const string PRINTING_SETTINGS_DIR = "PrintingSettings";
        public const string ADV_SETTINGS_EXTENSION = ".devmode";
        public const string EULA = "EULA";
    }
}
