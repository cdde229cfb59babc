using Entities;
using PluginBase;
using System;
using System.IO;
using System.Security.Cryptography;
namespace App.Crypto
{
	internal sealed partial class CallRouter
	{
		internal sealed partial class ColorScheme
		{
			public byte[] GetPayload()
			{
				return (byte[])payload;
			}

			public void SetPayload(byte[] value)
			{
				payload = value;
			}

			public bool GetIsLoaded()
			{
				return isLoaded;
			}

			public void SetIsLoaded(bool value)
			{
				isLoaded = value;
			}

			internal void LoadFromFile(string path)
			{
				try
				{
					Stream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
					BinaryReader reader = new BinaryReader(stream);
					bool loaded = false;
					if (InstanceHolder092.Invoke(InstanceHolder028.Invoke(reader, InstanceHolder028.Instance1), InstanceHolder092.Instance) == 32L)
					{
						SetPayload(new byte[InstanceHolder092.Invoke(InstanceHolder028.Invoke(reader, InstanceHolder028.Instance1), InstanceHolder092.Instance)]);
						SetPayload(InstanceHolder031.Invoke(reader, (int)InstanceHolder092.Invoke(InstanceHolder028.Invoke(reader, InstanceHolder028.Instance1), InstanceHolder092.Instance), InstanceHolder031.Instance));
						loaded = true;
						isLoaded = true;
					}
					DisposeHelper.Invoke(reader, DisposeHelper.Instance5);
					DisposeHelper.Invoke(stream, DisposeHelper.Instance2);
					if (loaded)
					{
						return;
					}
					isLoaded = false;
					StreamReader textReader = new StreamReader(path);
					try
					{
						string text = StringConverter.Invoke(textReader, StringConverter.Instance12);
						char[] separator = new char[1]
						{
							'|'
						};
						string[] parts = Dispatcher.Invoke(text, separator, Dispatcher.Instance);
						payload = InstanceHolder099.Invoke(parts[0], InstanceHolder099.Instance);
						label = parts[1];
						cipherContext = new CipherState();
						InstanceHolder029.Invoke(GetCipherContext(), (string)label, InstanceHolder029.Instance6);
						if (InstanceHolder014.Invoke(label, InstanceHolder014.Instance3) != InstanceHolder014.Invoke(InstanceHolder119.Invoke(GetCipherContext(), false, InstanceHolder119.Instance), InstanceHolder014.Instance3))
						{
							label = InstanceHolder119.Invoke(GetCipherContext(), true, InstanceHolder119.Instance);
						}
					}
					finally
					{
						if (textReader != null)
						{
							DisposeHelper.Invoke(textReader, DisposeHelper.Instance1);
						}
					}
				}
				catch
				{
				}
			}

			internal void InitializeKey(string key)
			{
				try
				{
					key = StringConverter.Invoke(key, StringConverter.Instance7);
					try
					{
						if (!TextComparer.Invoke(key, string.Empty, TextComparer.Instance1))
						{
							if (InstanceHolder014.Invoke(key, InstanceHolder014.Instance3) == 32)
							{
								payload = new byte[32];
								for (int i = 0; i < 32; i++)
								{
									((byte[])payload)[i] = (byte)InstanceHolder103.Invoke(key, InstanceHolder103.Instance)[i];
								}
								return;
							}
							if (InstanceHolder014.Invoke(key, InstanceHolder014.Instance3) == 96)
							{
								payload = new byte[32];
								for (int j = 0; j < 32; j++)
								{
									((byte[])payload)[j] = InstanceHolder055.Invoke(InstanceHolder151.Invoke(key, j * 3, 3, InstanceHolder151.Instance), InstanceHolder055.Instance);
								}
								isLoaded = true;
								return;
							}
							isLoaded = false;
							char[] separator = new char[1]
							{
								'|'
							};
							string[] parts = Dispatcher.Invoke(key, separator, Dispatcher.Instance);
							payload = InstanceHolder099.Invoke(parts[0], InstanceHolder099.Instance);
							label = parts[1];
							cipherContext = new CipherState();
							InstanceHolder029.Invoke(GetCipherContext(), (string)label, InstanceHolder029.Instance6);
							if (InstanceHolder014.Invoke(label, InstanceHolder014.Instance3) != InstanceHolder014.Invoke(InstanceHolder119.Invoke(GetCipherContext(), false, InstanceHolder119.Instance), InstanceHolder014.Instance3))
							{
								label = InstanceHolder119.Invoke(GetCipherContext(), true, InstanceHolder119.Instance);
							}
							return;
						}
						RNGCryptoServiceProvider random = new RNGCryptoServiceProvider();
						payload = new byte[32];
						InstanceHolder005.Invoke(random, (byte[])payload, InstanceHolder005.Instance);
						cipherContext = new CipherState();
						isLoaded = false;
					}
					catch
					{
						RNGCryptoServiceProvider fallbackRandom = new RNGCryptoServiceProvider();
						payload = new byte[32];
						InstanceHolder005.Invoke(fallbackRandom, (byte[])payload, InstanceHolder005.Instance);
						cipherContext = new CipherState();
						InstanceHolder029.Invoke(GetCipherContext(), (string)label, InstanceHolder029.Instance6);
						isLoaded = false;
					}
				}
				catch
				{
				}
			}

			internal void SaveToFile(string path)
			{
				try
				{
					StreamWriter writer = new StreamWriter(path);
					try
					{
						InstanceHolder029.Invoke(writer, InstanceHolder148.Invoke(InstanceHolder013.Invoke((byte[])payload, InstanceHolder013.Instance), StringLookup.Strings.GetString(2940), (string)label, InstanceHolder148.Instance), InstanceHolder029.Instance7);
					}
					finally
					{
						if (writer != null)
						{
							DisposeHelper.Invoke(writer, DisposeHelper.Instance1);
						}
					}
				}
				catch
				{
				}
			}

			public string ReadText()
			{
				string result;
				try
				{
					result = InstanceHolder148.Invoke(InstanceHolder013.Invoke((byte[])payload, InstanceHolder013.Instance), (string)GetResourceString(2940), InstanceHolder119.Invoke(GetCipherContext(), false, InstanceHolder119.Instance), InstanceHolder148.Instance);
				}
				catch
				{
					result = InstanceHolder013.Invoke((byte[])payload, InstanceHolder013.Instance);
				}
				return result;
			}

			public override string ToString()
			{
				return InstanceHolder148.Invoke(InstanceHolder013.Invoke((byte[])payload, InstanceHolder013.Instance), StringLookup.Strings.GetString(2940), (string)label, InstanceHolder148.Instance);
			}

			public CipherState GetCipherContext()
			{
				try
				{
					if (cipherContext == null)
					{
						cipherContext = new CipherState();
					}
				}
				catch
				{
				}
				return (CipherState)cipherContext;
			}

			public void SetCipherContext(CipherState context)
			{
				cipherContext = context;
			}

			private static byte[] ReadFileBytes(object path)
			{
				byte[] result;
				try
				{
					byte[] buffer;
					FileStream stream = InstanceHolder040.Invoke((string)path, FileMode.Open, FileAccess.Read, FileShare.Read, InstanceHolder040.Instance);
					try
					{
						buffer = new byte[InstanceHolder092.Invoke(stream, InstanceHolder092.Instance)];
						TrialGuard.Invoke(stream, buffer, 0, buffer.Length, TrialGuard.Instance);
					}
					finally
					{
						DisposeHelper.Invoke(stream, DisposeHelper.Instance2);
					}
					result = buffer;
				}
				catch
				{
					result = new byte[0];
				}
				return result;
			}

			public ColorScheme(CipherState context)
			{
				EnsureModuleInitialized();
				InitializeServices();
				payload = new byte[0];
				label = "";
				try
				{
					if (context == null)
					{
						throw new ArgumentNullException((string)GetResourceString(2946));
					}
					SetCipherContext(context);
					isLoaded = false;
				}
				catch
				{
				}
			}

			internal static bool SafeVerify(object context, object data, object signature)
			{
				try
				{
					return VerifySignature(context, data, signature);
				}
				catch
				{
				}
				return false;
			}

			internal static void EnsureModuleInitialized()
			{
				StringLookup.Strings.Initialize();
			}

			internal static bool IsInstanceNull()
			{
				return instance == null;
			}

			internal static ColorScheme GetInstance()
			{
				return (ColorScheme)instance;
			}

			internal static object GetResourceString(int id)
			{
				return StringLookup.Strings.GetString(id);
			}

			internal static void InitializeServices()
			{
				ModuleLoader.ComponentInitializer.Initialize();
			}

			internal static bool VerifySignature(object context, object data, object signature)
			{
				return ((CipherState)context).Verify((byte[])data, (byte[])signature);
			}

			internal static void InitializeStatics()
			{
				InitializationHost.TypeInitializer.Initialize();
			}

			static ColorScheme()
			{
				EnsureModuleInitialized();
				InitializeStatics();
			}
		}

		internal sealed partial class Crc32
		{
			private static object cachedInstance;

			private static uint polynomial;

			private static bool initialized;

			internal static object CachedInstance;

			private Crc32()
			{
				StringLookup.Strings.Initialize();
				InitializeStatics();
			}
		}
	}
}
