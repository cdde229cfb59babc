/*
 * Fills this helper's license settings from one named section of a ConfigContext. It reads each
 * setting in turn through Resolve and converts the text to a bool, int, enum, date, byte stream or
 * name/value pairs. Most settings sit in their own try block, so a missing or malformed value
 * falls back to a fixed default instead of ending the load. The reads of the section, the encoded
 * key and the key hash are not guarded, so their failures leave the method.
 */
using System;
using System.IO;

namespace Codec {
	internal sealed partial class AesCipher {
		internal sealed partial class DataHelper {

			public void LoadLicense(ConfigContext e) {
				// An InvalidCastException here, when the found object is not a ConfigSection,
				// leaves the method before any setting is read.
				ConfigSection section = (ConfigSection)FindByName(D5Rfish1qKrgxGkrodA(e), WrapValue(12824));

				try {
					object networked = Resolve(section, WrapValue(10822));
					// An empty or missing value leaves IsNetworked as it was, and only a failed
					// conversion forces it to false.
					if (networked != null && ((string)networked).Length > 0) {
						IsNetworked = Convert.ToBoolean((string)networked);
					}
				} catch (Exception) {
					IsNetworked = false;
				}

				try {
					object issued = Resolve(section, WrapValue(10864));
					if (issued != null) {
						string issuedText = (string)issued;
						// The text is read as fixed-width yyyyMMdd: characters 0–3 give the year,
						// 4–5 the month and 6–7 the day. A shorter text or an invalid date throws,
						// and the empty catch keeps the previous IssueDate.
						string year = issuedText.Substring(0, 4);
						string month = issuedText.Substring(4, 2);
						string day = issuedText.Substring(6, 2);
						IssueDate = new DateTime(Convert.ToInt32(year), Convert.ToInt32(month), Convert.ToInt32(day));
					}
				} catch (Exception) {
				}

				// This call is unguarded, so its failure leaves LoadLicense with the earlier
				// settings applied and every later one unchanged.
				KeyHolder.ParseEncodedKey((string)Resolve(section, WrapValue(9648)));

				try {
					object transferable = Resolve(section, WrapValue(11876));
					if (transferable != null) {
						IsTransferable = Convert.ToBoolean((string)transferable);
					} else {
						IsTransferable = false;
					}
				} catch (Exception) {
					IsTransferable = false;
				}

				try {
					object activated = Resolve(section, WrapValue(10666));
					if (activated != null) {
						IsActivated2 = Convert.ToBoolean((string)activated);
					} else {
						IsActivated2 = false;
					}
				} catch (Exception) {
					IsActivated2 = false;
				}

				try {
					object expired = Resolve(section, AesProvider.StringTable.L3hoFlcqP6(10704));
					if (expired != null) {
						IsExpired = Convert.ToBoolean((string)expired);
					} else {
						// A missing value counts as expired, unlike most flags here, which default
						// to false.
						IsExpired = true;
					}
				} catch (Exception) {
					IsExpired = true;
				}

				try {
					object multipleSessions = Resolve(section, WrapValue(10742));
					if (multipleSessions != null) {
						AllowMultipleSessions = Convert.ToBoolean((string)multipleSessions);
					} else {
						AllowMultipleSessions = true;
					}
				} catch (Exception) {
					AllowMultipleSessions = true;
				}

				try {
					object remoteAccess = Resolve(section, WrapValue(10784));
					if (remoteAccess != null) {
						AllowRemoteAccess = Convert.ToBoolean((string)remoteAccess);
					} else {
						AllowRemoteAccess = true;
					}
				} catch (Exception) {
					AllowRemoteAccess = true;
				}

				try {
					object online = Resolve(section, AesProvider.StringTable.L3hoFlcqP6(11926));
					if (online != null) {
						IsOnline = Convert.ToBoolean((string)online);
					} else {
						IsOnline = false;
					}
				} catch (Exception) {
					IsOnline = false;
				}

				try {
					object evaluation = Resolve(section, WrapValue(11980));
					if (evaluation != null) {
						// Enum.Parse is case-sensitive here, so a name not matching a member
						// exactly throws and selects Trial_Days.
						EvaluationKind = (License.EvaluationType)Enum.Parse(typeof(License.EvaluationType), (string)evaluation);
					} else {
						EvaluationKind = License.EvaluationType.Trial_Days;
					}
				} catch (Exception) {
					EvaluationKind = License.EvaluationType.Trial_Days;
				}

				try {
					object revision = Resolve(section, AesProvider.StringTable.L3hoFlcqP6(12030));
					if (revision != null) {
						Revision = Convert.ToInt32((string)revision);
					} else {
						Revision = 1;
					}
				} catch (Exception) {
					Revision = 1;
				}

				try {
					object fullscreen = Resolve(section, WrapValue(11662));
					if (fullscreen != null) {
						IsFullscreen = Convert.ToBoolean((string)fullscreen);
					} else {
						IsFullscreen = false;
					}
				} catch (Exception) {
					IsFullscreen = false;
				}

				try {
					object clipboard = Resolve(section, AesProvider.StringTable.L3hoFlcqP6(11724));
					if (clipboard != null) {
						EnableClipboard = Convert.ToBoolean((string)clipboard);
					} else {
						EnableClipboard = true;
					}
				} catch (Exception) {
					EnableClipboard = true;
				}

				// This branch depends on EnableClipboard, so the clipboard block must run before
				// it. Neither call is guarded.
				if (!EnableClipboard) {
					KeyHash = InstanceHolder050.RLWHL8tkB((string)Resolve(section, WrapValue(12860)), InstanceHolder050.Slot1);
				} else {
					KeyHash = new ConfigurationCache().GetKeyBytes();
				}

				try {
					object demo = Resolve(section, AesProvider.StringTable.L3hoFlcqP6(11796));
					if (demo != null) {
						IsDemo = Convert.ToBoolean((string)demo);
					} else {
						IsDemo = false;
					}
				} catch (Exception) {
					IsDemo = false;
				}

				try {
					object daysRemaining = Resolve(section, AesProvider.StringTable.L3hoFlcqP6(11352));
					if (daysRemaining != null) {
						DaysRemaining = Convert.ToInt32((string)daysRemaining);
					} else {
						DaysRemaining = 1;
					}
				} catch (Exception) {
					DaysRemaining = 1;
				}

				try {
					object sessionTimeout = Resolve(section, WrapValue(11400));
					if (sessionTimeout != null) {
						SessionTimeout = Convert.ToInt32((string)sessionTimeout);
					} else {
						SessionTimeout = 5;
					}
				} catch (Exception) {
					SessionTimeout = 5;
				}

				try {
					// A missing value stores null, and only a thrown exception gives the empty
					// string.
					ProductName = (string)Resolve(section, AesProvider.StringTable.L3hoFlcqP6(12780));
				} catch (Exception) {
					ProductName = "";
				}

				try {
					// Clearing Policy first ensures that a missing or bad value leaves it null
					// rather than stale.
					Policy = null;
					object policyData = Resolve(section, WrapValue(12908));
					if (policyData != null) {
						string digits = (string)policyData;
						// Each three-digit group is one decimal byte, so "072101" gives bytes 72
						// and 101. Leftover characters after the last full group are dropped, and
						// a group above 255 throws and leaves Policy null.
						byte[] buffer = new byte[digits.Length / 3];
						for (int i = 0; i < buffer.Length; i++) {
							buffer[i] = Convert.ToByte(digits.Substring(i * 3, 3));
						}
						MemoryStream stream = new MemoryStream();
						stream.Write(buffer, 0, buffer.Length);
						// Rewinding is needed so that ConfigContext reads the bytes from the
						// start.
						stream.Position = 0L;
						Policy = new ConfigContext(stream);
					}
				} catch (Exception) {
				}

				try {
					// ExtraProperties is cleared first, so a null value, which makes Split throw,
					// leaves it empty.
					ExtraProperties.Clear();
					string removed = (string)Resolve(section, WrapValue(9862));
					string[] parts = removed.Split(new char[] { '|' });
					// The parts alternate name then value. A trailing unpaired part is ignored,
					// and pairs added before a failure remain.
					for (int i = 0; i < parts.Length / 2; i++) {
						string name = parts[i * 2]
							.Replace(AesProvider.StringTable.L3hoFlcqP6(9818), AesProvider.StringTable.L3hoFlcqP6(9812))
							.Replace((string)WrapValue(9834), AesProvider.StringTable.L3hoFlcqP6(2514));
						string value = parts[i * 2 + 1]
							.Replace(AesProvider.StringTable.L3hoFlcqP6(9818), AesProvider.StringTable.L3hoFlcqP6(9812))
							.Replace((string)WrapValue(9834), (string)WrapValue(2514));
						ExtraProperties.Add(name, value);
					}
				} catch (Exception) {
				}
			}
		}
	}
}
