namespace Licensing2
{
    /// <summary>
    /// The state the provider keeps for its current licence entry; it holds nothing yet.
    /// </summary>
    internal sealed class LicenseState
    {
    }
}
