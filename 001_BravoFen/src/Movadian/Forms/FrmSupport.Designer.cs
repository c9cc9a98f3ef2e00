namespace BravoFen.Movadian.Forms
{
    partial class FrmSupport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSupport));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblEmail = new System.Windows.Forms.LinkLabel();
            this.lblGoftino = new System.Windows.Forms.LinkLabel();
            this.btnRunUpdater = new System.Windows.Forms.Button();
            this.btnTicket = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblversion = new System.Windows.Forms.Label();
            this.btnRunRemote = new System.Windows.Forms.Button();
            this.linkSite = new System.Windows.Forms.LinkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.btnDownloadCenter = new System.Windows.Forms.Button();
            this.lblAboutUs = new System.Windows.Forms.LinkLabel();
            this.lblDbVersion = new System.Windows.Forms.Label();
            this.linkTp = new System.Windows.Forms.LinkLabel();
            this.linkProductCode = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::BravoFen.Movadian.Properties.Resources.Support;
            this.pictureBox1.Location = new System.Drawing.Point(3, 148);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(200, 213);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lblEmail
            // 
            this.lblEmail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblEmail.Font = new System.Drawing.Font("MahoorYekan", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblEmail.Location = new System.Drawing.Point(206, 76);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(217, 35);
            this.lblEmail.TabIndex = 12;
            this.lblEmail.TabStop = true;
            this.lblEmail.Text = "ارسال ایمیل به پشتیبانی";
            this.lblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblEmail_LinkClicked);
            // 
            // lblGoftino
            // 
            this.lblGoftino.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblGoftino.Font = new System.Drawing.Font("MahoorYekan", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblGoftino.Location = new System.Drawing.Point(206, 40);
            this.lblGoftino.Name = "lblGoftino";
            this.lblGoftino.Size = new System.Drawing.Size(217, 35);
            this.lblGoftino.TabIndex = 13;
            this.lblGoftino.TabStop = true;
            this.lblGoftino.Text = "گفتگوی آنلاین با واحد پشتیبانی";
            this.lblGoftino.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblGoftino.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblGoftino_LinkClicked);
            // 
            // btnRunUpdater
            // 
            this.btnRunUpdater.BackColor = System.Drawing.Color.SteelBlue;
            this.btnRunUpdater.FlatAppearance.BorderSize = 0;
            this.btnRunUpdater.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRunUpdater.Font = new System.Drawing.Font("MahoorYekan", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnRunUpdater.ForeColor = System.Drawing.Color.White;
            this.btnRunUpdater.Location = new System.Drawing.Point(3, 4);
            this.btnRunUpdater.Name = "btnRunUpdater";
            this.btnRunUpdater.Size = new System.Drawing.Size(200, 35);
            this.btnRunUpdater.TabIndex = 14;
            this.btnRunUpdater.Text = "برو به صفحه بروزرسانی";
            this.btnRunUpdater.UseVisualStyleBackColor = false;
            this.btnRunUpdater.Click += new System.EventHandler(this.btnRunUpdater_Click);
            // 
            // btnTicket
            // 
            this.btnTicket.BackColor = System.Drawing.Color.SteelBlue;
            this.btnTicket.FlatAppearance.BorderSize = 0;
            this.btnTicket.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTicket.Font = new System.Drawing.Font("MahoorYekan", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnTicket.ForeColor = System.Drawing.Color.White;
            this.btnTicket.Location = new System.Drawing.Point(3, 40);
            this.btnTicket.Name = "btnTicket";
            this.btnTicket.Size = new System.Drawing.Size(200, 35);
            this.btnTicket.TabIndex = 15;
            this.btnTicket.Text = "ارسال تیکت پشتیبانی";
            this.btnTicket.UseVisualStyleBackColor = false;
            this.btnTicket.Click += new System.EventHandler(this.btnTicket_Click);
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Font = new System.Drawing.Font("MahoorYekan", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label1.Location = new System.Drawing.Point(206, 111);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(217, 35);
            this.label1.TabIndex = 16;
            this.label1.Text = "تلفن پشتیبانی 02100000000";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblversion
            // 
            this.lblversion.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblversion.Font = new System.Drawing.Font("MahoorYekan", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblversion.Location = new System.Drawing.Point(3, 513);
            this.lblversion.Name = "lblversion";
            this.lblversion.Size = new System.Drawing.Size(200, 31);
            this.lblversion.TabIndex = 17;
            this.lblversion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblversion.DoubleClick += new System.EventHandler(this.lblversion_DoubleClick);
            // 
            // btnRunRemote
            // 
            this.btnRunRemote.BackColor = System.Drawing.Color.SteelBlue;
            this.btnRunRemote.FlatAppearance.BorderSize = 0;
            this.btnRunRemote.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRunRemote.Font = new System.Drawing.Font("MahoorYekan", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnRunRemote.ForeColor = System.Drawing.Color.White;
            this.btnRunRemote.Location = new System.Drawing.Point(3, 76);
            this.btnRunRemote.Name = "btnRunRemote";
            this.btnRunRemote.Size = new System.Drawing.Size(200, 34);
            this.btnRunRemote.TabIndex = 18;
            this.btnRunRemote.Text = "دانلود نرم افزار پشتیبانی";
            this.btnRunRemote.UseVisualStyleBackColor = false;
            this.btnRunRemote.Click += new System.EventHandler(this.btnRunRemote_Click);
            // 
            // linkSite
            // 
            this.linkSite.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.linkSite.Font = new System.Drawing.Font("MahoorYekan", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.linkSite.Location = new System.Drawing.Point(206, 4);
            this.linkSite.Name = "linkSite";
            this.linkSite.Size = new System.Drawing.Size(217, 35);
            this.linkSite.TabIndex = 19;
            this.linkSite.TabStop = true;
            this.linkSite.Text = "سایت شرکت";
            this.linkSite.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSite_LinkClicked);
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label2.Location = new System.Drawing.Point(206, 513);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(217, 31);
            this.label2.TabIndex = 20;
            this.label2.Text = "Copy Right 2023";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDownloadCenter
            // 
            this.btnDownloadCenter.BackColor = System.Drawing.Color.SteelBlue;
            this.btnDownloadCenter.FlatAppearance.BorderSize = 0;
            this.btnDownloadCenter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDownloadCenter.Font = new System.Drawing.Font("MahoorYekan", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnDownloadCenter.ForeColor = System.Drawing.Color.White;
            this.btnDownloadCenter.Location = new System.Drawing.Point(3, 111);
            this.btnDownloadCenter.Name = "btnDownloadCenter";
            this.btnDownloadCenter.Size = new System.Drawing.Size(200, 35);
            this.btnDownloadCenter.TabIndex = 21;
            this.btnDownloadCenter.Text = "مرکز دانلود و بروزرسانی";
            this.btnDownloadCenter.UseVisualStyleBackColor = false;
            this.btnDownloadCenter.Click += new System.EventHandler(this.btnDownloadCenter_Click);
            // 
            // lblAboutUs
            // 
            this.lblAboutUs.Font = new System.Drawing.Font("MahoorYekan", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblAboutUs.Location = new System.Drawing.Point(355, 482);
            this.lblAboutUs.Name = "lblAboutUs";
            this.lblAboutUs.Size = new System.Drawing.Size(68, 28);
            this.lblAboutUs.TabIndex = 22;
            this.lblAboutUs.TabStop = true;
            this.lblAboutUs.Text = "درباره ما";
            this.lblAboutUs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAboutUs.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblAboutUs_LinkClicked);
            // 
            // lblDbVersion
            // 
            this.lblDbVersion.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDbVersion.Font = new System.Drawing.Font("MahoorYekan", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblDbVersion.Location = new System.Drawing.Point(3, 479);
            this.lblDbVersion.Name = "lblDbVersion";
            this.lblDbVersion.Size = new System.Drawing.Size(200, 31);
            this.lblDbVersion.TabIndex = 23;
            this.lblDbVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkTp
            // 
            this.linkTp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.linkTp.Font = new System.Drawing.Font("MahoorYekan", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.linkTp.Location = new System.Drawing.Point(206, 146);
            this.linkTp.Name = "linkTp";
            this.linkTp.Size = new System.Drawing.Size(217, 35);
            this.linkTp.TabIndex = 24;
            this.linkTp.TabStop = true;
            this.linkTp.Text = "صفحه ورود کارپوشه مالیاتی مودیان";
            this.linkTp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkTp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkTp_LinkClicked);
            // 
            // linkProductCode
            // 
            this.linkProductCode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.linkProductCode.Font = new System.Drawing.Font("MahoorYekan", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.linkProductCode.Location = new System.Drawing.Point(206, 181);
            this.linkProductCode.Name = "linkProductCode";
            this.linkProductCode.Size = new System.Drawing.Size(217, 35);
            this.linkProductCode.TabIndex = 25;
            this.linkProductCode.TabStop = true;
            this.linkProductCode.Text = "سامانه دریافت شناسه کالا خدمت";
            this.linkProductCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkProductCode.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkProductCode_LinkClicked);
            // 
            // FrmSupport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(428, 544);
            this.Controls.Add(this.linkProductCode);
            this.Controls.Add(this.linkTp);
            this.Controls.Add(this.lblDbVersion);
            this.Controls.Add(this.lblAboutUs);
            this.Controls.Add(this.btnDownloadCenter);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.linkSite);
            this.Controls.Add(this.btnRunRemote);
            this.Controls.Add(this.lblversion);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnTicket);
            this.Controls.Add(this.btnRunUpdater);
            this.Controls.Add(this.lblGoftino);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.pictureBox1);
            this.Font = new System.Drawing.Font("MahoorYekan", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.Name = "FrmSupport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "پشتیبانی";
            this.Load += new System.EventHandler(this.FrmSupport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.LinkLabel lblEmail;
        private System.Windows.Forms.LinkLabel lblGoftino;
        private System.Windows.Forms.Button btnRunUpdater;
        private System.Windows.Forms.Button btnTicket;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblversion;
        private System.Windows.Forms.Button btnRunRemote;
        private System.Windows.Forms.LinkLabel linkSite;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnDownloadCenter;
        private System.Windows.Forms.LinkLabel lblAboutUs;
        private System.Windows.Forms.Label lblDbVersion;
        private System.Windows.Forms.LinkLabel linkTp;
        private System.Windows.Forms.LinkLabel linkProductCode;
    }
}
