/*
 * Builds a fixed-size right-to-left message dialog with a label that fills the window above a
 * bottom bar of buttons. Buttons chooses the buttons from the MessageBoxButtons value, and each
 * button carries its DialogResult, so pressing one closes the dialog and ShowDialog returns that
 * result.
 */
using System.Windows.Forms;

namespace BravoFen.Movadian.Forms
{
    /// <summary>
    /// A message with the buttons asked for; the button pressed is the dialog's result.
    /// </summary>
    public class FrmDialog : Form
    {
        private Label lblMessage;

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
            // The first button added becomes the Enter key's button (Yes, or OK), and a No button
            // becomes the Esc key's; with OK alone no CancelButton is set.
            foreach (var (text, result) in Buttons(buttons))
            {
                var button = new Button { Text = text, DialogResult = result, Width = 90 };
                bar.Controls.Add(button);
                if (AcceptButton == null) AcceptButton = button;
                if (result == DialogResult.No) CancelButton = button;
            }
            // The bar is added last, so it is docked first, and the filling label takes only the
            // space above it.
            Controls.Add(lblMessage);
            Controls.Add(bar);
        }

        private static (string, DialogResult)[] Buttons(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.YesNo: return new[] { ("بله", DialogResult.Yes), ("خیر", DialogResult.No) };
                // Any other value, such as OKCancel or YesNoCancel, reaches default and gets the
                // single OK button.
                default: return new[] { ("تایید", DialogResult.OK) };
            }
        }
    }
}
