using System.IO;
using System.Text;
using PluginBase;
using Entities;
using System.Management;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Windows.Forms;
using Border = iTextSharp.text.Rectangle;
using System.Security.Cryptography;

namespace App.Crypto
{
	internal sealed partial class CallRouter
	{
		public static string ComputeSha256Base64Text(object e)
		{
			byte[] f = InstanceHolder129.Invoke
			(
				InstanceHolder072.Invoke(InstanceHolder072.Instance1), 
				(string) e,
				InstanceHolder129.Instance
			);
			System.Security.Cryptography.HashAlgorithm o = null;
			try
			{
				o = new System.Security.Cryptography.SHA256CryptoServiceProvider();
			}
			catch
			{
				o = InstanceHolder089.Invoke(InstanceHolder089.Instance);
			}
			return BytesToText(InstanceHolder046.Invoke(o, f, InstanceHolder046.Instance));
		}

		public static byte[] ComputeSha256Bytes(object e)
		{
			byte[] f = InstanceHolder129.Invoke
			(
				InstanceHolder072.Invoke(InstanceHolder072.Instance1), 
				(string) e,
				InstanceHolder129.Instance
			);
			System.Security.Cryptography.HashAlgorithm o = null;
			try
			{
				o = new System.Security.Cryptography.SHA256CryptoServiceProvider();
			}
			catch
			{
				o = InstanceHolder089.Invoke(InstanceHolder089.Instance);
			}
			return InstanceHolder046.Invoke(o, f, InstanceHolder046.Instance);
		}

		public static byte[] ComputeSha256ThenWipe(object e)
		{
			byte[] f = InstanceHolder129.Invoke
			(
				InstanceHolder072.Invoke(InstanceHolder072.Instance1), 
				(string) e,
				InstanceHolder129.Instance
			);
			InstanceHolder041.Invoke(f, InstanceHolder041.Instance);
			System.Security.Cryptography.HashAlgorithm y = null;
			try
			{
				y = new System.Security.Cryptography.SHA256CryptoServiceProvider();
			}
			catch
			{
				y = InstanceHolder089.Invoke(InstanceHolder089.Instance);
			}
			return InstanceHolder046.Invoke(y, f, InstanceHolder046.Instance);
		}

		public static string ComputeSha256Text(object e)
		{
			byte[] f = InstanceHolder129.Invoke
			(
				InstanceHolder072.Invoke(InstanceHolder072.Instance1),
				(string) e,
				InstanceHolder129.Instance
			);

			System.Security.Cryptography.HashAlgorithm z = null;
			try
			{
				z = new System.Security.Cryptography.SHA256CryptoServiceProvider();
			}
			catch
			{
				z = InstanceHolder089.Invoke(InstanceHolder089.Instance);
			}

			byte[] p = InstanceHolder046.Invoke(z, f, 
				InstanceHolder046.Instance);

			return InstanceHolder013.Invoke(p, 
				InstanceHolder013.Instance);
		}

		public static void WriteSerializedFile(object e)
		{
			CallRouter.ConfigParser f
				= (CallRouter.ConfigParser) CreateConfigParser();
			byte[] o = (byte[]) SerializeConfig(f);
			System.IO.FileStream p = new System.IO.FileStream((string) e, 
				System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);

			InstanceHolder090.Invoke(p, o, 0, o.Length, 
				InstanceHolder090.Instance);

			InstanceHolder025.Invoke
				(p, InstanceHolder025.Instance2);
		}

		internal static string BuildSettingsText
		(
			bool e, 
			bool f,
			bool o,
			bool p
		)
		{
			string y = "";

			if (e)
			{
				y = (string) QueryPrimaryId();
			}

			if (f)
			{
				if (InstanceHolder014.Invoke(y, 
					InstanceHolder014.Instance3) > 0)
				{
					y = InstanceHolder060.Invoke
						(y, (string) LookupString(1342), 
							InstanceHolder060.Instance1);
				}

				y = InstanceHolder060.Invoke
					(y, QueryHardwareId(), InstanceHolder060.Instance1);
			}

			if (o)
			{
				if (InstanceHolder014.Invoke(y, 
					InstanceHolder014.Instance3) > 0)
				{
					y = InstanceHolder060.Invoke
						(y, (string) LookupString(1342), 
							InstanceHolder060.Instance1);
				}

				y = InstanceHolder060.Invoke
					(y, (string) QueryBaseId(), 
						InstanceHolder060.Instance1);
			}

			if (p)
			{
				if (InstanceHolder014.Invoke(y, 
					InstanceHolder014.Instance3) > 0)
				{
					y = InstanceHolder060.Invoke
						(y, (string) LookupString(1342), 
							InstanceHolder060.Instance1);
				}

				y = InstanceHolder060.Invoke
					(y, (string) QueryExtraId(), 
						InstanceHolder060.Instance1);
			}

			return y;
		}

		internal static string BuildStatusText
		(
			bool e, 
			bool f,
			bool o,
			bool p
		)
		{
			string y = "";

			if (e)
			{
				y = (string) QuerySecondaryId();
			}

			if (f)
			{
				if (InstanceHolder014.Invoke(y, 
					InstanceHolder014.Instance3) > 0)
				{
					y = InstanceHolder060.Invoke
						(y, (string) LookupString(1342), 
							InstanceHolder060.Instance1);
				}

				y = InstanceHolder060.Invoke
					(y, QueryHardwareId(), InstanceHolder060.Instance1);
			}

			if (o)
			{
				if (InstanceHolder014.Invoke(y, 
					InstanceHolder014.Instance3) > 0)
				{
					y = InstanceHolder060.Invoke
						(y, (string) LookupString(1342), 
							InstanceHolder060.Instance1);
				}

				y = InstanceHolder060.Invoke
					(y, (string) QueryBaseId(), 
						InstanceHolder060.Instance1);
			}

			if (p)
			{
				if (InstanceHolder014.Invoke(y, 
					InstanceHolder014.Instance3) > 0)
				{
					y = InstanceHolder060.Invoke
						(y, (string) LookupString(1342), 
							InstanceHolder060.Instance1);
				}

				y = InstanceHolder060.Invoke
					(y, QueryTertiaryId(), InstanceHolder060.Instance1);
			}

			return y;
		}


		internal static string BuildDetailText
		(
			bool e, 
			bool f,
			bool o,
			bool p
		)
		{
			string y = "";

			if (e)
			{
				y = QueryWmiValuesFromClasses();
			}

			if (f)
			{
				if (InstanceHolder014.Invoke(y, 
					InstanceHolder014.Instance3) > 0)
				{
					y = InstanceHolder060.Invoke
						(y, (string) LookupString(1342), 
							InstanceHolder060.Instance1);
				}

				y = InstanceHolder060.Invoke
					(y, QuerySerialNumber(), InstanceHolder060.Instance1);
			}

			if (o)
			{
				if (InstanceHolder014.Invoke(y, 
					InstanceHolder014.Instance3) > 0)
				{
					y = InstanceHolder060.Invoke
						(y, StringTable.ResourceStrings.GetString(1342),
							InstanceHolder060.Instance1);
				}

				y = InstanceHolder060.Invoke
					(y, (string) QueryAdditionalId(), 
						InstanceHolder060.Instance1);
			}

			if (p)
			{
				if (InstanceHolder014.Invoke(y,
					InstanceHolder014.Instance3) > 0)
				{
					y = InstanceHolder060.Invoke
						(y, StringTable.ResourceStrings.GetString(1342),
						InstanceHolder060.Instance1);
				}

				y = InstanceHolder060.Invoke
					(y, GetCachedSystemInfo(), InstanceHolder060.Instance1);
			}

			return y;
		}

		internal static string BuildSummaryText
		(
			bool e, 
			bool f,
			bool o,
			bool p
		)
		{
			string y = "";

			if (e)
			{
				y = QueryWmiValuesFromClasses();
			}

			if (f)
			{
				if (InstanceHolder014.Invoke(y, 
					InstanceHolder014.Instance3) > 0)
				{
					y = InstanceHolder060.Invoke
						(y, (string) LookupString(1342), 
							InstanceHolder060.Instance1);
				}

				y = InstanceHolder060.Invoke
					(y, (string) GetDefaultPayload(), InstanceHolder060.Instance1);
			}

			if (o)
			{
				if (InstanceHolder014.Invoke(y, 
					InstanceHolder014.Instance3) > 0)
				{
					y = InstanceHolder060.Invoke
						(y, StringTable.ResourceStrings.GetString(1342), 
							InstanceHolder060.Instance1);
				}

				y = InstanceHolder060.Invoke
					(y, (string) QueryAdditionalId(), 
						InstanceHolder060.Instance1);
			}

			if (p)
			{
				if (InstanceHolder014.Invoke(y, 
					InstanceHolder014.Instance3) > 0)
				{
					y = InstanceHolder060.Invoke
						(y, (string) LookupString(1342), 
							InstanceHolder060.Instance1);
				}

				y = InstanceHolder060.Invoke
					(y, (string) GetAlternatePayload(), InstanceHolder060.Instance1);
			}

			return y;
		}
	}
}
