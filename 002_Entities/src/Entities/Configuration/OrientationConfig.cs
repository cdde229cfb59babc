/*
 * Root of the orientation XML; each repeated Orientation child element becomes one list entry, in
 * document order.
 */
namespace Entities.Configuration
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [XmlRoot(ElementName="OrientationConfig")]
    public class OrientationConfig
    {
        [XmlElement(ElementName="Orientation")]
        public List<Orientation> Orientations { get; set; }
    }
}
