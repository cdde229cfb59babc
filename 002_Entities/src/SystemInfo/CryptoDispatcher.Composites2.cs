namespace SystemInfo
{
    internal sealed partial class CryptoDispatcher
    {
        internal static string ComposeKey(bool includeFirstValue, bool includeMachineUuid, bool includeLeftTable, bool includeKeyTable)
        {
            var str = string.Empty;

            ConsoleLogger.Invoke(true, ConsoleLogger.Instance);

            if (includeFirstValue)
            {
                var bytes = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01), (string)FetchFirstValue(), SingletonHolder102.Instance));

                str = StringJoiner.Invoke(str, ArrayElementAccess.Invoke(ref bytes[3], Localization.StringTable.GetString(25682), ArrayElementAccess.Instance), StringJoiner.Instance);
                str = XylemHolder.Invoke(str, ArrayElementAccess.Invoke(ref bytes[11], (string)GetLiteral(25682), ArrayElementAccess.Instance), (string)GetLiteral(8392), XylemHolder.Instance);
            }
            else
            {
                str = (string)GetLiteral(25690);
            }

            if (includeMachineUuid)
            {
                var bytes = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01), ReadWmiUuid(), SingletonHolder102.Instance));

                str = StringJoiner.Invoke(str, ArrayElementAccess.Invoke(ref bytes[3], (string)GetLiteral(25682), ArrayElementAccess.Instance), StringJoiner.Instance);
                str = XylemHolder.Invoke(str, ArrayElementAccess.Invoke(ref bytes[11], (string)GetLiteral(25682), ArrayElementAccess.Instance), Localization.StringTable.GetString(8392), XylemHolder.Instance);
            }
            else
            {
                var bytes = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01), str, SingletonHolder102.Instance));

                str = StringJoiner.Invoke(str, ArrayElementAccess.Invoke(ref bytes[15], (string)GetLiteral(25682), ArrayElementAccess.Instance), StringJoiner.Instance);
                str = XylemHolder.Invoke(str, ArrayElementAccess.Invoke(ref bytes[7], (string)GetLiteral(25682), ArrayElementAccess.Instance), (string)GetLiteral(8392), XylemHolder.Instance);
            }

            if (includeLeftTable)
            {
                var bytes = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01), (string)GetLeftTable(), SingletonHolder102.Instance));

                str = StringJoiner.Invoke(str, ArrayElementAccess.Invoke(ref bytes[3], (string)GetLiteral(25682), ArrayElementAccess.Instance), StringJoiner.Instance);
                str = XylemHolder.Invoke(str, ArrayElementAccess.Invoke(ref bytes[11], Localization.StringTable.GetString(25682), ArrayElementAccess.Instance), Localization.StringTable.GetString(8392), XylemHolder.Instance);
            }
            else
            {
                var bytes = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01), str, SingletonHolder102.Instance));

                str = StringJoiner.Invoke(str, ArrayElementAccess.Invoke(ref bytes[2], (string)GetLiteral(25682), ArrayElementAccess.Instance), StringJoiner.Instance);
                str = XylemHolder.Invoke(str, ArrayElementAccess.Invoke(ref bytes[14], (string)GetLiteral(25682), ArrayElementAccess.Instance), Localization.StringTable.GetString(8392), XylemHolder.Instance);
            }

            if (includeKeyTable)
            {
                var bytes = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01), (string)GetKeyTable(), SingletonHolder102.Instance));

                str = StringJoiner.Invoke(str, ArrayElementAccess.Invoke(ref bytes[3], (string)GetLiteral(25682), ArrayElementAccess.Instance), StringJoiner.Instance);
                str = XylemHolder.Invoke(str, ArrayElementAccess.Invoke(ref bytes[11], (string)GetLiteral(25682), ArrayElementAccess.Instance), Localization.StringTable.GetString(8392), XylemHolder.Instance);
            }
            else
            {
                var bytes = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01), str, SingletonHolder102.Instance));

                str = StringJoiner.Invoke(str, ArrayElementAccess.Invoke(ref bytes[1], Localization.StringTable.GetString(25682), ArrayElementAccess.Instance), StringJoiner.Instance);
                str = XylemHolder.Invoke(str, ArrayElementAccess.Invoke(ref bytes[9], (string)GetLiteral(25682), ArrayElementAccess.Instance), (string)GetLiteral(8392), XylemHolder.Instance);
            }

            var finalBytes = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01), str, SingletonHolder102.Instance));

            str = StringJoiner.Invoke(str, ArrayElementAccess.Invoke(ref finalBytes[1], (string)GetLiteral(25682), ArrayElementAccess.Instance), StringJoiner.Instance);
            str = StringJoiner.Invoke(str, ArrayElementAccess.Invoke(ref finalBytes[9], (string)GetLiteral(25682), ArrayElementAccess.Instance), StringJoiner.Instance);

            return str;
        }

        internal static string ComposeKeyAlternate(bool includeFirstValue, bool includeFifthValue, bool includeLeftTable, bool includeSeedTable)
        {

            var str = "";

            ConsoleLogger.Invoke(true, ConsoleLogger.Instance);

            if (includeFirstValue)
            {
                var bytes = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01), (string)FetchFirstValue(), SingletonHolder102.Instance));

                str = StringJoiner.Invoke(str, ArrayElementAccess.Invoke(ref bytes[3], (string)GetLiteral(25682), ArrayElementAccess.Instance), StringJoiner.Instance);
                str = XylemHolder.Invoke(str, ArrayElementAccess.Invoke(ref bytes[11], (string)GetLiteral(25682), ArrayElementAccess.Instance), (string)GetLiteral(8392), XylemHolder.Instance);
            }
            else
            {
                str = Localization.StringTable.GetString(25690);
            }

            if (includeFifthValue)
            {
                var bytes = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01), (string)FetchFifthValue(), SingletonHolder102.Instance));

                str = StringJoiner.Invoke(str, ArrayElementAccess.Invoke(ref bytes[3], (string)GetLiteral(25682), ArrayElementAccess.Instance), StringJoiner.Instance);
                str = XylemHolder.Invoke(str, ArrayElementAccess.Invoke(ref bytes[11], Localization.StringTable.GetString(25682), ArrayElementAccess.Instance), (string)GetLiteral(8392), XylemHolder.Instance);
            }
            else
            {
                var bytes = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01), str, SingletonHolder102.Instance));

                str = StringJoiner.Invoke(str, ArrayElementAccess.Invoke(ref bytes[15], (string)GetLiteral(25682), ArrayElementAccess.Instance), StringJoiner.Instance);
                str = XylemHolder.Invoke(str, ArrayElementAccess.Invoke(ref bytes[7], (string)GetLiteral(25682), ArrayElementAccess.Instance), (string)GetLiteral(8392), XylemHolder.Instance);
            }

            if (includeLeftTable)
            {
                var bytes = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01), (string)GetLeftTable(), SingletonHolder102.Instance));

                str = StringJoiner.Invoke(str, ArrayElementAccess.Invoke(ref bytes[3], (string)GetLiteral(25682), ArrayElementAccess.Instance), StringJoiner.Instance);
                str = XylemHolder.Invoke(str, ArrayElementAccess.Invoke(ref bytes[11], Localization.StringTable.GetString(25682), ArrayElementAccess.Instance), (string)GetLiteral(8392), XylemHolder.Instance);
            }
            else
            {
                var bytes = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01), str, SingletonHolder102.Instance));

                str = StringJoiner.Invoke(str, ArrayElementAccess.Invoke(ref bytes[2], Localization.StringTable.GetString(25682), ArrayElementAccess.Instance), StringJoiner.Instance);
                str = XylemHolder.Invoke(str, ArrayElementAccess.Invoke(ref bytes[14], (string)GetLiteral(25682), ArrayElementAccess.Instance), (string)GetLiteral(8392), XylemHolder.Instance);
            }

            if (includeSeedTable)
            {
                var bytes = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01), (string)GetSeedTable(), SingletonHolder102.Instance));

                str = StringJoiner.Invoke(str, ArrayElementAccess.Invoke(ref bytes[3], Localization.StringTable.GetString(25682), ArrayElementAccess.Instance), StringJoiner.Instance);
                str = XylemHolder.Invoke(str, ArrayElementAccess.Invoke(ref bytes[11], (string)GetLiteral(25682), ArrayElementAccess.Instance), (string)GetLiteral(8392), XylemHolder.Instance);
            }
            else
            {
                var bytes = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01), str, SingletonHolder102.Instance));

                str = StringJoiner.Invoke(str, ArrayElementAccess.Invoke(ref bytes[1], (string)GetLiteral(25682), ArrayElementAccess.Instance), StringJoiner.Instance);
                str = XylemHolder.Invoke(str, ArrayElementAccess.Invoke(ref bytes[9], (string)GetLiteral(25682), ArrayElementAccess.Instance), (string)GetLiteral(8392), XylemHolder.Instance);
            }

            var finalBytes = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01), str, SingletonHolder102.Instance));

            str = StringJoiner.Invoke(str, ArrayElementAccess.Invoke(ref finalBytes[1], (string)GetLiteral(25682), ArrayElementAccess.Instance), StringJoiner.Instance);
            str = StringJoiner.Invoke(str, ArrayElementAccess.Invoke(ref finalBytes[9], (string)GetLiteral(25682), ArrayElementAccess.Instance), StringJoiner.Instance);

            return str;
        }
    }
}
