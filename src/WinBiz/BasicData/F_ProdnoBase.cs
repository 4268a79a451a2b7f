/*
 * List definition for product numbers: reads the v_ProdnoBase view, saves through
 * Entity_t_ProdnoBase, and shows four columns headed by their lowercase names.
 */
using Stone.Entity;

namespace Stone.WinBiz.BasicData
{
    /// <summary>
    /// 产品号
    /// </summary>
    public class F_ProdnoBase : F_Base
    {
        public F_ProdnoBase()
        {
            type = "ProdnoBase";
            Title = "产品号";
            m_Entity = new Entity_t_ProdnoBase();
            ViewName = "v_ProdnoBase";
            Columns = new string[,] {
                { "Prodno", "prodno" },
                { "Cartype", "cartype" },
                { "Description", "description" },
                { "Voided", "voided" }
            };
        }
    }
}
