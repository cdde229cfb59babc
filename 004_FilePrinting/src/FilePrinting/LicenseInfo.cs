using System;

/// <summary>
/// What the main window shows of the licence in use: a use-limited trial (uses allowed and made) and an
/// expiry date. The licence runtime that validates the licence at start (Licensing3, left out of the build,
/// see README) fills these in; until it does, the licence in use has neither a use limit nor an expiry date.
/// </summary>
internal static class LicenseInfo
{
    private static bool trial;
    private static int usesAllowed;
    private static int usesMade;
    private static bool expires;
    private static DateTime expiryDate = DateTime.MaxValue;

    internal static bool IsFeatureEnabled() => trial;

    internal static int GetMaxCopies() => usesAllowed;

    internal static int GetDefaultMargin() => usesMade;

    internal static bool GetFlagValue() => expires;

    internal static DateTime GetExpirationDate() => expiryDate;

    internal static DateTime GetLimitDate() => expiryDate;
}
