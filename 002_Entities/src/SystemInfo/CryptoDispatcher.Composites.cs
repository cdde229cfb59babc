namespace SystemInfo
{
    internal sealed partial class CryptoDispatcher
    {
        internal static string AssembleFirstValue(bool useFirstValue,bool useWmiUuid,bool useLeftTable,bool useRightTable)
        {
            string result;
            byte[] firstValueBytes, uuidBytes, fallbackBytes1,
                   leftTableBytes, fallbackBytes2, rightTableBytes, finalBytes, fallbackBytes3;
            result = "";
            ConsoleLogger.Invoke(true,ConsoleLogger.Instance);
            if(useFirstValue)
            {
                firstValueBytes = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01),(string)FetchFirstValue(),SingletonHolder102.Instance));
                result = StringJoiner.Invoke(result,ArrayElementAccess.Invoke(ref firstValueBytes[3],Localization.StringTable.GetString(25682),ArrayElementAccess.Instance),StringJoiner.Instance);
                result = XylemHolder.Invoke(result,ArrayElementAccess.Invoke(ref firstValueBytes[11],(string)GetLiteral(25682),ArrayElementAccess.Instance),(string)GetLiteral(8392),XylemHolder.Instance);
            }
            else
            {
                result = (string)GetLiteral(25690);
            }
            if(useWmiUuid)
            {
                uuidBytes = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01),ReadWmiUuid(),SingletonHolder102.Instance));
                result = StringJoiner.Invoke(result,ArrayElementAccess.Invoke(ref uuidBytes[3],(string)GetLiteral(25682),ArrayElementAccess.Instance),StringJoiner.Instance);
                result = XylemHolder.Invoke(result,ArrayElementAccess.Invoke(ref uuidBytes[11],(string)GetLiteral(25682),ArrayElementAccess.Instance),(string)GetLiteral(8392),XylemHolder.Instance);
            }
            else
            {
                fallbackBytes1 = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01),result,SingletonHolder102.Instance));
                result = StringJoiner.Invoke(result,ArrayElementAccess.Invoke(ref fallbackBytes1[15],Localization.StringTable.GetString(25682),ArrayElementAccess.Instance),StringJoiner.Instance);
                result = XylemHolder.Invoke(result,ArrayElementAccess.Invoke(ref fallbackBytes1[7],(string)GetLiteral(25682),ArrayElementAccess.Instance),Localization.StringTable.GetString(8392),XylemHolder.Instance);
            }
            if(useLeftTable)
            {
                leftTableBytes = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01),(string)GetLeftTable(),SingletonHolder102.Instance));
                result = StringJoiner.Invoke(result,ArrayElementAccess.Invoke(ref leftTableBytes[3],(string)GetLiteral(25682),ArrayElementAccess.Instance),StringJoiner.Instance);
                result = XylemHolder.Invoke(result,ArrayElementAccess.Invoke(ref leftTableBytes[11],Localization.StringTable.GetString(25682),ArrayElementAccess.Instance),(string)GetLiteral(8392),XylemHolder.Instance);
            }
            else
            {
                fallbackBytes2 = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01),result,SingletonHolder102.Instance));
                result = StringJoiner.Invoke(result,ArrayElementAccess.Invoke(ref fallbackBytes2[2],(string)GetLiteral(25682),ArrayElementAccess.Instance),StringJoiner.Instance);
                result = XylemHolder.Invoke(result,ArrayElementAccess.Invoke(ref fallbackBytes2[14],(string)GetLiteral(25682),ArrayElementAccess.Instance),(string)GetLiteral(8392),XylemHolder.Instance);
            }
            if(useRightTable)
            {
                rightTableBytes = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01),(string)GetRightTable(),SingletonHolder102.Instance));
                result = StringJoiner.Invoke(result,ArrayElementAccess.Invoke(ref rightTableBytes[3],(string)GetLiteral(25682),ArrayElementAccess.Instance),StringJoiner.Instance);
                result = XylemHolder.Invoke(result,ArrayElementAccess.Invoke(ref rightTableBytes[11],(string)GetLiteral(25682),ArrayElementAccess.Instance),(string)GetLiteral(8392),XylemHolder.Instance);
            }
            else
            {
                fallbackBytes3 = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01),result,SingletonHolder102.Instance));
                result = StringJoiner.Invoke(result,ArrayElementAccess.Invoke(ref fallbackBytes3[1],Localization.StringTable.GetString(25682),ArrayElementAccess.Instance),StringJoiner.Instance);
                result = XylemHolder.Invoke(result,ArrayElementAccess.Invoke(ref fallbackBytes3[9],(string)GetLiteral(25682),ArrayElementAccess.Instance),(string)GetLiteral(8392),XylemHolder.Instance);
            }
            finalBytes = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01),result,SingletonHolder102.Instance));
            result = StringJoiner.Invoke(result,ArrayElementAccess.Invoke(ref finalBytes[1],(string)GetLiteral(25682),ArrayElementAccess.Instance),StringJoiner.Instance);
            result = StringJoiner.Invoke(result,ArrayElementAccess.Invoke(ref finalBytes[9],(string)GetLiteral(25682),ArrayElementAccess.Instance),StringJoiner.Instance);
            return result;
        }
        internal static string AssembleSecondValue(bool useClassProperties,bool useFifthValue,bool useCombinedId,bool useCounterTable)
        {
            byte[] classPropertyBytes, fifthValueBytes, fallbackBytes1,
                   combinedIdBytes, fallbackBytes2, counterTableBytes, fallbackBytes3, finalBytes;
            string result;
            result = "";

            ConsoleLogger.Invoke(true,ConsoleLogger.Instance);
            if(useClassProperties)
            {
                classPropertyBytes = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01),ReadNetworkAddress(),SingletonHolder102.Instance));
                result = StringJoiner.Invoke(result,ArrayElementAccess.Invoke(ref classPropertyBytes[3],(string)GetLiteral(25682),ArrayElementAccess.Instance),StringJoiner.Instance);
                result = XylemHolder.Invoke(result,ArrayElementAccess.Invoke(ref classPropertyBytes[11],(string)GetLiteral(25682),ArrayElementAccess.Instance),(string)GetLiteral(8392),XylemHolder.Instance);
            }
            else
            {
                result = Localization.StringTable.GetString(25690);
            }
            if(useFifthValue)
            {
                fifthValueBytes = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01),(string)FetchFifthValue(),SingletonHolder102.Instance));
                result = StringJoiner.Invoke(result,ArrayElementAccess.Invoke(ref fifthValueBytes[3],(string)GetLiteral(25682),ArrayElementAccess.Instance),StringJoiner.Instance);
                result = XylemHolder.Invoke(result,ArrayElementAccess.Invoke(ref fifthValueBytes[11],(string)GetLiteral(25682),ArrayElementAccess.Instance),Localization.StringTable.GetString(8392),XylemHolder.Instance);
            }
            else
            {
                fallbackBytes1 = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01),result,SingletonHolder102.Instance));
                result = StringJoiner.Invoke(result,ArrayElementAccess.Invoke(ref fallbackBytes1[15],(string)GetLiteral(25682),ArrayElementAccess.Instance),StringJoiner.Instance);
                result = XylemHolder.Invoke(result,ArrayElementAccess.Invoke(ref fallbackBytes1[7],(string)GetLiteral(25682),ArrayElementAccess.Instance),(string)GetLiteral(8392),XylemHolder.Instance);
            }
            if(useCombinedId)
            {
                combinedIdBytes = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01),BuildCombinedIdentifier(),SingletonHolder102.Instance));
                result = StringJoiner.Invoke(result,ArrayElementAccess.Invoke(ref combinedIdBytes[3],(string)GetLiteral(25682),ArrayElementAccess.Instance),StringJoiner.Instance);
                result = XylemHolder.Invoke(result,ArrayElementAccess.Invoke(ref combinedIdBytes[11],Localization.StringTable.GetString(25682),ArrayElementAccess.Instance),Localization.StringTable.GetString(8392),XylemHolder.Instance);
            }
            else
            {
                fallbackBytes2 = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01),result,SingletonHolder102.Instance));
                result = StringJoiner.Invoke(result,ArrayElementAccess.Invoke(ref fallbackBytes2[2],(string)GetLiteral(25682),ArrayElementAccess.Instance),StringJoiner.Instance);
                result = XylemHolder.Invoke(result,ArrayElementAccess.Invoke(ref fallbackBytes2[14],Localization.StringTable.GetString(25682),ArrayElementAccess.Instance),Localization.StringTable.GetString(8392),XylemHolder.Instance);
            }
            if(useCounterTable)
            {
                counterTableBytes = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01),(string)GetCounterTable(),SingletonHolder102.Instance));
                result = StringJoiner.Invoke(result,ArrayElementAccess.Invoke(ref counterTableBytes[3],(string)GetLiteral(25682),ArrayElementAccess.Instance),StringJoiner.Instance);
                result = XylemHolder.Invoke(result,ArrayElementAccess.Invoke(ref counterTableBytes[11],Localization.StringTable.GetString(25682),ArrayElementAccess.Instance),(string)GetLiteral(8392),XylemHolder.Instance);
            }
            else
            {
                fallbackBytes3 = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01),result,SingletonHolder102.Instance));
                result = StringJoiner.Invoke(result,ArrayElementAccess.Invoke(ref fallbackBytes3[1],(string)GetLiteral(25682),ArrayElementAccess.Instance),StringJoiner.Instance);
                result = XylemHolder.Invoke(result,ArrayElementAccess.Invoke(ref fallbackBytes3[9],(string)GetLiteral(25682),ArrayElementAccess.Instance),(string)GetLiteral(8392),XylemHolder.Instance);
            }
            finalBytes = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01),result,SingletonHolder102.Instance));
            result = StringJoiner.Invoke(result,ArrayElementAccess.Invoke(ref finalBytes[1],(string)GetLiteral(25682),ArrayElementAccess.Instance),StringJoiner.Instance);
            result = StringJoiner.Invoke(result,ArrayElementAccess.Invoke(ref finalBytes[9],(string)GetLiteral(25682),ArrayElementAccess.Instance),StringJoiner.Instance);
            return result;
        }
    }
}
