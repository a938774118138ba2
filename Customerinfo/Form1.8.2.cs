/*
 * Wraps single framework calls as static helpers that take loosely typed object arguments and cast
 * them before forwarding, so a wrong kind of argument throws InvalidCastException. The
 * window-setup helpers are meant to be called in the designer order: BeginInitialize and
 * SuspendControlLayout first, then the property setters and AddControl, then EndInitialize,
 * ResumeControlLayout and PerformControlLayout. IsInvokeRequired and InvokeOnControl2 together
 * move work onto the thread that owns a control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Management;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using BasicInfo;
using System.Net.Http;
using Newtonsoft.Json;
using SearchEngine;
using operateHelp;
using NPOI.HSSF.UserModel;

namespace Customerinfo
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Reset stops the stopwatch and zeroes its elapsed time; it does not start timing again.
        /// </summary>
        internal static void ResetStopwatch(object o)
        {
            ((System.Diagnostics.Stopwatch)o).Reset();
        }

        /// <summary>
        /// The cast requires a MarshalByValueComponent, so a Control passed here fails;
        /// DisposeResource accepts any IDisposable.
        /// </summary>
        internal static void DisposeComponent(object o)
        {
            ((MarshalByValueComponent)o).Dispose();
        }

        internal static DialogResult ShowMessage(object o)
        {
            // Only an OK button is shown, and the call blocks until the user closes the box.
            return MessageBox.Show((string)o);
        }

        internal static void ExitApplication()
        {
            // Application.Exit returns rather than ending the process at once; open forms still
            // raise FormClosing, so handlers attached through AddFormClosing run first.
            Application.Exit();
        }

        internal static void MoveFile(object o, object t)
        {
            // File.Move does not overwrite: an existing destination file raises IOException.
            File.Move((string)o, (string)t);
        }

        internal static object StartProcess(object o, object t)
        {
            // The second string is the command-line argument text; the result is null when no new
            // process is started.
            return System.Diagnostics.Process.Start((string)o, (string)t);
        }

        internal static object GetProcessesByName(object o)
        {
            // The name is matched without the ".exe" extension, and an empty array comes back when
            // nothing matches.
            return System.Diagnostics.Process.GetProcessesByName((string)o);
        }

        internal static void SleepThread(int o)
        {
            // Blocks the calling thread for o milliseconds; on the interface thread the window
            // stops repainting meanwhile.
            Thread.Sleep(o);
        }

        internal static short ParseInt16(object o)
        {
            // A null string gives 0, non-numeric text throws FormatException, and a value outside
            // -32768..32767 such as "40000" throws OverflowException.
            return Convert.ToInt16((string)o);
        }

        internal static void StopTimer(object o)
        {
            ((System.Windows.Forms.Timer)o).Stop();
        }

        internal static object InvokeOnControl2(object o, object t, object u)
        {
            // Invoke blocks until the delegate has run on the control's owning thread; u supplies
            // its arguments and the delegate's return value is passed back.
            return ((Control)o).Invoke((Delegate)t, (object[])u);
        }

        internal static bool IsInvokeRequired(object o)
        {
            // True when the caller is on a thread other than the one that created the control's
            // handle.
            return ((Control)o).InvokeRequired;
        }

        internal static bool GetInvokeRequired(object o)
        {
            return ((Control)o).InvokeRequired;
        }

        internal static void DisposeResource(object o)
        {
            ((IDisposable)o).Dispose();
        }

        internal static void DisposeForm(object o, bool t)
        {
            ((Form1)o).Dispose(t);
        }

        internal static void BeginInitialize(object o)
        {
            ((ISupportInitialize)o).BeginInit();
        }

        internal static void SuspendControlLayout(object o)
        {
            ((Control)o).SuspendLayout();
        }

        internal static void SetDock(object o, DockStyle t)
        {
            ((Control)o).Dock = t;
        }

        internal static object GetResourceObject()
        {
            // Returns the resource m2Zl5b693r as an object; SetPictureImage casts it to Image.
            return Customerinfo.Properties.Resources.m2Zl5b693r();
        }

        internal static void SetPictureImage(object o, object t)
        {
            ((PictureBox)o).Image = (Image)t;
        }

        internal static void SetLocation(object o, Point t)
        {
            ((Control)o).Location = t;
        }

        internal static void SetName(object o, object t)
        {
            ((Control)o).Name = (string)t;
        }

        internal static void SetSize(object o, Size t)
        {
            ((Control)o).Size = t;
        }

        internal static void SetPictureTabIndex(object o, int t)
        {
            ((PictureBox)o).TabIndex = t;
        }

        internal static void SetPictureTabStop(object o, bool t)
        {
            ((PictureBox)o).TabStop = t;
        }

        /// <summary>
        /// Each call adds another subscription, so adding the same handler twice makes it run twice
        /// per Tick.
        /// </summary>
        internal static void AddTimerTick(object o, object t)
        {
            ((System.Windows.Forms.Timer)o).Tick += (EventHandler)t;
        }

        internal static void SetAutoSize(object o, bool t)
        {
            ((Control)o).AutoSize = t;
        }

        internal static void SetTabIndex(object o, int t)
        {
            ((Control)o).TabIndex = t;
        }

        /// <summary>
        /// Together with SetAutoScaleMode, these dimensions are compared against the running
        /// system's to rescale the window.
        /// </summary>
        internal static void SetAutoScaleDimensions(object o, SizeF t)
        {
            ((ContainerControl)o).AutoScaleDimensions = t;
        }

        internal static void SetAutoScaleMode(object o, AutoScaleMode t)
        {
            ((ContainerControl)o).AutoScaleMode = t;
        }

        internal static void SetClientSize(object o, Size t)
        {
            ((Form)o).ClientSize = t;
        }

        internal static object GetControls(object o)
        {
            return ((Control)o).Controls;
        }

        internal static void AddControl(object o, object t)
        {
            ((Control.ControlCollection)o).Add((Control)t);
        }

        internal static void SetFormBorderStyle(object o, FormBorderStyle t)
        {
            ((Form)o).FormBorderStyle = t;
        }

        internal static void SetControlName(object o, object t)
        {
            ((Control)o).Name = (string)t;
        }

        internal static void SetStartPosition(object o, FormStartPosition t)
        {
            ((Form)o).StartPosition = t;
        }

        internal static void AddFormClosing(object o, object t)
        {
            ((Form)o).FormClosing += (FormClosingEventHandler)t;
        }

        internal static void AddLoad(object o, object t)
        {
            ((Form)o).Load += (EventHandler)t;
        }

        internal static void EndInitialize(object o)
        {
            ((ISupportInitialize)o).EndInit();
        }

        /// <summary>
        /// Passing true applies pending layout requests immediately; false leaves them for the next
        /// layout pass.
        /// </summary>
        internal static void ResumeControlLayout(object o, bool t)
        {
            ((Control)o).ResumeLayout(t);
        }

        internal static void PerformControlLayout(object o)
        {
            ((Control)o).PerformLayout();
        }

        /// <summary>
        /// A single object parameter lets it be passed to InvokeOnControl2 with a one-element
        /// argument array.
        /// </summary>
        private delegate void LabelUpdater(object para);
    }
}
