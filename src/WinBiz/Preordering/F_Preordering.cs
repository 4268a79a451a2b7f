/*
 * Prints a label and an assembly slip through MyPrint.Print for each row of the Head table, adding
 * an insert marker on both when IsInsert is 1. The slip lists item, description and quantity from
 * the Detail table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Stone.Common;

namespace Stone.WinBiz.Preordering
{
    /// <summary>
    /// 打印标签和装配单
    /// </summary>
    public class F_Preordering
    {
        /// <summary>
        /// Head 的每行打印一张标签（插单时标明“插单”）和一张装配单（Detail 的零件号、描述、数量）
        /// </summary>
        public static void PrintLabel(DataSet ds)
        {
            foreach (DataRow head in ds.Tables["Head"].Rows)
            {
                // Only 1 counts as an insert, so 0 or any other number does not; a DBNull IsInsert
                // makes Convert throw.
                bool insert = Convert.ToInt32(head["IsInsert"]) == 1;

                List<string> label = new List<string>();
                label.Add("生产号：" + head["productionNumber"]);
                label.Add("零件号：" + head["itemNumber"]);
                label.Add("描述：" + head["description"]);
                label.Add("车型：" + head["CarModelCode"]);
                if (insert) label.Add("插单");
                MyPrint.Print("标签", label);

                List<string> slip = new List<string>();
                slip.Add("生产号：" + head["productionNumber"] + (insert ? "  插单" : ""));
                slip.Add("零件号  描述  数量");
                // Each slip lists every row of Detail, whichever Head row is being printed.
                foreach (DataRow dr in ds.Tables["Detail"].Rows)
                {
                    slip.Add(dr["itemNumber"] + "  " + dr["description"] + "  " + dr["quantity"]);
                }
                MyPrint.Print("装配单", slip);
            }
        }
    }
}
