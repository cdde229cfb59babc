/*
 * Maps one Orientation XML element whose attributes describe a change from an original to a
 * destination orientation, with a grid of Cols by Rows.
 */
namespace Entities.Configuration
{
    using Entities.Enums;
    using System.Xml.Serialization;

    [XmlRoot(ElementName="Orientation")]
    public class Orientation
    {
        [XmlAttribute(AttributeName="OriginalOrientation")]
        public OrientationEnum OriginalOrientation { get; set; }

        /// <summary>
        /// Read as raw attribute text, unlike the int grid sizes next to it.
        /// </summary>
        [XmlAttribute(AttributeName="Pagesperpage")]
        public string Pagesperpage { get; set; }
        [XmlAttribute(AttributeName="Cols")]
        public int Cols { get; set; }
        [XmlAttribute(AttributeName="Rows")]
        public int Rows { get; set; }
        [XmlAttribute(AttributeName="DestinationOrientation")]
        public OrientationEnum DestinationOrientation { get; set; }
    }
}
