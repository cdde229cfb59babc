using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace App.UI
{
    internal class MainForm : Form
    {
        static MainForm()
        {
            MainForm.InitializeStatics();
        }

        public MainForm()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ResourceManager resources = new ResourceManager(typeof(MainForm));
            this.progressBar1 = new ProgressBar();
            this.SuspendLayout();
            this.progressBar1.Dock = DockStyle.Fill;
            this.progressBar1.Location = new Point(0, 0);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(123, 10);
            this.progressBar1.TabIndex = 0;
            this.progressBar1.Value = 65;
            this.Size = new Size(5, 13);
            base.ClientSize = new Size(123, 10);
            base.Controls.Add(this.progressBar1);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = ((Icon)resources.GetObject("$this.Icon"));
            base.Name = (string)MainForm.GetString(15374);
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Calcule sıfır CD.K ";
            base.ResizeRedraw = true;
            this.ResumeLayout(false);
        }

        internal static void InitializeStatics()
        {
            StringTable.ResourceStrings.N9LlS7m1W();
        }

        internal static object GetString(int e)
        {
            return StringTable.ResourceStrings.gcp35EjFS(e);
        }

        private IContainer components;

        public ProgressBar progressBar1;
    }
}
