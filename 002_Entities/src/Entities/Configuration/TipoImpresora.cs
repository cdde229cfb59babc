/*
 * Binds one XML printer-type entry, pairing a printer-type attribute with its repeated price-band
 * elements.
 */
using Entities.Enums;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Entities.Configuration
{
	/// <summary>
	/// Printer type
	/// </summary>
	[XmlRoot(ElementName = "TipoImpresora")]
	[LicenseProvider(typeof(Licensing2.LicenseKeyProvider))]
	public class TipoImpresora
	{
		[XmlElement(ElementName = "PrintingPricesRange")]
		public List<PrintingPricesRange> PrintingPricesRange { get; set; }

		/// <summary>
		/// XmlSerializer maps this attribute's text to a PrinterTypeEnum value.
		/// </summary>
		[XmlAttribute(AttributeName = "Value")]
		public PrinterTypeEnum Value { get; set; }
	}
}
