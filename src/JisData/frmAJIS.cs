/*
 * A WinForms screen over JIS sequence records: door-panel rows when jistype is 0 and carpet rows
 * otherwise. It lists unprinted or printed rows, groups them into boxes of PackageQty and prints
 * sequence sheets for them. Search builds strWhere; UpdateGridView adds an optional date range and
 * hands the result to m_Base for paging. btnPrint_Click validates the selection and may call
 * IsContinue before Print, which assigns a task number from the bill counter, marks the rows
 * posted and prints, all in one transaction. btnCancel_Click undoes only the newest task number.
 * PackageQty is read by GetPackage on Load and drives both the grid auto-selection and the
 * box-size checks.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Gm_WMS.DataAccess.DataService;
using Stone.WinModule.BasicData;
using Stone.Entity;
using Stone.Common;
using Stone.WinBiz.JisData;
using Stone.WinBiz.SystemData;

namespace Stone.WinModule.JisData
{
    /// <summary>
    /// Jis地上序列号
    /// </summary>
    public partial class frmAJIS : frmBaseMain
    {
        /// <summary>
        /// Toolbar buttons created in the constructor; btnError stays null unless the user passes
        /// UserVerify("001").
        /// </summary>
        private ToolStripButton btnPrint = null;
        private ToolStripButton btnPrintRe = null;
        private ToolStripButton btnSetPackage = null;
        private ToolStripButton btnError = null;
        private ToolStripButton btnCancel = null;

        /// <summary>
        /// Box size, zero until GetPackage succeeds. It is how many rows a click auto-selects, the
        /// exact row count an automatic print needs, and the upper limit for a manual print.
        /// </summary>
        private int PackageQty = 0;
        public frmAJIS()
        {
            InitializeComponent();
            // Moves the status label behind the controls the designer places on the form.
            this.lblStateRecord.SendToBack();
            // The filter values are the literal strings 未打印 and 已打印. Search and UpdateGridView
            // only test for 未打印, so any other value is treated as printed.
            DataTable dt = new DataTable();
            dt.Columns.Add("Code");
            DataRow tmpD = dt.NewRow();
            tmpD["Code"] = "未打印";
            dt.Rows.Add(tmpD);

            tmpD = dt.NewRow();
            tmpD["Code"] = "已打印";
            dt.Rows.Add(tmpD);

            // DataSource is bound before ValueMember is set, so for a moment SelectedValue is the
            // bound DataRowView; txtState_SelectedIndexChanged skips that value.
            txtState.DataSource = dt;
            txtState.DisplayMember = "Code";
            txtState.ValueMember = "Code";

            base.ReadOnly();

            btnSetPackage = CreateButton("装箱数", 7);
            btnSetPackage.Click += new EventHandler(btnSetPackage_Click);

            btnCancel = CreateButton("取消序列单", 9);
            btnCancel.Click += new EventHandler(btnCancel_Click);

            btnPrintRe = CreateButton("补打序列单", 6);
            btnPrintRe.Click += new EventHandler(btnPrintRe_Click);

            btnPrint = CreateButton("打印序列单", 4);
            btnPrint.Click += new EventHandler(btnPrint_Click);

            // On mouse up: Mono raises CellClick on mouse down and then selects only the clicked row.
            dgrdView.CellMouseUp += new DataGridViewCellMouseEventHandler(dgrdView_CellClick);

            // UpdateTime is read as minutes; for example 5 gives 5 * 1000 * 60 = 300000 ms. A
            // non-numeric value throws here, inside the constructor.
            timer1.Interval = Convert.ToInt32(MyAppconfig.ReadValue("UpdateTime")) * 1000 * 60;
            // The timer always ticks; AutoUpdate checks chAutoUpdate on each tick to decide
            // whether to refresh.
            timer1.Enabled = true;

            openFileDialog1.Filter = "Excel文件(*.xls)|*.xls";
            openFileDialog1.DefaultExt = "xls";

            // The date range starts disabled because 未打印 is the first filter item;
            // txtState_SelectedIndexChanged switches it on for printed rows.
            txtD1.Enabled = false;
            txtD2.Enabled = false;

            // Multi-select lets dgrdView_CellClick extend one clicked row to a whole box, and lets
            // btnPrint_Click gather every selected ID.
            dgrdView.MultiSelect = true;

            // The error-handling button exists only for users who pass verification "001".
            if (Stone.User.UserInfo.UserVerify("001"))
            {
                //允许错误处理
                btnError = CreateButton("错误处理", 8);
                btnError.Click += new EventHandler(btnError_Click);
            }
        }

        /// <summary>
        /// Cancels the newest printed sheet. It checks the first selected row has a TaskNo and asks
        /// for confirmation. Then, in one transaction, it checks that the TaskNo is the highest at
        /// the address, rolls the counter back and clears the print fields. Any exception rolls all
        /// of it back.
        /// </summary>
        void btnCancel_Click(object sender, EventArgs e)
        {
            LocalDBService db = null;
            try
            {
                if (dgrdView.SelectedRows.Count == 0)
                    throw new Exception("请选择要取消的序列单");
                // Only the first selected row is used; an empty TaskNo means the row was never
                // printed.
                string taskNo = dgrdView.SelectedRows[0].Cells["TaskNo"].Value.ToString();
                if (taskNo == "")
                    throw new Exception("选择的记录未打印，不能取消");
                if (!MyMessageBox.ShowQuestion(string.Format("是否要取消打印序列单{0}?",taskNo)))
                {
                    return;
                }
                db = new LocalDBService();
                db.BeginTrans();

                string address = "";
                if ((this.m_Base as Stone.WinBiz.JisData.F_AJIS).address == "104")
                    address = "1";
                if ((this.m_Base as Stone.WinBiz.JisData.F_AJIS).address == "1046")
                    address = "2";

                // Print builds task numbers as yyyyMMdd plus one address digit plus a
                // three-character counter, so the first 9 characters are the date-and-address
                // part. Prefixing 门板 or 地毯 rebuilds the same counter key Print passed to
                // GetBillNo.
                string taskType = taskNo.Substring(0, 9);

                EntityBase t_AJIS = null;
                // The entity is built on db, the same service that is committed or rolled back
                // below, so the lookups and the status reset belong to this transaction.
                if ((this.m_Base as Stone.WinBiz.JisData.F_AJIS).jistype == 0)
                {
                    t_AJIS = new Entity_t_AJIS(db);
                    taskType = "门板" + taskType;
                }
                else
                {
                    t_AJIS = new Entity_t_AJISCarpet(db);
                    taskType = "地毯" + taskType;
                }

                // The task must still have posted rows; otherwise someone else changed it since
                // the grid was loaded.
                DataTable dtAJIS = t_AJIS.GetData(string.Format("[TaskNo]='{0}' and [isPost]=1",SqlText(taskNo))).Tables[0];
                if(dtAJIS.Rows.Count==0)
                    throw new Exception("取消的序列单不存在，请刷新后重试");

                // MAX over all task numbers at this address. Cancelled rows have a null TaskNo and
                // drop out of the MAX, and the fixed-width date+digit+counter format makes the
                // highest string the newest task.
                DataTable dtMaxASg = t_AJIS.GetData("MAX(TaskNo) as c",
                    string.Format("[Address]='{0}'",(this.m_Base as Stone.WinBiz.JisData.F_AJIS).address),
                    "c asc").Tables[0];
                // The aggregate always returns one row; its value is empty when the address has no
                // task numbers at all.
                if (dtMaxASg.Rows[0]["c"].ToString()=="")
                    throw new Exception("没有可取消的序列单");
                // Only the newest task may be cancelled, because the counter rolled back next
                // would otherwise reissue a number that is still in use.
                if (taskNo.Trim() != dtMaxASg.Rows[0]["c"].ToString().Trim())
                    throw new Exception(string.Format("只能取消最后一个序列单 {0}", dtMaxASg.Rows[0]["c"]));
                //回滚计数器
                F_BillNo.CancelBillNo(db, taskType);

                //更新状态
                t_AJIS.Edit("[TaskNo]=null, [RunningNo]=null, [isPost]=0, [PostUser]=null, [PostTime]=null",
                    string.Format("[TaskNo]='{0}'",SqlText(taskNo)));

                // Commit only after both the counter rollback and the row reset succeeded.
                db.Commit();
                MyMessageBox.ShowInfoMessage(taskNo+"取消成功");
                // The grid is refreshed after the commit, so the cancelled rows show as unprinted
                // again.
                UpdateGridView();
            }
            catch (Exception ex)
            {
                // Rollback covers the counter change as well as the row edits.
                if (db != null) db.Rollback();
                MyMessageBox.ShowErrorMessage(ex.Message);
            }
            finally
            {
                // EndTrans runs after either Commit or Rollback.
                if (db != null) db.EndTrans();
            }
        }

        /// <summary>
        /// Repairs the first selected row. The door or carpet entity pair and the IsCarpet flag are
        /// chosen from jistype.
        /// </summary>
        void btnError_Click(object sender, EventArgs e)
        {
            try
            {
                if(dgrdView.SelectedRows.Count>0)
                {
                    // Only the production number is taken from the grid; ProcessAJIS reloads
                    // everything else from the tables.
                    string productionNo = dgrdView.SelectedRows[0].Cells["ProductionNo"].Value.ToString();
                    if ((this.m_Base as Stone.WinBiz.JisData.F_AJIS).jistype == 0)
                    {
                        ProcessAJIS(new Stone.Entity.Entity_t_PJIS(), new Stone.Entity.Entity_t_AJIS(), productionNo,
                                    false);
                    }
                    else
                    {
                        ProcessAJIS(new Stone.Entity.Entity_t_PJISCarpet(), new Stone.Entity.Entity_t_AJISCarpet(),
                                    productionNo, true);
                    }
                }
                else
                {
                    throw new Exception("请选择一条要处理错误的记录！");
                }
            }
            catch (Exception ex)
            {
                MyMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Clears the error on the newest AJIS row for a production number by copying the corrected
        /// fields from its PJIS row. It requires the AJIS row to be flagged IsError and the PJIS
        /// row to exist without an error. These writes are separate calls, not wrapped in a
        /// transaction.
        /// </summary>
        private void ProcessAJIS(EntityBase t_PJIS,EntityBase t_AJIS, string ProductionNo,bool IsCarpet)
        {
            string where = string.Format("[ProductionNo]='{0}'",SqlText(ProductionNo));
            // Sorting by [ID] desc makes row 0 the newest record for the production number; only
            // that row is repaired.
            DataTable dtEq = t_AJIS.GetData("", where, "[ID] desc").Tables[0];
            if (dtEq.Rows.Count == 0)
                throw new Exception("生产号"+ProductionNo+"不存在");
            if (!Convert.ToBoolean(dtEq.Rows[0]["IsError"]))
                throw new Exception(ProductionNo + "没有错误，不能处理");
            // Only the first matching PJIS row is used as the source.
            DataTable dtClear = t_PJIS.GetData(string.Format("[ProductionNo]='{0}'", SqlText(ProductionNo))).Tables[0];
            if (dtClear.Rows.Count == 0)
            {
                throw new Exception(string.Format("{0}", ProductionNo) +" 未找到PJIS，请检查数据\r\n");
            }
            else if (Convert.ToBoolean(dtClear.Rows[0]["IsError"]))
            {
                throw new Exception(string.Format("{0}", ProductionNo) + " PJIS有错误未处理，请检查并处理");
            }
            // Doors copy type, code, the four corner part numbers and location data. Carpets copy
            // moduno and location data. Both reset IsError and ErrorMsg.
            if (!IsCarpet)
            {
                dtEq.Rows[0]["type"] = dtClear.Rows[0]["type"].ToString();
                dtEq.Rows[0]["code"] = dtClear.Rows[0]["code"].ToString();
                dtEq.Rows[0]["FLProdNo"] = dtClear.Rows[0]["FLProdNo"].ToString();
                dtEq.Rows[0]["FRProdNo"] = dtClear.Rows[0]["FRProdNo"].ToString();
                dtEq.Rows[0]["RLProdNo"] = dtClear.Rows[0]["RLProdNo"].ToString();
                dtEq.Rows[0]["RRProdNo"] = dtClear.Rows[0]["RRProdNo"].ToString();
                dtEq.Rows[0]["AssemblyLine"] = dtClear.Rows[0]["AssemblyLine"].ToString();
                dtEq.Rows[0]["Baumuster"] = dtClear.Rows[0]["Baumuster"].ToString();
                dtEq.Rows[0]["Location"] = dtClear.Rows[0]["Location"].ToString();
                dtEq.Rows[0]["IsError"] = false;
                dtEq.Rows[0]["ErrorMsg"] = "";
            }
            else
            {
                dtEq.Rows[0]["moduno"] = dtClear.Rows[0]["moduno"].ToString();
                dtEq.Rows[0]["AssemblyLine"] = dtClear.Rows[0]["AssemblyLine"].ToString();
                dtEq.Rows[0]["Baumuster"] = dtClear.Rows[0]["Baumuster"].ToString();
                dtEq.Rows[0]["Location"] = dtClear.Rows[0]["Location"].ToString();
                dtEq.Rows[0]["IsError"] = false;
                dtEq.Rows[0]["ErrorMsg"] = "";
            }
            // Writes the modified row back through the same entity it was read from.
            t_AJIS.Edit(dtEq.Rows[0]);

            // Door rows also get a new byAJISToMES record with the sequence number and the four
            // corrected part numbers. This happens after the Edit above, as its own call.
            if (!IsCarpet)
            {
                Stone.Entity.Entity_byAJISToMES ent_AJIS = new Entity_byAJISToMES();
                DataRow tmpD = ent_AJIS.Table.NewRow();
                tmpD["ProductionNo"] = ProductionNo;
                tmpD["SequenceNo"] = dtEq.Rows[0]["SequenceNo"].ToString();
                tmpD["FLProdNo"] = dtClear.Rows[0]["FLProdNo"].ToString();
                tmpD["FRProdNo"] = dtClear.Rows[0]["FRProdNo"].ToString();
                tmpD["RLProdNo"] = dtClear.Rows[0]["RLProdNo"].ToString();
                tmpD["RRProdNo"] = dtClear.Rows[0]["RRProdNo"].ToString();
                ent_AJIS.Add(tmpD);
            }

            UpdateGridView();
            MyMessageBox.ShowInfoMessage(ProductionNo + "处理成功");
        }

        /// <summary>
        /// Opens the box-size dialog prefilled with the current value. On OK the value is stored in
        /// Sys_Appconfig under "{address}_001" for doors or "{address}_002" for carpets; for
        /// example address 104 with doors uses "104_001". GetPackage then rereads it.
        /// </summary>
        void btnSetPackage_Click(object sender, EventArgs e)
        {
            frmPackageQty frm = null;
            try
            {
                frm = new frmPackageQty();
                frm.txtPackageQty.Text = PackageQty.ToString();
                if (frm.ShowDialog() ==  DialogResult.OK)
                {
                    if ((this.m_Base as Stone.WinBiz.JisData.F_AJIS).jistype == 0)
                    {
                        new Stone.Entity.Entity_t_Sys_Appconfig().Edit(string.Format("[Value]='{0}'", frm.PackageQty),
                                                                       string.Format("[Code]='{0}_001'",
                                                                                     (this.m_Base as
                                                                                      Stone.WinBiz.JisData.F_AJIS).
                                                                                         address));
                    }
                    else
                    {
                        new Stone.Entity.Entity_t_Sys_Appconfig().Edit(string.Format("[Value]='{0}'", frm.PackageQty),
                                                                       string.Format("[Code]='{0}_002'",
                                                                                     (this.m_Base as
                                                                                      Stone.WinBiz.JisData.F_AJIS).
                                                                                         address));
                    }
                    // Rereading, rather than copying the dialog value, keeps PackageQty and the
                    // button caption equal to what was actually stored.
                    GetPackage();
                }
            }
            catch (Exception ex)
            {
                MyMessageBox.ShowErrorMessage(ex.Message);
            }
            finally
            {
                // The dialog is disposed whether or not saving succeeded.
                if (frm != null) frm.Dispose();
            }
        }

        /// <summary>
        /// Loads PackageQty from the same config key that btnSetPackage_Click writes. A missing row
        /// or a non-numeric value throws before the assignment, so PackageQty keeps its previous
        /// value (0 on first load).
        /// </summary>
        private void GetPackage()
        {
            if ((this.m_Base as Stone.WinBiz.JisData.F_AJIS).jistype == 0)
            {
                PackageQty =
                    Convert.ToInt32(new Stone.Entity.Entity_t_Sys_Appconfig().GetData(string.Format("[Code]='{0}_001'",
                                                                                                   (this.m_Base as
                                                                                                    Stone.WinBiz.JisData.
                                                                                                        F_AJIS).address))
                                        .Tables[0].Rows[0]["Value"]);
            }
            else
            {
                PackageQty =
                    Convert.ToInt32(new Stone.Entity.Entity_t_Sys_Appconfig().GetData(string.Format("[Code]='{0}_002'",
                                                                                                   (this.m_Base as
                                                                                                    Stone.WinBiz.JisData.
                                                                                                        F_AJIS).address))
                                        .Tables[0].Rows[0]["Value"]);
            }
            // Shows the box size on the button, for example 装箱数：12.
            btnSetPackage.Text = string.Format("装箱数：{0}",PackageQty);
        }

        /// <summary>
        /// Reprints an existing task without changing any data. The user picks which positions to
        /// print: four corners for doors, one rear carpet for carpets. Every row of the task must
        /// already be posted.
        /// </summary>
        void btnPrintRe_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgrdView.SelectedRows.Count == 0)
                    throw new Exception("请选择要补打的记录");
                string taskNo = dgrdView.SelectedRows[0].Cells["TaskNo"].Value.ToString();
                if (taskNo == "")
                    throw new Exception("选择的记录未打印，不能补打");

                // Name is the label shown in the checklist; Value is the column name that
                // F_Print.Print prints for that position.
                DataTable dtSelect = new DataTable();
                dtSelect.Columns.Add("Name");
                dtSelect.Columns.Add("Value");

                DataRow tmpD;
                EntityBase t_AJIS = null;
                if ((this.m_Base as F_AJIS).jistype == 0)
                {
                    t_AJIS = new Entity_t_AJIS();
                    tmpD = dtSelect.NewRow();
                    tmpD["Name"] = "左前";
                    tmpD["Value"] = "FLProdNo";
                    dtSelect.Rows.Add(tmpD);

                    tmpD = dtSelect.NewRow();
                    tmpD["Name"] = "右前";
                    tmpD["Value"] = "FRProdNo";
                    dtSelect.Rows.Add(tmpD);

                    tmpD = dtSelect.NewRow();
                    tmpD["Name"] = "左后";
                    tmpD["Value"] = "RLProdNo";
                    dtSelect.Rows.Add(tmpD);

                    tmpD = dtSelect.NewRow();
                    tmpD["Name"] = "右后";
                    tmpD["Value"] = "RRProdNo";
                    dtSelect.Rows.Add(tmpD);
                }
                else
                {
                    t_AJIS = new Entity_t_AJISCarpet();
                    tmpD = dtSelect.NewRow();
                    tmpD["Name"] = "后毯";
                    tmpD["Value"] = "moduno";
                    dtSelect.Rows.Add(tmpD);
                }

                // Loads the whole task in sequence order, not just the selected rows.
                DataTable dtData = t_AJIS.GetData("", string.Format("[TaskNo]='{0}'", SqlText(taskNo)),
                                                  "[SequenceNo] asc").Tables[0];
                if (dtData.Rows.Count==0)
                    throw new Exception(taskNo+" 在系统中不存在");
                // Any unposted row in the task blocks the reprint.
                if (dtData.Select("[IsPost]=False").Length!=0)
                    throw new Exception(taskNo+" 未打印， 不能补打");

                frmRePrint frm = new frmRePrint();
                frm.Text = frm.Text + " " + taskNo;
                frm.chkList.DataSource = dtSelect;
                frm.chkList.ValueMember = "Value";
                frm.chkList.DisplayMember = "Name";
                // Carpets have a single position, so it is pre-checked.
                if (dtSelect.Rows.Count == 1)
                    frm.chkList.SetItemCheckState(0,CheckState.Checked);
                if (frm.ShowDialog()==DialogResult.OK)
                {
                    for (int i = 0; i < frm.chkList.Items.Count; i++)
                    {
                       
                        if(frm.chkList.GetItemChecked(i))
                        {
                            
                            DataRowView dr = frm.chkList.Items[i] as DataRowView;
                            // Both known addresses make the same call; any other address value
                            // prints nothing.
                            if ((this.m_Base as F_AJIS).address  == "104")
                            {
                                F_Print.Print(t_AJIS, dtData, taskNo, dr["Value"].ToString(), dr["Name"].ToString(), PackageQty);
                            }
                            if ((this.m_Base as F_AJIS).address == "1046")
                            {
                                F_Print.Print(t_AJIS, dtData, taskNo, dr["Value"].ToString(), dr["Name"].ToString(), PackageQty);
                            }
                        }
                    }
                }
                frm.Dispose();
            }
            catch (Exception ex)
            {
                MyMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Wired to CellMouseUp. In automatic mode (手动打印 unchecked), when exactly one row is
        /// selected, the selection grows to PackageQty consecutive rows starting at that row,
        /// clipped at the end of the grid. Example: PackageQty 12 and a click on row 5 selects rows
        /// 5 to 16; in a 10-row grid it selects rows 5 to 9. An existing multi-row selection is
        /// left alone.
        /// </summary>
        void dgrdView_CellClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if(!txtSingleSelect.Checked)
                {
                    
                    if(dgrdView.SelectedRows.Count==1)
                    {
                        int index = dgrdView.SelectedRows[0].Index;
                        for (int i = index; i < index+PackageQty; i++)
                        {
                            if(i<dgrdView.Rows.Count)
                            {
                                dgrdView.Rows[i].Selected = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MyMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void frmAJIS_Load(object sender, EventArgs e)
        {
            try
            {
                // A failed read is only reported, so the form still opens.
                GetPackage();
            }
            catch (Exception ex)
            {
                MyMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        public override void init()
        {
            // By default only unposted rows are shown, matching the first filter item 未打印.
            this.strWhere = "[isPost]=0";
            base.init();
        }

        /// <summary>
        /// Builds strWhere from the code box, the state filter and the error checkbox. Example:
        /// code A1, state 未打印, error checked gives [IsError]=1 and (([ProductionNo]='A1' or
        /// [filename]='A1') and [isPost]=0). An empty code with state 已打印 gives (1=1) and
        /// [isPost]=1.
        /// </summary>
        public override void Search(string code)
        {
            strWhere = "1=1";
            if (code != "")
            {
                // The code matches either the production number or the file name; the parentheses
                // added below keep this OR from mixing with the isPost test.
                this.strWhere = "[ProductionNo]='" + SqlText(code) + "' or ";
                this.strWhere = strWhere + "[filename]='" + SqlText(code) + "'";
            }

            // Anything other than 未打印 selects posted rows.
            string state = txtState.SelectedValue.ToString();
            if (state == "未打印")
            {
                strWhere = "(" + strWhere + ") and [isPost]=0";
            }
            else
            {
                strWhere = "(" + strWhere + ") and [isPost]=1";
            }

            if (chkError.Checked)
            {
                // Error filtering wraps the whole condition, so it combines with both the code and
                // the state.
                this.strWhere = "[IsError]=1 and (" + strWhere + ")";
            }

        }

        /// <summary>
        /// Prints a new sheet for the selected rows. Their IDs become a list such as 7,8,9, and the
        /// rows are reloaded in sequence order. Posted or erroneous rows are rejected, the box size
        /// is checked, and for address 104 continuity is checked. Then Print runs and the grid is
        /// refreshed.
        /// </summary>
        void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgrdView.SelectedRows.Count == 0)
                    throw new Exception("请选择要打印序列单的记录");
                //选中的ID
                string ID = "";

                for (int i = 0; i < dgrdView.SelectedRows.Count; i++)
                {
                    // ID values are put into the IN list without quotes.
                    ID = ID + dgrdView.SelectedRows[i].Cells["ID"].Value.ToString() + ",";
                }

                // Drops the trailing comma; for example 7,8,9, becomes 7,8,9.
                if (ID != "")
                    ID = ID.Substring(0, ID.Length - 1);

                EntityBase t_AJIS=null;

                if ((this.m_Base as Stone.WinBiz.JisData.F_AJIS).jistype == 0)
                {
                    t_AJIS = new Entity_t_AJIS();
                }
                else
                {
                    t_AJIS = new Entity_t_AJISCarpet();
                }

                //取出要打印的数据
                DataTable dtData = t_AJIS.GetData("", string.Format("[ID] in({0})", ID),
                                                    "[SequenceNo] asc").Tables[0];
                if (dtData.Rows.Count == 0) throw new Exception("选择的记录不存在");

                // Rows printed since the grid was loaded are caught here, because the data is
                // reloaded rather than taken from the grid.
                if (dtData.Select("[isPost]=True").Length != 0)
                    throw new Exception("选择记录中已经有打印过的记录");

                if (dtData.Select("[IsError]=True").Length != 0)
                    throw new Exception("选择记录中有错误未记录");

                // Automatic mode needs exactly one full box. With PackageQty 12, 11 or 13 rows are
                // both rejected.
                if (!txtSingleSelect.Checked)
                {
                    //判断记录数是否等于装箱数

                    if (!(dtData.Rows.Count == this.PackageQty))
                        throw new Exception(string.Format("自动模式下必须按整包装{0}打印", this.PackageQty));
                }
                else
                {
                    // Manual mode allows a partial box after confirmation but never more than one
                    // box.
                    if (dtData.Rows.Count < PackageQty)
                    {
                        if (
                            !MyMessageBox.ShowQuestion(string.Format("打印的记录数小于标准装箱数{0}，是否确认要打印？",
                                                                        PackageQty)))
                        {
                            return;
                        }
                    }
                    if (dtData.Rows.Count > PackageQty)
                        throw new Exception(string.Format("打印的记录数不能大于标准装箱数{0}", PackageQty));
                }

                //判断连续性
                if ((this.m_Base as Stone.WinBiz.JisData.F_AJIS).address  == "104")
                {
                    // The continuity check applies only to address 104, and is skipped when
                    // SkipContinuity is set to 是.
                    if (MyAppconfig.ReadValue("SkipContinuity").Trim()!="是")
                    {
                        // IsContinue throws when there is a gap, so the catch below reports it; it
                        // returns true otherwise.
                        if (!IsContinue(t_AJIS, dtData))
                            return;
                    }
                }

                Print(dtData, (this.m_Base as Stone.WinBiz.JisData.F_AJIS).address);
                // Rerunning the search refreshes the grid, so printed rows drop out of the 未打印
                // view.
                btnSerach_Click(new object(), new EventArgs());
            }
            catch (Exception ex)
            {
                MyMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Assigns one task number to all rows in dtData, marks them posted with a running number
        /// and prints them, inside one transaction. A missed-print check or a print error rolls
        /// back the counter and the row edits together.
        /// </summary>
        private void Print(DataTable dtData, string address)
        {
            LocalDBService db = null;
            try
            {
                db = new LocalDBService();
                db.BeginTrans();
                // RQ is the server date plus an address digit: 1 for 104 and 2 for anything else.
                // A task number is RQ plus a three-character counter from GetBillNo; for example
                // counter 5 on key 门板yyyyMMdd1 would give yyyyMMdd1005. btnCancel_Click's
                // Substring(0, 9) and the Substring(Length - 3) below both rely on this layout.
                string RQ = MyDateTime.GetServerDateTime().ToString("yyyyMMdd");

                string taskNo = "";
                if (address == "104")
                {
                    RQ = RQ + "1";
                }
                else
                {
                    RQ = RQ + "2";
                }

                EntityBase t_AJIS=null;
                EntityBase ent_byAJISToMES = null;
                if ((this.m_Base as Stone.WinBiz.JisData.F_AJIS).jistype == 0)
                {
                    t_AJIS = new Entity_t_AJIS(db);
                    // Only doors have a byAJISToMES entity; for carpets it stays null and the MES
                    // update below is skipped.
                    ent_byAJISToMES = new Entity_byAJISToMES(db);
                    taskNo = RQ + F_BillNo.GetBillNo(db, "门板" + RQ, 3);
                }
                else
                {
                    t_AJIS = new Entity_t_AJISCarpet(db);
                    taskNo = RQ + F_BillNo.GetBillNo(db, "地毯" + RQ, 3);
                }


                //each dtData
                string postTime = MyDateTime.GetServerDateTime().ToString("yyyy-MM-dd HH:mm:ss");
                // RunningNo is each row's position in the task, padded to two digits: 1 becomes 01
                // and 12 stays 12. PadLeft never truncates, so 100 stays 100.
                int index = 1;
                foreach (DataRow dr in dtData.Rows)
                {
                    dr["TaskNo"] = taskNo;
                    dr["IsPost"] = 1;
                    dr["PostTime"] = postTime;
                    dr["PostUser"] = Stone.User.UserInfo.UserName;
                    dr["RunningNo"] = index.ToString().PadLeft(2,'0');
                    // Each row is saved on its own, but still within the transaction.
                    t_AJIS.Edit(dr);
                    //写上岛的loctaskno字段
                    if(ent_byAJISToMES != null)
                    {
                        // The MES record stores only the last three characters of the task number
                        // (the counter) and the row's position, matched by ProductionNo.
                        ent_byAJISToMES.Edit(string.Format("[taskNo]='{0}', [locSeq]={1}",
                            taskNo.Substring(taskNo.Length - 3, 3),index),
                            string.Format("[ProductionNo]='{0}'",SqlText(dr["ProductionNo"])));
                    }
                    index++;
                }
                //漏打印检查
                string curSeq = dtData.Compute("Max(SequenceNo)", "1=1").ToString();
                string cur_Address = dtData.Rows[0]["Address"].ToString();
                DataTable dtLost = t_AJIS.GetData(string.Format("[Address]='{0}' and [SequenceNo]<'{1}' and [isPost]=0",
                    SqlText(cur_Address), SqlText(curSeq))).Tables[0];
                string curstr = "";
                foreach (DataRow dr in dtLost.Rows)
                {
                    curstr = curstr + dr["SequenceNo"].ToString() + ",";
                }
                if (curstr != "")
                {
                    curstr = curstr.Substring(0, curstr.Length - 1);
                    throw new Exception("以下订单漏打印：\r\n"+curstr);
                }

                // Doors print one sheet for each corner position; carpets print one rear-carpet
                // sheet. This happens before the commit.
                if ((this.m_Base as Stone.WinBiz.JisData.F_AJIS).jistype == 0)
                {
                    F_Print.Print(t_AJIS, dtData, taskNo, "FLProdNo", "左前", PackageQty);
                    F_Print.Print(t_AJIS, dtData, taskNo, "FRProdNo", "右前", PackageQty);
                    F_Print.Print(t_AJIS, dtData, taskNo, "RLProdNo", "左后", PackageQty);
                    F_Print.Print(t_AJIS, dtData, taskNo, "RRProdNo", "右后", PackageQty);
                }
                else
                {
                    F_Print.Print(t_AJIS, dtData, taskNo, "moduno", "后毯", PackageQty);
                }
                db.Commit();
            }
            catch (Exception ex)
            {
                if (db != null) db.Rollback();
                // After the rollback the exception goes back to btnPrint_Click, which shows the
                // message.
                throw ex;
            }
            finally
            {
                // EndTrans runs on both the commit path and the rollback path.
                if (db != null) db.EndTrans();
            }
        }

        /// <summary>
        /// 判断打印的序列号是否连续
        /// </summary>
        /// <param name="dtData"></param>
        private bool IsContinue(EntityBase t_AJIS, DataTable dtData)
        {
            //判断是否连续
            bool isContinue = true;
            //判断已打印中的最大序列号，
            DataTable dtCur = t_AJIS.GetData("top 1 *", string.Format("[Address]='{0}' and [IsPost]=1", SqlText(dtData.Rows[0]["Address"])),
                "[SequenceNo] desc").Tables[0];

            // dtCur starts with the highest posted row at the address, then the selected rows in
            // ascending order are added after it. So row 0 is the last printed row and the last
            // row is the highest selected one. With nothing posted yet, it holds only the selected
            // rows.
            foreach (DataRow dr in dtData.Rows)
            {
                dtCur.Rows.Add(dr.ItemArray);
            }
            // Example: last printed S100 and selected S101 to S103 give the range S100 to S103.
            // The sequence table must then hold exactly those four entries for the address.
            string curMin = dtCur.Rows[0]["SequenceNo"].ToString();
            string curMax = dtCur.Rows[dtCur.Rows.Count - 1]["SequenceNo"].ToString();
            Entity_t_SequenceNo ent_SequenceNo = new Entity_t_SequenceNo();
            DataTable dtInfo = ent_SequenceNo.GetData("", string.Format("[Address]='{0}' and [SequenceNo]>='{1}' and [SequenceNo]<='{2}'", SqlText(dtData.Rows[0]["Address"]),
                SqlText(curMin), SqlText(curMax)), "[SequenceNo] asc").Tables[0];
            // An empty range in the sequence table is reported separately from a gap.
            if (dtInfo.Rows.Count == 0)
                throw new Exception("在连续号管理中未找到" + curMin + "到" + curMax + "的记录");

            // A different count means the sequence table has entries that are neither printed nor
            // selected, or the other way round.
            if (dtCur.Rows.Count != dtInfo.Rows.Count)
            {
                isContinue = false;
            }
            else
            {
                //看是否连续
                foreach (DataRow dr in dtInfo.Rows)
                {
                    // Each sequence-table entry must match a row in dtCur by ProductionNo with the
                    // same SequenceNo, ignoring case; one missing production number stops the
                    // scan.
                    DataRow[] drs = dtCur.Select(string.Format("[ProductionNo]='{0}'", dr["ProductionNo"]));
                    if (drs.Length == 0)
                    {
                        isContinue = false;
                        break;
                    }
                    else
                    {
                        if (drs[0]["SequenceNo"].ToString().ToUpper() != dr["SequenceNo"].ToString().ToUpper())
                            isContinue = false;
                    }
                }
            }
            //不连续则报错
            if (!isContinue)
            {
                // A gap is reported by throwing, so the only value ever returned is true.
                throw new Exception(curMin + "到" + curMax + "之间不连续");
            }
            return true;
        }

        private void txtState_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Skips the change raised while the combo is being bound, when SelectedValue is
                // still the DataRowView.
                if (txtState.SelectedValue.ToString() != "System.Data.DataRowView")
                {
                    // The date range only applies to printed rows, which matches UpdateGridView's
                    // check.
                    if (txtState.SelectedValue.ToString() == "未打印")
                    {
                        txtD1.Enabled = false;
                        txtD2.Enabled = false;
                    }
                    else
                    {
                        txtD1.Enabled = true;
                        txtD2.Enabled = true;
                    }
                    Search();
                }
            }
            catch (Exception ex)
            {
                MyMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        void AutoUpdate()
        {
             // Runs on each timer tick and on each checkbox change, so ticking the box refreshes
             // at once.
             if (chAutoUpdate.Checked)
            {
                this.lblShow.Text = "自动刷新中...";
                base.Update();
                this.Search();
                // The interval is shown in seconds; for example 300000 ms is shown as 300 秒.
                this.lblShow.Text = MyDateTime.Format(DateTime.Now, MyDateTimeType.Y4M2D2H2m2s2) +
                    " 自动刷新完成，下次刷新 " + Convert.ToString(timer1.Interval / 1000) + " 秒以后";
            }
            else
            {
                this.lblShow.Text = "自动刷新关闭";
            }
        }


        private void chAutoUpdate_CheckedChanged(object sender, EventArgs e)
        {
           AutoUpdate();
        
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            AutoUpdate();
        }

        /// <summary>
        /// Combines strWhere with a date filter and binds the page. m_Base.dateWhere is a format
        /// string with {0} and {1}, filled only when the filter is not 未打印. The bounds are
        /// formatted as yyyyMMdd0000 and yyyyMMdd2359, so both end days are fully included.
        /// </summary>
        public override void UpdateGridView()
        {
            base.UpdateGridView();
            string whereDtStr = "";
            if (this.m_Base.dateWhere != "")
            {
                this.txtD1.Visible = true;
                this.txtD2.Visible = true;

                if (txtState.SelectedValue.ToString() != "未打印")
                {
                    whereDtStr = this.m_Base.dateWhere;
                    whereDtStr = string.Format(whereDtStr, this.txtD1.Value.ToString("yyyyMMdd0000"), this.txtD2.Value.ToString("yyyyMMdd2359"));
                    whereDtStr = " and (" + whereDtStr + ")";
                }
            }
            // strWhere is wrapped in parentheses so the appended and-condition applies to all of
            // it.
            this.m_Base.BindPageData("(" + strWhere + ") " + whereDtStr);
            this.m_Base.GetView(dgrdView);

            // The count is the number of rows now in the grid, that is the bound page.
            this.lblStateRecord.Text = "记录数：" + dgrdView.Rows.Count;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(object value)
        {
            // Doubles single quotes so values stay inside '...' literals, for example O'K becomes
            // O''K. A null value becomes an empty string.
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
