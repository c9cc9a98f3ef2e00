/*
 * Checks the command-line arguments and copies the memory id, the tax system address and the
 * private key file's text into the static movadianModel. It then shows FrmTestConnection and exits
 * with its dialog result. The model is filled before the form is created, so any code that reads
 * Program.movadianModel from the form sees these values.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ValmeDorTest.Forms;

namespace ValmeDorTest
{
    static class Program
    {
        /// <summary>
        /// The taxpayer whose connection is checked, filled from the command line.
        /// </summary>
        public static MovadianModel movadianModel = new MovadianModel();

        /// <summary>
        /// ValmeDorTest.exe memoryId baseUrl privateKeyFile
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Only the key file is checked, for existence; the first two arguments are taken as
            // given.
            if (args.Length < 3 || !File.Exists(args[2]))
            {
                MessageBox.Show("شناسه حافظه مالیاتی، آدرس سامانه مودیان و مسیر فایل کلید خصوصی را وارد کنید", "مودیان");
                return 1;
            }
            movadianModel.MovadianInfo.ClientId = args[0];
            movadianModel.MovadianInfo.BaseUrl = args[1];
            // The file's whole text is stored without any change.
            movadianModel.MovadianInfo.PrivateKey = File.ReadAllText(args[2]);
            // The DialogResult becomes the exit code, so OK gives 1 and Cancel gives 2.
            return (int)new FrmTestConnection().ShowDialog();
        }
    }

    public class MovadianModel
    {
        /// <summary>
        /// The info object is created with the model, so Main can set its members directly;
        /// EcoCode, CompanyName and CompanyAddress are not set here and stay null.
        /// </summary>
        public MovadianInfo MovadianInfo { get; set; } = new MovadianInfo();
    }

    /// <summary>
    /// مشخصات کارپوشه مودی
    /// </summary>
    public class MovadianInfo
    {
        public string ClientId { get; set; }
        public string BaseUrl { get; set; }
        public string PrivateKey { get; set; }
        public string EcoCode { get; set; }
        public string CompanyName { get; set; }
        public string CompanyAddress { get; set; }
    }
}
