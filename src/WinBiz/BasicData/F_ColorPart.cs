/*
 * List definition for color parts: reads t_ColorPart and shows the color code before the part
 * code, each with its own header.
 */
using Stone.Entity;

namespace Stone.WinBiz.BasicData
{
    /// <summary>
    /// 颜色零件
    /// </summary>
    public class F_ColorPart : F_Base
    {
        public F_ColorPart()
        {
            type = "ColorPart";
            Title = "颜色零件";
            m_Entity = new Entity_t_ColorPart();
            ViewName = "t_ColorPart";
            Columns = new string[,] {
                { "ColorCode", "颜色" },
                { "Code", "零件号" }
            };
        }
    }
}
