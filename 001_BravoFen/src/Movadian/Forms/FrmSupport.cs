/*
 * Backs a support window: on load it fills two labels with the program and database versions, and
 * each link or button then either opens a fixed web page, starts an email, or asks a web service
 * for a link by key. The service-backed handlers share one pattern: await FetchLink, treat status
 * 0 as success and read the link from result.message, otherwise show result.errorMessage in a
 * message box. The updater button is the exception, handing the fetched message to an update
 * dialog instead of opening a browser.
 */
using System;
using System.Windows.Forms;
using BravoFen.Movadian.Tools;
using CyviTec.Model;
using ValmeDor.Shared;

namespace BravoFen.Movadian.Forms
{
    public partial class FrmSupport : FrmBase
    {
        public FrmSupport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The program version is set synchronously first, so it appears at once; the database
        /// label stays empty until GetDbVersion completes.
        /// </summary>
        private async void FrmSupport_Load(object sender, EventArgs e)
        {
            lblversion.Text = WindowsTools.GetVersion();
            lblDbVersion.Text = await WindowsTools.GetDbVersion();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        private async void lblGoftino_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only status 0 counts as success; any other status shows the returned error text
            // instead of opening Link1.
            var result = await WebServiceUtils.With().FetchLink("ValmeDorChat", "0");

            if (result.status == 0)
            {
                WindowsTools.OpenBrowserLink(result.message.Link1);
            }
            else
            {
                ShowMessage(result.errorMessage,MessageBoxButtons.OK);
            }
        }

        private void lblEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens an email with a fixed address, subject and greeting body; the user writes the
            // rest.
            WindowsTools.SendEmail("support@vendor-site.example", "درخواست راهنمایی/ کمک تیم پشتیبانی", "با سلام و خسته نباشید\n");
        }

        private async void btnRunUpdater_Click(object sender, EventArgs e)
        {
            var result = await WebServiceUtils.With().FetchLink("ValmeDor", "0");

            if (result.status == 0)
            {
                // Unlike the other handlers, the whole message object is passed to FrmUpdate, and
                // ShowDialog makes this handler wait until that dialog closes.
                var frm = new FrmUpdate(result.message);
                frm.ShowDialog();
            }
            else
            {
                ShowMessage(result.errorMessage, MessageBoxButtons.OK);
            }
        }

        private async void btnTicket_Click(object sender, EventArgs e)
        {
            var result = await WebServiceUtils.With().FetchLink("MoadianTicketHelp", "0");

            if (result.status == 0)
            {
                WindowsTools.OpenBrowserLink(result.message.Link1);
            }
            else
            {
                ShowMessage(result.errorMessage, MessageBoxButtons.OK);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private async void btnRunRemote_Click(object sender, EventArgs e)
        {
            var result = await WebServiceUtils.With().FetchLink("DefaultRemote", "0");

            if (result.status == 0)
            {
                WindowsTools.OpenBrowserLink(result.message.Link1);
            }
            else
            {
                ShowMessage(result.errorMessage, MessageBoxButtons.OK);
            }
        }

        private void linkSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            WindowsTools.OpenBrowserLink("https://vendor-site.example/");
        }

        private void btnDownloadCenter_Click(object sender, EventArgs e)
        {
            WindowsTools.OpenBrowserLink("https://vendor-site.example/download");
        }
       

        private void lblAboutUs_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Close is called before the About dialog is shown modally, so the support window is
            // dismissed rather than left behind it.
            Close();
            FrmAbout frm = new FrmAbout();
            frm.ShowDialog();
        }

        private void lblversion_DoubleClick(object sender, EventArgs e)
        {
            // Show is modeless, so every double-click on the version label opens another separate
            // panel window.
            var frm = new FrmSuportPanel();
            frm.Show();
        }

        private void linkTp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            WindowsTools.OpenBrowserLink("https://my.tax.gov.ir/?url_back=https://tp.tax.gov.ir");
        }

        private void linkProductCode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            WindowsTools.OpenBrowserLink("https://stuffid.tax.gov.ir/");
        }
    }
}
