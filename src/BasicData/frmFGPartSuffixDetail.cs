namespace Stone.WinModule.BasicData
{
    public class frmFGPartSuffixDetail : frmBaseMainDetail
    {
    }
}
