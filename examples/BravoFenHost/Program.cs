// The libraries' example: a host program that does the host's part and no more, then shows
// BravoFen's support window or its tax-memory record dialog.
//   BravoFenHost.exe [back-end address] [admin mobile] [support | new | record id] [server] [catalog]
using BravoFen;
using BravoFen.Movadian.Forms;
using BravoFen.Services;
using CyviTec.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValmeDor.Shared;
using ValmeDor.Shared.Models;

namespace BravoFenHost
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            string backEnd = args.Length > 0 ? args[0] : "http://127.0.0.1:5080/";
            string mobile = args.Length > 1 ? args[1] : "09120000001";
            string window = args.Length > 2 ? args[2] : "support";
            Application.EnableVisualStyles();

            // The SQL Server stand-in answers for the OLE DB provider (on Windows, drop this line).
            SqlServerStandIn.SqlServerStandInFactory.Register();
            AccConstants.ValmeDorAppUrl = backEnd;
            AccConstants.ParsianAndroidAppUrl = backEnd;
            AccConstants.header = new List<KeyValue> { new KeyValue("AppName", "BravoFenHost") };
            var admin = ApiService.With().FetchAdmin("Mobile", mobile).Result;
            if (admin.HasError)
            {
                MessageBox.Show(admin.ErrorMessage, "ورود");
                return 1;
            }
            AccConstants.loginedUser = new LoginedUserModel { token = "", UserInfo = admin.FetchData };
            DatabaseService.Init(args.Length > 3 ? args[3] : "srv", args.Length > 4 ? args[4] : "db_Demo", "", "", "Parsian");

            if (window == "support")
                using (var support = new FrmSupport())
                    return (int)support.ShowDialog();
            using (var form = new FrmAddEditMoadianUser((short)EClientType.MainBox, window == "new" ? 0 : Convert.ToInt32(window)))
                return (int)form.ShowDialog();
        }
    }
}
