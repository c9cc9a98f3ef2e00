/*
 * Runs a staged connection check against the tax system and writes progress lines into lblMessage.
 * The stages are: initialise the tax API service and read server information, request a token,
 * then fetch the taxpayer's fiscal and economic-code details. Three flags record which stages
 * succeeded. RefreshConnectionAsync runs a stage only when the earlier stages succeeded and its
 * own flag is still unset, so a completed stage is skipped on a later pass unless the flags are
 * reset first. Details that are fetched are stored in Program.movadianModel.MovadianInfo, which is
 * shared with the rest of the program.
 */
using ValmeDorTest.Helper;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ValmeDorTest.Forms
{
    public partial class FrmTestConnection : FrmBase
    {
        /// <summary>
        /// Set only by Init, and only when server information comes back non-null; token failures
        /// and the retry button clear it.
        /// </summary>
        private bool haveConnection = false;
        /// <summary>
        /// Set by FetchToken on a non-null token, and gates the fiscal lookup together with
        /// haveConnection.
        /// </summary>
        private bool haveToken = false;
        /// <summary>
        /// Once set, later passes skip FetchInformationAsync, so the stored economic code and
        /// company details are not fetched again until a retry resets it.
        /// </summary>
        private bool haveEcoCode = false;

        public FrmTestConnection()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The handler is async void because it is an event handler; loading the form starts the
        /// first check pass with all flags false.
        /// </summary>
        private async void FrmTestConnection_Load(object sender, EventArgs e)
        {
            await RefreshConnectionAsync();
        }

        private async Task RefreshConnectionAsync()
        {
            // The waiting notice shows over the message box, and retry is off, until every stage
            // of this pass is done.
            lblAsyncTxt.BringToFront();
            lblAsyncTxt.Visible = true;
            btnRefresh.Enabled = false;
            lblAsyncTxt.Text = "در حال بررسی اتصال به بانک اطلاعاتی صبور باشید";
            // Assigning with = rather than += clears earlier output, so each pass starts with the
            // client id and base URL lines and every stage appends after them.
            lblMessage.Text = Program.movadianModel.MovadianInfo.ClientId + "\n" + Program.movadianModel.MovadianInfo.BaseUrl + "\n";

            // The stages run in the order Init, FetchToken, FetchInformationAsync, and a false
            // flag at any stage stops the later ones for this pass.
            if (!haveConnection)
            {
                await Init();
            }

            if (haveConnection && !haveToken)
            {
                await FetchToken();
            }

            if (haveConnection && haveToken)
            {
                if (!haveEcoCode)
                {
                    // The ClientId check runs only when the fiscal lookup returns true, and that
                    // lookup has already used ClientId in its request.
                    if (await FetchInformationAsync())
                    {
                        try
                        {
                            if (Program.movadianModel.MovadianInfo.ClientId == null)
                            {
                                ShowMessage("شناسه کارپوشه موجود نیست", false);
                            }
                        }
                        catch (Exception)
                        {
                            lblMessage.Text += "کاربر با موفقیت احراز نشد\n";
                        }
                    }
                }
            }
            // Reached after whichever stages ran, so the notice is hidden and retry is re-enabled
            // whether or not they succeeded.
            lblAsyncTxt.Visible = false;
            btnRefresh.Enabled = true;
        }

        private async Task Init()
        {
            try
            {
                lblMessage.Text += "در حال بررسی اتصال به سامانه مودیان\n";
                // The stored private key is normalised before it goes into the signatory config,
                // alongside the client id, the SELF_TSP client type and the configured base URL.
                string privateKey = CyviTec.Tools.StringUtils.CorrectPrivateKey(Program.movadianModel.MovadianInfo.PrivateKey);
                TaxCollectData.Library.Business.TaxApiService.Instance.Init(Program.movadianModel.MovadianInfo.ClientId, new
            TaxCollectData.Library.Dto.Config.SignatoryConfig(privateKey, null), new TaxCollectData.Library.Dto.Properties.NormalProperties(TaxCollectData.Library.Enums.ClientType.SELF_TSP, ""), Program.movadianModel.MovadianInfo.BaseUrl);

                // A non-null server-information result is the only thing that sets haveConnection;
                // a null result prints a retry message and leaves the flag false.
                var serverInformation = await TaxCollectData.Library.Business.TaxApiService.Instance.TaxApis.GetServerInformationAsync();
                if (serverInformation != null)
                {
                    haveConnection = true;
                    lblMessage.Text += "اتصال به سامانه مودیان موفقیت آمیز بود\n\n";
                }
                else
                {
                    lblMessage.Text += "به سامانه مودیان متصل نشد لطفا مجددا تلاش کنید\n\n";
                }
            }
            catch (Exception ex)
            {
                // "log.txt" is a relative path, so the error is appended to that file in the
                // current working directory with a timestamp from the date helper.
                System.IO.File.AppendAllText("log.txt", CyviTec.Tools.DateUtils.GetShamsiDateTime(DateTime.Now)
                    + " Error Message:\n" + ex.Message + "\nمشخصات کارپوشه و شناسه های یکتا و کلید خصوصی را بررسی کنید");
                lblMessage.Text += "خطایی رخ داده است اتصال اینترنت را بررسی کنید و مجددا تلاش کنید\nInner:" + ex.InnerException?.Message + "\n\n";
            }
        }

        private async Task FetchToken()
        {
            try
            {
                lblMessage.Text += "صبور باشید در حال اتصال برای دریافت توکن\n";
                var token = await TaxCollectData.Library.Business.TaxApiService.Instance.TaxApis.RequestTokenAsync();
                if (token != null)
                {
                    haveToken = true;
                    lblMessage.Text += "توکن با موفقیت دریافت شد\n";
                }
                else
                {
                    // Clearing haveConnection on a token failure makes the next pass run Init
                    // again before it asks for another token.
                    haveConnection = false;
                    lblMessage.Text += "توکن دریافت نشد مشخصات کارپوشه را بررسی کنید\n\n";
                }
            }
            catch (Exception ex)
            {
                haveConnection = false;
                System.IO.File.AppendAllText("log.txt", CyviTec.Tools.DateUtils.GetShamsiDateTime(DateTime.Now)
                    + " Error Message:\n" + ex.Message + "\nتوکن دسترسی دریافت نشد");
                lblMessage.Text += "توکن دریافت نشد مشخصات کارپوشه و کلید خصوصی را بررسی کنید\n" + ex.Message + "\n\nInner:" + ex.InnerException?.Message + "\n";
            }
        }

        private async Task<bool> FetchInformationAsync()
        {
            try
            {
                lblMessage.Text += "\nصبور باشید در حال دریافت اطلاعات مودی\n";
                // The economic code from this first call feeds a second lookup, which supplies the
                // trade name and address.
                var model = await TaxCollectData.Library.Business.TaxApiService.Instance.TaxApis.GetFiscalInformationAsync(Program.movadianModel.MovadianInfo.ClientId);

                if (model != null)
                {
                    haveEcoCode = true;
                    Program.movadianModel.MovadianInfo.EcoCode = model.EconomicCode;
                    lblMessage.Text += "شماره اقتصادی:" + Program.movadianModel.MovadianInfo.EcoCode + "\n";

                    var responseModel = await TaxCollectData.Library.Business.TaxApiService.Instance.TaxApis.GetEconomicCodeInformationAsync(model.EconomicCode);
                    if (responseModel != null)
                    {
                        Program.movadianModel.MovadianInfo.CompanyName = responseModel.NameTrade;
                        lblMessage.Text += "نام شرکت:" + Program.movadianModel.MovadianInfo.CompanyName + "\n";

                        if (responseModel.AddressTaxpayer != null)
                        {
                            Program.movadianModel.MovadianInfo.CompanyAddress = responseModel.AddressTaxpayer;
                            lblMessage.Text += "آدرس:" + Program.movadianModel.MovadianInfo.CompanyAddress;
                        }

                        return true;
                    }
                    else
                    {
                        lblMessage.Text += " اطلاعات  مودی از سامانه مودیان دریافت نشد مجددا تلاش کنید\n\n";
                        // A failed second lookup still counts as success: the address gets a fixed
                        // placeholder, the company name falls back to the economic code, and true
                        // is returned.
                        Program.movadianModel.MovadianInfo.CompanyAddress = "آدرس دریافت نشد";
                        Program.movadianModel.MovadianInfo.CompanyName = Program.movadianModel.MovadianInfo.EcoCode;
                        return true;
                    }
                }
                else
                {
                    lblMessage.Text += "شماره اقتصادی مودی از سامانه مودیان دریافت نشد مجددا تلاش کنید\n\n";
                    // Returning false leaves haveEcoCode false, so the next pass tries this lookup
                    // again.
                    return false;
                }
            }
            catch (Exception ex)
            {
                lblMessage.Text += "خطایی در حین دریافت اطلاعات مودی رخ داده است مجددا تلاش کنید\n" + ex.Message + "\nInner:" + ex.InnerException?.Message + "\n";
                haveEcoCode = false;
                return false;
            }
        }

        private async void btnRefresh_Click(object sender, EventArgs e)
        {
            // Clearing the text and all three flags makes the retry run every stage again,
            // starting from Init.
            lblMessage.Text = "";
            haveConnection = false;
            haveToken = false;
            haveEcoCode = false;
            await RefreshConnectionAsync();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it, and the caller
            // receives Ignore.
            DialogResult = DialogResult.Ignore;
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }
    }
}
