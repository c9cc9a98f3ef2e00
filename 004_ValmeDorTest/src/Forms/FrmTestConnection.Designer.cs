namespace ValmeDorTest.Forms
{
    partial class FrmTestConnection
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnSetting = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnPlayVideo = new System.Windows.Forms.Button();
            this.btnSteps = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.lblUrl = new System.Windows.Forms.Label();
            this.lblAsyncTxt = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.RichTextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.RoyalBlue;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Font = new System.Drawing.Font("Benyamin", 9F);
            this.btnRefresh.ForeColor = System.Drawing.Color.White;
            this.btnRefresh.Location = new System.Drawing.Point(518, 4);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(4);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(107, 34);
            this.btnRefresh.TabIndex = 20;
            this.btnRefresh.Text = "تلاش مجدد";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.BackColor = System.Drawing.Color.Olive;
            this.btnSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetting.Font = new System.Drawing.Font("Benyamin", 9F);
            this.btnSetting.ForeColor = System.Drawing.Color.White;
            this.btnSetting.Location = new System.Drawing.Point(410, 4);
            this.btnSetting.Margin = new System.Windows.Forms.Padding(4);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(100, 34);
            this.btnSetting.TabIndex = 21;
            this.btnSetting.Text = "تنظیمات";
            this.btnSetting.UseVisualStyleBackColor = false;
            this.btnSetting.Visible = false;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Font = new System.Drawing.Font("Benyamin", 9F);
            this.btnExit.ForeColor = System.Drawing.Color.Black;
            this.btnExit.Location = new System.Drawing.Point(4, 2);
            this.btnExit.Margin = new System.Windows.Forms.Padding(4);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(82, 36);
            this.btnExit.TabIndex = 22;
            this.btnExit.Text = "خروج";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnPlayVideo);
            this.panel1.Controls.Add(this.btnSteps);
            this.panel1.Controls.Add(this.linkLabel1);
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.btnSetting);
            this.panel1.Location = new System.Drawing.Point(1, 406);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(629, 41);
            this.panel1.TabIndex = 23;
            // 
            // btnPlayVideo
            // 
            this.btnPlayVideo.BackColor = System.Drawing.Color.IndianRed;
            this.btnPlayVideo.FlatAppearance.BorderSize = 0;
            this.btnPlayVideo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPlayVideo.ForeColor = System.Drawing.Color.White;
            this.btnPlayVideo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPlayVideo.Location = new System.Drawing.Point(146, 4);
            this.btnPlayVideo.Margin = new System.Windows.Forms.Padding(4);
            this.btnPlayVideo.Name = "btnPlayVideo";
            this.btnPlayVideo.Size = new System.Drawing.Size(48, 34);
            this.btnPlayVideo.TabIndex = 25;
            this.btnPlayVideo.Text = "فیلم";
            this.btnPlayVideo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPlayVideo.UseVisualStyleBackColor = false;
            this.btnPlayVideo.Visible = false;
            // 
            // btnSteps
            // 
            this.btnSteps.BackColor = System.Drawing.Color.FromArgb(145, 204, 122);
            this.btnSteps.FlatAppearance.BorderSize = 0;
            this.btnSteps.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSteps.Font = new System.Drawing.Font("Benyamin", 9F);
            this.btnSteps.ForeColor = System.Drawing.Color.Black;
            this.btnSteps.Location = new System.Drawing.Point(230, 4);
            this.btnSteps.Margin = new System.Windows.Forms.Padding(4);
            this.btnSteps.Name = "btnSteps";
            this.btnSteps.Size = new System.Drawing.Size(172, 33);
            this.btnSteps.TabIndex = 24;
            this.btnSteps.Text = "راهنمای مراحل راه اندازی";
            this.btnSteps.UseVisualStyleBackColor = false;
            this.btnSteps.Visible = false;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new System.Drawing.Font("MahoorYekan", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.linkLabel1.Location = new System.Drawing.Point(94, 13);
            this.linkLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(44, 17);
            this.linkLabel1.TabIndex = 23;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "پشتیبانی";
            this.linkLabel1.Visible = false;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // lblUrl
            // 
            this.lblUrl.Location = new System.Drawing.Point(1, 371);
            this.lblUrl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUrl.Name = "lblUrl";
            this.lblUrl.Size = new System.Drawing.Size(309, 33);
            this.lblUrl.TabIndex = 24;
            this.lblUrl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAsyncTxt
            // 
            this.lblAsyncTxt.Location = new System.Drawing.Point(318, 369);
            this.lblAsyncTxt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAsyncTxt.Name = "lblAsyncTxt";
            this.lblAsyncTxt.Size = new System.Drawing.Size(313, 33);
            this.lblAsyncTxt.TabIndex = 25;
            this.lblAsyncTxt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(1, 3);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblMessage.Size = new System.Drawing.Size(630, 401);
            this.lblMessage.TabIndex = 26;
            this.lblMessage.Text = "";
            // 
            // FrmTestConnection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 23F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(635, 451);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblAsyncTxt);
            this.Controls.Add(this.lblUrl);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmTestConnection";
            this.Text = "مودیان-بررسی تست اتصال";
            this.Load += new System.EventHandler(this.FrmTestConnection_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label lblUrl;
        private System.Windows.Forms.Button btnSteps;
        private System.Windows.Forms.Button btnPlayVideo;
        private System.Windows.Forms.Label lblAsyncTxt;
        private System.Windows.Forms.RichTextBox lblMessage;
    }
}
