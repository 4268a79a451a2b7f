namespace Stone.WinModule.BasicData
{
    public class frmColorPartDetail : frmBaseMainDetail
    {
    }
}
