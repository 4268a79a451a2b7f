namespace Stone.WinModule.BasicData
{
    public class frmOptionBOMDetail : frmBaseMainDetail
    {
    }
}
