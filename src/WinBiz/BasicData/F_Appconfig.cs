/*
 * List definition for system parameters: reads t_Sys_Appconfig, saves through its entity, and
 * shows only the Code and Value columns.
 */
using Stone.Entity;

namespace Stone.WinBiz.BasicData
{
    /// <summary>
    /// 系统参数
    /// </summary>
    public class F_Appconfig : F_Base
    {
        public F_Appconfig()
        {
            type = "Appconfig";
            Title = "系统参数";
            m_Entity = new Entity_t_Sys_Appconfig();
            ViewName = "t_Sys_Appconfig";
            Columns = new string[,] {
                { "Code", "代码" },
                { "Value", "值" }
            };
        }
    }
}
