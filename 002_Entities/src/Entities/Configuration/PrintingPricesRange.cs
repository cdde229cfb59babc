/*
 * Holds one XML price band: a page range and its single-sided and double-sided prices.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace Entities.Configuration
{
	/// <summary>
	/// Centralized pricing set for a group of pages
	/// </summary>
	[XmlRoot(ElementName = "PrintingPricesRange")]
	[LicenseProvider(typeof(Licensing2.LicenseKeyProvider))]
	public class PrintingPricesRange
	{
		/// <summary>
		/// The range bounds are child elements, not attributes, and are stored as given.
		/// </summary>
		[XmlElement(ElementName = "From")]
		public int From { get; set; }
		[XmlElement(ElementName = "To")]
		public int To { get; set; }

		/// <summary>
		/// Prices are parsed as double from the element text.
		/// </summary>
		[XmlElement(ElementName = "PriceOneFace")]
		public double PriceOneFace { get; set; }
		[XmlElement(ElementName = "PriceTwoFaces")]
		public double PriceTwoFaces { get; set; }
	}
}
