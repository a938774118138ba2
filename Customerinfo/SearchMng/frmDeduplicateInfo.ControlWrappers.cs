/*
 * Static helpers that each take a control as object, cast it to the expected WinForms type and
 * then set one property, attach one event handler or run one layout or initialisation step. A few
 * return a fixed colour, the hand cursor or a form resource. Because the arguments are typed as
 * object, passing the wrong control type fails at run time with an InvalidCastException rather
 * than at compile time. Every helper is marked NoInlining, so the JIT keeps each one as its own
 * call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Customerinfo.operateHelp;
using Customerinfo.SearchMng.Properties;


namespace Customerinfo.SearchMng
{
    public partial class frmDeduplicateInfo : FormBase
    {
        /// <summary>
        /// Its single parameter is object, so any method it wraps must cast the argument itself.
        /// </summary>
        private delegate void DedupContext(object para);

        /// <summary>
        /// Returns a fixed colour, unlike the SystemColors helpers below, which follow the current
        /// Windows theme.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioButtonTabStop(object o, bool v) => ((RadioButton)o).TabStop = v;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonUseVisualStyleBackColor(object o, bool v) => ((ButtonBase)o).UseVisualStyleBackColor = v;

        /// <summary>
        /// The handler is cast to EventHandler, so a delegate of any other type throws
        /// InvalidCastException, even if its signature matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRadioButtonCheckedChanged(object o, object v) => ((RadioButton)o).CheckedChanged += (EventHandler)v;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLeftResourceObject()
        {
            // Returned as object, so the caller casts the result to whatever type the resource
            // holds.
            return Properties.Resources.LF4qDgtccb();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGroupBoxTabStop(object o, bool v) => ((GroupBox)o).TabStop = v;

        /// <summary>
        /// The handler must already be a UTaskList.UserHandler instance, or the cast throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTaskListSearchClickHandler(object o, object v) => ((UTaskList)o).OnSearchClick += (UTaskList.UserHandler)v;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTaskListSubSearchClickHandler(object o, object v) => ((UTaskList)o).OnSubSearchClick += (UTaskList.SubUserHandler)v;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTaskListCheckChangeHandler(object o, object v) => ((UTaskList)o).OnCHKchange += (UTaskList.CHKchange)v;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLinkLabelColor(object o, Color v) => ((LinkLabel)o).LinkColor = v;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelTabStop(object o, bool v) => ((Label)o).TabStop = v;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRightResourceImage()
        {
            return Properties.Resources.RLQ75M5O5O();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHandCursor()
        {
            return Cursors.Hand;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlCursor(object o, object v) => ((Control)o).Cursor = (Cursor)v;

        /// <summary>
        /// LinkArea is a start index and a length within Text. For example, new LinkArea(0, 4)
        /// makes only the first four characters clickable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLinkLabelArea(object o, LinkArea v) => ((LinkLabel)o).LinkArea = v;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboBoxDropDownStyle(object o, ComboBoxStyle v) => ((ComboBox)o).DropDownStyle = v;

        /// <summary>
        /// When this is true, the list applies Format and FormatString as it turns each item into
        /// display text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListControlFormattingEnabled(object o, bool v) => ((ListControl)o).FormattingEnabled = v;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetControlDarkColor()
        {
            return SystemColors.ControlDark;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetControlDarkDarkColor()
        {
            return SystemColors.ControlDarkDark;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContainerAutoScaleMode(object o, AutoScaleMode v) => ((ContainerControl)o).AutoScaleMode = v;

        /// <summary>
        /// Returns the control's own child collection, so adding to the result changes the
        /// control's children directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlCollection(object o) => ((Control)o).Controls;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName2(object o, object v) => ((Control)o).Name = (string)v;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlPadding(object o, Padding v) => ((Control)o).Padding = v;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormStartPosition(object o, FormStartPosition v) => ((Form)o).StartPosition = v;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(object o, object v) => ((Form)o).FormClosing += (FormClosingEventHandler)v;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormLoadHandler(object o, object v) => ((Form)o).Load += (EventHandler)v;

        /// <summary>
        /// Passing true runs any layout deferred since SuspendLayout, while false only resumes and
        /// leaves that layout until later.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout2(object o, bool v) => ((Control)o).ResumeLayout(v);

        /// <summary>
        /// Forces the pending layout to run now, which is useful after ResumeLayout(false).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object o) => ((Control)o).PerformLayout();

        /// <summary>
        /// A component without ISupportInitialize fails at the cast. EndInit is meant to close an
        /// earlier BeginInit on the same component.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInitialize(object o) => ((ISupportInitialize)o).EndInit();

        /// <summary>
        /// Makes the same ResumeLayout call as ResumeControlLayout2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayoutAgain(object o, bool v) => ((Control)o).ResumeLayout(v);
    }
}
