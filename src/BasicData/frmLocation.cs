namespace Stone.WinModule.BasicData
{
    /// <summary>
    /// 亮灯库位：列表界面，也用作选择窗口（ShowSelect）
    /// </summary>
    public class frmLocation : frmBaseMain
    {
    }
}
