using BrightIdeasSoftware;
using System.Windows.Forms;

#nullable disable
namespace FinishPricing;

internal partial class ColumnEditorForm : Form
{
    private sealed partial class CellEditFilter
    {
        internal bool MatchesEditedRow(Entities.Configuration.PlainFinishSizes p) => JuniperHolder.ryXGpoxEI(SingletonHolder116.ryXGpoxEI(p, SingletonHolder116.Instance06), SingletonHolder116.ryXGpoxEI((Entities.Configuration.PlainFinishSizes)GetRowObject(EditArgs), SingletonHolder116.Instance06), JuniperHolder.Secondary);

        internal static object GetRowObject(object a) => ((CellEditEventArgs)a).RowObject;
    }
}
