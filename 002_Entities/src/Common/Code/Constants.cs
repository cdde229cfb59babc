namespace Common.Code
{
    public static class Constants
    {
        public const string BACKSLASH = "\\";
    }
}
