namespace Stone.WinModule.BasicData
{
    public class frmTTZ_RuleDetail : frmBaseMainDetail
    {
    }
}
