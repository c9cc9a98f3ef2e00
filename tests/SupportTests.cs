/*
 * Opens FrmSupport and the windows reached from it with the Script helpers, calls the admin and
 * link web services on the back-end fixture, and exercises the window extension methods on a form
 * built in place. Before every fact the constructor creates a fresh db_Support catalog and the
 * Account catalog and points both application URLs at the fixture.
 */
using BravoFen;
using BravoFen.Helper;
using BravoFen.Movadian.Forms;
using BravoFen.Movadian.Tools;
using BravoFen.Services;
using CyviTec.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Enterprise.Tests.Script;

namespace Enterprise.Tests
{
    /// <summary>FrmSupport, its dialogs and the web calls under them.</summary>
    [Collection("Parsian")]
    public class SupportTests : IClassFixture<BackEndFixture>
    {
        public SupportTests(BackEndFixture backEnd)
        {
            Parsian.NewCatalog("db_Support");
            // Recreates the Account catalog from account.sql, so each fact starts from the same
            // content.
            Parsian.AccountCatalog();
            AccConstants.ValmeDorAppUrl = AccConstants.ParsianAndroidAppUrl = backEnd.Url;
        }

        [Fact]
        public void Support_window_versions_updater_panel_and_about()
        {
            // The version labels load first. The updater window then opens and is shut, and a
            // double-click handler on the version label opens the support panel. The panel runs a
            // SELECT into a grid whose first row is shaded, reports the missing table, executes a
            // DELETE with a confirmation and is closed. The about box comes last. Handlers are
            // reached through Invoke by their names.
            Run(() => new FrmSupport(),
                () => Open<FrmSupport>() is FrmSupport f && Field<Label>(f, "lblDbVersion").Text == "نسخه دیتابیس:3.2.0" && Field<Label>(f, "lblversion").Text.StartsWith("نسخه نرم افزار"),
                () => Click(Open<FrmSupport>(), "btnRunUpdater"),
                () => Open<FrmUpdate>() is FrmUpdate u && Field<Label>(u, "lblVersion").Text.StartsWith("نسخه جدید: ۲.۴.۰") && Shut(u),
                () => Open<FrmUpdate>() == null && Invoke(Open<FrmSupport>(), "lblversion_DoubleClick", EventArgs.Empty),
                () => Open<FrmSuportPanel>() is FrmSuportPanel p && (Field<RichTextBox>(p, "txtQuery").Text = "SELECT Code, CName FROM tbl_Storehouse") != null && Click(p, "btnRunQuery"),
                () => Field<DataGridView>(Open<FrmSuportPanel>(), "grid") is DataGridView g && g.RowCount == 2 && g.Rows[0].DefaultCellStyle.BackColor == Color.LightSteelBlue,
                () => (Field<RichTextBox>(Open<FrmSuportPanel>(), "txtQuery").Text = "SELECT * FROM tbl_Nothing") != null && Click(Open<FrmSuportPanel>(), "btnRunQuery"),
                Answer("no such table"),
                () => (Field<RichTextBox>(Open<FrmSuportPanel>(), "txtQuery").Text = "DELETE FROM tbl_RestComment") != null && Click(Open<FrmSuportPanel>(), "btnExecuteQuery"),
                Answer("دستور اجرا شد"),
                () => Open<FrmSuportPanel>() is FrmSuportPanel p && Open<FrmDialog>() == null && Shut(p),
                () => Invoke(Open<FrmSupport>(), "lblAboutUs_LinkClicked", null),
                () => Open<FrmAbout>() is FrmAbout a && Field<Label>(a, "lblVersion").Text.Contains("نسخه نرم افزار") && Shut(a));
            // Confirms that the DELETE run from the panel reached the catalog.
            Assert.Equal(0, new Database().Select("SELECT * FROM tbl_RestComment").Result.Rows.Count);
        }

        [Fact]
        public void Admin_and_link_lookups()
        {
            var admin = ApiService.With().FetchAdmin("Mobile", "09120000002").Result;
            Assert.Equal((2, "نماینده رضایی"), (admin.FetchData.ID, admin.FetchData.FullName));
            var nobody = ApiService.With().FetchAdmin("Mobile", "09999999999").Result;
            Assert.True(nobody.HasError);
            // An unknown mobile comes back as HasError with HTTP status 404 rather than as an
            // exception.
            Assert.Equal(404, nobody.StatusCode);

            var link = WebServiceUtils.With().FetchLink("MoadianTicketHelp", "0").Result;
            Assert.Equal((0, "http://127.0.0.1/ticket"), (link.status, link.message.Link1));
            var none = WebServiceUtils.With().FetchLink("Nothing", "0").Result;
            // A missing link name gives status -1 with an error message rather than link data.
            Assert.Equal((-1, "لینک پیدا نشد"), (none.status, none.errorMessage));
            AccConstants.ParsianAndroidAppUrl = "http://127.0.0.1:" + BackEndFixture.FreePort() + "/";
            // With the URL on a port taken from BackEndFixture.FreePort, the call still returns a
            // result, with a status other than 0.
            Assert.NotEqual(0, WebServiceUtils.With().FetchLink("ValmeDor", "0").Result.status);
        }

        [Fact]
        public void Window_extension_methods()
        {
            // Temporary file that receives the column widths.
            string widths = Path.GetTempFileName();
            Run(() =>
            {
                var form = new Form();
                var table = new DataTable();
                table.Columns.Add("N");
                table.Columns.Add("Name");
                // The first column starts empty so that the numbering added by Initialize can be
                // seen.
                foreach (var name in new[] { "a", "b", "c" }) table.Rows.Add("", name);
                form.Controls.Add(new DataGridView { Name = "grid", DataSource = table, Dock = DockStyle.Fill, AllowUserToAddRows = false });
                form.Controls.Add(new ComboBox { Name = "combo" });
                form.Controls.Add(new RichTextBox { Name = "rtb" });
                form.Controls.Add(new Button { Name = "button", Width = 40, Height = 40 });
                return form;
            },
            () =>
            {
                var form = Application.OpenForms.Cast<Form>().Last(f => f.Visible);
                var grid = (DataGridView)form.Controls["grid"];
                grid.Initialize();
                // Initialize numbers the first column from 1 and colours the rows, with row 1
                // white.
                Assert.Equal(new[] { "1", "2", "3" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                Assert.Equal(Color.White, grid.Rows[1].DefaultCellStyle.BackColor);
                grid.Rows[0].Cells[0].Value = "x";
                // With explicit colours and false, the first cell keeps "x". Row 0 takes the first
                // colour and row 1 the second.
                grid.Initialize(Color.Red, Color.Blue, false);
                Assert.Equal(("x", Color.Red, Color.Blue), (grid.Rows[0].Cells[0].Value, grid.Rows[0].DefaultCellStyle.BackColor, grid.Rows[1].DefaultCellStyle.BackColor));
                grid.WriteColWidth(widths);
                // The file holds a header line, then one "index-width" line per column, each
                // ending in "\n".
                Assert.Equal("Columns Width:\n0-" + grid.Columns[0].Width + "\n1-" + grid.Columns[1].Width + "\n", File.ReadAllText(widths));

                var combo = (ComboBox)form.Controls["combo"];
                combo.KeyValueBinding(AccConstants.AccList, "Value");
                combo.SelectedIndex = 1;
                // After binding AccList, index 1 has the value "Parsian" and the combo becomes
                // DropDownList.
                Assert.Equal((ComboBoxStyle.DropDownList, "Parsian"), (combo.DropDownStyle, combo.SelectedValue));

                var rtb = (RichTextBox)form.Controls["rtb"];
                rtb.AddContextMenu();
                var menu = rtb.ContextMenuStrip;
                rtb.AddContextMenu();
                // A second AddContextMenu call keeps the existing menu, so its 9 items are not
                // added twice.
                Assert.Same(menu, rtb.ContextMenuStrip);
                Assert.Equal(9, menu.Items.Count);

                var button = (Button)form.Controls["button"];
                button.Circeled();
                Assert.NotNull(button.Region);
                var digits = new TextBox();
                digits.OnlyDigits();
                var keys = new[] { '5', 'a', '\b' }.Select(c => new KeyPressEventArgs(c)).ToList();
                // OnKeyPress is protected on Control, so it is called through reflection. The
                // digit and backspace pass, and the letter is marked Handled.
                keys.ForEach(k => typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(digits, new object[] { k }));
                Assert.Equal(new[] { false, true, false }, keys.Select(k => k.Handled));
                Assert.Null(digits.Region);
                // BeginInvoke queues the message box so that this step can return true first; the
                // next step then answers it.
                form.BeginInvoke(new Action(() => form.MyMessageBox("پیام آزمایشی")));
                return true;
            },
            Answer("پیام آزمایشی"),
            Done);
        }
    }
}
