/*
 * Drives FrmAddEditMoadianUser through the Script helpers. Run gets a factory for the form
 * followed by a sequence of steps and returns the dialog result. Open, Field and Click reach forms
 * and their named members, and Answer names the expected message text and, where given, the
 * DialogResult to reply with. The constructor gives every fact a new db_Forms catalog, points both
 * application URLs at the back-end fixture and logs in the admin fetched by mobile number, so
 * record ownership and the refusal of one's own number depend on that user. Saved records are read
 * back directly through RestApi.
 */
using BravoFen;
using BravoFen.Movadian.Forms;
using BravoFen.Services;
using CyviTec.WebService;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ValmeDor.Shared;
using Xunit;
using static Enterprise.Tests.Script;

namespace Enterprise.Tests
{
    /// <summary>FrmAddEditMoadianUser as a host shows it, against the back-end and SQL Server stand-ins.</summary>
    [Collection("Parsian")]
    public class MoadianFormTests : IClassFixture<BackEndFixture>
    {
        /// <summary>
        /// Base address of the back-end fixture, used both for the application URLs and for reading
        /// saved records back.
        /// </summary>
        readonly string url;

        public MoadianFormTests(BackEndFixture backEnd)
        {
            url = backEnd.Url;
            Parsian.NewCatalog("db_Forms");
            AccConstants.ValmeDorAppUrl = AccConstants.ParsianAndroidAppUrl = url;
            // Blocks on .Result so that the logged-in user is set before any form is created.
            AccConstants.loginedUser = new ValmeDor.Shared.Models.LoginedUserModel { UserInfo = ApiService.With().FetchAdmin("Mobile", "09120000001").Result.FetchData };
        }

        /// <summary>
        /// Each helper looks the open form up again on every call, so a step still works after a
        /// form has been replaced.
        /// </summary>
        static FrmAddEditMoadianUser Form() => Open<FrmAddEditMoadianUser>();
        static bool Loaded() => Form() != null && Field<bool>(Form(), "_loadComplete");
        static TextBox Text(string name) => Field<TextBox>(Form(), name);
        static ComboBox Combo(string name) => Field<ComboBox>(Form(), name);
        /// <summary>
        /// An empty string means the control has no validation error.
        /// </summary>
        static string Error(string control) => Field<ErrorProvider>(Form(), "errorProvider1").GetError(Field<Control>(Form(), control));

        /// <summary>
        /// Fills the name, company, client id, contact fields and both combos with values that the
        /// save accepts. It returns true so that a step can chain it with &amp;&amp; Click(...).
        /// </summary>
        static bool Fill(string clientId)
        {
            Text("txtName").Text = "رضا محمدی";
            Text("txtCompany").Text = "فروشگاه محمدی";
            Text("txtClientId").Text = clientId;
            Text("txtMobile").Text = "09121112233";
            Text("txtEcoCode").Text = "10861234567";
            Text("txtTel").Text = "02122223333";
            Text("txtAddres").Text = "تهران";
            Combo("comboConnectedType").SelectedIndex = 2;
            Combo("comboAcc").SelectedIndex = 3;
            return true;
        }

        [Fact]
        public void New_record_is_checked_saved_and_refused_when_repeated()
        {
            // Id 0 opens an empty form. The first save uses the five-character client id "A1234"
            // with no name and no accounting choice, so three errors must appear; only after that
            // is the valid record saved.
            var result = Run(() => new FrmAddEditMoadianUser((short)EClientType.MainBox, 0),
                Loaded,
                () => Combo("comboConnectedType").Items.Count == 4 && Combo("comboAcc").Items.Count == 4 && Text("txtStatusTitle").Text == "در حال بررسی",
                () => { Text("txtClientId").Text = "A1234"; return Click(Form(), "btnSave"); },
                () => Error("txtName") == "نام و فامیل مودی را وارد کنید" && Error("txtClientId") == "حافظه مالیاتی 6 حرفی را وارد کنید" && Error("comboAcc") != "",
                () => Fill("C33333") && Click(Form(), "btnSave"),
                Answer("عملیات موفقیت آمیز بود"));
            Assert.Equal(DialogResult.OK, result);
            // Records 1 and 2 already exist on the back-end, so the new record is read back as id
            // 3.
            var saved = RestApi.With(null).RunService<MoadianUserViewModel>(RESTType.GET, url, "api/Moadian/3").Result.FetchData;
            Assert.Equal(("C33333", (short)EMoadianStatus.En_Progress, 1), (saved.ClientId, saved.Status, saved.AdminId));

            // Id -1 also opens an empty form. Saving the same client id again is refused with a
            // duplicate message, and the form then ends with Cancel.
            result = Run(() => new FrmAddEditMoadianUser((short)EClientType.MainBox, -1),
                Loaded,
                () => Fill("C33333") && Click(Form(), "btnSave"),
                Answer("تکراری است"),
                Done);
            Assert.Equal(DialogResult.Cancel, result);
        }

        [Fact]
        public void Existing_record_loads_follows_the_owner_rule_and_updates()
        {
            // Record 1 keeps its client id read-only but leaves the name editable. Record 2 locks
            // the name and mobile but leaves the accounting server editable.
            var result = Run(() => new FrmAddEditMoadianUser((short)EClientType.MainBox, 1),
                () => Loaded() && Text("txtClientId").Text == "A11111",
                () => Text("txtClientId").ReadOnly && !Text("txtName").ReadOnly && Text("txtServerAcc").Text == "srv",
                () => { Text("txtCompany").Text = "فروشگاه احمدی و پسران"; return Click(Form(), "btnSave"); },
                Answer("عملیات موفقیت آمیز بود"));
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("فروشگاه احمدی و پسران", RestApi.With(null).RunService<MoadianUserViewModel>(RESTType.GET, url, "api/Moadian/1").Result.FetchData.Company);

            Run(() => new FrmAddEditMoadianUser((short)EClientType.MainBox, 2),
                () => Loaded() && Text("txtClientId").Text == "B22222",
                () => Text("txtName").ReadOnly && Text("txtMobile").ReadOnly && !Text("txtServerAcc").ReadOnly,
                Done);

            // Id 99 has no record. The step returns false while no visible MessageBoxForm exists;
            // once it finds one it closes it, and the form ends with Cancel.
            result = Run(() => new FrmAddEditMoadianUser((short)EClientType.MainBox, 99),
                () =>
                {
                    var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                    if (box == null) return false;
                    box.Close();
                    return true;
                });
            Assert.Equal(DialogResult.Cancel, result);
        }

        [Fact]
        public void Accounting_panel_fills_parsian_and_tests_the_connection()
        {
            // The second accounting entry prefills the machine name and the "db_" prefix. The
            // connection test then succeeds on db_Forms, fails on db_Missing and asks for details
            // when the database is empty. The third entry clears the server and disables panel1.
            Run(() => new FrmAddEditMoadianUser((short)EClientType.MainBox, 0),
                Loaded,
                () => { Combo("comboAcc").SelectedIndex = 1; return true; },
                () => Text("txtServerAcc").Text == Environment.MachineName && Text("txtDbAcc").Text == "db_",
                () => { Text("txtServerAcc").Text = Parsian.Server; Text("txtDbAcc").Text = "db_Forms"; return Click(Form(), "btnTestConnetAcc"); },
                Answer("تست اتصال موفقیت آمیز بود"),
                () => { Text("txtDbAcc").Text = "db_Missing"; return Click(Form(), "btnTestConnetAcc"); },
                Answer("اتصال بر قرار نشد"),
                () => { Text("txtDbAcc").Text = ""; return Click(Form(), "btnTestConnetAcc"); },
                Answer("برای تست اتصال باید نرم افزار حسابداری"),
                () => { Combo("comboAcc").SelectedIndex = 2; return Text("txtServerAcc").Text == "" && !Field<Panel>(Form(), "panel1").Enabled; },
                Done);
        }

        [Fact]
        public void Agent_is_set_with_a_texted_code_refused_for_oneself_and_removed()
        {
            // The auth code is printed to the console, so output is redirected here to read the
            // code back and restored in finally for later facts.
            var console = Console.Out;
            var printed = new StringWriter();
            Console.SetOut(printed);
            try
            {
                // Sets the agent by mobile number and confirms the found name with Yes. It rejects
                // the wrong code "1", then enters the last word of the captured output as the
                // code. Removing the agent resets the label, and entering the logged-in user's own
                // mobile is refused.
                Run(() => new FrmAddEditMoadianUser((short)EClientType.MainBox, 1),
                    () => Loaded() && Field<Panel>(Form(), "panelManager").Visible && Field<Button>(Form(), "btnSetManager").Text == "ثبت آشنا",
                    () => Click(Form(), "btnSetManager"),
                    () => Open<FrmInputBox>() is FrmInputBox box && (Field<TextBox>(box, "txtValue").Text = "09120000002") != null && Click(box, "btnOk"),
                    Answer("نماینده رضایی", DialogResult.Yes),
                    () => Open<FrmAuthCode>() is FrmAuthCode auth && Field<Button>(auth, "btnCheck").Enabled && (Field<TextBox>(auth, "txtCode").Text = "1") != null && Click(auth, "btnCheck"),
                    () => Field<Label>(Open<FrmAuthCode>(), "lblStatus").Text == "کد وارد شده صحیح نیست",
                    () => { var auth = Open<FrmAuthCode>(); Field<TextBox>(auth, "txtCode").Text = printed.ToString().Trim().Split(' ').Last(); return Click(auth, "btnCheck"); },
                    () => Open<FrmAuthCode>() == null && Text("txtManagerName").Text == "نماینده رضایی",
                    () => Click(Form(), "btnSetManager"),
                    Answer("آیا مطمئن به حذف شناسه آشنا", DialogResult.Yes),
                    () => Text("txtManagerName").Text == "مدیریت با خودم" && Click(Form(), "btnSetManager"),
                    () => Open<FrmInputBox>() is FrmInputBox box && (Field<TextBox>(box, "txtValue").Text = "09120000001") != null && Click(box, "btnOk"),
                    Answer("نمی توانید خودتان"),
                    Done);
            }
            finally { Console.SetOut(console); }
            // Confirms that the code was printed for the agent's number.
            Assert.Contains("auth code for 09120000002:", printed.ToString());
        }
    }
}
