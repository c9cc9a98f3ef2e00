/*
 * Starts a TaxServer.Server on a free local port for each test instance and stops it again in
 * Dispose. Each test then calls ValmeDorTest's entry point on the shared UI thread through Ui.Run
 * and drives its FrmTestConnection window by polling the label text. Tests pick a memory id and
 * key file, then assert on the captured texts, the returned exit code and the log file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ValmeDorTest.Forms;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>Runs ValmeDorTest's Main against the tax-server stand-in and reads its window.</summary>
    public class ValmeDorTestTests : IDisposable
    {
        readonly TaxServer.Server server;
        /// <summary>
        /// The trailing slash matters, because the same string is passed to the program and
        /// expected verbatim in the window text.
        /// </summary>
        readonly string url = "http://127.0.0.1:" + BackEndFixture.FreePort() + "/";
        static readonly string dir = AppDomain.CurrentDomain.BaseDirectory;

        public ValmeDorTestTests()
        {
            server = new TaxServer.Server(Path.Combine(dir, "taxpayers.json"));
            server.Start(url);
        }

        public void Dispose() => server.Stop();

        /// <summary>
        /// Reads only non-public instance fields, which is how the form's label and buttons are
        /// reached.
        /// </summary>
        static T Field<T>(Form form, string name) => (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Starts the program; each time the window's text satisfies the next wait, records it
        /// and clicks the next button (retry while more waits follow, else exit).
        /// </summary>
        (int result, string[] texts) Run(string memoryId, string keyFile, params Func<string, bool>[] waits)
        {
            var texts = new string[waits.Length];
            int result = -1;
            Ui.Run(() =>
            {
                int step = 0;
                var clock = Stopwatch.StartNew();
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    // Ticks can start before the window is shown, so each tick waits until a
                    // visible FrmTestConnection exists.
                    var form = Application.OpenForms.OfType<FrmTestConnection>().LastOrDefault(f => f.Visible);
                    if (form == null) return;
                    string text = Field<Control>(form, "lblMessage").Text;
                    // After 30 seconds the test records the current text and closes the form. Main
                    // can then return and the test fails on its assertions instead of hanging.
                    if (clock.Elapsed.TotalSeconds > 30) { timer.Stop(); texts[step] = text; form.Close(); return; }
                    if (!waits[step](text)) return;
                    texts[step++] = text;
                    // Refresh reruns the check while waits remain. After the last wait, Exit ends
                    // the program.
                    if (step < waits.Length) Field<Button>(form, "btnRefresh").PerformClick();
                    else { timer.Stop(); Field<Button>(form, "btnExit").PerformClick(); }
                };
                timer.Start();
                // Blocks this thread inside Main with the memory id, URL and key path. The timer
                // is served by the window's message loop on the same thread, and Main's int return
                // becomes result.
                result = (int)typeof(FrmTestConnection).Assembly.EntryPoint.Invoke(null, new object[] { new[] { memoryId, url, Path.Combine(dir, "keys", keyFile) } });
            });
            return (result, texts);
        }

        [Fact]
        public void Checks_connection_then_retries_then_exits()
        {
            Func<string, bool> done = t => t.Contains("آدرس:");
            // Two identical waits mean one initial check, one refresh, then exit.
            var (result, texts) = Run("A11111", "A11111.key", done, done);
            Assert.Equal((int)DialogResult.Ignore, result);
            Assert.StartsWith("A11111\n" + url + "\nدر حال بررسی اتصال به سامانه مودیان\nاتصال به سامانه مودیان موفقیت آمیز بود\n\nصبور باشید در حال اتصال برای دریافت توکن\nتوکن با موفقیت دریافت شد\n", texts[0]);
            Assert.EndsWith("شماره اقتصادی:14003778990\nنام شرکت:فروشگاه نمونه البرز\nآدرس:تهران، خیابان ولیعصر، پلاک ۱۲", texts[0]);
            // A retry must reproduce exactly the same text.
            Assert.Equal(texts[0], texts[1]);
        }

        [Fact]
        public void Wrong_key_fails_the_token_step_and_logs_it()
        {
            string log = Path.Combine(Environment.CurrentDirectory, "log.txt");
            // Remembers the log's current length so only entries written during this run are
            // searched.
            int before = File.Exists(log) ? File.ReadAllText(log).Length : 0;
            // The key file belongs to a different memory id, so the token request is expected to
            // be rejected.
            var (result, texts) = Run("A11111", "A22222.key", t => t.Contains("Inner:"));
            Assert.Equal((int)DialogResult.Ignore, result);
            Assert.Contains("توکن دریافت نشد مشخصات کارپوشه و کلید خصوصی را بررسی کنید\n401", texts[0]);
            Assert.DoesNotContain("شماره اقتصادی", texts[0]);
            Assert.Contains("توکن دسترسی دریافت نشد", File.ReadAllText(log).Substring(before));
        }

        [Fact]
        public void Memory_id_without_fiscal_record_gets_no_economic_code()
        {
            // A matching id and key still get a token, but this id has no economic code on the
            // server.
            var (_, texts) = Run("A22222", "A22222.key", t => t.Contains("مجددا تلاش کنید"));
            Assert.Contains("توکن با موفقیت دریافت شد", texts[0]);
            Assert.EndsWith("شماره اقتصادی مودی از سامانه مودیان دریافت نشد مجددا تلاش کنید\n\n", texts[0]);
        }
    }
}
