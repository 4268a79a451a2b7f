namespace Stone.WinModule.BasicData
{
    public class frmBomDetail : frmBaseMainDetail
    {
    }
}
