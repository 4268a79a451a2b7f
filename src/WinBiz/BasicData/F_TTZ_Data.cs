using System;
using System.Windows.Forms;
using Stone.Entity;

namespace Stone.WinBiz.BasicData
{
    /// <summary>
    /// TTZ数据
    /// </summary>
    public class F_TTZ_Data : F_Base
    {
        public F_TTZ_Data()
        {
            type = "TTZ_Data";
            Title = "TTZ数据";
            m_Entity = new Entity_t_TTZ_Data();
            ViewName = "t_TTZ_Data";
            Columns = new string[,] {
                { "ProductionNo", "生产号" },
                { "CarType", "车型" },
                { "Purpose", "用途" },
                { "UserName", "用户" },
                { "AddTime", "导入时间" }
            };
        }

        /// <summary>
        /// 从 Excel 导入，lblState 显示已导入的行数
        /// </summary>
        public void InputDataNew(string fileName, Label lblState)
        {
            throw new NotImplementedException();
        }
    }
}
