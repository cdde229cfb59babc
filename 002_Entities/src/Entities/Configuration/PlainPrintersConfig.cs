using System;
using System.ComponentModel;
using System.Drawing.Printing;

namespace Entities.Configuration
{
    /// <summary>
    /// Printer configuration for file printing, including visible and real names
    /// </summary>
    [LicenseProvider(typeof(Licensing2.LicenseKeyProvider))]
    [Serializable]
    public class PlainPrintersConfig
    {
        /// <summary>
        /// ID of the object
        /// </summary>
        public string ID { get; }

        /// <summary>
        /// Checks if a printer is color-capable
        /// </summary>
        public bool IsColorPrinter { get; set; } = false;
        /// <summary>
        /// Visible name of the printer
        /// </summary>
        public string VisibleName { get; set; }
        /// <summary>
        /// Real name of the printer
        /// </summary>
        public string RealName { get; set; }

        /// <summary>
        /// Orientation mode for portrait documents
        /// </summary>
        public Duplex PortraitDuplex { get; set; } = Duplex.Vertical;
        /// <summary>
        /// Orientation mode for landscape documents
        /// </summary>
        public Duplex LandscapeDuplex { get; set; } = Duplex.Horizontal;
        /// <summary>
        /// Textual description of portrait duplex mode
        /// </summary>
        public string PortraitDuplexText
        {
            get => Common.CommonMethods.GetDescription(PortraitDuplex == Duplex.Horizontal ? Enums.OrientationEnum.Landscape : Enums.OrientationEnum.Portrait);
            set => PortraitDuplex = Common.CommonMethods.ToEnumValue<Enums.OrientationEnum>(value) == Enums.OrientationEnum.Landscape ? Duplex.Horizontal : Duplex.Vertical;
        }
        /// <summary>
        /// Textual description of landscape duplex mode
        /// </summary>
        public string LandscapeDuplexText
        {
            get => Common.CommonMethods.GetDescription(LandscapeDuplex == Duplex.Horizontal ? Enums.OrientationEnum.Landscape : Enums.OrientationEnum.Portrait);
            set => LandscapeDuplex = Common.CommonMethods.ToEnumValue<Enums.OrientationEnum>(value) == Enums.OrientationEnum.Landscape ? Duplex.Horizontal : Duplex.Vertical;
        }

        /// <summary>
        /// Object constructor
        /// </summary>
        public PlainPrintersConfig()
        {
            ID = Common.CommonMethods.GetNewGuid().ToString();
        }
    }
}
