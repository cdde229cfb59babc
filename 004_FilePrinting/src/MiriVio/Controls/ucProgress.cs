using System;
using System.Drawing;
using System.Windows.Forms;

namespace MiriVio.Controls
{
    /// <summary>
    /// A panel shown over the main window while files are loaded: a message, a progress bar and a
    /// button that asks the load to stop.
    /// </summary>
    internal class ucProgress : UserControl
    {
        private readonly Label messageLabel = new Label { Dock = DockStyle.Top, Height = 40, TextAlign = ContentAlignment.MiddleCenter };
        private readonly Button cancelButton = new Button { Text = "X", Dock = DockStyle.Right, Width = 40 };
        private volatile bool cancel;

        public ucProgress()
        {
            Size = new Size(420, 80);
            BorderStyle = BorderStyle.FixedSingle;
            ProgressIndicator = new ProgressBar { Dock = DockStyle.Fill };
            cancelButton.Click += (sender, e) => cancel = true;
            Controls.Add(ProgressIndicator);
            Controls.Add(cancelButton);
            Controls.Add(messageLabel);
            Visible = false;
        }

        public ProgressBar ProgressIndicator { get; }

        /// <summary>True once the user has asked the load to stop.</summary>
        public bool Cancel => cancel;

        public string Message
        {
            get => messageLabel.Text;
            set => messageLabel.Text = value;
        }

        public void StartProgress()
        {
            cancel = false;
            if (Parent != null)
            {
                Location = new Point((Parent.ClientSize.Width - Width) / 2, (Parent.ClientSize.Height - Height) / 2);
            }
            Visible = true;
            BringToFront();
        }

        public void EndProgress()
        {
            Visible = false;
        }
    }
}
