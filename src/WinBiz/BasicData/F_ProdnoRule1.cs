/*
 * List definition for basic-area rules over t_ProdnoRule; the BindPageData override keeps only the
 * rows whose ruletype is the basic-area value, so both rule lists share one table and one entity
 * type.
 */
using Stone.Entity;

namespace Stone.WinBiz.BasicData
{
    /// <summary>
    /// 基本区规则：与另一种规则同在 t_ProdnoRule，按 ruletype 区分
    /// </summary>
    public class F_ProdnoRule1 : F_Base
    {
        public F_ProdnoRule1()
        {
            type = "ProdnoRule1";
            Title = "基本区规则";
            m_Entity = new Entity_t_ProdnoRule();
            ViewName = "t_ProdnoRule";
            Columns = new string[,] {
                { "cartype", "cartype" },
                { "ruletype", "ruletype" },
                { "code", "code" },
                { "value", "value" },
                { "groups", "groups" },
                { "sort", "sort" },
                { "FL", "FL" },
                { "FR", "FR" },
                { "RL", "RL" },
                { "RR", "RR" }
            };
        }

        public override void BindPageData(string where)
        {
            // Example: where "[code]='A' or [code]='B'" becomes "[ruletype]='基本区' and ([code]='A'
            // or [code]='B')"; the parentheses keep the OR inside the filter, and where must be a
            // non-empty condition.
            base.BindPageData("[ruletype]='基本区' and (" + where + ")");
        }
    }
}
