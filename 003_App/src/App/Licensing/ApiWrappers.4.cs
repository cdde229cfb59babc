using System.ComponentModel;
using System.Threading;

namespace App.Licensing
{
    internal partial class ApiWrappers : LicenseProvider
    {
        private class ProtectedLicense : System.ComponentModel.License
        {
            public override void Dispose()
            {
            }

            public override string LicenseKey
            {
                get
                {
                    return (string)this.licenseKey;
                }
            }

            private object licenseData;

            private object licenseKey;
        }

        private class LicenseCheckTimer
        {
            public LicenseCheckTimer()
            {
                ApiWrappers.LicenseCheckTimer.checkTimer = new Timer(OnTimerTick, null, 90000, 30000);
            }

            private void OnTimerTick(object e)
            {
                LicenseCheckTimer.DisposeTimer(LicenseCheckTimer.checkTimer);

                try
                {
                    ApiWrappers.k0YJIOY6RO(ApiWrappers.fgiJNb9M6p(), 1);
                }
                catch
                {
                }
            }

            private static void DisposeTimer(object timer)
            {
                ((Timer)timer).Dispose();
            }

            internal static Timer checkTimer;
        }
    }
}
