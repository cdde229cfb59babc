/*
 * Looks up the binding price or suggested size for a named finish at a given sheet count. Both
 * lookups match the finish name ignoring case, then take the first entry of that finish whose
 * inclusive From..To range contains the count. When nothing matches, they return 0 or an empty
 * string.
 */
using System;
using System.Collections.Generic;

namespace Entities.Configuration
{
    /// <summary>
    /// Stores pricelist regarding the binding operations.
    /// </summary>
    [Serializable]
    public class FinishesConfig
    {
        /// <summary>
        /// Contains all finishes.
        /// </summary>
        public List<Finish> Finishes = new List<Finish>();

        /// <summary>
        /// Returns binding operation price.
        /// </summary>
        /// <param name="finishName">Binding operation name.</param>
        /// <param name="sheets">Prints count.</param>
        public double GetBindingPrice(string finishName, int sheets)
        {
            // Stays 0 when the list is null, the name is unknown or no range covers the sheet
            // count.
            var result = 0D;

            if (Finishes != null)
            {
                // Find returns the first match, so with duplicate names only the earliest finish
                // is used.
                var currentFinish = Finishes.Find(f => String.Equals(f.Name, finishName, StringComparison.InvariantCultureIgnoreCase));
                if (currentFinish != null)
                {
                    // Both bounds are inclusive: with ranges 1-10 and 11-50, a count of 10 gets
                    // the first price and 11 the second.
                    var currentPrice = currentFinish.Prices.Find(p => sheets >= p.From && sheets <= p.To);
                    if (currentPrice != null)
                    {
                        result = currentPrice.Price;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns binding operation suggested size.
        /// </summary>
        /// <param name="finishName">Binding operation name.</param>
        /// <param name="sheets">Prints count.</param>
        public string GetSuggestedFinishSize(string finishName, int sheets)
        {
            var result = string.Empty;

            if (Finishes != null)
            {
                var currentFinish = Finishes.Find(f => String.Equals(f.Name, finishName, StringComparison.InvariantCultureIgnoreCase));
                if (currentFinish != null)
                {
                    // As with prices, overlapping ranges resolve to the first listed size.
                    var currentSize = currentFinish.Sizes.Find(p => sheets >= p.From && sheets <= p.To);
                    if (currentSize != null)
                    {
                        result = currentSize.SuggestedFinishSize;
                    }
                    else
                    {
                        result = string.Empty;
                    }
                }
            }

            return result;
        }
    }
}
