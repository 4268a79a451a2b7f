using System;
using System.Data;

namespace Stone.WinBiz.Preordering
{
    /// <summary>
    /// 打印标签和装配单
    /// </summary>
    public class F_Preordering
    {
        public static void PrintLabel(DataSet ds)
        {
            throw new NotImplementedException();
        }
    }
}
