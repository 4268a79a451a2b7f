/*
 * List definition for module mapping: reads t_ModunoAM, saves through Entity_t_ModunoAM, and shows
 * five columns, each headed by its own name except Voided.
 */
using Stone.Entity;

namespace Stone.WinBiz.BasicData
{
    /// <summary>
    /// 模块对照
    /// </summary>
    public class F_ModunoAM : F_Base
    {
        public F_ModunoAM()
        {
            type = "ModunoAM";
            Title = "模块对照";
            m_Entity = new Entity_t_ModunoAM();
            ViewName = "t_ModunoAM";
            Columns = new string[,] {
                { "ModunoA", "ModunoA" },
                { "ModunoM", "ModunoM" },
                { "ModunoMShared", "ModunoMShared" },
                { "Description", "Description" },
                { "Voided", "作废" }
            };
        }
    }
}
