/*
 * Summarizes a print job's cost for one printer type by splitting pages into one-sided and
 * two-sided counts, each with its own unit price. Both prices start unset, so reading either
 * price, or any total built on it, throws until that price has been assigned.
 */
using System.Diagnostics;

namespace Entities
{
	public class PrintingSummaryEn
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Enums.PrinterTypeEnum printerTypeEnum;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int oneFacePages;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int twoFacesPages;

		private double? oneFacePrice;

		private double? twoFacesPrice;

		public Enums.PrinterTypeEnum PrinterTypeEnum
		{
			get
			{
				return printerTypeEnum;
			}
			set
			{
				printerTypeEnum = value;
			}
		}

		public string PrinterType
		{
			get
			{
				return (string)Common.CommonMethods.GetDescription(PrinterTypeEnum);
			}
		}

		public int OneFacePages
		{
			get
			{
				return oneFacePages;
			}
			set
			{
				oneFacePages = value;
			}
		}

		public double OneFacePrice
		{
			get
			{
				// Reading this before a price is set throws InvalidOperationException from the
				// nullable's Value.
				return oneFacePrice.Value;
			}
			set
			{
				oneFacePrice = value;
			}
		}

		public double OneFaceTotalPrice
		{
			get
			{
				return OneFacePages * OneFacePrice;
			}
		}

		public int TwoFacesPages
		{
			get
			{
				return twoFacesPages;
			}
			set
			{
				twoFacesPages = value;
			}
		}

		public double TwoFacesPrice
		{
			get
			{
				return twoFacesPrice.Value;
			}
			set
			{
				twoFacesPrice = value;
			}
		}

		public double TwoFacesTotalPrice
		{
			get
			{
				return TwoFacesPages * TwoFacesPrice;
			}
		}

		public double TotalPrice
		{
			get
			{
				// Sums both sides: 10 one-sided pages at 0.05 and 4 two-sided pages at 0.08 give
				// 0.5 + 0.32 = 0.82.
				return OneFaceTotalPrice + TwoFacesTotalPrice;
			}
		}

		public PrintingSummaryEn()
		{
			oneFacePrice = null;
			twoFacesPrice = null;
		}
	}
}
