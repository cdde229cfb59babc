/*
 * Builds the print-summary grid and its page and price labels from the files listed in the file
 * view. BuildSummary filters those files and sums four page counts onto a PriceRangeEvaluator. It
 * adds at most one black-and-white row and one color row, and gives each row per-page prices,
 * either from locked fallback fields or from a price-list range lookup. It then binds the rows to
 * the summary view and fills the page-count labels. It ends by calling ComputePriceTotals, which
 * reads the bound rows back, fills the price labels and calls SaveJob, so price totals always
 * reflect the rows just built.
 */
namespace FilePrinting
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using Entities;
    using Entities.Configuration;

    using BrightIdeasSoftware;

    internal partial class MainForm
        : Form
    {
        /// <summary>
        /// Rebuilds the summary rows from scratch on each call, then chains into ComputePriceTotals
        /// whether or not any rows were built.
        /// </summary>
        private void BuildSummary()
        {
            this.UpdateItemCount(null);

            // Resets the four page labels to resource text 182 first, so they keep that text when
            // the file view has no object source and the block below is skipped.
            LarchHolder.Invoke(this.bwOneSidedPagesLabel, (string)GetResourceByIndex(182), LarchHolder.TextSlot);
            LarchHolder.Invoke(this.bwTwoSidedPagesLabel, (string)GetResourceByIndex(182), LarchHolder.TextSlot);
            LarchHolder.Invoke(this.colorOneSidedPagesLabel, Localization.StringTable.hlkq7NtrdK(182), LarchHolder.TextSlot);
            LarchHolder.Invoke(this.colorTwoSidedPagesLabel, (string)GetResourceByIndex(182), LarchHolder.TextSlot);

            // Tests only that the object source and Items are non-null, not that they hold
            // anything. An empty file list still enters the block, builds no rows and writes
            // formatted zero totals to the labels.
            bool hasItems = GetObjects(this.fileListView) != null ? ((ObjectListView)this.fileListView).Items != null : false;

            if (hasItems)
            {
                PriceRangeEvaluator evaluator = new PriceRangeEvaluator();

                // Clears the summary view's items and detaches its source before new rows are
                // built, so rows from a previous call are never mixed with the new ones.
                SingletonHolder013.Run(GetItems(this.summaryListView), SingletonHolder013.ItemsAction);
                SetObjectsSource(this.summaryListView, null);

                List<PrintingSummaryEn> sourceList = new List<PrintingSummaryEn>();

                // Only files passing HasPrimaryFlag feed any of the four sums below; the rest are
                // ignored by the whole summary.
                List<FileEn> list = ((IEnumerable)GetObjects(this.fileListView)).Cast<FileEn>().ToList<FileEn>()
                    .Where(DelegateCache.Instance.HasPrimaryFlag).ToList<FileEn>();

                // Each sum uses its own filter and per-file function. MinPrice and MinOffset
                // become the black-and-white row's one- and two-sided pages, and MaxPrice and
                // MaxOffset become the color row's, despite the field names.
                evaluator.MinPrice = list.Where(DelegateCache.Instance.IsPrintable)
                    .Sum(new Func<FileEn, int>(CalculatePageCount));
                evaluator.MinOffset = list.Where(DelegateCache.Instance.IsNotStandardType)
                    .Sum(new Func<FileEn, int>(CalculateCopyTotal));
                evaluator.MaxPrice = list.Where(DelegateCache.Instance.IsEligibleForPrint)
                    .Sum(new Func<FileEn, int>(CalculateSheetUsage));
                evaluator.MaxOffset = list.Where(DelegateCache.Instance.IsNonDefaultType)
                    .Sum(new Func<FileEn, int>(CalculatePrintArea));

                // A row is added only when its pair of counts totals at least 1. For example, with
                // sums 0, 0, 3 and 0, only the color row exists, and later steps that filter for
                // black-and-white rows find nothing.
                bool showBW = evaluator.MinPrice + evaluator.MinOffset >= 1;

                if (showBW)
                {
                    PrintingSummaryEn PSE = new PrintingSummaryEn();

                    SingletonHolder051.Invoke(PSE, Entities.Enums.PrinterTypeEnum.BN, SingletonHolder051.Instance01);
                    ControlPropertySetter.Invoke(PSE, evaluator.MinPrice, ControlPropertySetter.OneFacePages);
                    ControlPropertySetter.Invoke(PSE, evaluator.MinOffset, ControlPropertySetter.TwoFacesPages);

                    sourceList.Add(PSE);
                }

                // Same rule as the black-and-white row, applied to the color pair.
                bool showColor = evaluator.MaxPrice + evaluator.MaxOffset >= 1;

                if (showColor)
                {
                    PrintingSummaryEn PSE = new PrintingSummaryEn();

                    SingletonHolder051.Invoke(PSE, Entities.Enums.PrinterTypeEnum.Color, SingletonHolder051.Instance01);
                    ControlPropertySetter.Invoke(PSE, evaluator.MaxPrice, ControlPropertySetter.OneFacePages);
                    ControlPropertySetter.Invoke(PSE, evaluator.MaxOffset, ControlPropertySetter.TwoFacesPages);

                    sourceList.Add(PSE);
                }

                // A locked fallback price is used only when it is non-zero. When the box is
                // checked but fallbackPriceSingle is 0.0, the value still comes from the
                // price-list lookup. The range predicates passed to Find are methods of the
                // evaluator whose counts were stored above.
                if (ControlActions.GetOption(this.lockPricesCheckBox, ControlActions.CheckBoxState) && this.fallbackPriceSingle != 0.0)
                {
                    evaluator.FirstSummaryValue = this.fallbackPriceSingle;
                }
                else
                {
                    evaluator.FirstSummaryValue = LichenHolder.GetRangePrice(
                        SingletonHolder042.Invoke(
                            PriceListProvider.Invoke(Helper.Prices, PriceListProvider.Instance).Find(DelegateCache.Instance.IsBlackAndWhitePricesForOneSided),
                            SingletonHolder042.Instance).Find(evaluator.IsInRangeA),
                        LichenHolder.Slot1);
                }

                if (ControlActions.GetOption(this.lockPricesCheckBox, ControlActions.CheckBoxState) && this.fallbackPriceDouble != 0.0)
                {
                    evaluator.SecondSummaryValue = this.fallbackPriceDouble;
                }
                else
                {
                    evaluator.SecondSummaryValue = LichenHolder.GetRangePrice(
                        SingletonHolder042.Invoke(
                            PriceListProvider.Invoke(Helper.Prices, PriceListProvider.Instance).Find(DelegateCache.Instance.IsBlackAndWhitePricesForTwoSided),
                            SingletonHolder042.Instance).Find(evaluator.IsInRangeB),
                        LichenHolder.Slot2);
                }

                // Same lock-or-lookup choice as the two branches above, written as conditional
                // expressions for the color one- and two-sided prices.
                evaluator.ThirdSummaryValue = ControlActions.GetOption(this.lockPricesCheckBox, ControlActions.CheckBoxState) && this.fallbackPriceMulti != 0.0 ?
                    this.fallbackPriceMulti :
                    LichenHolder.GetRangePrice(
                        SingletonHolder042.Invoke(
                            PriceListProvider.Invoke(Helper.Prices, PriceListProvider.Instance).Find(DelegateCache.Instance.IsColorPricesForOneSided),
                            SingletonHolder042.Instance).Find(evaluator.IsInRangeC),
                        LichenHolder.Slot1);

                evaluator.FourthSummaryValue = ControlActions.GetOption(this.lockPricesCheckBox, ControlActions.CheckBoxState) && this.fallbackPriceExtra != 0.0 ?
                    this.fallbackPriceExtra :
                    LichenHolder.GetRangePrice(
                        SingletonHolder042.Invoke(
                            PriceListProvider.Invoke(Helper.Prices, PriceListProvider.Instance).Find(DelegateCache.Instance.IsColorPricesForTwoSided),
                            SingletonHolder042.Instance).Find(evaluator.IsInRangeD),
                        LichenHolder.Slot2);

                // Runs only after all four price values are set on the evaluator. Black-and-white
                // rows go through ApplySummaryPair and color rows through ApplySummaryValues.
                sourceList.Where(DelegateCache.Instance.IsBlackAndWhiteRowToPrice).ToList<PrintingSummaryEn>()
                    .ForEach(evaluator.ApplySummaryPair);
                sourceList.Where(DelegateCache.Instance.IsColorRowToPrice).ToList<PrintingSummaryEn>()
                    .ForEach(evaluator.ApplySummaryValues);

                // Binds the finished rows, which ComputePriceTotals reads back from the view
                // rather than from this local list.
                SetListObjects(this.summaryListView, sourceList);

                // Each page label gets the sum for its kind of row, so a label whose row was not
                // added shows a formatted zero instead of resource text 182.
                int total = sourceList.Where(DelegateCache.Instance.IsBlackAndWhiteRowForOneSidedPages)
                    .Sum(new Func<PrintingSummaryEn, int>(DelegateCache.Instance.GetOneSidedPages));
                LarchHolder.Invoke(this.bwOneSidedPagesLabel, IntegerFormatter.Invoke(ref total, IntegerFormatter.Total), LarchHolder.TextSlot);

                total = sourceList.Where(DelegateCache.Instance.IsBlackAndWhiteRowForTwoSidedPages)
                    .Sum(new Func<PrintingSummaryEn, int>(DelegateCache.Instance.GetTwoSidedPages));
                LarchHolder.Invoke(this.bwTwoSidedPagesLabel, IntegerFormatter.Invoke(ref total, IntegerFormatter.Total), LarchHolder.TextSlot);

                total = sourceList.Where(DelegateCache.Instance.IsColorRowForOneSidedPages)
                    .Sum(new Func<PrintingSummaryEn, int>(DelegateCache.Instance.GetColorOneSidedPages));
                LarchHolder.Invoke(this.colorOneSidedPagesLabel, IntegerFormatter.Invoke(ref total, IntegerFormatter.Total), LarchHolder.TextSlot);

                total = sourceList.Where(DelegateCache.Instance.IsColorRowForTwoSidedPages)
                    .Sum(new Func<PrintingSummaryEn, int>(DelegateCache.Instance.GetColorTwoSidedPages));
                LarchHolder.Invoke(this.colorTwoSidedPagesLabel, IntegerFormatter.Invoke(ref total, IntegerFormatter.Total), LarchHolder.TextSlot);
            }

            // Runs even when the file view had no source, so the price labels are reset on every
            // rebuild.
            this.ComputePriceTotals();
        }

        /// <summary>
        /// Takes its numbers only from the rows bound to summaryListView, so it must follow the
        /// SetListObjects call in BuildSummary to show current prices.
        /// </summary>
        private void ComputePriceTotals()
        {
            LarchHolder.Invoke(this.bwPriceLabel, (string)GetResourceByIndex(182), LarchHolder.TextSlot);
            LarchHolder.Invoke(this.colorPriceLabel, (string)GetResourceByIndex(182), LarchHolder.TextSlot);
            LarchHolder.Invoke(this.totalPriceLabel, (string)GetResourceByIndex(182), LarchHolder.TextSlot);

            // Same non-null test as in BuildSummary. Until it passes, the three price labels keep
            // resource text 182 and no save happens.
            bool hasItems = GetObjects(this.summaryListView) != null ? ((ObjectListView)this.summaryListView).Items != null : false;

            if (hasItems)
            {
                // The overall total is passed to GarnetHolder with 2 digits and away-from-zero
                // midpoint rounding. The two per-kind totals below are formatted without that
                // step, so they can differ from the overall total in their last digits.
                double value = GarnetHolder.Invoke(
                    ((ObjectListView)this.summaryListView).Objects.Cast<PrintingSummaryEn>().ToList<PrintingSummaryEn>()
                        .Sum(new Func<PrintingSummaryEn, double>(DelegateCache.Instance.GetTotalPrice)),
                    2, MidpointRounding.AwayFromZero, GarnetHolder.Instance);
                LarchHolder.Invoke(this.totalPriceLabel, SingletonHolder007.Invoke(ref value, SingletonHolder007.Instance), LarchHolder.TextSlot);

                // Filters the bound rows to black-and-white rows and sums their prices through a
                // separate getter from the one used for the overall total.
                value = ((IEnumerable)GetObjects(this.summaryListView)).Cast<PrintingSummaryEn>().ToList<PrintingSummaryEn>()
                    .Where(DelegateCache.Instance.IsBlackAndWhiteRowForPrice)
                    .Sum(new Func<PrintingSummaryEn, double>(DelegateCache.Instance.GetBlackAndWhiteTotalPrice));
                LarchHolder.Invoke(this.bwPriceLabel, SingletonHolder007.Invoke(ref value, SingletonHolder007.Instance), LarchHolder.TextSlot);

                value = ((IEnumerable)GetObjects(this.summaryListView)).Cast<PrintingSummaryEn>().ToList<PrintingSummaryEn>()
                    .Where(DelegateCache.Instance.IsColorRowForPrice)
                    .Sum(new Func<PrintingSummaryEn, double>(DelegateCache.Instance.GetColorTotalPrice));
                LarchHolder.Invoke(this.colorPriceLabel, SingletonHolder007.Invoke(ref value, SingletonHolder007.Instance), LarchHolder.TextSlot);

                // Saves only after the labels are filled, and only when the summary view had a
                // non-null source.
                this.SaveJob(null, null);
            }
        }
    }
}
