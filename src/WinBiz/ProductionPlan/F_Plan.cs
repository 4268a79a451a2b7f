using System;
using System.Data;

namespace Stone.WinBiz.ProductionPlan
{
    /// <summary>
    /// 计划发布
    /// </summary>
    public class F_Plan
    {
        public static void ReleasePlan(DataTable dtMajor, DataTable dtAll)
        {
            throw new NotImplementedException();
        }
    }
}
