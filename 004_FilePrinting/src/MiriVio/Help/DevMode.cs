namespace MiriVio.Help
{
    /// <summary>
    /// Whether this is a development (Debug) build, which the about box tags as such.
    /// </summary>
    internal static class DevMode
    {
        internal static bool isDevMode()
        {
#if DEBUG
            return true;
#else
            return false;
#endif
        }
    }
}
