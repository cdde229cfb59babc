/*
 * Finds and loads a license file, checks it against the caller's archive and, where the license
 * asks for it, against this machine, then keeps it as the active license. TryLoadLicense is the
 * core. It resolves a path under the executable's folder or under a special folder, loads the file
 * into a new ArchiveWriter, and compares session payloads. It then checks a machine key or a
 * stored configuration report. The last accepted license's raw bytes and the derived key values
 * sit in static fields, so every successful machine-bound check overwrites them. The remaining
 * members are thin casting wrappers around framework calls.
 */
using System;
using System.ComponentModel;
using System.Runtime;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.IO;
using System.Management;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using PluginBase;
using Entities;
using App.Activation;
using App.Crypto;

namespace App.Licensing
{
	internal partial class ApiWrappers : LicenseProvider
	{
		/// <summary>
		/// Returns true only when a license file was loaded, matched the payload of e, and passed
		/// any machine binding check; the accepted license replaces activeLicense. A non-empty
		/// LicensePath without the marker string names one file directly. An empty path, or one
		/// containing the marker, is used as a search pattern over a folder instead.
		/// </summary>
		private bool TryLoadLicense(CallRouter.ArchiveWriter e)
		{
			// Direct-file branch: any exception from loading or checking below makes the method
			// return false rather than trying other files.
			if (((string)e.LicensePath).Length > 0 && ((string)e.LicensePath).IndexOf(StringTable.ResourceStrings.GetString(15156)) < 0)
			{
				string directory = Path.GetDirectoryName(Application.ExecutablePath);
				string fileName = (string)e.LicensePath;
				// A path starting with the table prefix names a special folder. The text up to and
				// including the first separator is stripped of three table strings and parsed
				// case-insensitively as an Environment.SpecialFolder name. If parsing throws, the
				// catch keeps the executable folder and the raw path.
				if (fileName.StartsWith(StringTable.ResourceStrings.GetString(14832)))
				{
					try
					{
						// IndexOf returns the separator's position, so adding 1 includes the
						// separator in the prefix: a separator at index 5 gives prefixEnd 6,
						// covering characters 0 to 5.
						int prefixEnd = fileName.IndexOf(StringTable.ResourceStrings.GetString(3778)) + 1;
						string folderName = fileName.Substring(0, prefixEnd).Replace(StringTable.ResourceStrings.GetString(14890), "").Replace(StringTable.ResourceStrings.GetString(3772), "").Replace(StringTable.ResourceStrings.GetString(3778), "");
						Environment.SpecialFolder specialFolder = (Environment.SpecialFolder)Enum.Parse(typeof(Environment.SpecialFolder), folderName, true);
						string fullPath = Environment.GetFolderPath(specialFolder).ToString() + fileName.Substring(prefixEnd);
						// Splitting at the last separator gives directory and file name, so nested
						// subfolders after the special folder stay in the directory part.
						directory = fullPath.Substring(0, fullPath.LastIndexOf(StringTable.ResourceStrings.GetString(0)));
						fileName = fullPath.Substring(fullPath.LastIndexOf(StringTable.ResourceStrings.GetString(0)) + 1);
					}
					catch
					{
					}
				}
				if (!File.Exists(directory + StringTable.ResourceStrings.GetString(0) + fileName))
				{
					return false;
				}
				try
				{
					// SaveFile is given the path, the compression flag and e; the loaded license's
					// Session is then read as a ColorScheme for the payload check.
					CallRouter.ArchiveWriter license = new CallRouter.ArchiveWriter();
					license.SaveFile(directory + StringTable.ResourceStrings.GetString(0) + fileName, e.IsCompressed, e);
					bool payloadMatches = true;
					// Every byte of the loaded payload must equal the byte at the same index in
					// e's payload. If e's payload is shorter, the indexing throws and the outer
					// catch returns false.
					for (int j = 0; j < ((CallRouter.ColorScheme)license.Session).GetPayload().Length; j++)
					{
						if (((CallRouter.ColorScheme)e.Session).GetPayload()[j] != ((CallRouter.ColorScheme)license.Session).GetPayload()[j])
						{
							payloadMatches = false;
						}
					}
					// A payload shorter than 32 bytes is rejected even when all of its bytes
					// matched.
					if (((CallRouter.ColorScheme)license.Session).GetPayload().Length < 32)
					{
						payloadMatches = false;
					}
					if (!payloadMatches)
					{
						// Each rejected license is drained before returning, the same as a
						// replaced active license below.
						license.DrainPending();
						return false;
					}
					if (license.UsesMachineBinding)
					{
						// Nine candidate values are derived here and stored in static fields, most
						// of them from the license's four machine flags. Each call that reaches
						// this point overwrites them.
						ApiWrappers.PEunlsCTFJ = CallRouter.ResourceHelper.GetDefaultKey();
						ApiWrappers.cachedData = CallRouter.ResourceHelper.AssembleSecret(license.MachineFlagA, license.MachineFlagB, license.MachineFlagC, license.MachineFlagD);
						ApiWrappers.candidateKeyOne = CallRouter.ResourceHelper.AssembleChecksum(license.MachineFlagA, license.MachineFlagB, license.MachineFlagC, license.MachineFlagD);
						ApiWrappers.boardIdentity = CallRouter.ResourceHelper.AssembleDigest(license.MachineFlagA, license.MachineFlagB, license.MachineFlagC, license.MachineFlagD);
						ApiWrappers.biosIdentity = CallRouter.ResourceHelper.GetSecretValue(license.MachineFlagA, license.MachineFlagB, license.MachineFlagC, license.MachineFlagD);
						ApiWrappers.boardKeyHash = CallRouter.ResourceHelper.GetCachedSecret(license.MachineFlagA, license.MachineFlagB, license.MachineFlagC, license.MachineFlagD);
						ApiWrappers.candidateKeyFive = CallRouter.ResourceHelper.GetProtectedSecret(license.MachineFlagA, license.MachineFlagB, license.MachineFlagC, license.MachineFlagD);
						ApiWrappers.candidateKeySix = CallRouter.ResourceHelper.GetPreparedSecret(license.MachineFlagA, license.MachineFlagB, license.MachineFlagC, license.MachineFlagD);
						ApiWrappers.activeKeyMaterial = CallRouter.ResourceHelper.GetLabel();
						// When GetLabel returns the table's sentinel string, the fifth candidate
						// is used in its place as the active key material.
						if ((string)ApiWrappers.activeKeyMaterial == StringTable.ResourceStrings.GetString(2136))
						{
							ApiWrappers.activeKeyMaterial = ApiWrappers.candidateKeyFive;
						}
						// With a machine key present, it passes if ValidateToken accepts it or if
						// its text equals the ToString of any of the nine candidates. Without one,
						// the license must carry a configuration report to compare instead.
						if (((string)license.MachineKey).Length > 0)
						{
							if (!(CallRouter.ResourceHelper.ValidateToken(license.MachineKey, license.MachineFlagA, license.MachineFlagB, license.MachineFlagC, license.MachineFlagD) || ApiWrappers.PEunlsCTFJ.ToString() == license.MachineKey.ToString() || ApiWrappers.cachedData.ToString() == license.MachineKey.ToString() || ApiWrappers.candidateKeyOne.ToString() == license.MachineKey.ToString() || ApiWrappers.boardIdentity.ToString() == license.MachineKey.ToString() || ApiWrappers.biosIdentity.ToString() == license.MachineKey.ToString() || ApiWrappers.boardKeyHash.ToString() == license.MachineKey.ToString() || ApiWrappers.candidateKeyFive.ToString() == license.MachineKey.ToString() || ApiWrappers.candidateKeySix.ToString() == license.MachineKey.ToString() || ApiWrappers.activeKeyMaterial.ToString() == license.MachineKey.ToString()))
							{
								license.DrainPending();
								return false;
							}
						}
						else if (license.ConfigData == null)
						{
							license.DrainPending();
							return false;
						}
						else
						{
							// The license's stored report must match a freshly built one. Both
							// need the same number of lines, and each line needs the same item
							// count and trimmed name.
							CallRouter.ConfigParser currentConfig = CallRouter.BuildReport();
							if (currentConfig.GetLines().Count != ((CallRouter.ConfigParser)license.ConfigData).GetLines().Count)
							{
								license.DrainPending();
								return false;
							}
							for (int k = 0; k < currentConfig.GetLines().Count; k++)
							{
								CallRouter.ArchiveHeader currentHeader = currentConfig.GetLines().GetAt(k);
								CallRouter.ArchiveHeader licenseHeader = ((CallRouter.ConfigParser)license.ConfigData).GetLines().GetAt(k);
								if (currentHeader.GetCount() != licenseHeader.GetCount())
								{
									license.DrainPending();
									return false;
								}
								if (currentHeader.Name.Trim().ToString() != licenseHeader.Name.Trim().ToString())
								{
									license.DrainPending();
									return false;
								}
								for (int l = 0; l < currentHeader.GetCount(); l++)
								{
									// Item values are compared trimmed, and only when both sides
									// are non-null; a null on either side counts as a match.
									if (currentHeader.GetItem(l).GetValue() != null && licenseHeader.GetItem(l).GetValue() != null && currentHeader.GetItem(l).GetValue().Trim().ToString() != licenseHeader.GetItem(l).GetValue().Trim().ToString())
									{
										license.DrainPending();
										return false;
									}
								}
							}
						}
					}
					// The previous active license is drained before it is replaced so that only
					// the accepted one stays live.
					if (this.activeLicense != null)
					{
						((CallRouter.ArchiveWriter)this.activeLicense).DrainPending();
					}
					this.activeLicense = license;
					try
					{
						// Keeps the accepted file's raw bytes. A read failure is ignored and the
						// license still counts as loaded.
						ApiWrappers.lastSignedData = this.ReadFileBytes(directory + StringTable.ResourceStrings.GetString(0) + fileName);
					}
					catch
					{
					}
					return true;
				}
				catch
				{
					return false;
				}
			}
			// Search branch: the default pattern comes from the table, but a non-empty LicensePath
			// is used as the pattern itself.
			string pattern = StringTable.ResourceStrings.GetString(15162);
			if (((string)e.LicensePath).Length > 0)
			{
				pattern = (string)e.LicensePath;
			}
			string searchDirectory = Path.GetDirectoryName(Application.ExecutablePath);
			string searchName = (string)e.LicensePath;
			// Same special-folder resolution as above. On success the resolved file name becomes
			// the search pattern inside the resolved directory.
			if (searchName.StartsWith(StringTable.ResourceStrings.GetString(14832)))
			{
				try
				{
					int prefixEnd2 = searchName.IndexOf(StringTable.ResourceStrings.GetString(3778)) + 1;
					string folderName2 = searchName.Substring(0, prefixEnd2).Replace(StringTable.ResourceStrings.GetString(14890), "").Replace(StringTable.ResourceStrings.GetString(3772), "").Replace(StringTable.ResourceStrings.GetString(3778), "");
					Environment.SpecialFolder specialFolder2 = (Environment.SpecialFolder)Enum.Parse(typeof(Environment.SpecialFolder), folderName2, true);
					string fullPath2 = Environment.GetFolderPath(specialFolder2).ToString() + searchName.Substring(prefixEnd2);
					searchDirectory = fullPath2.Substring(0, fullPath2.LastIndexOf(StringTable.ResourceStrings.GetString(0)));
					searchName = fullPath2.Substring(fullPath2.LastIndexOf(StringTable.ResourceStrings.GetString(0)) + 1);
					pattern = searchName;
				}
				catch
				{
				}
			}
			// Files are tried in the order Directory.GetFiles returns them. The first one that
			// loads and matches the payload decides the result.
			string[] files = Directory.GetFiles(searchDirectory, pattern);
			for (int i = 0; i < files.Length; i++)
			{
				try
				{
					CallRouter.ArchiveWriter candidate = new CallRouter.ArchiveWriter();
					candidate.SaveFile(files[i], e.IsCompressed, e);
					bool candidateMatches = true;
					for (int m = 0; m < ((CallRouter.ColorScheme)candidate.Session).GetPayload().Length; m++)
					{
						if (((CallRouter.ColorScheme)e.Session).GetPayload()[m] != ((CallRouter.ColorScheme)candidate.Session).GetPayload()[m])
						{
							candidateMatches = false;
						}
					}
					if (((CallRouter.ColorScheme)candidate.Session).GetPayload().Length < 32)
					{
						candidateMatches = false;
					}
					// A payload mismatch or a short payload skips to the next file, and so does an
					// exception caught at the end of the loop body.
					if (!candidateMatches)
					{
						candidate.DrainPending();
						continue;
					}
					// Unlike a payload mismatch, a failed machine key or configuration check
					// returns false at once, without trying the remaining files.
					if (candidate.UsesMachineBinding)
					{
						ApiWrappers.PEunlsCTFJ = CallRouter.ResourceHelper.GetDefaultKey();
						ApiWrappers.cachedData = CallRouter.ResourceHelper.AssembleSecret(candidate.MachineFlagA, candidate.MachineFlagB, candidate.MachineFlagC, candidate.MachineFlagD);
						ApiWrappers.candidateKeyOne = CallRouter.ResourceHelper.AssembleChecksum(candidate.MachineFlagA, candidate.MachineFlagB, candidate.MachineFlagC, candidate.MachineFlagD);
						ApiWrappers.boardIdentity = CallRouter.ResourceHelper.AssembleDigest(candidate.MachineFlagA, candidate.MachineFlagB, candidate.MachineFlagC, candidate.MachineFlagD);
						ApiWrappers.biosIdentity = CallRouter.ResourceHelper.GetSecretValue(candidate.MachineFlagA, candidate.MachineFlagB, candidate.MachineFlagC, candidate.MachineFlagD);
						ApiWrappers.boardKeyHash = CallRouter.ResourceHelper.GetCachedSecret(candidate.MachineFlagA, candidate.MachineFlagB, candidate.MachineFlagC, candidate.MachineFlagD);
						ApiWrappers.candidateKeyFive = CallRouter.ResourceHelper.GetProtectedSecret(candidate.MachineFlagA, candidate.MachineFlagB, candidate.MachineFlagC, candidate.MachineFlagD);
						ApiWrappers.candidateKeySix = CallRouter.ResourceHelper.GetPreparedSecret(candidate.MachineFlagA, candidate.MachineFlagB, candidate.MachineFlagC, candidate.MachineFlagD);
						ApiWrappers.activeKeyMaterial = CallRouter.ResourceHelper.GetLabel();
						if ((string)ApiWrappers.activeKeyMaterial == StringTable.ResourceStrings.GetString(2136))
						{
							ApiWrappers.activeKeyMaterial = ApiWrappers.candidateKeyFive;
						}
						if (((string)candidate.MachineKey).Length > 0)
						{
							if (!(CallRouter.ResourceHelper.ValidateToken(candidate.MachineKey, candidate.MachineFlagA, candidate.MachineFlagB, candidate.MachineFlagC, candidate.MachineFlagD) || ApiWrappers.PEunlsCTFJ.ToString() == candidate.MachineKey.ToString() || ApiWrappers.cachedData.ToString() == candidate.MachineKey.ToString() || ApiWrappers.candidateKeyOne.ToString() == candidate.MachineKey.ToString() || ApiWrappers.boardIdentity.ToString() == candidate.MachineKey.ToString() || ApiWrappers.biosIdentity.ToString() == candidate.MachineKey.ToString() || ApiWrappers.boardKeyHash.ToString() == candidate.MachineKey.ToString() || ApiWrappers.candidateKeyFive.ToString() == candidate.MachineKey.ToString() || ApiWrappers.candidateKeySix.ToString() == candidate.MachineKey.ToString() || ApiWrappers.activeKeyMaterial.ToString() == candidate.MachineKey.ToString()))
							{
								candidate.DrainPending();
								return false;
							}
						}
						else if (candidate.ConfigData == null)
						{
							candidate.DrainPending();
							return false;
						}
						else
						{
							CallRouter.ConfigParser currentConfig2 = CallRouter.BuildReport();
							if (currentConfig2.GetLines().Count != ((CallRouter.ConfigParser)candidate.ConfigData).GetLines().Count)
							{
								candidate.DrainPending();
								return false;
							}
							for (int n = 0; n < currentConfig2.GetLines().Count; n++)
							{
								CallRouter.ArchiveHeader currentHeader2 = currentConfig2.GetLines().GetAt(n);
								CallRouter.ArchiveHeader candidateHeader = ((CallRouter.ConfigParser)candidate.ConfigData).GetLines().GetAt(n);
								if (currentHeader2.GetCount() != candidateHeader.GetCount())
								{
									candidate.DrainPending();
									return false;
								}
								if (currentHeader2.Name.Trim().ToString() != candidateHeader.Name.Trim().ToString())
								{
									candidate.DrainPending();
									return false;
								}
								for (int itemIndex = 0; itemIndex < currentHeader2.GetCount(); itemIndex++)
								{
									if (currentHeader2.GetItem(itemIndex).GetValue() != null && candidateHeader.GetItem(itemIndex).GetValue() != null && currentHeader2.GetItem(itemIndex).GetValue().Trim().ToString() != candidateHeader.GetItem(itemIndex).GetValue().Trim().ToString())
									{
										candidate.DrainPending();
										return false;
									}
								}
							}
						}
					}
					if (this.activeLicense != null)
					{
						((CallRouter.ArchiveWriter)this.activeLicense).DrainPending();
					}
					// Same replacement and byte capture as in the direct-file branch; the bytes
					// come from the matched file.
					this.activeLicense = candidate;
					try
					{
						ApiWrappers.lastSignedData = this.ReadFileBytes(files[i]);
					}
					catch
					{
					}
					return true;
				}
				catch
				{
				}
			}
			// Reached when no file matched, or the pattern found no files.
			return false;
		}

		/// <summary>
		/// Sizes the buffer from the stream length and fills it with a single Read call before
		/// closing the stream.
		/// </summary>
		private byte[] ReadFileBytes(string path)
		{
			FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
			byte[] array = new byte[fileStream.Length];
			fileStream.Read(array, 0, array.Length);
			fileStream.Close();
			return array;
		}

		/// <summary>
		/// Runs the shared component initialization, then starts with an empty ArchiveWriter so
		/// activeLicense is non-null before any load.
		/// </summary>
		public ApiWrappers()
		{
			ModuleLoader.ComponentInitializer.Initialize();
			this.activeLicense = new CallRouter.ArchiveWriter();
		}

		/// <summary>
		/// Sets the process-wide RSACryptoServiceProvider flag, which affects RSA providers created
		/// later that do not name a key store.
		/// </summary>
		internal static void SetMachineKeyStore(bool useMachineStore)
		{
			RSACryptoServiceProvider.UseMachineKeyStore = useMachineStore;
		}

		/// <summary>
		/// Delegates to ActivationState for the current activation flag.
		/// </summary>
		internal static bool GetActivationStatus()
		{
			return ActivationState.GetIsActivated();
		}

		/// <summary>
		/// Delegates to ActivationState initialization.
		/// </summary>
		internal static void InitializeEnvironment()
		{
			ActivationState.Initialize();
		}

		/// <summary>
		/// Returns local time, not UTC.
		/// </summary>
		internal static DateTime GetCurrentTime()
		{
			return DateTime.Now;
		}

		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		/// <summary>
		/// Returned as object; callers cast it back to string.
		/// </summary>
		internal static object GetExecutablePath()
		{
			return Application.ExecutablePath;
		}

		/// <summary>
		/// Throws if value is not a string, and NullReferenceException if it is null.
		/// </summary>
		internal static int GetStringLength(object value)
		{
			return ((string)value).Length;
		}

		/// <summary>
		/// Same initialization call the constructor makes; it can be invoked without creating an
		/// instance.
		/// </summary>
		internal static void EnsureInitialized()
		{
			ModuleLoader.ComponentInitializer.Initialize();
		}

		/// <summary>
		/// The name must match the manifest resource name exactly. The result is the resource
		/// stream, or null when there is no such resource.
		/// </summary>
		internal static object GetManifestResource(object assembly, object name)
		{
			return ((Assembly)assembly).GetManifestResourceStream((string)name);
		}

		internal static object GetBaseStream(object reader)
		{
			return ((BinaryReader)reader).BaseStream;
		}

		/// <summary>
		/// Sets the position on the stream directly, with no bounds check here.
		/// </summary>
		internal static void SetStreamPosition(object stream, long position)
		{
			((Stream)stream).Position = position;
		}

		internal static long GetStreamLength(object stream)
		{
			return ((Stream)stream).Length;
		}

		/// <summary>
		/// Returns at most count bytes; the array is shorter if the stream ends first.
		/// </summary>
		internal static object ReadBytes2(object reader, int count)
		{
			return ((BinaryReader)reader).ReadBytes(count);
		}

		internal static object GetStringResolver()
		{
			return StringTable.ResourceStrings.GetResolver();
		}

		/// <summary>
		/// Changing the mode affects only transforms created afterwards, so call this before
		/// CreateDecryptor2.
		/// </summary>
		internal static void SetCipherMode(object algorithm, CipherMode mode)
		{
			((SymmetricAlgorithm)algorithm).Mode = mode;
		}

		/// <summary>
		/// Key and IV must be byte arrays of sizes the algorithm accepts, or the framework throws.
		/// </summary>
		internal static object CreateDecryptor2(object algorithm, object key, object iv)
		{
			return ((SymmetricAlgorithm)algorithm).CreateDecryptor((byte[])key, (byte[])iv);
		}

		internal static void WriteBytes(object stream, object buffer, int offset, int count)
		{
			((Stream)stream).Write((byte[])buffer, offset, count);
		}

		/// <summary>
		/// Writes the final padded block; after this call no further writes to the crypto stream
		/// are allowed.
		/// </summary>
		internal static void FinishCryptoStream(object stream)
		{
			((CryptoStream)stream).FlushFinalBlock();
		}

		/// <summary>
		/// Copies the memory stream's whole contents, whatever its current position.
		/// </summary>
		internal static object ToByteArray(object stream)
		{
			return ((MemoryStream)stream).ToArray();
		}

		internal static void CloseStream(object stream)
		{
			((Stream)stream).Close();
		}

		internal static void CloseReader(object reader)
		{
			((BinaryReader)reader).Close();
		}

		/// <summary>
		/// Loads the license from raw bytes rather than from a file path, unlike SaveFile in
		/// TryLoadLicense.
		/// </summary>
		internal static void SetLicenseData(object license, object data)
		{
			((CallRouter.ArchiveWriter)license).LoadFromBytes((byte[])data);
		}

		internal static Type GetObjectType(object value)
		{
			return value.GetType();
		}

		/// <summary>
		/// With throwOnError false, a missing type gives null instead of an exception.
		/// </summary>
		internal static Type GetAssemblyType(object assembly, object name, bool throwOnError)
		{
			return ((Assembly)assembly).GetType((string)name, throwOnError);
		}

		/// <summary>
		/// Compares the Type objects by reference.
		/// </summary>
		internal static bool AreTypesEqual(Type first, Type second)
		{
			return first == second;
		}

		/// <summary>
		/// Returns the scheme's cipher context; scheme must be a ColorScheme or the cast throws.
		/// </summary>
		internal static object GetKeyMaterial(object scheme)
		{
			return ((CallRouter.ColorScheme)scheme).GetCipherContext();
		}

		/// <summary>
		/// Releases the resources of the asymmetric key object.
		/// </summary>
		internal static void ClearAsymmetricKey(object algorithm)
		{
			((AsymmetricAlgorithm)algorithm).Clear();
		}

		/// <summary>
		/// Must run before the first window is created for the styles to apply.
		/// </summary>
		internal static void EnableUiStyles()
		{
			Application.EnableVisualStyles();
		}

		/// <summary>
		/// Processes queued window messages on the calling thread and then returns.
		/// </summary>
		internal static void ProcessPendingMessages()
		{
			Application.DoEvents();
		}

		/// <summary>
		/// Makes the control visible; for a form this is a non-modal show.
		/// </summary>
		internal static void ShowControl(object control)
		{
			((Control)control).Show();
		}
	}
}
