using System;
using System.Collections.Generic;

namespace Entities.Configuration
{
    /// <summary>
    /// Binding operation.
    /// </summary>
    [Serializable]
    public class Finish
    {
        /// <summary>
        /// Binding operation name.
        /// </summary>
        public string Name;

        /// <summary>
        /// Binding operation prices.
        /// </summary>
        public List<FinishPrice> Prices;

        /// <summary>
        /// Binding operation sizes.
        /// </summary>
        public List<FinishSize> Sizes;

        /// <summary>
        /// Creates instance of <see cref="Finish"/>.
        /// </summary>
        public Finish()
        {
            Prices = new List<FinishPrice>();
            Sizes = new List<FinishSize>();
        }
    }
}
