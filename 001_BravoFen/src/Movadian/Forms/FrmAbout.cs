/*
 * Builds a fixed-size About dialog entirely in code: a zoomed logo across the top, the product
 * name and version centred below it, and a close button at the bottom.
 */
using BravoFen.Movadian.Tools;
using System.Windows.Forms;

namespace BravoFen.Movadian.Forms
{
    /// <summary>
    /// The program's name, logo and version.
    /// </summary>
    public class FrmAbout : FrmBase
    {
        private Label lblVersion;

        public FrmAbout()
        {
            Text = "درباره ما";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(360, 200);
            var picture = new PictureBox { Image = Properties.Resources.logonomy_1701510319689, SizeMode = PictureBoxSizeMode.Zoom, Dock = DockStyle.Top, Height = 90 };
            lblVersion = new Label { Text = Application.ProductName + "\n" + WindowsTools.GetVersion(), Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
            // DialogResult.Cancel closes the dialog on click without any handler, and CancelButton
            // lets Esc do the same.
            var btnClose = new Button { Text = "بستن", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            // Docking is laid out in reverse of the order added, so the Fill label, added first,
            // takes only the space left by the top picture and the bottom button.
            Controls.AddRange(new Control[] { lblVersion, picture, btnClose });
            CancelButton = btnClose;
        }
    }
}
