using System.Windows.Forms;

namespace ValmeDorTest.Forms
{
    public class FrmBase : Form
    {
        /// <summary>
        /// Shows a right-to-left message, with the error icon when isSuccess is false.
        /// </summary>
        public void ShowMessage(string message, bool isSuccess)
        {
            MessageBox.Show(this, message, Text, MessageBoxButtons.OK, isSuccess ? MessageBoxIcon.Information : MessageBoxIcon.Error,
                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
        }
    }
}
