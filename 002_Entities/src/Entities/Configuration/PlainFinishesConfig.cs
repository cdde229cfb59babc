/*
 * Groups finish price bands and size suggestions; the constructor starts both lists empty, so
 * callers can add entries without null checks.
 */
namespace Entities.Configuration
{
    using Common;
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class PlainFinishesConfig
    {
        public List<PlainFinishPrices> Prices;
        public List<PlainFinishSizes> Sizes;

        public PlainFinishesConfig()
        {
            this.Prices = new List<PlainFinishPrices>();
            this.Sizes = new List<PlainFinishSizes>();
        }
    }
}
