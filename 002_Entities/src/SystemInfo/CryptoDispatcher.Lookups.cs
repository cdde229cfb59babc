namespace SystemInfo
{
    internal sealed partial class CryptoDispatcher
    {
        /// <summary>A hidden string of the licence runtime (the placeholder of Localization.StringTable).</summary>
        internal static object GetResourceObject(int index)
        {
            return AlgorithmProvider.Base64Codec.L3hoFlcqP6(index);
        }

        /// <summary>A hidden string of the licence runtime, under the name the licence loader calls it by.</summary>
        internal static object BoxValue(int index)
        {
            return GetResourceObject(index);
        }
    
        /// <summary>The symmetric cipher of the licence files.</summary>
        internal static object GetRuntimeValue()
        {
            return AlgorithmProvider.Base64Codec.PEXoCqmS4w();
        }

        internal static void InitializeLibraries()
        {
            AlgorithmProvider.Base64Codec.w65ov7siki();
        }

        internal static void ReleaseResources()
        {
            Bootstrap.Initializer.kLjw4iIsCLsZtxc4lksN0j();
        }

        /// <summary>The bytes as upper-case hex digits.</summary>
        internal static object InvokeInflateToString(byte[] bytes)
        {
            return System.BitConverter.ToString(bytes).Replace("-", "");
        }

        internal static object InvokeCreateInstance()
        {
            return ReadInventory();
        }

        internal static object InvokeConvertEntry(LicenseSource source)
        {
            return source.ToBytes();
        }
    }
}
