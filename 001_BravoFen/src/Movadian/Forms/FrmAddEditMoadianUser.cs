/*
 * Adds or edits one tax-memory record through a REST service, with every field bound to a
 * MoadianUserViewModel held by the form's binding source. The constructor keeps the record type
 * and id and subscribes to the request events of Database and RestApi, which drive the progress
 * bar; FormClosing removes both subscriptions. On Load the combos are filled, then either the
 * record with a positive id is fetched or a fresh model is built, and refreshValue sets read-only
 * state and panel visibility. The _loadComplete flag stays false until all of that is done, so
 * refreshAccPanel leaves the loaded connection fields untouched during loading. Save runs
 * CheckValue, then posts or puts the bound model.
 */
using BravoFen.Helper;
using BravoFen.Movadian.Tools;
using BravoFen.Services;
using CyviTec.Model;
using CyviTec.Tools;
using CyviTec.WebService;
using ValmeDor.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BravoFen.Movadian.Forms
{
    public partial class FrmAddEditMoadianUser : FrmBase
    {
        /// <summary>
        /// Record type passed in by the caller; replaced by the fetched record's type when an
        /// existing record loads.
        /// </summary>
        short _clientType;
        /// <summary>
        /// Positive for an existing record to fetch and update; zero or negative means a new record
        /// is created.
        /// </summary>
        int _id;
        /// <summary>
        /// Set only at the end of Load; until then refreshAccPanel does nothing, so combo events
        /// raised while binding cannot clear loaded values.
        /// </summary>
        bool _loadComplete;
        public FrmAddEditMoadianUser(short clientType, int id)
        {
            InitializeComponent();
            _clientType = clientType;
            _id = id;
            Database.RequestHandler += ShowRequestProgress;
            RestApi.RequestHandler += ShowRequestProgress;
        }
        private async void FrmAddEditMoadianUser_Load(object sender, EventArgs e)
        {
            // ValueMember is ShortValue so the combo's SelectedValue has the same short type as
            // the bound ConnectedType property.
            List<KeyValue> model = KeyValue.GetEnumShortKeyValue<EConnectedType>();
            comboConnectedType.DisplayMember = "Key";
            comboConnectedType.ValueMember = "ShortValue";
            comboConnectedType.DataSource = model;
            comboAcc.DisplayMember = "Key";
            comboAcc.ValueMember = "Value";
            // Assigning DataSource can raise SelectedIndexChanged; refreshAccPanel ignores it here
            // because _loadComplete is still false.
            comboAcc.DataSource = AccConstants.AccList;
            if (_id > 0)
            {
                await loadClient(_id);
            }
            else
            {
                // New records start in the in-progress status and with AdminId set to the
                // logged-in user, which makes that user the owner whose fields stay editable in
                // refreshValue.
                MoadianUserViewModel newModel = new MoadianUserViewModel()
                {
                    ClientType = _clientType,
                    ClientTypeTitle = EnumHelper.GetEnumDescription<EClientType>(_clientType),
                    Status = (short)EMoadianStatus.En_Progress,
                    StatusTitle = EnumHelper.GetEnumDescription<EMoadianStatus>((int)EMoadianStatus.En_Progress),
                    AccName = "Undifined",
                    AdminId = AccConstants.loginedUser.UserInfo.ID,
                    ManagerId = 0,
                    SerialDevice = "no"
                };

                moadianUserViewModelBindingSource.DataSource = newModel;
            }
            // Runs before _loadComplete is set, so its call to refreshAccPanel keeps the server,
            // database, user and password values that came with the record.
            refreshValue();
            _loadComplete = true;
        }
        private void refreshValue()
        {
            // Returns early if the binding source holds no model, for example when loading the
            // record failed.
            MoadianUserViewModel model = moadianUserViewModelBindingSource.DataSource as MoadianUserViewModel;
            if (model == null)
            {
                return;
            }
            // A saved record's id can no longer be edited, and the manager panel is shown only for
            // saved records whose type is MainBox.
            if (model.ID > 0)
            {
                txtClientId.ReadOnly = true;
                panelManager.Visible = true;
            }
            else
            {
                panelManager.Visible = false;
            }

            if (model.ClientType != (short)EClientType.MainBox)
            {
                panelManager.Visible = false;
            }
            if (model.ManagerId > 0)
            {
                btnSetManager.Text = "حذف آشنا";
            }
            else
            {
                btnSetManager.Text = "ثبت آشنا";
            }


            // Someone other than the owner sees the contact fields read-only; the type and status
            // boxes are read-only for everyone.
            if (model.AdminId != AccConstants.loginedUser.UserInfo.ID)
            {
                txtName.ReadOnly = true;
                txtClientId.ReadOnly = true;
                txtAddres.ReadOnly = true;
                txtCompany.ReadOnly = true;
                txtTel.ReadOnly = true;
                txtMobile.ReadOnly = true;
                txtEcoCode.ReadOnly = true;
            }
            txtClientType.ReadOnly = true;
            txtStatusTitle.ReadOnly = true;
            refreshAccPanel();
        }
        /// <summary>
        /// Code 1 marks a request in progress and blocks Save so it cannot be pressed twice; code 0
        /// restores it. Other codes change nothing.
        /// </summary>
        private void ShowRequestProgress(int code, string title)
        {
            if (code == 1)
            {
                progressBar1.Visible = true;
                btnSave.Enabled = false;
            }
            else if (code == 0)
            {
                btnSave.Enabled = true;
                progressBar1.Visible = false;
            }
        }
        private async Task loadClient(int id)
        {
            // GETs api/Moadian/{id}; e.g. id 42 requests api/Moadian/42.
            Response<MoadianUserViewModel> response = await RestApi.With(AccConstants.header).RunService<MoadianUserViewModel>(RESTType.GET, AccConstants.ValmeDorAppUrl, $"api/Moadian/" + id, null);
            if (!response.HasError)
            {
                moadianUserViewModelBindingSource.DataSource = response.FetchData;
                // Keeps _clientType in line with the stored record rather than the value the
                // constructor received.
                _clientType = response.FetchData.ClientType;
            }
            else
            {
                MessageBox.Show(response.ErrorMessage);
                // Setting DialogResult closes the form when it is shown as a dialog, so an edit
                // never opens without data.
                DialogResult = DialogResult.Cancel;
            }
        }
        private async void btnSave_Click(object sender, EventArgs e)
        {
            if (CheckValue())
            {
                var model = (MoadianUserViewModel)moadianUserViewModelBindingSource.DataSource;
                // A zero or negative _id, a new record, posts to add (POST). A positive one puts to
                // update/{id} (PUT).
                var response = await RestApi.With(AccConstants.header).RunService<int>(_id <= 0 ? RESTType.POST : RESTType.PUT, AccConstants.ValmeDorAppUrl, _id <= 0 ? $"api/Moadian/add" : $"api/Moadian/update/" + _id, model);
                if (!response.HasError)
                {
                    // The service returns an int; only a value above zero counts as success and
                    // closes the form with OK.
                    if (response.FetchData > 0)
                    {
                        ShowMessage("عملیات موفقیت آمیز بود");
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        ShowMessage("عملیات موفقیت آمیز نبود مجددا تلاش کنید");
                    }
                }
                else
                {
                    // HTTP 409 is shown as a duplicate tax-memory id; other errors show the
                    // server's message.
                    if (response.StatusCode == 409)
                    {
                        ShowMessage($"شناسه حافظه مالیاتی  تکراری است");
                    }
                    else
                    {
                        ShowMessage(response.ErrorMessage);
                    }
                }
            }
        }
        /// <summary>
        /// Every check runs even after one fails, so all invalid fields get their error icon in one
        /// pass; the result is true only if none failed.
        /// </summary>
        private bool CheckValue()
        {
            errorProvider1.Clear();
            var model = (MoadianUserViewModel)moadianUserViewModelBindingSource.DataSource;
            bool result = true;
            if (string.IsNullOrEmpty(txtName.Text))
            {
                errorProvider1.SetError(txtName, "نام و فامیل مودی را وارد کنید");
                result = false;
            }
            if (string.IsNullOrEmpty(txtCompany.Text))
            {
                errorProvider1.SetError(txtCompany, "عنوان کسب و کار مودی را وارد کنید");
                result = false;
            }
            // The id must be exactly 6 characters, so "12345" and "1234567" both fail even though
            // the box accepts up to 10.
            if (string.IsNullOrEmpty(txtClientId.Text) || txtClientId.TextLength != 6)
            {
                errorProvider1.SetError(txtClientId, "حافظه مالیاتی 6 حرفی را وارد کنید");
                result = false;
            }
            if (!RegexUtils.CheckMobileNumberFormat(txtMobile.Text))
            {
                errorProvider1.SetError(txtMobile, "شماره موبایل 11 رقمی با صفر وارد کنید");
                result = false;
            }

            if (string.IsNullOrEmpty(txtEcoCode.Text))
            {
                errorProvider1.SetError(txtEcoCode, "کد اقتصادی را وارد کنید");
                result = false;
            }
            if (!RegexUtils.CheckTelNumberFormatwithCode(txtTel.Text))
            {
                errorProvider1.SetError(txtTel, "شماره تلفن 11 رقمی با کد شهر وارد کنید");
                result = false;
            }
            if (string.IsNullOrEmpty(txtAddres.Text))
            {
                errorProvider1.SetError(txtAddres, "آدرس را وارد کنید");
                result = false;
            }
            // Index 0 of either combo is treated as nothing chosen.
            if (comboConnectedType.SelectedIndex == 0)
            {
                errorProvider1.SetError(comboConnectedType, "نوع اتصال را مشخص کنید");
                result = false;
            }
            if (comboAcc.SelectedIndex == 0)
            {
                errorProvider1.SetError(comboAcc, "نرم افزار حسابداری را مشخص کنید");
                result = false;
            }
            else
            {
                KeyValue selectedItem = (KeyValue)comboAcc.SelectedItem;
                // Any accounting option other than "Local" also needs a server and a database
                // name; the user name and password stay optional.
                if (selectedItem.Value != "Local")
                {
                    if (string.IsNullOrEmpty(txtServerAcc.Text))
                    {
                        errorProvider1.SetError(txtServerAcc, "سرور حسابداری را وارد کنید");
                        result = false;
                    }
                    if (string.IsNullOrEmpty(txtDbAcc.Text))
                    {
                        errorProvider1.SetError(txtDbAcc, "سال مالی حسابداری را وارد کنید");
                        result = false;
                    }
                }
            }
            return result;
        }
        private async void btnTestConnetAcc_Click(object sender, EventArgs e)
        {
            // The test runs only for the one accounting option the code checks by value here; any
            // other choice, or an empty server or database, gets the explanatory message instead.
            if (txtServerAcc.TextLength > 0 && txtDbAcc.TextLength > 0 && comboAcc.SelectedValue.ToString() == "Parsian")
            {
                bool result = await DatabaseService.With().TestConnect(txtServerAcc.Text, txtDbAcc.Text, txtUserDbAcc.Text, txtUserDbPassAcc.Text, comboAcc.SelectedValue.ToString());
                if (result)
                {
                    ShowMessage("تست اتصال موفقیت آمیز بود");
                }
                else
                {
                    ShowMessage("اتصال بر قرار نشد کلیه ورودی ها را بررسی کنید");
                }
            }
            else
            {
                ShowMessage("برای تست اتصال باید نرم افزار حسابداری- نام سرور و پایگاه داده مشخص باشد");
            }
        }

        /// <summary>
        /// Fills this machine's name as the server and the database prefix "db_", then puts the
        /// caret after the 3 prefix characters so the user types the rest.
        /// </summary>
        private void btnSetServer_Click(object sender, EventArgs e)
        {
            txtServerAcc.Text = Environment.MachineName;
            txtDbAcc.Text = "db_";
            txtDbAcc.Focus();
            txtDbAcc.SelectionStart = txtDbAcc.Text.Length;
        }

        private void btnSelectDataBase_Click(object sender, EventArgs e)
        {
            // Only acts for the same accounting option that refreshAccPanel enables the panel for;
            // any other choice leaves the box as it is.
            KeyValue selectedItem = (KeyValue)comboAcc.SelectedItem;
            if (selectedItem.Value == "Parsian")
            {
                txtDbAcc.Text = "db_";
                txtDbAcc.Focus();
                txtDbAcc.SelectionStart = txtDbAcc.Text.Length;
            }
        }

        private void comboAcc_SelectedIndexChanged(object sender, EventArgs e)
        {
            refreshAccPanel();
        }
        /// <summary>
        /// After loading, each change of accounting option wipes all four connection fields and
        /// disables their panel; only the one option checked below re-enables it and prefills
        /// server and database prefix. Because the boxes are bound, clearing them also clears the
        /// model's values.
        /// </summary>
        private void refreshAccPanel()
        {
            if (_loadComplete)
            {
                txtServerAcc.Clear();
                txtDbAcc.Clear();
                txtUserDbAcc.Clear();
                txtUserDbPassAcc.Clear();

                panel1.Enabled = false;

                KeyValue selectedItem = (KeyValue)comboAcc.SelectedItem;
                if (selectedItem.Value == "Parsian")
                {
                    panel1.Enabled = true;
                    txtServerAcc.Text = Environment.MachineName;
                    txtDbAcc.Text = "db_";
                    txtDbAcc.Focus();
                    txtDbAcc.SelectionStart = txtDbAcc.Text.Length;
                }
            }
        }

        private void txtMobile_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every non-digit key but Backspace is swallowed, though pasted text still bypasses
            // this check.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same digit-and-Backspace filter as the mobile box.
        /// </summary>
        private void txtTel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Starts the helper executable from the application's folder; any exception while starting
        /// it is reported as a file-not-found dialog. Disposing the Process object here does not
        /// stop the started program.
        /// </summary>
        private void btnCSR_Click(object sender, EventArgs e)
        {
            try
            {
                using (System.Diagnostics.Process p = new System.Diagnostics.Process())
                {
                    p.StartInfo.FileName = Application.StartupPath + "\\MSCSRGenerator.exe";
                    p.Start();
                }
            }
            catch
            {
                FrmDialog frmDialog = new FrmDialog("توجه", "فایل پیدا نشد");
                frmDialog.ShowDialog();
            }
        }

        /// <summary>
        /// Without these removals the two events would keep calling ShowRequestProgress on this
        /// form after it has closed.
        /// </summary>
        private void FrmAddEditMoadianUser_FormClosing(object sender, FormClosingEventArgs e)
        {
            Database.RequestHandler -= ShowRequestProgress;
            RestApi.RequestHandler -= ShowRequestProgress;
        }

        /// <summary>
        /// Status 0 means the lookup succeeded and its first link is opened in the browser;
        /// otherwise the service's error text is shown.
        /// </summary>
        private async void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LegacyResponseT<ValmeDor.Shared.DownloadCenterView> response = await WebServiceUtils.With().FetchLink("ValmeDorSteps", "0");
            if (response.status == 0)
            {
                WindowsTools.OpenBrowserLink(response.message.Link1);
            }
            else
            {
                ShowMessage(response.errorMessage);
            }
        }

        /// <summary>
        /// Only the record's owner may set or remove the manager. Both branches change just the
        /// bound model and the labels, and the Toast reminds the user that nothing is stored until
        /// Save is pressed.
        /// </summary>
        private async void btnSetManager_Click(object sender, EventArgs e)
        {
            var model = (MoadianUserViewModel)moadianUserViewModelBindingSource.DataSource;
            if (model.AdminId != AccConstants.loginedUser.UserInfo.ID)
            {
                ShowMessage("فقط صاحب شناسه قادر به حذف یا ثبت شناسه آشنا می باشد");
                return;
            }
            if (model.ManagerId == 0)
            {
                FrmInputBox frmInputBox = new FrmInputBox("شماره تلفن نماینده آشنا را وارد کنید");
                frmInputBox.ShowDialog();
                if (frmInputBox.DialogResult == DialogResult.OK)
                {
                    // Looks up the manager by the mobile number typed into the input box.
                    var response = await ApiService.With().FetchAdmin("Mobile", frmInputBox.SelectedValue);
                    if (!response.HasError)
                    {
                        // The owner cannot name themself as manager.
                        if (response.FetchData.ID == model.AdminId)
                        {
                            ShowMessage("شما نمی توانید خودتان را بعنوان شناسه آشنا انتخاب کنید");
                            return;
                        }
                        if (ShowMessage($"آیا مطمئن به ثبت شناسه آشنا به نام {response.FetchData.FullName} می باشید؟", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            // The manager is set only after the auth-code dialog for the found
                            // admin's mobile returns OK; cancelling at any step leaves the model
                            // unchanged.
                            if (new FrmAuthCode(response.FetchData.Mobile, AccConstants.ParsianAndroidAppUrl, "ValmeDor").ShowDialog() == DialogResult.OK)
                            {
                                model.ManagerId = response.FetchData.ID;
                                model.ManagerName = response.FetchData.FullName;
                                // Written directly as well because this box is read-only and bound
                                // with the default update mode.
                                txtManagerName.Text = response.FetchData.FullName;
                                btnSetManager.Text = "حذف آشنا";
                                Toast("تنظیمات را ذخیره کنید");
                            }
                        }
                    }
                    else
                    {
                        ShowMessage(response.ErrorMessage);
                    }
                }
            }
            else
            {
                if (ShowMessage("آیا مطمئن به حذف شناسه آشنا می باشید؟", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // ManagerId 0 is the "no manager" state that refreshValue and this handler
                    // test for; the name is reset to the fixed self-managed text.
                    model.ManagerId = 0;
                    model.ManagerName = "مدیریت با خودم";
                    txtManagerName.Text = "مدیریت با خودم";
                    btnSetManager.Text = "ثبت آشنا";
                    Toast("تنظیمات را ذخیره کنید");
                }
            }
        }
    }
}
