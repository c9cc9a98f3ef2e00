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
