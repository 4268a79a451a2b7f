/*
 * Inherits frmProdnoRule2Detail unchanged except that its constructor presets txtRuletype's text
 * to 基本区.
 */
namespace Stone.WinModule.BasicData
{
    /// <summary>
    /// 基本区规则明细信息：与选配区规则同表同字段，ruletype 为基本区
    /// </summary>
    public class frmProdnoRule1Detail : frmProdnoRule2Detail
    {
        public frmProdnoRule1Detail()
        {
            Controls["txtRuletype"].Text = "基本区";
        }
    }
}
