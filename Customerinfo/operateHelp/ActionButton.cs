namespace Customerinfo.operateHelp
{
    /// <summary>
    /// 遮罩层（调用处的名称）
    /// </summary>
    public class ActionButton : LoadingOverlay
    {
    }
}
