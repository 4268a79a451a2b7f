namespace Stone.WinModule.BasicData
{
    public class frmProdnoBaseDetail : frmBaseMainDetail
    {
    }
}
