/*
 * List definition for TTZ rules: reads t_TTZ_Rule and shows code, car type, name and memo, with
 * the car type stored in the lowercase cartype column.
 */
using Stone.Entity;

namespace Stone.WinBiz.BasicData
{
    /// <summary>
    /// TTZ规则
    /// </summary>
    public class F_TTZ_Rule : F_Base
    {
        public F_TTZ_Rule()
        {
            type = "TTZ_Rule";
            Title = "TTZ规则";
            m_Entity = new Entity_t_TTZ_Rule();
            ViewName = "t_TTZ_Rule";
            Columns = new string[,] {
                { "Code", "编号" },
                { "cartype", "车型" },
                { "Name", "名称" },
                { "Memo", "备注" }
            };
        }
    }
}
