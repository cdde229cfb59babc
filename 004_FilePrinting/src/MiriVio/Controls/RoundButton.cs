using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MiriVio.Controls
{
    /// <summary>
    /// A button drawn as a circle (an ellipse in its bounds).
    /// </summary>
    internal class RoundButton : Button
    {
        public RoundButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            GraphicsPath path = new GraphicsPath();
            path.AddEllipse(0, 0, Width, Height);
            Region = new System.Drawing.Region(path);
        }
    }
}
