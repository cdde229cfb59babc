/*
 * Deserializes the Precios XML root into printer-type entries.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Entities.Configuration
{
	/// <summary>
	/// Centralized configuration for enable prices
	/// </summary>
	[XmlRoot(ElementName = "Precios")]
	[LicenseProvider(typeof(Licensing2.LicenseKeyProvider))]
	public class Precios
	{
		/// <summary>
		/// Each repeated TipoImpresora child element becomes one list item, with no wrapping
		/// element around them.
		/// </summary>
		[XmlElement(ElementName = "TipoImpresora")]
		public List<TipoImpresora> TipoImpresora { get; set; }
	}
}
