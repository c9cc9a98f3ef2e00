using System.Drawing;
using System.Windows.Forms;

namespace BravoFen.Movadian.Forms
{
    /// <summary>
    /// Base of the tax-memory windows: right-to-left layout, messages through FrmDialog and a
    /// short notice at the bottom of the window.
    /// </summary>
    public class FrmBase : Form
    {
        private Label _toast;
        private Timer _toastTimer;

        public FrmBase()
        {
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
        }

        public void ShowMessage(string message)
        {
            ShowMessage(message, MessageBoxButtons.OK);
        }

        public DialogResult ShowMessage(string message, MessageBoxButtons buttons)
        {
            using (var dialog = new FrmDialog("توجه", message, buttons))
                return dialog.ShowDialog(this);
        }

        /// <summary>
        /// Shows the message at the bottom of the window for three seconds, without waiting.
        /// </summary>
        public void Toast(string message)
        {
            if (_toast == null)
            {
                _toast = new Label { Dock = DockStyle.Bottom, Height = 28, TextAlign = ContentAlignment.MiddleCenter, BackColor = Color.FromArgb(50, 50, 50), ForeColor = Color.White };
                _toastTimer = new Timer { Interval = 3000 };
                _toastTimer.Tick += (s, e) => { _toastTimer.Stop(); _toast.Visible = false; };
                Controls.Add(_toast);
            }
            _toast.Text = message;
            _toast.Visible = true;
            _toast.BringToFront();
            _toastTimer.Stop();
            _toastTimer.Start();
        }
    }
}
