/*
 * Releases the session's cipher context through DisposeHelper, but only when a session is set and
 * CallRouter.GetTarget finds a target for it; otherwise it returns without doing anything.
 */
namespace App.Crypto
{
    internal sealed partial class CallRouter
    {
        internal sealed partial class ArchiveWriter
        {
            internal void DrainPending()
            {
                if (this.Session == null)
                {
                    return;
                }
                if (CallRouter.GetTarget(this.Session) == null)
                {
                    return;
                }
                // The explicit cast throws InvalidCastException if Session is not a ColorScheme.
                DisposeHelper.Release(((ColorScheme)this.Session).GetCipherContext(), DisposeHelper.Instance12);
            }
        }
    }
}
