namespace Stone.WinModule.BasicData
{
    public class frmAppconfigDetail : frmBaseMainDetail
    {
    }
}
