/*
 * List definition for JIS sequence sheets, built per address and JIS type. Type 0 uses the
 * door-panel entity with four position columns, and any other type uses the carpet entity with one
 * moduno column. BindPageData limits rows to the address and sorts them by sequence number, and
 * dateWhere is a format string that is filled with a task-number range.
 */
using System.Data;
using Stone.Entity;
using Stone.WinBiz.BasicData;

namespace Stone.WinBiz.JisData
{
    /// <summary>
    /// JIS 序列单：address 为地址（104 / 1046），jistype 0 门板（t_AJIS）、1 地毯（t_AJISCarpet）。
    /// 只列出本地址的记录；dateWhere 是已打印记录的任务号范围。
    /// </summary>
    public class F_AJIS : F_Base
    {
        public string address = "";
        public int jistype = 0;

        public F_AJIS(string address, int jistype)
        {
            this.address = address;
            this.jistype = jistype;
            type = "AJIS";
            // Example: address 104 with type 0 gives the title 门板序列单 104.
            Title = (jistype == 0 ? "门板序列单 " : "地毯序列单 ") + address;
            if (jistype == 0)
                m_Entity = new Entity_t_AJIS();
            else
                m_Entity = new Entity_t_AJISCarpet();
            // The list reads the same table the entity saves to, so ViewName follows the entity.
            ViewName = m_Entity.TableName;
            // Example: {0}=T001 and {1}=T050 give [TaskNo]>='T001' and [TaskNo]<='T050'.
            dateWhere = "[TaskNo]>='{0}' and [TaskNo]<='{1}'";
            if (jistype == 0)
            {
                Columns = new string[,] {
                    { "SequenceNo", "序列号" }, { "ProductionNo", "生产号" }, { "TaskNo", "任务号" }, { "RunningNo", "箱内序号" },
                    { "FLProdNo", "左前" }, { "FRProdNo", "右前" }, { "RLProdNo", "左后" }, { "RRProdNo", "右后" },
                    { "AssemblyLine", "装配线" }, { "Baumuster", "车型" }, { "Location", "位置" }, { "filename", "文件名" },
                    { "isPost", "已打印" }, { "PostUser", "打印人" }, { "PostTime", "打印时间" }, { "IsError", "错误" }, { "ErrorMsg", "错误信息" }
                };
            }
            else
            {
                Columns = new string[,] {
                    { "SequenceNo", "序列号" }, { "ProductionNo", "生产号" }, { "TaskNo", "任务号" }, { "RunningNo", "箱内序号" },
                    { "moduno", "后毯" }, { "AssemblyLine", "装配线" }, { "Baumuster", "车型" }, { "Location", "位置" }, { "filename", "文件名" },
                    { "isPost", "已打印" }, { "PostUser", "打印人" }, { "PostTime", "打印时间" }, { "IsError", "错误" }, { "ErrorMsg", "错误信息" }
                };
            }
        }

        /// <summary>
        /// 本地址的记录，按序列号排列
        /// </summary>
        public override void BindPageData(string where)
        {
            // Single quotes in address are doubled so the literal stays whole; where goes in as
            // raw SQL inside parentheses and must be non-empty, and ViewName is not used here.
            dtData = m_Entity.GetData("", "[Address]='" + address.Replace("'", "''") + "' and (" + where + ")", "[SequenceNo] asc").Tables[0];
        }
    }
}
