using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Entities.Configuration
{
    /// <summary>
    /// Printers configuration for file printing, including visible and real names 
    /// </summary>
    [LicenseProvider(typeof(Licensing2.LicenseKeyProvider))]
    public class Printers
    {
        public List<Printer> printers;

        /// <summary>
        /// Object constructor
        /// </summary>
        public Printers()
        {
            printers = new List<Printer>();
        }
    }
}
