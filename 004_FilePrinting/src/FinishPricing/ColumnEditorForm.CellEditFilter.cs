/*
 * Checks a finish-size entry against the row being edited, taking that row from the ObjectListView
 * cell-edit arguments in EditArgs.
 */
using BrightIdeasSoftware;
using System.Windows.Forms;

#nullable disable
namespace FinishPricing;

internal partial class ColumnEditorForm : Form
{
    private sealed partial class CellEditFilter
    {
        /// <summary>
        /// Passes both the given entry and the edited row through SingletonHolder116.Invoke with
        /// Instance06, then combines the two results with JuniperHolder.Invoke and Secondary.
        /// </summary>
        internal bool MatchesEditedRow(Entities.Configuration.PlainFinishSizes p) => JuniperHolder.Invoke(SingletonHolder116.Invoke(p, SingletonHolder116.Instance06), SingletonHolder116.Invoke((Entities.Configuration.PlainFinishSizes)GetRowObject(EditArgs), SingletonHolder116.Instance06), JuniperHolder.Secondary);

        /// <summary>
        /// The direct cast throws InvalidCastException unless the argument is CellEditEventArgs.
        /// </summary>
        internal static object GetRowObject(object a) => ((CellEditEventArgs)a).RowObject;
    }
}
