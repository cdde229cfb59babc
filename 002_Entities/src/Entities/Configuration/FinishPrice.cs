using System;
using System.Linq;

namespace Entities.Configuration
{
    /// <summary>
    /// Binding operation price.
    /// </summary>
    [Serializable]
    public class FinishPrice
    {
        /// <summary>
        /// Prints count from.
        /// </summary>
        public int From { get; set; }

        /// <summary>
        /// Prints count to.
        /// </summary>
        public int To { get; set; }

        /// <summary>
        /// Binding operation price to print count.
        /// </summary>
        public double Price { get; set; }

        /// <summary>
        /// Returns true if <see cref="FinishPrice"/> is valid.
        /// </summary>
        public bool IsValid()
        {
            return (From <= To)
                   && (From != 0)
                   && (To != 0)
                   && (Price != 0);
        }
    }
}
