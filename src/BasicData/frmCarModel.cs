namespace Stone.WinModule.BasicData
{
    /// <summary>
    /// 车型：列表界面，也用作选择窗口（ShowSelect）
    /// </summary>
    public class frmCarModel : frmBaseMain
    {
    }
}
