using System.Windows.Forms;

namespace CORE.Library.UI
{
    /// <summary>
    /// Base of the library's dialogs: a white header strip across the top holding the horizontal
    /// logo. Subclasses place their content below it, from y = 42.
    /// </summary>
    public class StandardForm : Form
    {
        private PictureBox header;

        public StandardForm()
        {
            this.header = new PictureBox();
            this.header.BackColor = System.Drawing.Color.White;
            this.header.Dock = DockStyle.Top;
            this.header.Height = 36;
            this.header.Image = Properties.Resources.CORE_logo_horizontal;
            this.header.Name = "header";
            this.header.SizeMode = PictureBoxSizeMode.Zoom;
            this.Controls.Add(this.header);
        }
    }
}
