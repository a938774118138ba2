namespace Customerinfo
{
    public partial class frmLogin : FormBase
    {
    }
}
