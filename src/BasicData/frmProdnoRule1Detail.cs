namespace Stone.WinModule.BasicData
{
    public class frmProdnoRule1Detail : frmBaseMainDetail
    {
    }
}
