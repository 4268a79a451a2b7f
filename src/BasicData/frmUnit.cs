namespace Stone.WinModule.BasicData
{
    /// <summary>
    /// 单位：列表界面，也用作选择窗口（ShowSelect）
    /// </summary>
    public class frmUnit : frmBaseMain
    {
    }
}
