namespace Stone.WinModule.BasicData
{
    public class frmPart_ValidityDaysDetail : frmBaseMainDetail
    {
    }
}
