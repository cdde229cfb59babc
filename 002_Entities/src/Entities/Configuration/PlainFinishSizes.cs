/*
 * Maps a From–To range for a finish to a suggested finish size, with an identifier set once in the
 * constructor and a validity check.
 */
namespace Entities.Configuration
{
    using Common;
    using System;

    [Serializable]
    public class PlainFinishSizes
    {
        /// <summary>
        /// Readonly and exposed only through a getter, so the identifier cannot change after
        /// construction.
        /// </summary>
        private readonly string id;

        public PlainFinishSizes()
        {
            this.id = CommonMethods.GetNewGuid();
        }

        public string ID
        {
            get
            {
                return this.id;
            }
        }

        public string FinishName { get; set; }

        public int From { get; set; }

        public int To { get; set; }

        public string SuggestedFinishSize { get; set; }

        /// <summary>
        /// Uses the same range checks as the price band; the last test requires a non-empty
        /// SuggestedFinishSize, and From 5, To 3 fails before the size is read.
        /// </summary>
        public bool IsValid()
        {
            bool flag;
            if ((this.From == 0) || (this.To == 0))
            {
                flag = false;
            }
            else if (this.From > this.To)
            {
                flag = false;
            }
            else
            {
                flag = !string.IsNullOrEmpty(this.SuggestedFinishSize);
            }
            return flag;
        }
    }
}
