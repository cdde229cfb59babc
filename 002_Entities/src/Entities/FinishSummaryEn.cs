/*
 * Holds one priced summary line with a type and size, and a total derived from price and quantity.
 */
namespace Entities {
    public class FinishSummaryEn {
        public string ID { get; } = Common.CommonMethods.GetNewGuid();
        public string Type { get; set; }
        public string Size { get; set; }
        public double Price { get; set; }
        public int Quantity { get; set; }

        public double TotalPrice {
            get {
                // Recomputed on every read, e.g. 2.5 × 4 gives 10.
                return Price*Quantity;
            }
        }
    }
}
