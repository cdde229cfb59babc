/*
 * A fixed, always-on-top tool window centred on screen, filled by one progress bar preset to 65;
 * its control name, icon resource key, form name and title are looked up by numeric id.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlgorithmProvider;
using Bootstrap;
using Bootstrap2;

namespace ProgressWindow
{
	internal class ProgressForm : Form
	{
		static ProgressForm()
		{
			Base64Codec.w65ov7siki();
			Initializer.kLjw4iIsCLsZtxc4lksN0j();
		}

		public ProgressForm()
		{
			// Runs before InitializeComponent, whose text lookups depend on it.
			ProgressForm.EnsureResourcesLoaded();
			Bootstrap2.Startup.ujyGiSVzQ1XCl();
			this.InitializeComponent();
		}

		internal static void EnsureResourcesLoaded()
		{
			Base64Codec.w65ov7siki();
		}

		internal static object GetText(int id)
		{
			return Base64Codec.L3hoFlcqP6(id);
		}

		protected override void Dispose(bool disposing)
		{
			// The null check lets Dispose work when components was never created.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ProgressForm));
			this.progressBar1 = new ProgressBar();
			this.SuspendLayout();
			this.progressBar1.Dock = DockStyle.Fill;
			this.progressBar1.Location = new Point(0, 0);
			this.progressBar1.Name = (string)ProgressForm.GetText(15680);
			this.progressBar1.Size = new Size(123, 10);
			this.progressBar1.TabIndex = 0;
			this.progressBar1.Value = 65;
			this.AutoScaleBaseSize = new Size(5, 13);
			this.ClientSize = new Size(123, 10);
			this.Controls.Add(this.progressBar1);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.Icon = (Icon)resources.GetObject((string)ProgressForm.GetText(15708));
			this.Name = (string)ProgressForm.GetText(15732);
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = Base64Codec.L3hoFlcqP6(15758);
			this.TopMost = true;
			this.ResumeLayout(false);
		}

		private Container components;

		public ProgressBar progressBar1;
	}
}
