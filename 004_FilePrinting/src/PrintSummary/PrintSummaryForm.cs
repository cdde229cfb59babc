using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Entities;

namespace PrintSummary
{
    /// <summary>
    /// The print summary of the list in the main window: for black and white and for colour, the one- and
    /// two-sided pages with their prices, and the price of the whole job.
    /// </summary>
    internal class PrintSummaryForm : Form
    {
        public PrintSummaryForm()
        {
            FilePrinting.MainForm main = Application.OpenForms.OfType<FilePrinting.MainForm>().FirstOrDefault();
            List<PrintingSummaryEn> summary = main == null ? new List<PrintingSummaryEn>() : main.PrintSummary;
            var rows = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, DataSource = summary };
            var total = new Label { Dock = DockStyle.Bottom, Text = summary.Sum(row => row.TotalPrice).ToString("0.00") };
            Controls.Add(rows);
            Controls.Add(total);
            Text = "Print summary";
            ClientSize = new System.Drawing.Size(640, 200);
        }
    }
}
