using System;
using System.Linq;

namespace Entities.Configuration
{
    /// <summary>
    /// Binding operation size.
    /// </summary>
    [Serializable]
    public class FinishSize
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
        /// Suggested binding operation size to printing server.
        /// </summary>
        public string SuggestedFinishSize { get; set; }

        /// <summary>
        /// Returns true if <see cref="FinishSize"/> is valid.
        /// </summary>
        public bool IsValid()
        {
            var result = false;
            result = (From <= To)
                       && (From != 0)
                       && (To != 0)
                       && (!String.IsNullOrWhiteSpace(SuggestedFinishSize));

            return result;
        }
    }
}
