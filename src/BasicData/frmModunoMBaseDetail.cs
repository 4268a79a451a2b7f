namespace Stone.WinModule.BasicData
{
    public class frmModunoMBaseDetail : frmBaseMainDetail
    {
    }
}
