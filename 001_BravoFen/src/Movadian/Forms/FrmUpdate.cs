/*
 * Offers an update in a fixed dialog with an image, the offered version and its description from a
 * DownloadCenterView, a download button that opens the view's Link1 in the browser, and a close
 * button.
 */
using BravoFen.Movadian.Tools;
using System.Windows.Forms;
using ValmeDor.Shared;

namespace BravoFen.Movadian.Forms
{
    /// <summary>
    /// Shows the version on offer and opens its download link.
    /// </summary>
    public class FrmUpdate : FrmBase
    {
        private Label lblVersion;
        private Button btnDownload;

        public FrmUpdate(DownloadCenterView view)
        {
            Text = "بروزرسانی";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(400, 220);
            var picture = new PictureBox { Image = Properties.Resources.update, SizeMode = PictureBoxSizeMode.Zoom, Dock = DockStyle.Top, Height = 70 };
            // The ?? uses Version only when DisplayVersion is null, so an empty DisplayVersion
            // shows as empty; Des goes on the next line.
            lblVersion = new Label { Text = "نسخه جدید: " + (view.DisplayVersion ?? view.Version) + "\n" + view.Des, Dock = DockStyle.Fill, Padding = new Padding(8) };
            // This button has no DialogResult, so Download opens the link and leaves the window
            // open; Close and Esc end the dialog with Cancel.
            btnDownload = new Button { Text = "دانلود", Width = 90 };
            var btnClose = new Button { Text = "بستن", DialogResult = DialogResult.Cancel, Width = 90 };
            var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 44, Padding = new Padding(6) };
            bar.Controls.AddRange(new Control[] { btnDownload, btnClose });
            // The bar is added last, so it docks at the bottom first, the picture docks at the
            // top, and the label fills the space between them.
            Controls.AddRange(new Control[] { lblVersion, picture, bar });
            CancelButton = btnClose;
            btnDownload.Click += (s, e) => WindowsTools.OpenBrowserLink(view.Link1);
        }
    }
}
