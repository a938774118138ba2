using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Customerinfo.Tests
{
    /// <summary>Runs a piece of UI work on its own STA thread with a message loop, and pumps until a condition holds.</summary>
    public static class UiHost
    {
        public static void Run(Action body)
        {
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                try { body(); }
                catch (Exception ex) { failure = ex; }
                // Leave no window of this thread behind for the next test's window searches.
                foreach (Form form in new System.Collections.Generic.List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
                    if (!form.InvokeRequired) form.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromSeconds(120)), "UI work timed out");
            if (failure != null)
                throw new Exception("UI work failed: " + failure.Message, failure);
        }

        /// <summary>Pumps messages until <paramref name="condition"/> holds or the time runs out.</summary>
        public static bool PumpUntil(Func<bool> condition, int seconds = 30)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed.TotalSeconds > seconds)
                    return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }
    }
}
