using System;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Entities.Configuration;
using MonitorsPlus;

namespace FinishPricing
{
    internal partial class ColumnEditorForm : Form
    {
        #region  Listview Cell Editing
        private void OnCellEditStarting(object sender, BrightIdeasSoftware.CellEditEventArgs e)
        {
            if (e.Column == ErrorProvider || e.Column == FinishColumn || e.Column == StatusLabel ||
                e.Column == PriceTotalColumn || e.Column == TotalLabel)
            {
                MonitorsPlus.NumericUpDownTouchScreen.SetTouchScreenNumeric((NumericUpDown)e.Control, 0, 1000);
                MonitorsPlus.NumericUpDownTouchScreen.SetTouchScreenNumeric((NumericUpDown)e.Control, ex_NumericUpDownEvents_KeyPress);
            }
        }

        private void OnCellEditFinishing(object sender, BrightIdeasSoftware.CellEditEventArgs e)
        {
            if (Convert.ToString(e.Value) == Convert.ToString(e.NewValue))
            {
                return;
            }

            var finishConfig = (PlainFinishesConfig)CloneObject(GetFinishesConfig());

            if (e.Column == FinishColumn)
            {
                finishConfig.Prices.Find(p => p == (PlainFinishPrices)e.RowObject).FinishID = (int)e.NewValue;
            }
            else if (e.Column == StatusLabel)
            {
                finishConfig.Prices.Find(p => p == (PlainFinishPrices)e.RowObject).SizeID = (int)e.NewValue;
            }
            else if (e.Column == ErrorProvider)
            {
                finishConfig.Prices.Find(p => p == (PlainFinishPrices)e.RowObject).Price = (double)e.NewValue;
            }
            else if (e.Column == PriceTotalColumn)
            {
                finishConfig.Sizes.Find(p => p == (PlainFinishSizes)e.RowObject).ID = (int)e.NewValue;
            }
            else if (e.Column == TotalLabel)
            {
                finishConfig.Sizes.Find(p => p == (PlainFinishSizes)e.RowObject).FoldedID = (int)e.NewValue;
            }
            else if (e.Column == DiscountBox)
            {
                finishConfig.Sizes.Find(p => p == (PlainFinishSizes)e.RowObject).Name = Convert.ToString(e.NewValue);
            }

            if (!SaveFinishesConfig(finishConfig, false))
            {
                e.Cancel = true;
                return;
            }

            IsDirty = true;
        }

        private void OnCellEditValidating(object sender, BrightIdeasSoftware.CellEditEventArgs e)
        {
        }

        private void OnCellEditAborted(object sender, BrightIdeasSoftware.CellEditEventArgs e)
        {
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && PriceGroupColumn != null)
            {
                PriceGroupColumn.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
