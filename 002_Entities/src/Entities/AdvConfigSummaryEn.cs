/*
 * Holds one named item's surcharges per side, per sheet and per copy, with a count for each, under
 * an ID fixed at construction. The totals are recomputed from the current counts and surcharges on
 * every read, so setting a property changes them at once. TotalPrice adds the three totals and
 * passes the sum to Holder97.Round with two digits.
 */
using Common;
using System.Diagnostics;

namespace Entities
{
	public class AdvConfigSummaryEn
	{
		/// <summary>
		/// Backing fields are hidden from the debugger, so each value shows once, through its
		/// property.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly string _ID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Name;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private double _SideSurcharge;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private double _SheetSurcharge;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private double _CopySurcharge;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _Sides;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _Sheets;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _Copies;
		/// <summary>
		/// Only the ID is set here; Name stays null and every count and surcharge stays 0 until
		/// assigned.
		/// </summary>
		public AdvConfigSummaryEn(string id)
		{
			_ID = id;
		}

		public string ID
		{
			get
			{
				return _ID;
			}
		}

		public string Name
		{
			get
			{
				return _Name;
			}
			set
			{
				_Name = value;
			}
		}

		public double SideSurcharge
		{
			get
			{
				return _SideSurcharge;
			}
			set
			{
				_SideSurcharge = value;
			}
		}

		public double SheetSurcharge
		{
			get
			{
				return _SheetSurcharge;
			}
			set
			{
				_SheetSurcharge = value;
			}
		}

		public double CopySurcharge
		{
			get
			{
				return _CopySurcharge;
			}
			set
			{
				_CopySurcharge = value;
			}
		}

		public int Sides
		{
			get
			{
				return _Sides;
			}
			set
			{
				_Sides = value;
			}
		}

		public int Sheets
		{
			get
			{
				return _Sheets;
			}
			set
			{
				_Sheets = value;
			}
		}

		public int Copies
		{
			get
			{
				return _Copies;
			}
			set
			{
				_Copies = value;
			}
		}

		/// <summary>
		/// Example: Sides 3 and SideSurcharge 0.5 give 1.5; a zero count gives 0.
		/// </summary>
		public double TotalSidesPrice
		{
			get
			{
				return Sides * SideSurcharge;
			}
		}

		public double TotalSheetsPrice
		{
			get
			{
				return Sheets * SheetSurcharge;
			}
		}

		public double TotalCopiesPrice
		{
			get
			{
				return Copies * CopySurcharge;
			}
		}

		public double TotalPrice
		{
			get
			{
				// Example: 1.5 + 2.25 + 0.1 = 3.85 goes to Holder97.Round with 2 digits, and the
				// result is cast back to double.
				return (double)Holder97.Round(TotalSidesPrice + TotalSheetsPrice + TotalCopiesPrice, 2, Holder97.Instance);
			}
		}
	}
}
