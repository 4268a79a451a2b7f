/*
 * List definition for option-area rules over t_ProdnoRule; the BindPageData override filters on
 * the option-area ruletype, so these rows stay apart from the basic-area rules held in the same
 * table.
 */
using Stone.Entity;

namespace Stone.WinBiz.BasicData
{
    /// <summary>
    /// 选配区规则：与另一种规则同在 t_ProdnoRule，按 ruletype 区分
    /// </summary>
    public class F_ProdnoRule2 : F_Base
    {
        public F_ProdnoRule2()
        {
            type = "ProdnoRule2";
            Title = "选配区规则";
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
            // The caller's condition sits inside parentheses, so an OR in it cannot get past the
            // ruletype test; an empty where would leave "and ()", so callers must pass a condition
            // such as 1=1.
            base.BindPageData("[ruletype]='选配区' and (" + where + ")");
        }
    }
}
