/*
 * Holds static pass-through helpers for the window's layout code. Each helper takes the target as
 * object, casts it to the needed Windows Forms type, then sets one property, attaches one handler
 * or runs one layout call. Callers pass plain objects and never touch the typed member directly. A
 * wrong type fails with InvalidCastException, and a null target fails with NullReferenceException.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using BasicInfo;

namespace Customerinfo
{
    public partial class frmCsMain : FormBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlMinimumSize(object o, Size t)
        {
            ((Control)o).MinimumSize = t;
        }

        /// <summary>
        /// With true, the browser control stops showing dialogs for script errors on loaded pages.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetScriptErrorsSuppressed(object o, bool t)
        {
            ((WebBrowser)o).ScriptErrorsSuppressed = t;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode5(object o, AutoScaleMode t)
        {
            ((ContainerControl)o).AutoScaleMode = t;
        }

        /// <summary>
        /// The color comes back as a value, so it can be passed straight to SetFormTransparencyKey.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetMagentaColor()
        {
            return Color.Magenta;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormClientSize(object o, Size t)
        {
            ((Form)o).ClientSize = t;
        }

        /// <summary>
        /// Returns the live child collection typed as object, so callers must cast it before adding
        /// controls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlCollection(object o)
        {
            return ((Control)o).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormIcon(object o, object t)
        {
            ((Form)o).Icon = (Icon)t;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName4(object o, object t)
        {
            ((Control)o).Name = (string)t;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object o, object t)
        {
            ((Control)o).Text = (string)t;
        }

        /// <summary>
        /// Form areas painted exactly in this color render see-through.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormTransparencyKey(object o, Color t)
        {
            ((Form)o).TransparencyKey = t;
        }

        /// <summary>
        /// Handlers are added with +=, never replaced, so attaching the same delegate twice makes
        /// it run twice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(object o, object t)
        {
            ((Form)o).FormClosing += (FormClosingEventHandler)t;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormLoadHandler(object o, object t)
        {
            ((Form)o).Load += (EventHandler)t;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlSizeChangedHandler(object o, object t)
        {
            ((Control)o).SizeChanged += (EventHandler)t;
        }

        /// <summary>
        /// With true, pending layout runs at once; with false, it waits for the next layout pass or
        /// PerformLayout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object o, bool t)
        {
            ((Control)o).ResumeLayout(t);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object o)
        {
            ((Control)o).PerformLayout();
        }

        /// <summary>
        /// Ends the batch initialization that a matching BeginInit call started on the same
        /// component.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndComponentInit(object o)
        {
            ((ISupportInitialize)o).EndInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayoutWithFlag(object o, bool t)
        {
            ((Control)o).ResumeLayout(t);
        }
    }
}
