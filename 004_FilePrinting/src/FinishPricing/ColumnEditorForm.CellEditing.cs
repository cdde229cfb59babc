/*
 * Handles in-place editing of the price and size list view cells in the column editor form. When
 * an edit starts, numeric cells get a touch-screen number editor. When it finishes, the new value
 * is written into a cloned configuration, checked with validateSizes, and then either refused or
 * used to mark the form dirty.
 */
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
            if (e.Column == pricesPriceColumn || e.Column == pricesFromColumn || e.Column == pricesToColumn ||
                e.Column == sizesFromColumn || e.Column == sizesToColumn)
            {
                // Caps these five numeric columns at 0–1000; the cast expects the list view to
                // supply a NumericUpDown editor for them.
                MonitorsPlus.NumericUpDownTouchScreen.SetTouchScreenNumeric((NumericUpDown)e.Control, 0, 1000);
                MonitorsPlus.NumericUpDownTouchScreen.SetTouchScreenNumeric((NumericUpDown)e.Control, ReplaceDecimalSeparatorKeyPress);
            }
        }

        private void OnCellEditFinishing(object sender, BrightIdeasSoftware.CellEditEventArgs e)
        {
            // Comparing the string forms skips unchanged edits, so retyping 5 as 5 neither runs
            // validation nor sets IsDirty.
            if (Convert.ToString(e.Value) == Convert.ToString(e.NewValue))
            {
                return;
            }

            // The new value goes onto the CloneObject copy, found by the edited row's ID, so
            // validateSizes checks the proposed configuration.
            var finishConfig = (PlainFinishesConfig)CloneObject(UpdateConfig());

            if (e.Column == pricesFromColumn)
            {
                finishConfig.Prices.Find(p => p.ID == ((PlainFinishPrices)e.RowObject).ID).From = (int)e.NewValue;
            }
            else if (e.Column == pricesToColumn)
            {
                finishConfig.Prices.Find(p => p.ID == ((PlainFinishPrices)e.RowObject).ID).To = (int)e.NewValue;
            }
            else if (e.Column == pricesPriceColumn)
            {
                finishConfig.Prices.Find(p => p.ID == ((PlainFinishPrices)e.RowObject).ID).Price = (double)e.NewValue;
            }
            else if (e.Column == sizesFromColumn)
            {
                finishConfig.Sizes.Find(p => p.ID == ((PlainFinishSizes)e.RowObject).ID).From = (int)e.NewValue;
            }
            else if (e.Column == sizesToColumn)
            {
                finishConfig.Sizes.Find(p => p.ID == ((PlainFinishSizes)e.RowObject).ID).To = (int)e.NewValue;
            }
            else if (e.Column == sizesSuggestedSizeColumn)
            {
                finishConfig.Sizes.Find(p => p.ID == ((PlainFinishSizes)e.RowObject).ID).SuggestedFinishSize = Convert.ToString(e.NewValue);
            }

            if (!validateSizes(finishConfig, false))
            {
                // Cancelling makes the list view drop the rejected value, so the cell keeps its
                // old content.
                e.Cancel = true;
                return;
            }

            // The form is marked dirty only after validation accepts the change.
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
