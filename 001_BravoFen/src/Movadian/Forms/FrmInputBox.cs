/*
 * Asks for one value in a right-to-left dialog (the layout comes from FrmBase) with a prompt, a
 * text box and OK and Cancel buttons; the OK click stores the trimmed text in SelectedValue before
 * the dialog closes with OK.
 */
using System.Windows.Forms;

namespace BravoFen.Movadian.Forms
{
    /// <summary>
    /// Asks for one value; SelectedValue holds it once the dialog closes with OK.
    /// </summary>
    public class FrmInputBox : FrmBase
    {
        private TextBox txtValue;
        private Button btnOk;

        public string SelectedValue { get; private set; }

        public FrmInputBox(string prompt)
        {
            Text = "ورود اطلاعات";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(380, 130);
            var lblPrompt = new Label { Text = prompt, Dock = DockStyle.Top, Height = 36, Padding = new Padding(8) };
            txtValue = new TextBox { Dock = DockStyle.Top };
            btnOk = new Button { Text = "تایید", DialogResult = DialogResult.OK, Width = 90 };
            var btnCancel = new Button { Text = "انصراف", DialogResult = DialogResult.Cancel, Width = 90 };
            var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 44, Padding = new Padding(6) };
            bar.Controls.AddRange(new Control[] { btnOk, btnCancel });
            // Both controls dock at the top in reverse order of adding, so the prompt sits above
            // the text box.
            Controls.Add(txtValue);
            Controls.Add(lblPrompt);
            Controls.Add(bar);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            // Enter also runs this click through AcceptButton, and "  42 " is stored as "42";
            // Cancel, Esc or closing the window leave SelectedValue unset, so it stays null.
            btnOk.Click += (s, e) => SelectedValue = txtValue.Text.Trim();
        }
    }
}
