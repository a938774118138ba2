/*
 * Static helpers that take plain objects, cast them to a WinForms Control or ISupportInitialize,
 * and make one layout, event or initialization call on each. Because the parameters are typed as
 * object, a wrong argument type only shows up at run time as an InvalidCastException.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Timers;
using Microsoft.Win32;
using Newtonsoft.Json;
using operateHelp;
using operateHelp.HttpGetString;
using CustomerinfoN;
using BasicInfo;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors;
using SelnotorNS.XmlHelperN;


namespace Customerinfo
{
    public partial class frmCsMain : FormBase
    {
        /// <summary>
        /// The handler must be an EventHandler delegate, or the cast fails before subscribing.
        /// </summary>
        internal static void AddSizeChangedHandler(object control, object handler)
        {
            ((Control)control).SizeChanged += (EventHandler)handler;
        }

        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        /// <summary>
        /// Closes a BeginInit block on the same component.
        /// </summary>
        internal static void EndComponentInit(object component)
        {
            ((ISupportInitialize)component).EndInit();
        }

        /// <summary>
        /// Makes the same call as ResumeControlLayout; passing true also runs any pending layout at
        /// once.
        /// </summary>
        internal static void ResumeControlLayoutAgain(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }
    }
}
