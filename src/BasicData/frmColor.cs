namespace Stone.WinModule.BasicData
{
    /// <summary>
    /// 颜色：列表界面，也用作选择窗口（ShowSelect）
    /// </summary>
    public class frmColor : frmBaseMain
    {
    }
}
