using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Customerinfo.Tests
{
    /// <summary>Runs a piece of UI work on its own STA thread with a message loop, and pumps until a condition holds.</summary>
    public static class UiHost
    {
        /// <summary>
        /// Mono's page-less browser engine (Mono.NullBrowser) clears its one "initialized" flag whenever any WebBrowser is
        /// disposed, by the finalizer too; a browser first used after that never gets its navigation, and disabling its
        /// window (each ShowDialog does) then throws now and then. A lasting entry in the engine's bound-control table keeps the flag.
        /// </summary>
        static UiHost()
        {
            Type engine = Type.GetType("Mono.NullBrowser.Base, Mono.WebBrowser, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756");
            if (engine != null)
                ((System.Collections.Hashtable)engine.GetField("boundControls", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Add(typeof(UiHost), null);
        }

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

        /// <summary>
        /// Runs the program's start (NativeStartup.Main) on this thread, then takes off the error handlers it leaves on the process:
        /// its UI-thread handler shows a modal box, which would block a later test's window thread.
        /// </summary>
        public static void StartProgram()
        {
            const BindingFlags any = BindingFlags.Static | BindingFlags.NonPublic;
            Type start = typeof(Customerinfo.frmLogin).Assembly.GetType("AppLauncher.NativeStartup");
            try
            {
                start.GetMethod("Main", any).Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Application.ThreadException -= (ThreadExceptionEventHandler)Delegate.CreateDelegate(typeof(ThreadExceptionEventHandler), start.GetMethod("OnThreadException", any));
                AppDomain.CurrentDomain.UnhandledException -= (UnhandledExceptionEventHandler)Delegate.CreateDelegate(typeof(UnhandledExceptionEventHandler), start.GetMethod("OnUnhandledException", any));
            }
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
