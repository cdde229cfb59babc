/*
 * Builds identifier strings from up to four sources per method. For each source, AssembleTextA and
 * AssembleTextB hash or digest either that source's value or, when its flag is off, the text built
 * so far, and append two formatted bytes of the result. A final hash or digest of the whole text
 * then appends two more bytes. Because the fallback branches hash the accumulated text, the order
 * of the steps determines the output.
 */
namespace Codec
{
	internal sealed partial class AesCipher
	{
		/// <summary>
		/// Each enabled source adds one byte formatted alone and one byte followed by a separator,
		/// taken from indices 3 and 11 of that source's hash or digest. With every flag true, the
		/// text is four such pairs and then two unseparated bytes from the final digest.
		/// </summary>
		internal static string AssembleTextA(bool useFallbackIdentifier, bool useWmiValues, bool useCompositeIdentifier, bool useSecondValue)
		{
			string text = "";
			InstanceHolder093.RLWHL8tkB(true, InstanceHolder093.Slot1);
			if (useFallbackIdentifier)
			{
				byte[] fallbackHash = HashIdentifierText(QueryFallbackIdentifier());
				text = AppendHexByte(text, fallbackHash, 3, (string)BoxConstant(922));
				text = AppendHexByteWithSeparator(text, fallbackHash, 11, (string)BoxConstant(922), AesProvider.StringTable.L3hoFlcqP6(916));
			}
			else
			{
				// The text is replaced by a constant here rather than left empty, so the fallback
				// branches that follow hash that constant.
				text = (string)BoxConstant(930);
			}
			if (useWmiValues)
			{
				byte[] wmiHash = HashIdentifierText(ReadWmiListValues());
				text = AppendHexByte(text, wmiHash, 3, (string)BoxConstant(922));
				text = AppendHexByteWithSeparator(text, wmiHash, 11, (string)BoxConstant(922), (string)BoxConstant(916));
			}
			else
			{
				// A disabled source is replaced by a hash of the text so far, read at indices 15
				// and 7. This result therefore depends on every earlier step.
				byte[] textHash = HashIdentifierText(text);
				text = AppendHexByte(text, textHash, 15, (string)BoxConstant(922));
				text = AppendHexByteWithSeparator(text, textHash, 7, AesProvider.StringTable.L3hoFlcqP6(922), (string)BoxConstant(916));
			}
			if (useCompositeIdentifier)
			{
				byte[] compositeHash = HashIdentifierText(ReadCompositeIdentifier());
				text = AppendHexByte(text, compositeHash, 3, (string)BoxConstant(922));
				text = AppendHexByteWithSeparator(text, compositeHash, 11, (string)BoxConstant(922), (string)BoxConstant(916));
			}
			else
			{
				// Unlike the fallback at 28, this uses the digest helper and indices 2 and 14.
				byte[] textDigest = DigestIdentifierText(text);
				text = AppendHexByte(text, textDigest, 2, AesProvider.StringTable.L3hoFlcqP6(922));
				text = AppendHexByteWithSeparator(text, textDigest, 14, (string)BoxConstant(922), (string)BoxConstant(916));
			}
			if (useSecondValue)
			{
				byte[] secondDigest = DigestIdentifierText((string)GetSecondValue());
				text = AppendHexByte(text, secondDigest, 3, (string)BoxConstant(922));
				text = AppendHexByteWithSeparator(text, secondDigest, 11, (string)BoxConstant(922), (string)BoxConstant(916));
			}
			else
			{
				byte[] textHash = HashIdentifierText(text);
				text = AppendHexByte(text, textHash, 1, (string)BoxConstant(922));
				text = AppendHexByteWithSeparator(text, textHash, 9, AesProvider.StringTable.L3hoFlcqP6(922), AesProvider.StringTable.L3hoFlcqP6(916));
			}
			// The closing pair comes from a digest of the complete text and has no separator after
			// it.
			byte[] finalDigest = DigestIdentifierText(text);
			text = AppendHexByte(text, finalDigest, 1, AesProvider.StringTable.L3hoFlcqP6(922));
			text = AppendHexByte(text, finalDigest, 9, (string)BoxConstant(922));
			return text;
		}

		/// <summary>
		/// Follows the same scheme as AssembleTextA, but draws on different sources and ends with
		/// HashIdentifierText instead of DigestIdentifierText.
		/// </summary>
		internal static string AssembleTextB(bool useStoreValue, bool useBufferValue, bool useSessionValue, bool useThirdValue)
		{
			string text = "";
			InstanceHolder093.RLWHL8tkB(true, InstanceHolder093.Slot1);
			if (useStoreValue)
			{
				byte[] storeHash = HashIdentifierText((string)GetStoreObject());
				text = AppendHexByte(text, storeHash, 3, (string)BoxConstant(922));
				text = AppendHexByteWithSeparator(text, storeHash, 11, (string)BoxConstant(922), (string)BoxConstant(916));
			}
			else
			{
				// The same constant index as in AssembleTextA, but obtained through the string
				// table instead of BoxConstant.
				text = AesProvider.StringTable.L3hoFlcqP6(930);
			}
			if (useBufferValue)
			{
				byte[] bufferDigest = DigestIdentifierText((string)GetBufferObject());
				text = AppendHexByte(text, bufferDigest, 3, (string)BoxConstant(922));
				text = AppendHexByteWithSeparator(text, bufferDigest, 11, (string)BoxConstant(922), AesProvider.StringTable.L3hoFlcqP6(916));
			}
			else
			{
				byte[] textHash = HashIdentifierText(text);
				text = AppendHexByte(text, textHash, 15, (string)BoxConstant(922));
				text = AppendHexByteWithSeparator(text, textHash, 7, (string)BoxConstant(922), AesProvider.StringTable.L3hoFlcqP6(916));
			}
			if (useSessionValue)
			{
				byte[] sessionHash = HashIdentifierText((string)GetSessionObject());
				text = AppendHexByte(text, sessionHash, 3, (string)BoxConstant(922));
				text = AppendHexByteWithSeparator(text, sessionHash, 11, (string)BoxConstant(922), (string)BoxConstant(916));
			}
			else
			{
				byte[] textHash = HashIdentifierText(text);
				text = AppendHexByte(text, textHash, 2, (string)BoxConstant(922));
				text = AppendHexByteWithSeparator(text, textHash, 14, (string)BoxConstant(922), (string)BoxConstant(916));
			}
			if (useThirdValue)
			{
				byte[] thirdHash = HashIdentifierText((string)GetThirdValue());
				text = AppendHexByte(text, thirdHash, 3, (string)BoxConstant(922));
				text = AppendHexByteWithSeparator(text, thirdHash, 11, (string)BoxConstant(922), AesProvider.StringTable.L3hoFlcqP6(916));
			}
			else
			{
				byte[] textDigest = DigestIdentifierText(text);
				text = AppendHexByte(text, textDigest, 1, AesProvider.StringTable.L3hoFlcqP6(922));
				text = AppendHexByteWithSeparator(text, textDigest, 9, (string)BoxConstant(922), (string)BoxConstant(916));
			}
			// Bytes 1 and 9 of this hash end the string, with no separator.
			byte[] finalHash = HashIdentifierText(text);
			text = AppendHexByte(text, finalHash, 1, (string)BoxConstant(922));
			text = AppendHexByte(text, finalHash, 9, (string)BoxConstant(922));
			return text;
		}

		/// <summary>
		/// Shares its input conversion with DigestIdentifierText and differs only in the final
		/// call, HashBytesObject. The arrays both helpers return must hold at least 16 bytes, since
		/// callers read up to index 15.
		/// </summary>
		private static byte[] HashIdentifierText(string value)
		{
			return (byte[])HashBytesObject(InstanceHolder010.RLWHL8tkB(InstanceHolder015.RLWHL8tkB(InstanceHolder015.j7eofWl4e), value, InstanceHolder010.Slot1));
		}

		private static byte[] DigestIdentifierText(string value)
		{
			return AesProvider.StringTable.XEDoeIU7mj(InstanceHolder010.RLWHL8tkB(InstanceHolder015.RLWHL8tkB(InstanceHolder015.j7eofWl4e), value, InstanceHolder010.Slot1));
		}

		/// <summary>
		/// An index past the end of the array makes the array access throw
		/// IndexOutOfRangeException.
		/// </summary>
		private static string AppendHexByte(string text, byte[] bytes, int index, string format)
		{
			return InstanceHolder151.RLWHL8tkB(text, InstanceHolder107.RLWHL8tkB(ref bytes[index], format, InstanceHolder107.Slot1), InstanceHolder151.Slot1);
		}

		/// <summary>
		/// Concatenates text, the formatted byte and then the separator, in that order.
		/// </summary>
		private static string AppendHexByteWithSeparator(string text, byte[] bytes, int index, string format, string separator)
		{
			return InstanceHolder120.RLWHL8tkB(text, InstanceHolder107.RLWHL8tkB(ref bytes[index], format, InstanceHolder107.Slot1), separator, InstanceHolder120.Slot1);
		}
	}
}
