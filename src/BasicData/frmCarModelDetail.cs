namespace Stone.WinModule.BasicData
{
    public class frmCarModelDetail : frmBaseMainDetail
    {
    }
}
