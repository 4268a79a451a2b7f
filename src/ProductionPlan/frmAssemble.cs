/*
 * A grid form over assembly records with four actions: print a bill's sequence sheet, reprint it,
 * reprint the label and assembly sheet for one record, and mark a printed record as an insert. The
 * grid filter starts as unprinted rows in init, and Search rebuilds it from the search text and
 * the printed check box. First printing sets IsPrint on every row of the bill inside a local
 * transaction and commits before printing. The two label actions build a DataSet with a Head table
 * holding one assembly row and a Detail table holding list rows that match its productionNumber
 * and partType, then pass it to F_Preordering.PrintLabel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Stone.Entity;
using Stone.Common;
using System.Data;
using Stone.WinBiz.ProductionPlan;
using System.Drawing;
using Stone.WinBiz.Preordering;
using Gm_WMS.DataAccess.DataService;

namespace Stone.WinModule.ProductionPlan
{
    /// <summary>
    /// 打印装配单
    /// </summary>
    public class frmAssemble : frmBaseMain
    {
        #region -- Controls (Designer) --
        /// <summary>
        /// Despite the txt prefix this is a check box; Search reads it to choose between printed
        /// and unprinted rows.
        /// </summary>
        private CheckBox txtIsPrint;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region -- Constructor (构造函数) --
        public frmAssemble()
        {
            InitializeComponent();

            this.ReadOnly();
            this.lblStateRecord.SendToBack();
        }
        #endregion

        #region -- Events  事件 --
        private void frmAssemble_Load(object sender, System.EventArgs e)
        {
            // The first argument lines up with the imageList keys set in InitializeComponent:
            // index 4 is printer.png and index 5 is add.png.
            this.CreateButton("打印序列单", 4, 0).Click += new System.EventHandler(this.btnPrint_Click);
            this.CreateButton("补打序列单", 4, 1).Click += new System.EventHandler(this.btnRePrint_Click);
            this.CreateButton("补打标签和装配单", 4, 2).Click += new System.EventHandler(this.btnAssembleLabel_Click);
            this.CreateButton("插单", 5, 3).Click += new System.EventHandler(this.btnInsert_Click);
        }

        /// <summary>
        /// Works only on a record that has already been printed: it rewrites that record's status
        /// flags and then prints its label set again.
        /// </summary>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgrdView.SelectedRows.Count == 0) throw new Exception("请选择要插单的记录");

                if (!MyMessageBox.ShowQuestion("是否要插单选择的记录？")) return;

                // Only the first selected row is used.
                string ID = dgrdView.SelectedRows[0].Cells["ID"].Value.ToString();

                Entity_t_JIS_Assemble assemble = new Entity_t_JIS_Assemble();

                DataSet ds = assemble.GetData("[ID]=" + ID);
                if (ds.Tables[0].Rows.Count == 0) throw new Exception("插单的数据不存在");

                // An unprinted record stops here, before any database change.
                if (Convert.ToInt32(ds.Tables[0].Rows[0]["IsPrint"]) == 0) throw new Exception("订单还未打印，不能插单");

                // This edit runs outside any transaction, so it stays in place even if building or
                // printing the labels below throws.
                assemble.Edit("IsAssemble=0, IsInsert=1, [IsScan]=1, [IsCheck]=0, [IsOnline]=0", "[ID]=" + ds.Tables[0].Rows[0]["ID"].ToString());

                // Copies only the new IsInsert value into the in-memory row so the printed label
                // sees it; the other edited flags keep their old values in the row.
                ds.Tables[0].Rows[0]["IsInsert"] = 1;

                // PrintLabel is handed tables by name: Head for the assembly row, and Detail,
                // which is added next.
                ds.Tables[0].TableName = "Head";

                Entity_t_JIS_List list = new Entity_t_JIS_List();
                // Quotes are doubled for the SQL literals; Copy gives a table that belongs to no
                // DataSet, which is required before it can be added to this one.
                ds.Tables.Add(list.GetData("[productionNumber] = '" + ds.Tables["Head"].Rows[0]["productionNumber"].ToString().Replace("'", "''") + "' " +
                    "AND [partType] = '" + ds.Tables["Head"].Rows[0]["partType"].ToString().Replace("'", "''") + "'").Tables[0].Copy());
                ds.Tables[1].TableName = "Detail";

                F_Preordering.PrintLabel(ds);

                MyMessageBox.ShowInfoMessage(ds.Tables[0].Rows[0]["productionNumber"].ToString() + " 插单完成");
            }
            catch (Exception Err)
            {
                MyMessageBox.ShowErrorMessage(Err.Message);
            }
        }

        /// <summary>
        /// 补打标签和装配单
        /// </summary>
        private void btnAssembleLabel_Click(object sender, EventArgs e)
        {
            // Builds the same Head/Detail set as the insert action but checks no flags and edits
            // nothing, so any existing record can be reprinted.
            try
            {
                if (dgrdView.SelectedRows.Count == 0) throw new Exception("请选择要补打的记录");

                if (!MyMessageBox.ShowQuestion("是否要补打选择的记录？")) return;

                string ID = dgrdView.SelectedRows[0].Cells["ID"].Value.ToString();

                Entity_t_JIS_Assemble assemble = new Entity_t_JIS_Assemble();

                DataSet ds = assemble.GetData("[ID]=" + ID);
                ds.Tables[0].TableName = "Head";

                if (ds.Tables["Head"].Rows.Count == 0) throw new Exception("打印的记录不存在");

                Entity_t_JIS_List list = new Entity_t_JIS_List();
                ds.Tables.Add(list.GetData("[productionNumber] = '" + ds.Tables["Head"].Rows[0]["productionNumber"].ToString().Replace("'", "''") + "' " +
                    "AND [partType] = '" + ds.Tables["Head"].Rows[0]["partType"].ToString().Replace("'", "''") + "'").Tables[0].Copy());
                ds.Tables[1].TableName = "Detail";

                F_Preordering.PrintLabel(ds);
            }
            catch (Exception Err)
            {
                MyMessageBox.ShowErrorMessage(Err.Message);
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public override void init()
        {
            // Sets strWhere before base.init, matching the filter that Search builds when the
            // printed box is unchecked.
            strWhere = "[IsPrint]=0";
            base.init();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgrdView.SelectedRows.Count == 0) throw new Exception("请选择要打印的单据");

                string BillNo = dgrdView.SelectedRows[0].Cells["BillNo"].Value.ToString();

                if (MyMessageBox.ShowQuestion("是否要打印 " + BillNo + " ?"))
                {
                    LocalDBService local = null;
                    try
                    {
                        local = new LocalDBService();
                        local.BeginTrans();

                        Entity_t_JIS_Assemble assemble = new Entity_t_JIS_Assemble(local);

                        // Reads every row of the bill, ordered by assemblyDate, through the
                        // transaction's connection.
                        DataTable dt = assemble.GetData("", "[BillNo]='" + BillNo.Replace("'", "''") + "'", "[assemblyDate] asc").Tables[0];
                        if (dt.Rows.Count == 0) throw new Exception("单据 " + BillNo + " 在系统中不存在");

                        // Only the first row's IsPrint is checked, yet the edit below marks all
                        // rows of the bill.
                        if (Convert.ToInt32(dt.Rows[0]["IsPrint"]) == 1) throw new Exception("单据 " + BillNo + " 已经打印过了，请使用补打功能");

                        // getdate() is evaluated by the database, so PrintTime is the server's
                        // clock.
                        assemble.Edit("[IsPrint]=1, [PrintTime]=getdate()", "[BillNo]='" + BillNo.Replace("'", "''") + "'");
                        // The commit comes before printing, so a print failure leaves the bill
                        // marked printed; that error is only shown and causes no rollback.
                        local.Commit();

                        try
                        {
                            F_Assemble.Print(dt, BillNo);
                        }
                        catch (Exception print_Err)
                        {
                            MyMessageBox.ShowErrorMessage(print_Err.Message);
                        }
                    }
                    catch (Exception Err)
                    {
                        // Only failures before or during the commit reach here, because print
                        // errors are caught inside.
                        if (local != null)
                            local.Rollback();
                        // Rethrows to the outer handler, which shows the message and skips the
                        // grid refresh.
                        throw Err;
                    }
                    finally
                    {
                        // EndTrans runs on both the success and the failure path.
                        if (local != null)
                            local.EndTrans();
                    }
                    // Refreshes the grid, so with the printed box unchecked the bill just printed
                    // drops out of view.
                    this.UpdateGridView();
                }
            }
            catch (Exception Err)
            {
                MyMessageBox.ShowErrorMessage(Err.Message);
            }
        }

        /// <summary>
        /// Makes no database change: it checks that the bill was printed and prints the same rows
        /// again.
        /// </summary>
        private void btnRePrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgrdView.SelectedRows.Count == 0) throw new Exception("请选择要打印的单据");

                string BillNo = dgrdView.SelectedRows[0].Cells["BillNo"].Value.ToString();

                if (MyMessageBox.ShowQuestion("是否要补打 " + BillNo + " ?"))
                {
                    Entity_t_JIS_Assemble assemble = new Entity_t_JIS_Assemble();
                    DataTable dt = assemble.GetData("", "[BillNo]='" + BillNo.Replace("'", "''") + "'", "[assemblyDate] asc").Tables[0];

                    if (dt.Rows.Count == 0) throw new Exception("单据 " + BillNo + " 在系统中不存在");
                    if (Convert.ToInt32(dt.Rows[0]["IsPrint"]) == 0) throw new Exception("单据 " + BillNo + " 未打印，不能补打");

                    F_Assemble.Print(dt, BillNo);
                }
            }
            catch (Exception Err)
            {
                MyMessageBox.ShowErrorMessage(Err.Message);
            }
        }

        public override void Search(string code)
        {

            // An empty search gives 1=1, and the print filter below is still added.
            if (code == "")
            {
                strWhere = "1=1";
            }
            else
            {
                // A null code lands here and becomes "", so every pattern is '%%'. Quotes are
                // doubled, so A'B is searched as A''B.
                string safeCode = (code ?? "").Replace("'", "''");
                strWhere = " [productionNumber] like '%" + safeCode + "%' or ";
                strWhere += " [itemNumber] like '%" + safeCode + "%' or ";
                strWhere += " [CarModelCode] like '%" + safeCode + "%' or ";
                strWhere += " [description] like '%" + safeCode + "%' or ";
                strWhere += " [sequenceNumber] like '%" + safeCode + "%' or ";
                strWhere += " [BillNo] like '%" + safeCode + "%' ";
            }

            // The parentheses make the OR chain bind before the AND. With code X unchecked the
            // result is ( [productionNumber] like '%X%' or … [BillNo] like '%X%' ) and
            // [IsPrint]=0.
            if (txtIsPrint.Checked)
            {
                strWhere = "(" + strWhere + ") and [IsPrint]=1";
            }
            else
            {
                strWhere = "(" + strWhere + ") and [IsPrint]=0";
            }
        }

        #endregion


        #region -- Designer  Code --
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The imageList, lblStateRecord, txtD1, txtD2, txtCode and btnSerach used here are not
        /// declared in this class, so they come from frmBaseMain.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAssemble));
            this.txtIsPrint = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.Images.SetKeyName(0, "(25,46).png");
            this.imageList.Images.SetKeyName(1, "(09,38).png");
            this.imageList.Images.SetKeyName(2, "(15,37).png");
            this.imageList.Images.SetKeyName(3, "(24,13).png");
            this.imageList.Images.SetKeyName(4, "printer.png");
            this.imageList.Images.SetKeyName(5, "add.png");
            // 
            // txtIsPrint
            // 
            this.txtIsPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIsPrint.ForeColor = System.Drawing.Color.Black;
            this.txtIsPrint.Location = new System.Drawing.Point(369, 48);
            this.txtIsPrint.Name = "txtIsPrint";
            this.txtIsPrint.Size = new System.Drawing.Size(97, 24);
            this.txtIsPrint.TabIndex = 24;
            this.txtIsPrint.Text = "已打印记录";
            this.txtIsPrint.UseVisualStyleBackColor = false;
            // 
            // frmAssemble
            // 
            this.Controls.Add(this.txtIsPrint);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frmAssemble";
            this.Load += new System.EventHandler(this.frmAssemble_Load);
            this.Controls.SetChildIndex(this.lblStateRecord, 0);
            this.Controls.SetChildIndex(this.txtD1, 0);
            this.Controls.SetChildIndex(this.txtD2, 0);
            this.Controls.SetChildIndex(this.txtCode, 0);
            this.Controls.SetChildIndex(this.btnSerach, 0);
            this.Controls.SetChildIndex(this.txtIsPrint, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
