/*
 * Shows a dialog for choosing a print job. On load it reads job references from the configured job
 * list file and fills the lower list with them. Picking a job fills the upper list with that job's
 * files, grouped by binding when any file has one. Picking a file drives the PDF preview, and the
 * page buttons and pagination event keep the page text box current. SelectedJob tracks the chosen
 * job and is left as it stands when Accept closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BrightIdeasSoftware;
using DocumentConversion;
using DocumentPreview;
using PdfPreview;

namespace JobListPrinting
{
    internal partial class JobListForm : Form
    {
        /// <summary>
        /// Set from pdfPreviewIn in Load, so preview and page handlers depend on Load having run
        /// first.
        /// </summary>
        private IPdfPreviewView previewView;
        /// <summary>
        /// Reset to null on every job-list selection change, then set to the newly selected job.
        /// </summary>
        internal Entities.JobEn SelectedJob;

        public JobListForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resolves captions, aspect names and messages from the string table by numeric id; the
        /// designer code calls it too.
        /// </summary>
        internal static string LookupString(int id)
        {
            return Localization.StringTable.GetString(id);
        }

        private void FinishForm_Load(object sender, EventArgs e)
        {
            this.Icon = MiriVio.Properties.Resources.printer;
            previewView = pdfPreviewIn;

            string configurationFile = Convert.ToString(Entities.Configuration.Helper.GeneralConfiguration.JobListFile);

            // Setting Cancel and closing from Load ends the dialog before either list is filled.
            if (!File.Exists(configurationFile))
            {
                this.DialogResult = DialogResult.Cancel;
                MessageBox.Show(LookupString(1404));
                Close();
                return;
            }

            string[] finish = File.ReadAllLines(configurationFile);
            List<Entities.JobEn> jobs = new List<Entities.JobEn>();

            foreach (string p in finish)
            {
                // Each line is split with a pattern from the string table, and only the first
                // field is passed to ReadJob as the job reference.
                string[] splitData = Regex.Split(p, LookupString(1458));

                if (splitData.Length == 0)
                    continue;

                // A line whose job can't be read is skipped silently, so one bad entry doesn't
                // stop the others from loading.
                try
                {
                    jobs.Add((Entities.JobEn)DocumentConverter.ReadJob(splitData[0]));
                }
                catch
                {
                }
            }

            // Zero readable jobs takes the same cancel path as a missing file.
            bool showEmpties = jobs.Count == 0;

            if (showEmpties)
            {
                this.DialogResult = DialogResult.Cancel;
                MessageBox.Show(LookupString(1404));
                Close();
                return;
            }

            lvCenter.SetObjects(jobs);

            // Sorting on olvColumn15 descending before selecting index 0 makes the top row of that
            // order the first job shown.
            lvCenter.PrimarySortColumn = olvColumn15;
            lvCenter.PrimarySortOrder = SortOrder.Descending;
            lvCenter.Sort();

            lvCenter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);

            // Selecting a row raises lvCenter_SelectedIndexChanged, which fills the file list and,
            // through it, the preview.
            lvCenter.SelectedIndex = 0;
            lvCenter.EnsureVisible(0);
            lvCenter.Focus();

            this.previewView.OnPagination += new EventHandler(this.pdfPreviewIn_OnPagination);
        }

        private void lvIn_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowSelectedFile();
        }

        private void ShowSelectedFile()
        {
            previewView.Clear();
            txtPage.Text = "";

            if (lvIn.SelectedObject == null)
                return;

            Entities.FileEn file = (Entities.FileEn)lvIn.SelectedObject;
            previewView.ShowPdfPreview(file, 1);
            txtPage.Text = string.Concat(LookupString(1472), file.Pages);
        }

        private void lvCenter_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedJob = null;

            if (lvCenter.SelectedObject == null)
                return;

            // An empty selection returns before this point, so the previous job's files stay
            // listed while SelectedJob is null.
            lvIn.Items.Clear();
            lvIn.Objects = null;
            previewView.Clear();

            SelectedJob = (Entities.JobEn)lvCenter.SelectedObject;

            if (SelectedJob.Files.Count == 0)
                return;

            lvIn.SetObjects(SelectedJob.Files);
            lvIn.ShowGroups = false;

            // Column sorting is turned off, so header clicks don't reorder the file rows.
            foreach (OLVColumn column in lvIn.Columns)
                column.Sortable = false;

            // Groups are built only when at least one file has a BindingID. The group column is
            // never added to the list; it only supplies the key and the title via GetGroupTitle.
            if (SelectedJob.Files.Find(f => !string.IsNullOrEmpty(f.BindingID)) != null)
            {
                OLVColumn groupColumn = new OLVColumn();
                lvIn.ShowGroups = true;
                groupColumn.Sortable = true;
                groupColumn.GroupKeyGetter = rowObject => ((Entities.FileEn)rowObject).BindingID;
                groupColumn.GroupKeyToTitleConverter = GetGroupTitle;
                lvIn.BuildGroups(groupColumn, SortOrder.None);
                lvIn.Sort(groupColumn, SortOrder.Ascending);
            }

            // Selecting the first row raises lvIn_SelectedIndexChanged, which previews that file
            // at page 1.
            lvIn.SelectedIndex = 0;
            lvIn.EnsureVisible(0);
            lvIn.Focus();
        }

        /// <summary>
        /// Opens the full preview at the current page with every listed file; any files the dialog
        /// returns in SelectedFiles are then removed from this list.
        /// </summary>
        private void pdfPreviewIn_Click(object sender, EventArgs e)
        {
            if (lvIn.SelectedObject == null)
                return;

            Entities.FileEn file = (Entities.FileEn)lvIn.SelectedObject;
            PdfPreviewForm previewForm = new PdfPreviewForm(file, previewView.CurrentPage, lvIn.Objects.Cast<Entities.FileEn>().ToList());
            previewForm.ShowDialog();

            if (previewForm.SelectedFiles.Count > 0)
                lvIn.RemoveObjects(previewForm.SelectedFiles);

            previewForm.Dispose();
        }

        /// <summary>
        /// Rebuilds the "current, separator, total" text from the control's own page count whenever
        /// it paginates.
        /// </summary>
        private void pdfPreviewIn_OnPagination(object sender, EventArgs e)
        {
            txtPage.Text = string.Concat(previewView.CurrentPage, LookupString(1484), previewView.TotalPages);
        }

        /// <summary>
        /// The page buttons display the total from the selected file's Pages, not from the control.
        /// </summary>
        private void btnPreviousPage_Click(object sender, EventArgs e)
        {
            if (lvIn.SelectedObject == null)
                return;

            previewView.PreviousPage();
            txtPage.Text = string.Concat(previewView.CurrentPage, LookupString(1484), ((Entities.FileEn)lvIn.SelectedObject).Pages);
        }

        private void btnNextPage_Click(object sender, EventArgs e)
        {
            if (lvIn.SelectedObject == null)
                return;

            Entities.FileEn file = (Entities.FileEn)lvIn.SelectedObject;

            // Stops at the file's last page: with TotalPages 4 and CurrentPage 4, nothing happens.
            if (previewView.CurrentPage >= file.TotalPages)
                return;

            previewView.NextPage();
            txtPage.Text = string.Concat(previewView.CurrentPage, LookupString(1484), file.Pages);
        }

        private void btnFirstPage_Click(object sender, EventArgs e)
        {
            if (lvIn.SelectedObject == null)
                return;

            previewView.FirstPage();
            txtPage.Text = string.Concat(previewView.CurrentPage, LookupString(1484), ((Entities.FileEn)lvIn.SelectedObject).Pages);
        }

        private void btnLastPage_Click(object sender, EventArgs e)
        {
            if (lvIn.SelectedObject == null)
                return;

            previewView.LastPage();
            txtPage.Text = string.Concat(previewView.CurrentPage, LookupString(1484), ((Entities.FileEn)lvIn.SelectedObject).Pages);
        }

        /// <summary>
        /// The position is taken from lvIn.Objects order and moves one step, so the first file
        /// stays put; setting SelectedIndex re-runs ShowSelectedFile.
        /// </summary>
        private void btnPreviousFile_Click(object sender, EventArgs e)
        {
            if (lvIn.SelectedObject == null)
                return;

            List<Entities.FileEn> files = lvIn.Objects.Cast<Entities.FileEn>().ToList();
            int index = files.IndexOf((Entities.FileEn)lvIn.SelectedObject);

            if (index == 0)
                return;

            lvIn.SelectedIndex = index - 1;
            lvIn.EnsureVisible(index - 1);
        }

        private void btnNextFile_Click(object sender, EventArgs e)
        {
            if (lvIn.SelectedObject == null)
                return;

            List<Entities.FileEn> files = lvIn.Objects.Cast<Entities.FileEn>().ToList();
            int index = files.IndexOf((Entities.FileEn)lvIn.SelectedObject);

            // On the last file, for example index 2 of 3 files, the move is skipped.
            if (index >= files.Count - 1)
                return;

            lvIn.SelectedIndex = index + 1;
            lvIn.EnsureVisible(index + 1);
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Files without a binding share an empty key and get an empty title.
        /// </summary>
        private string GetGroupTitle(object groupKey)
        {
            if (string.IsNullOrEmpty(Convert.ToString(groupKey)))
                return string.Empty;

            // Only copies of files with Print set count: printed files with 3 and 2 copies plus an
            // unprinted one with 5 give 5.
            int copies = lvIn.Objects.Cast<Entities.FileEn>().ToList()
                .Where(f => f.BindingID == Convert.ToString(groupKey) && f.Print)
                .Sum(f => f.Copies);

            // The group's finish is the BindingType of the first listed file with that key; with
            // the copy count, it selects the suggested size and price shown in the title.
            string finish = lvIn.Objects.Cast<Entities.FileEn>().ToList()
                .Find(f => f.BindingID == Convert.ToString(groupKey)).BindingType;

            return string.Format(LookupString(2540), new object[]
            {
                finish,
                copies,
                Entities.Configuration.Helper.FinishesConfiguration.GetSuggestedFinishSize(finish, copies),
                Entities.Configuration.Helper.FinishesConfiguration.GetBindingPrice(finish, copies)
            });
        }
    }
}
