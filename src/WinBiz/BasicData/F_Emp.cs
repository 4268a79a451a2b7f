/*
 * List definition for employees: reads t_Emp, saves through Entity_t_Emp, and shows department,
 * code, name and memo in that order.
 */
using Stone.Entity;

namespace Stone.WinBiz.BasicData
{
    /// <summary>
    /// 员工
    /// </summary>
    public class F_Emp : F_Base
    {
        public F_Emp()
        {
            type = "Emp";
            Title = "员工";
            m_Entity = new Entity_t_Emp();
            ViewName = "t_Emp";
            Columns = new string[,] {
                { "DepCode", "部门" },
                { "Code", "编号" },
                { "Name", "名称" },
                { "Memo", "备注" }
            };
        }
    }
}
