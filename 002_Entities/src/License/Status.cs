namespace License
{
    /// <summary>
    /// Whether the licence runtime has granted a licence in this process.
    /// </summary>
    internal static class Status
    {
        internal static bool Licensed;

        internal static void Clear()
        {
            Licensed = false;
        }
    }
}
