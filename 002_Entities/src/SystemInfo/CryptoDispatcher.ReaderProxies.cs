namespace SystemInfo {
    internal sealed partial class CryptoDispatcher {
		static CryptoDispatcher()
		{
			RunInitialization();
			Bootstrapper.Initializer.k998bJqzh5uKx();
			CachedText1 = "";
			CacheFlag1 = false;
			CachedText2 = "";
			CacheFlag2 = false;
			CachedText3 = "";
			CacheFlag3 = false;
			CachedText4 = "";
			CacheFlag4 = false;
			CachedText5 = "";
			CacheFlag5 = false;
			CachedText6 = "";
			CacheFlag6 = false;
			CachedText7 = "";
			CacheFlag7 = false;
			CachedText8 = "";
			CacheFlag8 = false;
			CachedText9 = "";
			CacheFlag9 = false;
			CachedText10 = "";
			CacheFlag10 = false;
			CachedText11 = "";
			CacheFlag11 = false;
			CachedText12 = "";
			CacheFlag12 = false;
			CachedText13 = "";
			CacheFlag13 = false;
			CachedText14 = "";
			CacheFlag14 = false;
			CachedText15 = "";
			CacheFlag15 = false;
		}

		internal static void RunInitialization()
		{
			Localization.StringTable.FIhqKk7tvL();
		}

		internal static object GetLiteral(int A_0)
		{
			return Localization.StringTable.hlkq7NtrdK(A_0);
		}

		internal static object GetManagementEnumerator(object A_0) => ((System.Management.ManagementObjectCollection)A_0).GetEnumerator();

        internal static object ConvertValue(object value) {
            return AlgorithmProvider.Base64Codec.XEDoeIU7mj((byte[])value);
        }

        internal static object GetLeftTable() {
            return BuildCombinedIdentifier();
        }

        internal static object GetRightTable() {
            return GetDeviceName();
        }

        internal static object GetCounterTable() {
            return Rq7iBrefSj();
        }

        internal static object GetKeyTable() {
            return ReadWmiProperty();
        }

        internal static object GetSeedTable() {
            return ReadWmiValue();
        }

        internal static object GetDefaultTable() {
            return DiskSerialReader.ReadDiskSerial();
        }

        internal static object GetBlockTable() {
            return ReadFallbackValue();
        }

        internal static object GetPaletteTable() {
            return GetProcessorId();
        }

        internal static object GetChecksumTable() {
            return GetBoardSerial();
        }

        internal static object GetHeaderTable() {
            return QueryDiskSerial();
        }

        internal static object GetFooterTable() {
            return QueryAdapterAddress();
        }

        internal static object GetTrailerTable() {
            return QueryDriveModel();
        }

		internal static object FetchFirstValue()
		{
			return ReadNetworkAddress();
		}

		internal static object FetchSecondValue()
		{
			return ReadWmiModelName();
		}

		internal static object FetchThirdValue()
		{
			return ReadFourthConfiguredValue();
		}

		internal static object FetchFourthValue()
		{
			return LoadFallbackValue2();
		}

		internal static object FetchFifthValue()
		{
			return ReadWmiUuid();
		}

		internal static object FetchSixthValue()
		{
			return ReadDeviceId();
		}
    }
}
