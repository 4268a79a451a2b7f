/*
 * List definition for the A module table: reads t_ModunoABase, saves through its entity, and shows
 * twelve columns, most of them headed by their own names.
 */
using Stone.Entity;

namespace Stone.WinBiz.BasicData
{
    /// <summary>
    /// 模块A
    /// </summary>
    public class F_ModunoABase : F_Base
    {
        public F_ModunoABase()
        {
            type = "ModunoABase";
            Title = "模块A";
            m_Entity = new Entity_t_ModunoABase();
            ViewName = "t_ModunoABase";
            // sysdtm is the only column whose header differs from its name by more than letter
            // case.
            Columns = new string[,] {
                { "Moduno", "moduno" },
                { "Cartype", "cartype" },
                { "FL", "FL" },
                { "FR", "FR" },
                { "RL", "RL" },
                { "RR", "RR" },
                { "Character", "character" },
                { "Qlevel", "Qlevel" },
                { "Description", "description" },
                { "Voided", "voided" },
                { "Prodno", "prodno" },
                { "sysdtm", "修改时间" }
            };
        }
    }
}
