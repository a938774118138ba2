using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.Web;
using Customerinfo.DataBase;
using Customerinfo.operateHelp;
using Customerinfo.BasicInfo;
using System.Runtime.CompilerServices;

namespace Customerinfo.SearchMng
{
    public partial class frmExportData : FormBase
    {
    }
}
