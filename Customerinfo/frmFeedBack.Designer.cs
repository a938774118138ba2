namespace Customerinfo
{
    public partial class frmFeedBack
    {
    }
}
