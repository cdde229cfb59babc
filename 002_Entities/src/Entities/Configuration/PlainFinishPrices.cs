/*
 * Holds one price band for a finish: a From–To range with a price, given an identifier at
 * construction and checked by IsValid.
 */
namespace Entities.Configuration
{
    using Common;
    using System;

    [Serializable]
    public class PlainFinishPrices
    {
        public PlainFinishPrices()
        {
            this.ID = CommonMethods.GetNewGuid();
        }

        public string ID { get; }

        public string FinishName { get; set; }

        public int From { get; set; }

        public int To { get; set; }

        public double Price { get; set; }

        /// <summary>
        /// Rejects a zero bound or a reversed range before it looks at the price; e.g. From 1, To
        /// 10, Price 0 returns false, while Price 2.5 returns true.
        /// </summary>
        public bool IsValid()
        {
            bool finishedRight;
            if ((this.From == 0) || (this.To == 0))
            {
                finishedRight = false;
            }
            else if (this.From > this.To)
            {
                finishedRight = false;
            }
            else
            {
                finishedRight = (this.Price != 0);
            }
            return finishedRight;
        }
    }
}
