/*
 * List definition for the M module table: reads t_ModunoMBase and shows five columns, headed by
 * their lowercase names except sysdtm, which gets a modified-time header.
 */
using Stone.Entity;

namespace Stone.WinBiz.BasicData
{
    /// <summary>
    /// 模块M
    /// </summary>
    public class F_ModunoMBase : F_Base
    {
        public F_ModunoMBase()
        {
            type = "ModunoMBase";
            Title = "模块M";
            m_Entity = new Entity_t_ModunoMBase();
            ViewName = "t_ModunoMBase";
            Columns = new string[,] {
                { "Moduno", "moduno" },
                { "Cartype", "cartype" },
                { "Description", "description" },
                { "Voided", "voided" },
                { "sysdtm", "修改时间" }
            };
        }
    }
}
