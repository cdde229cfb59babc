/*
 * Describes one named printing setup: its printer, paper source, page range, copies and per-side,
 * per-sheet and per-copy surcharges. Each instance gets its ID once, in the constructor. The
 * settings file it points to sits under the application's base directory, and Info and HasErrors
 * report when that file is missing.
 */
using System;
using System.Diagnostics;
using System.IO;
using Common;

namespace Entities.Configuration
{
	[Serializable]
	public class PrintingSetting
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly string id;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string name;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string description;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string printer;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string fileName;

		private double sideSurcharge;

		private double sheetSurcharge;

		private double copySurcharge;

		public string ID
		{
			get
			{
				return id;
			}
		}

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		public string Description
		{
			get
			{
				return description;
			}
			set
			{
				description = value;
			}
		}

		public string Printer
		{
			get
			{
				return printer;
			}
			set
			{
				printer = value;
			}
		}

		public string FileName
		{
			get
			{
				return fileName;
			}
			set
			{
				fileName = value;
			}
		}

		public string FullFilePath
		{
			get
			{
				// Built from the application base directory, then the settings folder, then
				// FileName plus the settings extension; a null FileName leaves just the extension
				// as the file name.
				string result = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CommonKeys.PRINTING_SETTINGS_DIR);
				result = Path.Combine(result, FileName + CommonKeys.ADV_SETTINGS_EXTENSION);
				return result;
			}
		}

		public string Info
		{
			get
			{
				string text = "";
				if (Printer == null)
				{
					text += "<Printer>" + Printer + "</Printer>" + "<Pas>" + Name + "</Pas>";
				}
				// A missing settings file adds a localized message wrapped around the setting
				// name, which makes HasErrors true.
				if (!File.Exists(FullFilePath))
				{
					text += GetLocalizedText(362) + Name + GetLocalizedText(396);
				}
				return text;
			}
		}

		public bool HasErrors
		{
			get
			{
				// Any non-empty Info text counts as an error; when no problem is found, Info stays
				// empty.
				return Info != string.Empty;
			}
		}

		/// <summary>Paper source (tray) the setting prints from</summary>
		public string PaperSource { get; set; } = "";

		/// <summary>First page the setting prints (0: from the start)</summary>
		public int PageFrom { get; set; }

		/// <summary>Last page the setting prints (0: to the end)</summary>
		public int PageTo { get; set; }

		/// <summary>Copies the setting prints</summary>
		public int Copies { get; set; } = 1;

		public double SideSurcharge
		{
			get
			{
				return sideSurcharge;
			}
			set
			{
				// Stored rounded to three decimals, so 1.23456 is kept as 1.235; the other two
				// surcharges round the same way.
				sideSurcharge = Math.Round(value, 3);
			}
		}

		public double SheetSurcharge
		{
			get
			{
				return sheetSurcharge;
			}
			set
			{
				sheetSurcharge = Math.Round(value, 3);
			}
		}

		public double CopySurcharge
		{
			get
			{
				return copySurcharge;
			}
			set
			{
				copySurcharge = Math.Round(value, 3);
			}
		}

		public PrintingSetting()
		{
			id = (string)CommonMethods.GetNewGuid();
		}

		/// <summary>
		/// Returns the text that the shared AlgorithmProvider call yields for the given number;
		/// Info uses it for its messages.
		/// </summary>
		private static string GetLocalizedText(int id)
		{
			return (string)AlgorithmProvider.Base64Codec.L3hoFlcqP6(id);
		}
	}
}
