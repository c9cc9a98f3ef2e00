using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Enterprise.Tests
{
    /// <summary>
    /// Runs window code on one long-lived STA thread: Mono's WinForms posts await continuations to
    /// the first UI thread it saw, so every window of the test run has to live on that thread.
    /// </summary>
    public static class Ui
    {
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            var thread = new Thread(() => { foreach (var action in work.GetConsumingEnumerable()) action(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action action)
        {
            Exception error = null;
            using (var finished = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try { action(); }
                    catch (Exception e) { error = e; }
                    finally { finished.Set(); }
                });
                finished.Wait();
            }
            if (error != null) throw error;
        }
    }
}

namespace Enterprise.Tests
{
    using System.Diagnostics;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// Shows a window modally and plays steps against it from a timer; a step returns false to
    /// be tried again on the next tick. Clicks are posted, so a dialog they open runs its own loop.
    /// </summary>
    public static class Script
    {
        public static DialogResult Run(Func<Form> open, params Func<bool>[] steps)
        {
            DialogResult result = DialogResult.None;
            Exception failure = null;
            Ui.Run(() =>
            {
                int i = 0;
                var clock = Stopwatch.StartNew();
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    try
                    {
                        if (clock.Elapsed.TotalSeconds > 30) throw new TimeoutException("step " + i + " never came true");
                        if (i < steps.Length && steps[i]()) i++;
                        if (i == steps.Length) timer.Stop();
                    }
                    catch (Exception ex)
                    {
                        failure = failure ?? ex;
                        timer.Stop();
                        foreach (var form in Application.OpenForms.Cast<Form>().Reverse().ToList()) form.Close();
                    }
                };
                timer.Start();
                using (var window = open())
                    result = window.ShowDialog();
                timer.Stop();
                foreach (var form in Application.OpenForms.Cast<Form>().ToList()) form.Close();
            });
            if (failure != null) throw new Exception(failure.Message, failure);
            return result;
        }

        /// <summary>Closes the window once no dialog is left over it.</summary>
        public static bool Done()
        {
            var open = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
            if (open.Count != 1) return false;
            open[0].Close();
            return true;
        }

        public static bool Shut(Form form)
        {
            form.Close();
            return true;
        }

        public static T Open<T>() where T : Form => Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible);

        public static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);

        /// <summary>Posts a click on the named button of the form.</summary>
        public static bool Click(Control owner, string button)
        {
            var control = Field<Button>(owner, button);
            owner.BeginInvoke(new Action(control.PerformClick));
            return true;
        }

        /// <summary>Posts a call of the form's private handler, for links and double clicks.</summary>
        public static bool Invoke(Control owner, string handler, EventArgs args)
        {
            var method = owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
            owner.BeginInvoke(new Action(() => method.Invoke(owner, new object[] { owner, args })));
            return true;
        }

        /// <summary>Waits for a FrmDialog, checks its text and presses the button giving result.</summary>
        public static Func<bool> Answer(string text, DialogResult result = DialogResult.OK) => () =>
        {
            var dialog = Application.OpenForms.OfType<BravoFen.Movadian.Forms.FrmDialog>().LastOrDefault(f => f.Visible && f.Tag == null);
            if (dialog == null) return false;
            dialog.Tag = "answered";
            string said = Field<Label>(dialog, "lblMessage").Text;
            if (!said.Contains(text)) throw new Exception("dialog says: " + said);
            var button = dialog.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.DialogResult == result);
            dialog.BeginInvoke(new Action(button.PerformClick));
            return true;
        };
    }
}
