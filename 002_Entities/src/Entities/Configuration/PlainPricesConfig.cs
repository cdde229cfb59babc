using Entities.Enums;
using System;
using System.ComponentModel;

namespace Entities.Configuration
{
	/// <summary>
	/// Prices configuration for a printer
	/// </summary>
	[Serializable]
	[LicenseProvider(typeof(Licensing2.LicenseKeyProvider))]
	public class PlainPricesConfig
	{
		/// <summary>
		/// ID of the object
		/// </summary>
		public string ID { get; }

		/// <summary>
		/// Type of the printer
		/// </summary>
		public PrinterTypeEnum PrinterType { get; set; }

		/// <summary>
		/// Start page
		/// </summary>
		public int From { get; set; }

		/// <summary>
		/// End page
		/// </summary>
		public int To { get; set; }

		/// <summary>
		/// Price for single-sided printing
		/// </summary>
		public double PriceOneFace { get; set; }

		/// <summary>
		/// Price for double-sided printing
		/// </summary>
		public double PriceTwoFaces { get; set; }

		/// <summary>
		/// Object constructor
		/// </summary>
		public PlainPricesConfig()
		{
			ID = Common.CommonMethods.GetNewGuid().ToString();
		}
	}
}
