/*
 * Static helpers that take a control or component as a plain object, cast it to a concrete
 * WinForms or project type, and then set one property, attach one handler or return one value.
 * Calling code can therefore configure the SearchCenter's controls without holding typed
 * references. The getters return fixed colors or resource images as object, and the setters cast
 * them back. A wrong argument type fails at the cast with InvalidCastException. The layout and
 * init helpers mirror the usual WinForms sequence: end component initialization, resume layout,
 * then perform layout.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Web;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using Customerinfo.operateHelp;
using BasicInfo;
using System.Reflection.Emit;
using Customerinfo.SearchMng;
using System.Runtime.CompilerServices;

namespace Customerinfo.SearchMng
{
    public partial class SearchCenter : UserControl
    {
        /// <summary>
        /// The handler arrives as object and is cast to the delegate type. Using += means each call
        /// adds another subscription, so binding the same handler twice makes it fire twice.
        /// </summary>
        internal static void BindLinkClicked(object o, object v)
        {
            ((LinkLabel)o).LinkClicked += (LinkLabelLinkClickedEventHandler)v;
        }

        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        /// <summary>
        /// ComboBox rejects a DropDownHeight below 1, so v must be positive.
        /// </summary>
        internal static void SetComboDropDownHeight(object o, int v)
        {
            ((ComboBox)o).DropDownHeight = v;
        }

        internal static void SetComboDropDownWidth(object o, int v)
        {
            ((ComboBox)o).DropDownWidth = v;
        }

        internal static void SetComboIntegralHeight(object o, bool v)
        {
            ((ComboBox)o).IntegralHeight = v;
        }

        /// <summary>
        /// The resource getters return object. A caller that hands the result to
        /// SetToolStripItemImage relies on that setter's cast to Image, which fails if the resource
        /// is of another type.
        /// </summary>
        internal static object GetResourceA()
        {
            return Customerinfo.SearchMng.Properties.Resources.rFCqIQkrXn();
        }

        internal static void SetToolStripItemImage(object o, object v)
        {
            ((ToolStripItem)o).Image = (Image)v;
        }

        internal static object GetResourceB()
        {
            return Customerinfo.SearchMng.Properties.Resources.SMXqNAeF0F();
        }

        internal static object GetResourceC()
        {
            return Customerinfo.SearchMng.Properties.Resources.dA7qLv0C9N();
        }

        internal static object GetResourceD()
        {
            return Customerinfo.SearchMng.Properties.Resources.j34q7bq89y();
        }

        internal static void SetToolStripItemVisible(object o, bool v)
        {
            ((ToolStripItem)o).Visible = v;
        }

        internal static void SetPanelBorderStyle(object o, BorderStyle v)
        {
            ((Panel)o).BorderStyle = v;
        }

        internal static Color GetDimGrayColor()
        {
            return Color.DimGray;
        }

        internal static object GetResourceE()
        {
            return Customerinfo.SearchMng.Properties.Resources.CaA7wnPAPA();
        }

        internal static object GetResourceF()
        {
            return Customerinfo.SearchMng.Properties.Resources.cAl7rnPlII();
        }

        internal static object GetResourceG()
        {
            return Customerinfo.SearchMng.Properties.Resources.ENG7LXvoF9();
        }

        internal static object GetResourceH()
        {
            return Customerinfo.SearchMng.Properties.Resources.mjx744DQS1();
        }

        /// <summary>
        /// Passes the value straight to ActionButton.Alpha without checking its range here.
        /// </summary>
        internal static void SetOpaAlpha(object o, int v)
        {
            ((ActionButton)o).Alpha = v;
        }

        internal static Color GetControlColor()
        {
            return SystemColors.Control;
        }

        internal static void SetOpaTransparentBg(object o, bool v)
        {
            ((ActionButton)o).TransparentBG = v;
        }

        internal static object GetResourceI()
        {
            return Customerinfo.SearchMng.Properties.Resources.Irr7N6fXLt();
        }

        /// <summary>
        /// Casts v to EventHandler, so only a handler with the plain (sender, EventArgs) shape can
        /// be attached.
        /// </summary>
        internal static void BindTextPicButtonClick(object o, object v)
        {
            ((TextPicButton)o).Click += (EventHandler)v;
        }

        internal static void SetPictureBoxSizeMode(object o, PictureBoxSizeMode v)
        {
            ((PictureBox)o).SizeMode = v;
        }

        internal static void BindControlClick(object o, object v)
        {
            ((Control)o).Click += (EventHandler)v;
        }

        internal static void SetControlAnchor(object o, AnchorStyles v)
        {
            ((Control)o).Anchor = v;
        }

        /// <summary>
        /// The handler must be a UTaskList.UserHandler, and the sub-search binder below needs a
        /// UTaskList.SubUserHandler. The two delegate types are not interchangeable, so swapping
        /// handlers fails at the cast.
        /// </summary>
        internal static void BindSearchClick(object o, object v)
        {
            ((UTaskList)o).OnSearchClick += (UTaskList.UserHandler)v;
        }

        internal static void BindSubSearchClick(object o, object v)
        {
            ((UTaskList)o).OnSubSearchClick += (UTaskList.SubUserHandler)v;
        }

        internal static void SetAutoScaleMode(object o, AutoScaleMode v)
        {
            ((ContainerControl)o).AutoScaleMode = v;
        }

        /// <summary>
        /// Returns the live child collection rather than a copy, so adding to it parents controls
        /// directly.
        /// </summary>
        internal static object GetControls(object o)
        {
            return ((Control)o).Controls;
        }

        internal static void SetControlMargin(object o, Padding v)
        {
            ((Control)o).Margin = v;
        }

        internal static void SetControlName(object o, object v)
        {
            ((Control)o).Name = (string)v;
        }

        internal static void SetControlPadding(object o, Padding v)
        {
            ((Control)o).Padding = v;
        }

        internal static void SetControlSize(object o, Size v)
        {
            ((Control)o).Size = v;
        }

        internal static void BindLoad(object o, object v)
        {
            ((UserControl)o).Load += (EventHandler)v;
        }

        internal static void BindResize(object o, object v)
        {
            ((Control)o).Resize += (EventHandler)v;
        }

        /// <summary>
        /// ResumeLayout(true) runs any pending layout at once. ResumeLayout(false) leaves it
        /// pending until a later PerformLayout, which RunControlLayout supplies.
        /// </summary>
        internal static void ResumeControlLayout(object o, bool v)
        {
            ((Control)o).ResumeLayout(v);
        }

        internal static void RunControlLayout(object o)
        {
            ((Control)o).PerformLayout();
        }

        /// <summary>
        /// Completes an ISupportInitialize.BeginInit batch so the component applies the properties
        /// set since then. Calling it on an object that does not implement the interface throws.
        /// </summary>
        internal static void EndComponentInit(object o)
        {
            ((ISupportInitialize)o).EndInit();
        }

        /// <summary>
        /// Has the same body as ResumeControlLayout, so the name alone does not defer anything;
        /// only v = false defers layout.
        /// </summary>
        internal static void ResumeLayoutDeferred(object o, bool v)
        {
            ((Control)o).ResumeLayout(v);
        }

        /// <summary>
        /// Delegate types with one object parameter, two parameters or none, for methods of those
        /// shapes.
        /// </summary>
        public delegate void MyInvoke(object para);

        private delegate void GridBinding(object para);

        public delegate void mySetOptions(object sender, int openType);

        private delegate void NoArgInvoke();

    }
}
