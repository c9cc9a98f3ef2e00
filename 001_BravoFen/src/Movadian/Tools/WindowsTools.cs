/*
 * Static desktop helpers: opening a link through the shell, building a version label for the app,
 * opening the default mail client with a mailto URI, and reading a version number from a local SQL
 * Server database. Failures end as fallback text, a message box, or are silently ignored,
 * depending on the helper.
 */
using BravoFen.Helper;
using BravoFen.Model;
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BravoFen.Movadian.Tools
{
    public class WindowsTools
    {
        public static void OpenBrowserLink(string link)
        {
            try
            {
                // Use ProcessStartInfo object  
                // to set the UseShellExecute to true.  
                ProcessStartInfo sInfo = new ProcessStartInfo(link);
                // UseShellExecute lets the OS open the link with its registered handler, such as
                // the default browser, instead of treating it as an executable; on .NET Core and
                // later it defaults to false.
                sInfo.UseShellExecute = true;
                // Any failure to start the handler is swallowed, so the caller gets no sign that
                // nothing opened.
                Process.Start(sInfo);
            }
            catch
            { }
        }

        public static string GetVersion()
        {
            try
            {
                var version = Application.ProductVersion;
                // Returns a ready-to-show Persian label, with fixed fallback text if the version
                // cannot be read.
                return $"نسخه نرم افزار : {version}";
            }
            catch
            {
                return $"تشخیص داده نشد";
            }
        }
        
        public static void SendEmail(string toEmail, string subject, string body)
        {
            // Subject and body are escaped with EscapeDataString, so a space becomes %20 and an
            // "&" in the body cannot end the body parameter early.
            string mailto = $"mailto:{toEmail}?subject={Uri.EscapeDataString(subject)}&body={Uri.EscapeDataString(body)}";
            try
            {
                Process.Start(new ProcessStartInfo(mailto) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                // Unlike OpenBrowserLink, a failure here is shown to the user rather than ignored.
                MessageBox.Show("Error opening email client: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Opens a new connection to the local named instance on each call and reads every row of
        /// the databaseVersion table.
        /// </summary>
        public static async Task<string> GetDbVersion()
        {
            var database = new Database(new ConnectionStringModel(".\\MOADIANEXPRESS", "Account", "sa", "YOUR_DB_PASSWORD").Builder());
            var q = @"SELECT   [Serial],[versionNo],[versionDescription],[active],[updateDateTime]    from [dbo].[databaseVersion]";
            var versions = await database.Select(q);
            if (versions.Rows.Count > 0)
            {
                try
                {
                    // Index 1 is versionNo because of the SELECT column order, so reordering that
                    // list changes what is shown; only the first returned row is used.
                    return $"نسخه دیتابیس:" + versions.Rows[0][1].ToString();
                }
                catch (Exception)
                {
                    return $"خطای تشخیص نسخه دیتابیس";
                }
            }
            // An empty table gives this "not found" text rather than an error.
            return $"نسخه دیتابیس پیدا نشد";
        }
    }
}
