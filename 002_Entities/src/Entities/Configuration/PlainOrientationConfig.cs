/*
 * Describes one orientation change with a Cols by Rows grid, an identifier fixed at construction,
 * and a pages-per-page count derived from the grid.
 */
namespace Entities.Configuration
{
    using Common;
    using System;

    [Serializable]
    public class PlainOrientationConfig
    {
        private readonly string id;

        public PlainOrientationConfig()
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

        public PlainOrientationEnum OriginalOrientation { get; set; }

        /// <summary>
        /// Not stored: each read returns Cols times Rows, so 2 columns and 3 rows give 6, and a
        /// zero in either gives 0.
        /// </summary>
        public int Pagesperpage
        {
            get
            {
                int pap = 0;
                if (!string.IsNullOrEmpty(this.Cols.ToString()) && !string.IsNullOrEmpty(this.Rows.ToString()))
                {
                    pap = this.Cols * this.Rows;
                }
                return pap;
            }
        }

        public int Cols { get; set; }

        public int Rows { get; set; }

        public PlainOrientationEnum DestinationOrientation { get; set; }
    }
}
