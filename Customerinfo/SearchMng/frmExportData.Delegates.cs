/*
 * Adds a private delegate type to this partial form class.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using Customerinfo.operateHelp;
using BasicInfo;
using NPOI.SS.UserModel;
namespace Customerinfo.SearchMng
{
    public partial class frmExportData:FormBase
    {
        /// <summary>
        /// Callers must pack all their input into the single object argument.
        /// </summary>
        private delegate void ActionHandler(object para);
    }
}
