/*
 * Reads a license record from a LicenseSource and copies its fields into the loader's settings:
 * flags, a date, counters, an evaluation type, a key, an optional embedded snapshot and a list of
 * key/value pairs. Most fields sit in their own try block, so a missing or malformed field falls
 * back to a default without stopping the rest of the load. Defaults differ by field: some flags
 * default to true and others to false, two counters default to 1 and one to 5. Option74 must be
 * assigned before oW7W4NarKl, because it chooses where that data comes from.
 */
using System;
using System.IO;

namespace SystemInfo {
	internal sealed partial class CryptoDispatcher {
		internal sealed partial class LicenseLoader {
			public void LoadLicense(CryptoDispatcher.LicenseSource e) {
				CryptoDispatcher.LicenseRecord record;
				// The record is fetched once and reused for every field. This line is outside any
				// try, so a failure here or a failed cast ends the whole load.
				record = (CryptoDispatcher.LicenseRecord)InvokeCollectionGet(InvokeTextSourceE2F8(e), AlgorithmProvider.Base64Codec.L3hoFlcqP6(13602));

				try {
					// Option61 is set only when the field exists and the Holder104 check on it is
					// positive. Otherwise it keeps its earlier value, and it becomes false only if
					// a call throws.
					if (InvokeStringMapGet(record, BoxValue(11600)) != null) {
						if (Holder104.dtwh8Fb7o(InvokeStringMapGet(record, BoxValue(11600)), Holder104.InstanceB) > 0) {
							Option61 = Holder22.dtwh8Fb7o((string)InvokeStringMapGet(record, BoxValue(11600)), Holder22.InstanceF);
						}
					}
				} catch {
					Option61 = false;
				}

				try {
					if (InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.L3hoFlcqP6(11642)) != null) {
						// The field is read as fixed-width digits in the form YYYYMMDD: offsets
						// 0–3 hold the year, 4–5 the month and 6–7 the day. An empty catch means a
						// bad or short value leaves EQWWtJHDvK unchanged.
						string year = Holder161.dtwh8Fb7o(InvokeStringMapGet(record, BoxValue(11642)), 0, 4, Holder161.Instance);
						string month = Holder161.dtwh8Fb7o(InvokeStringMapGet(record, BoxValue(11642)), 4, 2, Holder161.Instance);
						string day = Holder161.dtwh8Fb7o(InvokeStringMapGet(record, BoxValue(11642)), 6, 2, Holder161.Instance);
						EQWWtJHDvK = new DateTime(Holder140.dtwh8Fb7o(year, Holder140.InstanceB), Holder140.dtwh8Fb7o(month, Holder140.InstanceB), Holder140.dtwh8Fb7o(day, Holder140.InstanceB));
					}
				} catch {
				}

				// This lookup is not guarded, so an exception here propagates to the caller.
				InvokeSrkSetText(LastError, InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.L3hoFlcqP6(10432)));

				try {
					if (InvokeStringMapGet(record, BoxValue(12654)) != null) {
						IsMachineBound = Holder22.dtwh8Fb7o(record.zFvDHt5PjE((string)BoxValue(12654)), Holder22.InstanceF);
					}
					else {
						// A missing value makes the record not machine-bound, and an exception
						// during conversion does the same.
						IsMachineBound = false;
					}
				} catch {
					IsMachineBound = false;
				}

				try {
					if (InvokeStringMapGet(record, BoxValue(11444)) != null) {
						UseFourthFactor = Holder22.dtwh8Fb7o((string)InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.L3hoFlcqP6(11444)), Holder22.InstanceF);
					}
					else {
						UseFourthFactor = false;
					}
				} catch {
					UseFourthFactor = false;
				}

				try {
					if (InvokeStringMapGet(record, BoxValue(11482)) != null) {
						UseSecondFactor = Holder22.dtwh8Fb7o((string)InvokeStringMapGet(record, BoxValue(11482)), Holder22.InstanceF);
					}
					else {
						// This default differs from UseFourthFactor: the first three factor flags
						// default to true, while the fourth defaults to false.
						UseSecondFactor = true;
					}
				} catch {
					UseSecondFactor = true;
				}

				try {
					if (record.zFvDHt5PjE((string)BoxValue(11520)) != null) {
						UseThirdFactor = Holder22.dtwh8Fb7o((string)InvokeStringMapGet(record, BoxValue(11520)), Holder22.InstanceF);
					}
					else {
						UseThirdFactor = true;
					}
				} catch {
					UseThirdFactor = true;
				}

				try {
					if (record.zFvDHt5PjE((string)BoxValue(11562)) != null) {
						UseFirstFactor = Holder22.dtwh8Fb7o((string)InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.L3hoFlcqP6(11562)), Holder22.InstanceF);
					}
					else {
						UseFirstFactor = true;
					}
				} catch {
					UseFirstFactor = true;
				}

				try {
					if (InvokeStringMapGet(record, BoxValue(12704)) != null) {
						Option65 = Holder22.dtwh8Fb7o((string)InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.L3hoFlcqP6(12704)), Holder22.InstanceF);
					}
					else {
						Option65 = false;
					}
				} catch {
					Option65 = false;
				}

				try {
					if (InvokeStringMapGet(record, BoxValue(12758)) != null) {
						// The stored value is converted to License.EvaluationType. If it is
						// missing or cannot be converted, Trial_Days is used.
						EvaluationTypeSetting = (License.EvaluationType)Holder59.dtwh8Fb7o(Holder143.dtwh8Fb7o(typeof(License.EvaluationType).TypeHandle, Holder143.Instance), record.zFvDHt5PjE((string)BoxValue(12758)), Holder59.Instance);
					}
					else {
						EvaluationTypeSetting = License.EvaluationType.Trial_Days;
					}
				} catch {
					EvaluationTypeSetting = License.EvaluationType.Trial_Days;
				}

				try {
					if (InvokeStringMapGet(record, BoxValue(12808)) != null) {
						// Number03 becomes 1 if the field is absent or cannot be converted to a
						// number.
						Number03 = Holder140.dtwh8Fb7o((string)InvokeStringMapGet(record, BoxValue(12808)), Holder140.InstanceB);
					}
					else {
						Number03 = 1;
					}
				} catch {
					Number03 = 1;
				}

				try {
					if (record.zFvDHt5PjE(AlgorithmProvider.Base64Codec.L3hoFlcqP6(12440)) != null) {
						Option73 = Holder22.dtwh8Fb7o((string)InvokeStringMapGet(record, BoxValue(12440)), Holder22.InstanceF);
					}
					else {
						Option73 = false;
					}
				} catch {
					Option73 = false;
				}

				try {
					if (record.zFvDHt5PjE((string)BoxValue(12502)) != null) {
						Option74 = Holder22.dtwh8Fb7o((string)InvokeStringMapGet(record, BoxValue(12502)), Holder22.InstanceF);
					}
					else {
						Option74 = true;
					}
				} catch {
					Option74 = true;
				}

				// When Option74 is true, oW7W4NarKl comes from a new CipherStore. Otherwise it is
				// converted from a record field, and that branch has no try, so a bad field there
				// propagates.
				if (Option74) {
					oW7W4NarKl = new CryptoDispatcher.CipherStore().GetData();
				}
				else {
					oW7W4NarKl = Holder160.dtwh8Fb7o((string)InvokeStringMapGet(record, BoxValue(13638)), Holder160.Instance);
				}

				try {
					if (record.zFvDHt5PjE((string)BoxValue(12574)) != null) {
						Encrypted = Holder22.dtwh8Fb7o((string)InvokeStringMapGet(record, BoxValue(12574)), Holder22.InstanceF);
					}
					else {
						Encrypted = false;
					}
				} catch {
					Encrypted = false;
				}

				try {
					if (InvokeStringMapGet(record, AlgorithmProvider.Base64Codec.L3hoFlcqP6(12130)) != null) {
						Number07 = Holder140.dtwh8Fb7o((string)InvokeStringMapGet(record, BoxValue(12130)), Holder140.InstanceB);
					}
					else {
						Number07 = 1;
					}
				} catch {
					Number07 = 1;
				}

				try {
					if (InvokeStringMapGet(record, BoxValue(12178)) != null) {
						Number08 = Holder140.dtwh8Fb7o((string)InvokeStringMapGet(record, BoxValue(12178)), Holder140.InstanceB);
					}
					else {
						Number08 = 5;
					}
				} catch {
					Number08 = 5;
				}

				try {
					// BoundKey takes whatever the lookup returns, which may be null. It becomes ""
					// only when the lookup throws.
					BoundKey = record.zFvDHt5PjE((string)BoxValue(13558));
				} catch {
					BoundKey = "";
				}

				try {
					// SystemSnapshot is cleared first, so a failed decode leaves it null rather
					// than holding the previous snapshot.
					SystemSnapshot = null;
					if (InvokeStringMapGet(record, BoxValue(13686)) != null) {
						string digits = (string)InvokeStringMapGet(record, BoxValue(13686));
						// Each byte is stored as a three-character group. The Holder104 result is
						// divided by three and rounded down to get the byte count; for example, a
						// result of 9 gives 3 bytes, and byte i is read from offset i*3.
						byte[] data = new byte[Holder104.dtwh8Fb7o(digits, Holder104.InstanceB) / 3];
						for (int i = 0; i < data.Length; i++) {
							string chunk = Holder161.dtwh8Fb7o(digits, i * 3, 3, Holder161.Instance);
							data[i] = Holder34.dtwh8Fb7o(chunk, Holder34.Instance);
						}
						MemoryStream stream = new MemoryStream();
						Holder145.dtwh8Fb7o(stream, data, 0, data.Length, Holder145.Instance);
						Holder105.dtwh8Fb7o(stream, 0L, Holder105.Instance);
						// The stream is handed to LicenseSource only after the bytes are written
						// and the call with 0L has been made.
						SystemSnapshot = new CryptoDispatcher.LicenseSource((Stream)stream);
					}
				} catch {
				}

				try {
					Holder135.dtwh8Fb7o(Pairs, Holder135.InstanceJ);
					string pairs = (string)InvokeStringMapGet(record, BoxValue(10640));
					// The field is split on '|' into alternating keys and values. Because the loop
					// runs parts.Length / 2 times, an odd trailing element is ignored; for
					// example, three parts give one pair.
					string[] parts = Holder21.dtwh8Fb7o(pairs, new char[1] { '|' }, Holder21.Instance);
					for (int i = 0; i < parts.Length / 2; i++) {
						// Keys and values go through the same two substitutions in the same order.
						// If any step throws, the loop stops, but pairs already added stay in
						// Pairs.
						string key = WiFE2EYBOmCQDNfoeto.dtwh8Fb7o(WiFE2EYBOmCQDNfoeto.dtwh8Fb7o(parts[i * 2], (string)BoxValue(10596), AlgorithmProvider.Base64Codec.L3hoFlcqP6(896), WiFE2EYBOmCQDNfoeto.InstanceA), AlgorithmProvider.Base64Codec.L3hoFlcqP6(10612), (string)BoxValue(3298), WiFE2EYBOmCQDNfoeto.InstanceA);
						string value = WiFE2EYBOmCQDNfoeto.dtwh8Fb7o(WiFE2EYBOmCQDNfoeto.dtwh8Fb7o(parts[i * 2 + 1], AlgorithmProvider.Base64Codec.L3hoFlcqP6(10596), (string)BoxValue(896), WiFE2EYBOmCQDNfoeto.InstanceA), (string)BoxValue(10612), (string)BoxValue(3298), WiFE2EYBOmCQDNfoeto.InstanceA);
						Holder92.dtwh8Fb7o(Pairs, key, value, Holder92.InstanceC);
					}
				} catch {
				}
			}
		}
	}
}
