using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DocumentPreview;
using Entities;
using iTextSharp.text;
using LineListEditor;
using Xunit;
using static FilePrinting.Tests.Forms;

namespace FilePrinting.Tests
{
    public class PreviewFormsTests
    {
        [Fact]
        public void PreviewPagesThroughFilesAndTakesOutThePrintedOne()
        {
            string first = FileEnTests.MakePdf(PageSize.A4, PageSize.A4, PageSize.A4), second = FileEnTests.MakePdf(PageSize.A4.Rotate());
            var files = new List<FileEn> { new FileEn(first, first), new FileEn(second, second) };
            using (var form = new PdfPreviewForm(files[0], 1, files))
            {
                form.Show();
                var pages = Field<TextBox>(form, "txtPages");
                Field<Button>(form, "btnNextPage").PerformClick();
                Field<Button>(form, "btnLastPage").PerformClick();
                Assert.StartsWith("3", pages.Text);
                Assert.EndsWith("3", pages.Text);

                Field<Button>(form, "btnNextFile").PerformClick();
                Assert.EndsWith("1", pages.Text);

                Field<MiriVio.Controls.RoundButton>(form, "btnDelete").PerformClick();
                Assert.Equal(new[] { second }, form.SelectedFiles.ConvertAll(f => f.InternalFilePath));
                Assert.Single(files);
            }
        }

        [Fact]
        public void LineListAcceptsExistingFilesOfSupportedTypes()
        {
            string pdf = FileEnTests.MakePdf(PageSize.A4);
            using (var form = new LineListForm(new List<string> { Path.GetExtension(pdf) }))
            {
                form.Show();
                Field<TextBox>(form, "linesTextBox").Text = pdf;
                Field<Button>(form, "okButton").PerformClick();

                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(new[] { pdf }, form.ResultLines);
            }
        }
    }
}

namespace FilePrinting.Tests
{
    public class JobListFormTests
    {
        [Fact]
        public void ListsSavedJobsAndGroupsTheChosenJobsFilesByFinish()
        {
            string first = FileEnTests.MakePdf(PageSize.A4), second = FileEnTests.MakePdf(PageSize.A4, PageSize.A4);
            var job = new JobEn { Copies = 2, Files = new List<FileEn> { new FileEn(first, first) { BindingID = "B1" }, new FileEn(second, second) } };
            string jobFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            File.WriteAllText(jobFile, Common.CommonMethods.Serialize(job));
            string list = Path.GetTempFileName();
            File.WriteAllText(list, jobFile);
            Entities.Configuration.Helper.GeneralConfiguration.JobListFile = list;

            using (var form = new JobListPrinting.JobListForm())
            {
                form.Show();
                var files = (BrightIdeasSoftware.ObjectListView)form.GetType().GetField("lvIn", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

                Assert.Equal(2, form.SelectedJob.Copies);
                Assert.Equal(2, files.Items.Count);
                Assert.True(files.ShowGroups);
                form.GetType().GetMethod("btnAccept_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, null });
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }
    }
}

namespace FilePrinting.Tests
{
    public class InputDialogTests
    {
        [Fact]
        public void PasswordPromptNamesTheFileHidesTheTextAndReturnsIt()
        {
            using (var dialog = new InputDialogs.InputDialog("/tmp/jobs/locked.pdf"))
            {
                dialog.Show();
                var text = Field<TextBox>(dialog, "textBoxValue");
                Assert.Equal("locked.pdf", Field<Label>(dialog, "labelPrompt").Text);
                Assert.True(text.UseSystemPasswordChar);

                Field<Button>(dialog, "buttonOther").PerformClick();
                Assert.False(text.UseSystemPasswordChar);

                text.Text = "secret";
                Field<Button>(dialog, "buttonOK").PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal("secret", dialog.EnteredText);
            }
        }
    }
}

namespace FilePrinting.Tests
{
    public class AboutFormTests
    {
        [Fact]
        public void AcceptedEulaIsStoredForTheNextStart()
        {
            using (var form = new MiriVio.Help.AboutForm(false))
            {
                form.Show();
                Forms.Field<CheckBox>(form, "eulaCheckBox").Checked = true;
                Forms.Field<Button>(form, "okButton").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            MiriVio.Properties.Settings.Default.Reload();
            Assert.Equal(Localization.StringTable.GetString(3206), MiriVio.Properties.Settings.Default[Common.CommonKeys.EULA]);
        }
    }
}
