using System;
using System.Collections;

namespace License
{
    using LicenseLimit = EvaluationType;

    /// <summary>
    /// The licence state of this process: 003 App/Activation/ActivationState, the part the
    /// licence provider calls (its Licensed is GetIsActivated, its Clear is Initialize).
    /// </summary>
    internal partial class Status
    {
        internal static bool Licensed
        {
            get { return GetIsActivated(); }
            set { SetIsActivated(value); }
        }

        internal static void Clear()
        {
            Initialize();
        }

        static Status()
        {
            Status.InitializeCore();
            Status.isActivated = false;
            Status.isRegistered = false;
            Status.isOffline = false;
            Status.isChecked = false;
            Status.isWarned = false;
            Status.isLocked = false;
            Status.failureCount = 0;
            Status.retryCount = 0;
            Status.productNameValue = Status.LoadString(6286);
            Status.licenseKey = Status.LoadString(6286);
            Status.gracePeriod = 1;
            Status.attemptCount = 0;
            Status.statusCode = 1;
            Status.licenseKind = LicenseLimit.Trial_Days;
            Status.expiryDate = InstanceHolder146.Invoke(InstanceHolder146.Instance1);
            Status.settings = new SortedList();
            Status.payload = new byte[0];
        }

        private Status()
        {
        }

        internal static void Initialize()
        {
            Status.isActivated = false;
            Status.isRegistered = false;
            Status.isOffline = false;
            Status.isChecked = false;
            Status.isWarned = false;
            Status.isLocked = false;
            Status.failureCount = 0;
            Status.retryCount = 0;
            Status.licenseKey = Status.LoadString(6286);
            Status.gracePeriod = 1;
            Status.attemptCount = 0;
            Status.statusCode = 1;
            Status.licenseKind = LicenseLimit.Trial_Days;
            InstanceHolder146.Invoke(InstanceHolder146.Instance1);
            Status.settings = new SortedList();
            Status.payload = new byte[0];
        }

        public static bool GetIsActivated()
        {
            return Status.isActivated;
        }

        public static void SetIsActivated(bool e)
        {
            Status.isActivated = e;
        }

        internal static object LoadString(int e)
        {
            return StringTable.ResourceStrings.GetString(e);
        }

        internal static void InitializeCore()
        {
            StringTable.ResourceStrings.Initialize();
        }

        private static bool isActivated;

        private static bool isRegistered;

        private static bool isOffline;

        private static bool isChecked;

        private static bool isWarned;

        private static bool isLocked;

        private static int failureCount;

        private static int retryCount;

        private static object productNameValue;

        private static object licenseKey;

        private static int gracePeriod;

        private static int attemptCount;

        private static int statusCode;

        private static LicenseLimit licenseKind;

        private static DateTime expiryDate;

        private static object settings;

        private static object payload;

    }
}
