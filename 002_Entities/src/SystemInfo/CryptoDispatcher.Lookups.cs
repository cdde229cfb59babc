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
    }
}
