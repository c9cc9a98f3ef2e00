namespace BravoFen.Movadian.Forms
{
    partial class FrmAddEditMoadianUser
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddEditMoadianUser));
            this.moadianUserViewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCompany = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMobile = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAddres = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtTel = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtEcoCode = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtClientType = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.comboConnectedType = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtStatusTitle = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSelectDataBase = new System.Windows.Forms.Button();
            this.btnSetServer = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.btnTestConnetAcc = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.txtUserDbPassAcc = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtUserDbAcc = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtDbAcc = new System.Windows.Forms.TextBox();
            this.txtServerAcc = new System.Windows.Forms.TextBox();
            this.comboAcc = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtDataSource = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.txtManagerName = new System.Windows.Forms.TextBox();
            this.btnSetManager = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnCSR = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.panelManager = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.moadianUserViewModelBindingSource)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.panelManager.SuspendLayout();
            this.SuspendLayout();
            // 
            // moadianUserViewModelBindingSource
            // 
            this.moadianUserViewModelBindingSource.DataSource = typeof(ValmeDor.Shared.MoadianUserViewModel);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("MahoorYekan", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label7.Location = new System.Drawing.Point(637, 16);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label7.Size = new System.Drawing.Size(95, 22);
            this.label7.TabIndex = 135;
            this.label7.Text = "نام و فامیل مودی";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName
            // 
            this.txtName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.moadianUserViewModelBindingSource, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtName.Font = new System.Drawing.Font("MahoorYekan", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtName.Location = new System.Drawing.Point(343, 11);
            this.txtName.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtName.Size = new System.Drawing.Size(287, 32);
            this.txtName.TabIndex = 131;
            this.txtName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("MahoorYekan", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label4.Location = new System.Drawing.Point(637, 49);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label4.Size = new System.Drawing.Size(99, 20);
            this.label4.TabIndex = 133;
            this.label4.Text = "عنوان کسب و کار";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCompany
            // 
            this.txtCompany.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.moadianUserViewModelBindingSource, "Company", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtCompany.Font = new System.Drawing.Font("MahoorYekan", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtCompany.Location = new System.Drawing.Point(343, 44);
            this.txtCompany.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.txtCompany.MaxLength = 50;
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtCompany.Size = new System.Drawing.Size(287, 32);
            this.txtCompany.TabIndex = 132;
            this.txtCompany.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("MahoorYekan", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label1.ForeColor = System.Drawing.Color.Maroon;
            this.label1.Location = new System.Drawing.Point(637, 80);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label1.Size = new System.Drawing.Size(95, 26);
            this.label1.TabIndex = 137;
            this.label1.Text = "شناسه یکتا";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtClientId
            // 
            this.txtClientId.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.moadianUserViewModelBindingSource, "ClientId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtClientId.Font = new System.Drawing.Font("MahoorYekan", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtClientId.ForeColor = System.Drawing.Color.Maroon;
            this.txtClientId.Location = new System.Drawing.Point(343, 77);
            this.txtClientId.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.txtClientId.MaxLength = 10;
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtClientId.Size = new System.Drawing.Size(287, 32);
            this.txtClientId.TabIndex = 136;
            this.txtClientId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("MahoorYekan", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label2.Location = new System.Drawing.Point(637, 112);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label2.Size = new System.Drawing.Size(81, 26);
            this.label2.TabIndex = 139;
            this.label2.Text = "موبایل";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMobile
            // 
            this.txtMobile.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.moadianUserViewModelBindingSource, "Mobile", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtMobile.Font = new System.Drawing.Font("MahoorYekan", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtMobile.Location = new System.Drawing.Point(343, 110);
            this.txtMobile.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.txtMobile.MaxLength = 25;
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMobile.Size = new System.Drawing.Size(287, 32);
            this.txtMobile.TabIndex = 138;
            this.txtMobile.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMobile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMobile_KeyPress);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("MahoorYekan", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label3.Location = new System.Drawing.Point(637, 147);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label3.Size = new System.Drawing.Size(81, 26);
            this.label3.TabIndex = 141;
            this.label3.Text = "آدرس";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAddres
            // 
            this.txtAddres.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.moadianUserViewModelBindingSource, "Address", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtAddres.Font = new System.Drawing.Font("MahoorYekan", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtAddres.Location = new System.Drawing.Point(343, 143);
            this.txtAddres.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.txtAddres.MaxLength = 250;
            this.txtAddres.Multiline = true;
            this.txtAddres.Name = "txtAddres";
            this.txtAddres.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtAddres.Size = new System.Drawing.Size(287, 94);
            this.txtAddres.TabIndex = 140;
            this.txtAddres.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("MahoorYekan", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label5.Location = new System.Drawing.Point(637, 241);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label5.Size = new System.Drawing.Size(81, 26);
            this.label5.TabIndex = 143;
            this.label5.Text = "تلفن";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTel
            // 
            this.txtTel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.moadianUserViewModelBindingSource, "Tel", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtTel.Font = new System.Drawing.Font("MahoorYekan", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtTel.Location = new System.Drawing.Point(343, 238);
            this.txtTel.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.txtTel.MaxLength = 25;
            this.txtTel.Name = "txtTel";
            this.txtTel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTel.Size = new System.Drawing.Size(287, 32);
            this.txtTel.TabIndex = 142;
            this.txtTel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTel_KeyPress);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("MahoorYekan", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label6.Location = new System.Drawing.Point(637, 273);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label6.Size = new System.Drawing.Size(81, 26);
            this.label6.TabIndex = 145;
            this.label6.Text = "کد اقتصادی";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtEcoCode
            // 
            this.txtEcoCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.moadianUserViewModelBindingSource, "ECode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtEcoCode.Font = new System.Drawing.Font("MahoorYekan", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtEcoCode.Location = new System.Drawing.Point(343, 270);
            this.txtEcoCode.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.txtEcoCode.MaxLength = 100;
            this.txtEcoCode.Name = "txtEcoCode";
            this.txtEcoCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtEcoCode.Size = new System.Drawing.Size(287, 32);
            this.txtEcoCode.TabIndex = 144;
            this.txtEcoCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("MahoorYekan", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label8.Location = new System.Drawing.Point(637, 306);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label8.Size = new System.Drawing.Size(81, 26);
            this.label8.TabIndex = 147;
            this.label8.Text = "نوع حافظه ";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtClientType
            // 
            this.txtClientType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.moadianUserViewModelBindingSource, "ClientTypeTitle", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtClientType.Font = new System.Drawing.Font("MahoorYekan", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtClientType.Location = new System.Drawing.Point(343, 303);
            this.txtClientType.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.txtClientType.MaxLength = 100;
            this.txtClientType.Name = "txtClientType";
            this.txtClientType.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtClientType.Size = new System.Drawing.Size(287, 32);
            this.txtClientType.TabIndex = 146;
            this.txtClientType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("MahoorYekan", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label9.Location = new System.Drawing.Point(637, 340);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label9.Size = new System.Drawing.Size(81, 24);
            this.label9.TabIndex = 148;
            this.label9.Text = "نوع اتصال";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboConnectedType
            // 
            this.comboConnectedType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.moadianUserViewModelBindingSource, "ConnectedType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboConnectedType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboConnectedType.Font = new System.Drawing.Font("MahoorYekan", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.comboConnectedType.FormattingEnabled = true;
            this.comboConnectedType.Location = new System.Drawing.Point(343, 336);
            this.comboConnectedType.Name = "comboConnectedType";
            this.comboConnectedType.Size = new System.Drawing.Size(287, 32);
            this.comboConnectedType.TabIndex = 149;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("MahoorYekan", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label10.Location = new System.Drawing.Point(637, 372);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label10.Size = new System.Drawing.Size(81, 26);
            this.label10.TabIndex = 151;
            this.label10.Text = "وضعیت";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtStatusTitle
            // 
            this.txtStatusTitle.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.moadianUserViewModelBindingSource, "StatusTitle", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtStatusTitle.Font = new System.Drawing.Font("MahoorYekan", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtStatusTitle.Location = new System.Drawing.Point(343, 369);
            this.txtStatusTitle.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.txtStatusTitle.MaxLength = 100;
            this.txtStatusTitle.Name = "txtStatusTitle";
            this.txtStatusTitle.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtStatusTitle.Size = new System.Drawing.Size(287, 32);
            this.txtStatusTitle.TabIndex = 150;
            this.txtStatusTitle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.comboAcc);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Font = new System.Drawing.Font("MahoorYekan", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.groupBox1.Location = new System.Drawing.Point(6, -1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox1.Size = new System.Drawing.Size(333, 227);
            this.groupBox1.TabIndex = 152;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "اتصال حسابداری";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSelectDataBase);
            this.panel1.Controls.Add(this.btnSetServer);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.btnTestConnetAcc);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.txtUserDbPassAcc);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.txtUserDbAcc);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.txtDbAcc);
            this.panel1.Controls.Add(this.txtServerAcc);
            this.panel1.Location = new System.Drawing.Point(5, 53);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(322, 169);
            this.panel1.TabIndex = 173;
            // 
            // btnSelectDataBase
            // 
            this.btnSelectDataBase.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSelectDataBase.FlatAppearance.BorderSize = 0;
            this.btnSelectDataBase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectDataBase.Font = new System.Drawing.Font("MahoorYekan", 8.25F);
            this.btnSelectDataBase.ForeColor = System.Drawing.Color.White;
            this.btnSelectDataBase.Location = new System.Drawing.Point(4, 35);
            this.btnSelectDataBase.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnSelectDataBase.Name = "btnSelectDataBase";
            this.btnSelectDataBase.Size = new System.Drawing.Size(27, 31);
            this.btnSelectDataBase.TabIndex = 171;
            this.btnSelectDataBase.Text = "...";
            this.btnSelectDataBase.UseVisualStyleBackColor = false;
            this.btnSelectDataBase.Click += new System.EventHandler(this.btnSelectDataBase_Click);
            // 
            // btnSetServer
            // 
            this.btnSetServer.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSetServer.FlatAppearance.BorderSize = 0;
            this.btnSetServer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetServer.Font = new System.Drawing.Font("MahoorYekan", 8.25F);
            this.btnSetServer.ForeColor = System.Drawing.Color.White;
            this.btnSetServer.Location = new System.Drawing.Point(4, 2);
            this.btnSetServer.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnSetServer.Name = "btnSetServer";
            this.btnSetServer.Size = new System.Drawing.Size(27, 32);
            this.btnSetServer.TabIndex = 170;
            this.btnSetServer.Text = "...";
            this.btnSetServer.UseVisualStyleBackColor = false;
            this.btnSetServer.Click += new System.EventHandler(this.btnSetServer_Click);
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("MahoorYekan", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(218, 6);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label12.Size = new System.Drawing.Size(96, 22);
            this.label12.TabIndex = 156;
            this.label12.Text = "سرور حسابداری";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnTestConnetAcc
            // 
            this.btnTestConnetAcc.BackColor = System.Drawing.Color.SteelBlue;
            this.btnTestConnetAcc.FlatAppearance.BorderSize = 0;
            this.btnTestConnetAcc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTestConnetAcc.Font = new System.Drawing.Font("MahoorYekan", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTestConnetAcc.ForeColor = System.Drawing.Color.White;
            this.btnTestConnetAcc.Location = new System.Drawing.Point(3, 134);
            this.btnTestConnetAcc.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnTestConnetAcc.Name = "btnTestConnetAcc";
            this.btnTestConnetAcc.Size = new System.Drawing.Size(216, 33);
            this.btnTestConnetAcc.TabIndex = 163;
            this.btnTestConnetAcc.Text = "تست اتصال";
            this.btnTestConnetAcc.UseVisualStyleBackColor = false;
            this.btnTestConnetAcc.Click += new System.EventHandler(this.btnTestConnetAcc_Click);
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("MahoorYekan", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(218, 41);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label13.Size = new System.Drawing.Size(113, 22);
            this.label13.TabIndex = 158;
            this.label13.Text = "پایگاه داده(سال مالی)";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUserDbPassAcc
            // 
            this.txtUserDbPassAcc.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.moadianUserViewModelBindingSource, "ClientPassword", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtUserDbPassAcc.Font = new System.Drawing.Font("MahoorYekan", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUserDbPassAcc.Location = new System.Drawing.Point(4, 101);
            this.txtUserDbPassAcc.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.txtUserDbPassAcc.MaxLength = 100;
            this.txtUserDbPassAcc.Name = "txtUserDbPassAcc";
            this.txtUserDbPassAcc.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtUserDbPassAcc.Size = new System.Drawing.Size(215, 32);
            this.txtUserDbPassAcc.TabIndex = 161;
            this.txtUserDbPassAcc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("MahoorYekan", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(218, 74);
            this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label14.Size = new System.Drawing.Size(96, 22);
            this.label14.TabIndex = 160;
            this.label14.Text = "کاربر دیتابیس";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUserDbAcc
            // 
            this.txtUserDbAcc.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.moadianUserViewModelBindingSource, "ClientUser", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtUserDbAcc.Font = new System.Drawing.Font("MahoorYekan", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUserDbAcc.Location = new System.Drawing.Point(4, 68);
            this.txtUserDbAcc.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.txtUserDbAcc.MaxLength = 25;
            this.txtUserDbAcc.Name = "txtUserDbAcc";
            this.txtUserDbAcc.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtUserDbAcc.Size = new System.Drawing.Size(215, 32);
            this.txtUserDbAcc.TabIndex = 159;
            this.txtUserDbAcc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("MahoorYekan", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(218, 106);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label15.Size = new System.Drawing.Size(96, 22);
            this.label15.TabIndex = 162;
            this.label15.Text = "کلمه عبور دیتابیس";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDbAcc
            // 
            this.txtDbAcc.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.moadianUserViewModelBindingSource, "ClientDB", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtDbAcc.Font = new System.Drawing.Font("MahoorYekan", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDbAcc.Location = new System.Drawing.Point(33, 35);
            this.txtDbAcc.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.txtDbAcc.MaxLength = 30;
            this.txtDbAcc.Name = "txtDbAcc";
            this.txtDbAcc.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtDbAcc.Size = new System.Drawing.Size(186, 32);
            this.txtDbAcc.TabIndex = 157;
            this.txtDbAcc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtServerAcc
            // 
            this.txtServerAcc.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.moadianUserViewModelBindingSource, "ClientServer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtServerAcc.Font = new System.Drawing.Font("MahoorYekan", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtServerAcc.Location = new System.Drawing.Point(32, 2);
            this.txtServerAcc.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.txtServerAcc.MaxLength = 50;
            this.txtServerAcc.Name = "txtServerAcc";
            this.txtServerAcc.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtServerAcc.Size = new System.Drawing.Size(187, 32);
            this.txtServerAcc.TabIndex = 155;
            this.txtServerAcc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // comboAcc
            // 
            this.comboAcc.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.moadianUserViewModelBindingSource, "AccName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboAcc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAcc.Font = new System.Drawing.Font("MahoorYekan", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboAcc.FormattingEnabled = true;
            this.comboAcc.Location = new System.Drawing.Point(6, 20);
            this.comboAcc.Name = "comboAcc";
            this.comboAcc.Size = new System.Drawing.Size(217, 32);
            this.comboAcc.TabIndex = 154;
            this.comboAcc.SelectedIndexChanged += new System.EventHandler(this.comboAcc_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("MahoorYekan", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(225, 26);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label11.Size = new System.Drawing.Size(117, 18);
            this.label11.TabIndex = 153;
            this.label11.Text = "نرم افزار حسابداری";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("MahoorYekan", 8.25F);
            this.label16.Location = new System.Drawing.Point(604, 408);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label16.Size = new System.Drawing.Size(107, 22);
            this.label16.TabIndex = 165;
            this.label16.Text = "بانک اطلاعاتی مودیان";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label16.Visible = false;
            // 
            // txtDataSource
            // 
            this.txtDataSource.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.moadianUserViewModelBindingSource, "DataSource", true));
            this.txtDataSource.Font = new System.Drawing.Font("MahoorYekan", 8.25F);
            this.txtDataSource.Location = new System.Drawing.Point(378, 405);
            this.txtDataSource.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.txtDataSource.MaxLength = 100;
            this.txtDataSource.Name = "txtDataSource";
            this.txtDataSource.ReadOnly = true;
            this.txtDataSource.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtDataSource.Size = new System.Drawing.Size(222, 24);
            this.txtDataSource.TabIndex = 164;
            this.txtDataSource.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDataSource.Visible = false;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("MahoorYekan", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(6, 362);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(165, 39);
            this.btnSave.TabIndex = 164;
            this.btnSave.Text = "ذخیره";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("MahoorYekan", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(256, 6);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label17.Size = new System.Drawing.Size(73, 26);
            this.label17.TabIndex = 167;
            this.label17.Text = "نماینده آشنا";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtManagerName
            // 
            this.txtManagerName.BackColor = System.Drawing.Color.White;
            this.txtManagerName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.moadianUserViewModelBindingSource, "ManagerName", true));
            this.txtManagerName.Font = new System.Drawing.Font("MahoorYekan", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtManagerName.Location = new System.Drawing.Point(89, 4);
            this.txtManagerName.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.txtManagerName.MaxLength = 100;
            this.txtManagerName.Name = "txtManagerName";
            this.txtManagerName.ReadOnly = true;
            this.txtManagerName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtManagerName.Size = new System.Drawing.Size(170, 32);
            this.txtManagerName.TabIndex = 166;
            this.txtManagerName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnSetManager
            // 
            this.btnSetManager.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSetManager.FlatAppearance.BorderSize = 0;
            this.btnSetManager.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetManager.Font = new System.Drawing.Font("MahoorYekan", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetManager.ForeColor = System.Drawing.Color.White;
            this.btnSetManager.Location = new System.Drawing.Point(7, 3);
            this.btnSetManager.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnSetManager.Name = "btnSetManager";
            this.btnSetManager.Size = new System.Drawing.Size(78, 32);
            this.btnSetManager.TabIndex = 168;
            this.btnSetManager.Text = "تایید آشنا";
            this.btnSetManager.UseVisualStyleBackColor = false;
            this.btnSetManager.Click += new System.EventHandler(this.btnSetManager_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Location = new System.Drawing.Point(178, 372);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(162, 24);
            this.linkLabel1.TabIndex = 170;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "مشاهده فیلم آموزش";
            this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // btnCSR
            // 
            this.btnCSR.BackColor = System.Drawing.Color.SteelBlue;
            this.btnCSR.FlatAppearance.BorderSize = 0;
            this.btnCSR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCSR.Font = new System.Drawing.Font("MahoorYekan", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCSR.ForeColor = System.Drawing.Color.White;
            this.btnCSR.Location = new System.Drawing.Point(6, 316);
            this.btnCSR.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnCSR.Name = "btnCSR";
            this.btnCSR.Size = new System.Drawing.Size(164, 42);
            this.btnCSR.TabIndex = 171;
            this.btnCSR.Text = "تولید گواهی امضا";
            this.btnCSR.UseVisualStyleBackColor = false;
            this.btnCSR.Click += new System.EventHandler(this.btnCSR_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(6, 282);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(164, 29);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 172;
            this.progressBar1.Value = 50;
            this.progressBar1.Visible = false;
            // 
            // panelManager
            // 
            this.panelManager.Controls.Add(this.btnSetManager);
            this.panelManager.Controls.Add(this.txtManagerName);
            this.panelManager.Controls.Add(this.label17);
            this.panelManager.Location = new System.Drawing.Point(6, 224);
            this.panelManager.Name = "panelManager";
            this.panelManager.Size = new System.Drawing.Size(330, 39);
            this.panelManager.TabIndex = 173;
            // 
            // FrmAddEditMoadianUser
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 405);
            this.Controls.Add(this.panelManager);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnCSR);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtDataSource);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtStatusTitle);
            this.Controls.Add(this.comboConnectedType);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtClientType);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtEcoCode);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtTel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtAddres);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtMobile);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtClientId);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtCompany);
            this.Controls.Add(this.label4);
            this.Font = new System.Drawing.Font("MahoorYekan", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddEditMoadianUser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "لیست حافظه های مالیاتی";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAddEditMoadianUser_FormClosing);
            this.Load += new System.EventHandler(this.FrmAddEditMoadianUser_Load);
            ((System.ComponentModel.ISupportInitialize)(this.moadianUserViewModelBindingSource)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.panelManager.ResumeLayout(false);
            this.panelManager.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.BindingSource moadianUserViewModelBindingSource;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCompany;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtClientId;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtMobile;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtAddres;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtTel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtEcoCode;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtClientType;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox comboConnectedType;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtStatusTitle;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboAcc;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtUserDbPassAcc;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtUserDbAcc;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtDbAcc;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtServerAcc;
        private System.Windows.Forms.Button btnTestConnetAcc;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtDataSource;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtManagerName;
        private System.Windows.Forms.Button btnSetManager;
        private System.Windows.Forms.Button btnSelectDataBase;
        private System.Windows.Forms.Button btnSetServer;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Button btnCSR;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelManager;
    }
}
