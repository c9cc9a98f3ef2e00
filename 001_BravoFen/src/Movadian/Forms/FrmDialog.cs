using System.Windows.Forms;

namespace BravoFen.Movadian.Forms
{
    /// <summary>
    /// A message with the buttons asked for; the button pressed is the dialog's result.
    /// </summary>
    public class FrmDialog : Form
    {
        public Label lblMessage;

        public FrmDialog(string title, string message) : this(title, message, MessageBoxButtons.OK) { }

        public FrmDialog(string title, string message, MessageBoxButtons buttons)
        {
            Text = title;
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(420, 170);
            lblMessage = new Label { Text = message, Dock = DockStyle.Fill, Padding = new Padding(12), TextAlign = System.Drawing.ContentAlignment.MiddleRight };
            var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 44, Padding = new Padding(6) };
            foreach (var (text, result) in Buttons(buttons))
            {
                var button = new Button { Text = text, DialogResult = result, Width = 90 };
                bar.Controls.Add(button);
                if (AcceptButton == null) AcceptButton = button;
                if (result == DialogResult.Cancel || result == DialogResult.No) CancelButton = button;
            }
            Controls.Add(lblMessage);
            Controls.Add(bar);
        }

        private static (string, DialogResult)[] Buttons(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new[] { ("تایید", DialogResult.OK), ("انصراف", DialogResult.Cancel) };
                case MessageBoxButtons.YesNo: return new[] { ("بله", DialogResult.Yes), ("خیر", DialogResult.No) };
                case MessageBoxButtons.YesNoCancel: return new[] { ("بله", DialogResult.Yes), ("خیر", DialogResult.No), ("انصراف", DialogResult.Cancel) };
                case MessageBoxButtons.RetryCancel: return new[] { ("تلاش مجدد", DialogResult.Retry), ("انصراف", DialogResult.Cancel) };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { ("لغو", DialogResult.Abort), ("تلاش مجدد", DialogResult.Retry), ("نادیده", DialogResult.Ignore) };
                default: return new[] { ("تایید", DialogResult.OK) };
            }
        }
    }
}
