namespace Stone.WinModule.BasicData
{
    public class frmColorDetail : frmBaseMainDetail
    {
    }
}
