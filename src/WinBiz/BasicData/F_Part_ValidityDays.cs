/*
 * List definition for part validity periods: reads t_Part_ValidityDays and shows each part code
 * with its number of valid days.
 */
using Stone.Entity;

namespace Stone.WinBiz.BasicData
{
    /// <summary>
    /// 零件有效期
    /// </summary>
    public class F_Part_ValidityDays : F_Base
    {
        public F_Part_ValidityDays()
        {
            type = "Part_ValidityDays";
            Title = "零件有效期";
            m_Entity = new Entity_t_Part_ValidityDays();
            ViewName = "t_Part_ValidityDays";
            Columns = new string[,] {
                { "Code", "零件号" },
                { "ValidityDays", "有效天数" }
            };
        }
    }
}
