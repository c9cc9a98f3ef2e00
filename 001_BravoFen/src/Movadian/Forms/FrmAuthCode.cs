/*
 * Runs a two-step mobile check through ToolsService. On load it asks the back end to create a code
 * for the mobile and app id, stores the returned ID, and only then enables the check button. The
 * click sends the same object with the typed code added. Callers read the outcome from
 * DialogResult.
 */
using CyviTec.Model;
using CyviTec.Service;
using System;
using System.Windows.Forms;

namespace BravoFen.Movadian.Forms
{
    /// <summary>
    /// Has the back end text a code to the mobile, then checks the code typed; the dialog closes
    /// with OK only when the back end accepts it.
    /// </summary>
    public class FrmAuthCode : FrmBase
    {
        private readonly ToolsService _tools;
        /// <summary>
        /// One AuthCode object serves both calls: Load fills its ID and the click fills its Code,
        /// so the check refers to the code just created.
        /// </summary>
        private readonly AuthCode _code;
        private TextBox txtCode;
        private Button btnCheck;
        private Label lblStatus;

        public FrmAuthCode(string mobile, string baseUrl, string appId)
        {
            _tools = new ToolsService(baseUrl);
            _code = new AuthCode { MobilePhone = mobile, AppID = appId };
            Text = "تایید شماره موبایل";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(380, 230);
            var picture = new PictureBox { Image = Properties.Resources.AuthCodeMobile, SizeMode = PictureBoxSizeMode.Zoom, Dock = DockStyle.Top, Height = 70 };
            var lblPrompt = new Label { Text = "کد ارسال شده به شماره " + mobile + " را وارد کنید", Dock = DockStyle.Top, Height = 32, Padding = new Padding(8) };
            txtCode = new TextBox { Dock = DockStyle.Top, TextAlign = HorizontalAlignment.Center };
            lblStatus = new Label { Dock = DockStyle.Top, Height = 30, Padding = new Padding(8) };
            // The button stays disabled until the create call succeeds, so a check is never sent
            // without an ID.
            btnCheck = new Button { Text = "تایید", Width = 90, Enabled = false };
            var btnCancel = new Button { Text = "انصراف", DialogResult = DialogResult.Cancel, Width = 90 };
            var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 44, Padding = new Padding(6) };
            bar.Controls.AddRange(new Control[] { btnCheck, btnCancel });
            Controls.AddRange(new Control[] { lblStatus, txtCode, lblPrompt, picture, bar });
            AcceptButton = btnCheck;
            CancelButton = btnCancel;
            Load += FrmAuthCode_Load;
            btnCheck.Click += btnCheck_Click;
        }

        /// <summary>
        /// As an async void handler, this lets the dialog appear while the create request is still
        /// running.
        /// </summary>
        private async void FrmAuthCode_Load(object sender, EventArgs e)
        {
            lblStatus.Text = "در حال ارسال کد";
            var response = await _tools.CreateAuthCode(_code);
            // Success needs both no transport error and status 0 in the returned data.
            if (!response.HasError && response.FetchData.status == 0)
            {
                _code.ID = response.FetchData.message.ID;
                lblStatus.Text = "کد ارسال شد";
                btnCheck.Enabled = true;
            }
            else
            {
                // Shows the first non-null of the transport error, the returned error text and a
                // fixed message.
                lblStatus.Text = response.ErrorMessage ?? response.FetchData.errorMessage ?? "کد ارسال نشد";
            }
        }

        private async void btnCheck_Click(object sender, EventArgs e)
        {
            // Spaces around the typed code are trimmed before it is sent.
            _code.Code = txtCode.Text.Trim();
            var response = await _tools.CheckAuthCode(_code);
            if (!response.HasError && response.FetchData.status == 0)
            {
                // Setting DialogResult on a modal form closes it.
                DialogResult = DialogResult.OK;
            }
            else
            {
                // On a rejected code the returned message is shown through ToString. The button
                // stays enabled, so the user can try another code.
                lblStatus.Text = response.HasError ? response.ErrorMessage : response.FetchData.message?.ToString();
            }
        }
    }
}
