/*
 * Static helpers that each take a control or component as a plain object, cast it to the WinForms
 * type they need, and then set one property, attach one handler, read one collection or call one
 * layout or initialization method. Reference-type values also arrive as object and are cast too. A
 * target or value of the wrong type fails with InvalidCastException at the call, and a null target
 * fails with NullReferenceException when the member is reached. The Load helpers return whatever
 * the Resources accessors yield, still typed as object. Every helper is marked NoInlining, so each
 * remains its own call.
 */
namespace Customerinfo.SearchMng
{
    using Customerinfo.operateHelp;
    using Customerinfo.SearchMng.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class SearchContor : UserControl
    {
        /// <summary>
        /// The handler must be a DataGridViewDataErrorEventHandler. The grid raises DataError when
        /// a cell value cannot be formatted, parsed or committed, and shows its own error dialog if
        /// no handler is attached.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AttachDataError(object o, object v) => ((DataGridView)o).DataError += (DataGridViewDataErrorEventHandler)v;
        /// <summary>
        /// FillWeight shapes widths only for columns whose AutoSizeMode is Fill: two such columns
        /// weighted 1 and 3 split the free width 25 to 75. The library throws for a weight of zero
        /// or less, or when the grid's weights total more than 65535.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnFillWeight(object o, float v) => ((DataGridViewColumn)o).FillWeight = v;
        /// <summary>
        /// NotSet lets this band follow the owning grid's user-resize setting instead of fixing its
        /// own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandResizable(object o, DataGridViewTriState v) => ((DataGridViewBand)o).Resizable = v;
        /// <summary>
        /// The library throws if Automatic is set while the grid uses a column-selection mode, so
        /// the grid's selection mode limits which values work here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnSortMode(object o, DataGridViewColumnSortMode v) => ((DataGridViewColumn)o).SortMode = v;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnToolTip(object o, object v) => ((DataGridViewColumn)o).ToolTipText = (string)v;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object o) => ((ToolStrip)o).Items;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripItems(object o, object v) => ((ToolStripItemCollection)o).AddRange((ToolStripItem[])v);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemName(object o, object v) => ((ToolStripItem)o).Name = (string)v;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemSize(object o, Size v) => ((ToolStripItem)o).Size = v;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemText(object o, object v) => ((ToolStripItem)o).Text = (string)v;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AttachToolStripItemClick(object o, object v) => ((ToolStripItem)o).Click += (EventHandler)v;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object o, Color v) => ((Control)o).BackColor = v;
        /// <summary>
        /// The result is untyped; a consumer such as SetControlBackgroundImage casts it to Image
        /// and throws if it is anything else.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadResourceObjectA() => Resources.Irr7N6fXLt();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackgroundImage(object o, object v) => ((Control)o).BackgroundImage = (Image)v;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AttachTextPicButtonClick(object o, object v) => ((TextPicButton)o).Click += (EventHandler)v;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboBoxDropDownStyle(object o, ComboBoxStyle v) => ((ComboBox)o).DropDownStyle = v;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object o, bool v) => ((ListControl)o).FormattingEnabled = v;
        /// <summary>
        /// The target must be the ComboBox's Items collection rather than the ComboBox itself, and
        /// the value must be an actual object[].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboBoxItems(object o, object v) => ((ComboBox.ObjectCollection)o).AddRange((object[])v);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AttachSelectedIndexChanged(object o, object v) => ((ComboBox)o).SelectedIndexChanged += (EventHandler)v;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAutoSize(object o, bool v) => ((Control)o).AutoSize = v;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadResourceObjectB() => Resources.iNb7Terq4B();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxSizeMode(object o, PictureBoxSizeMode v) => ((PictureBox)o).SizeMode = v;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxTabIndex(object o, int v) => ((PictureBox)o).TabIndex = v;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxTabStop(object o, bool v) => ((PictureBox)o).TabStop = v;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AttachControlClick(object o, object v) => ((Control)o).Click += (EventHandler)v;
        /// <summary>
        /// False stops the browser from showing its own right-click shortcut menu.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWebBrowserContextMenuEnabled(object o, bool v) => ((WebBrowser)o).IsWebBrowserContextMenuEnabled = v;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlMinimumSize(object o, Size v) => ((Control)o).MinimumSize = v;
        /// <summary>
        /// True suppresses the script error dialogs the page would otherwise raise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWebBrowserScriptErrorsSuppressed(object o, bool v) => ((WebBrowser)o).ScriptErrorsSuppressed = v;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadResourceObjectC() => Resources.LF4qDgtccb();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlPadding(object o, Padding v) => ((Control)o).Padding = v;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadResourceObjectD() => Resources.IWrqfQbo4O();
        /// <summary>
        /// Read at call time, so it follows the current system color scheme rather than a fixed
        /// color.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetControlDarkDarkColor() => SystemColors.ControlDarkDark;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAnchor(object o, AnchorStyles v) => ((Control)o).Anchor = v;
        /// <summary>
        /// The value must be a UTaskList.UserHandler instance. A delegate of another type with the
        /// same signature still fails the cast, because delegate types do not convert to one
        /// another.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AttachSearchClick(object o, object v) => ((UTaskList)o).OnSearchClick += (UTaskList.UserHandler)v;
        /// <summary>
        /// Same rule as AttachSearchClick, but the handler must be a UTaskList.SubUserHandler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AttachSubSearchClick(object o, object v) => ((UTaskList)o).OnSubSearchClick += (UTaskList.SubUserHandler)v;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemVisible(object o, bool v) => ((ToolStripItem)o).Visible = v;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanelBorderStyle(object o, BorderStyle v) => ((Panel)o).BorderStyle = v;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadResourceObjectE() => Resources.DAW7Cwo3gE();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxImage(object o, object v) => ((PictureBox)o).Image = (Image)v;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadResourceObjectF() => Resources.mjx744DQS1();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAlpha(object o, int v) => ((ActionButton)o).Alpha = v;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetControlColor() => SystemColors.Control;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTransparentBackground(object o, bool v) => ((ActionButton)o).TransparentBG = v;
        /// <summary>
        /// The mode decides whether the container rescales its children when the runtime font or
        /// DPI differs from the design-time values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContainerAutoScaleMode(object o, AutoScaleMode v) => ((ContainerControl)o).AutoScaleMode = v;
        /// <summary>
        /// Returns the control's ControlCollection typed as object, so the caller must cast it
        /// before adding children.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object o) => ((Control)o).Controls;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlMargin(object o, Padding v) => ((Control)o).Margin = v;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object o, object v) => ((Control)o).Name = (string)v;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyControlPadding(object o, Padding v) => ((Control)o).Padding = v;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object o, Size v) => ((Control)o).Size = v;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AttachLoad(object o, object v) => ((UserControl)o).Load += (EventHandler)v;
        /// <summary>
        /// False lifts the layout suspension without running the pending layout, which leaves it
        /// for a later PerformControlLayout call. True runs the layout immediately.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object o, bool v) => ((Control)o).ResumeLayout(v);
        /// <summary>
        /// Closes a batch initialization on a component that implements ISupportInitialize, such as
        /// a DataGridView or PictureBox. A target without that interface fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndComponentInit(object o) => ((ISupportInitialize)o).EndInit();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object o) => ((Control)o).PerformLayout();
        /// <summary>
        /// Makes the same ResumeLayout call as ResumeControlLayout, and the flag alone decides
        /// whether the pending layout runs now.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeLayoutDeferred(object o, bool v) => ((Control)o).ResumeLayout(v);
        /// <summary>
        /// Delegate signatures for a parameterless void call and for a callback that takes one
        /// untyped argument. Any method matching either signature can be wrapped in the
        /// corresponding delegate.
        /// </summary>
        private delegate void PageLoader();
        private delegate void CallbackHandler(object para);
    }
}
