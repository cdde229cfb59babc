using System.Windows.Forms;

namespace PrintSummary
{
    internal class PrintSummaryForm : Form
    {
    }
}
