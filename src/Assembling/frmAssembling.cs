/*
 * Runs a full-screen assembly station board that loads an HTML page into a WebBrowser and fills
 * its elements by id from order rows and BOM rows. The constructor loads the whole BOM once into
 * dsBom. When the page finishes loading, the station name is shown and four timers start. timer1
 * keeps focus on the barcode box, timer2 shows the clock, and timer4 counts down. timer3 polls
 * UpdateWeb, which runs UpdateData and, when the station's order changed, runs GetBomKey and
 * UpdateHtml. dsStationLine holds the current order snapshot that UpdateData writes and that
 * GetBomKey and ScanBarCode read.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Gm_WMS.DataAccess.DataService;
using Stone.Entity;
using Stone.Common;

namespace Stone.WinModule.Assembling
{
    public partial class frmAssembling : Form
    {
        /// <summary>
        /// Field initializers run before the constructor body, so a non-numeric config value throws
        /// here, outside the constructor's try.
        /// </summary>
        int StationLineCode = Convert.ToInt32(MyAppconfig.ReadValue("装配工位代码"));
        LocalDBService db = new LocalDBService();
        Entity_t_JIS_Assemble t_JIS_Assemble = new Entity_t_JIS_Assemble();
        Entity_t_StationLine t_StationLine = new Entity_t_StationLine();
        Entity_t_AssyStation t_AssyStation = new Entity_t_AssyStation();
        /// <summary>
        /// Null until the first poll; a scan before then throws inside ScanBarCode(string) and ends
        /// up as a message in lblMsg.
        /// </summary>
        DataSet dsStationLine = null;
        /// <summary>
        /// Seconds left in the station cycle; reset from config on each order change and lowered by
        /// timer4, never below 0.
        /// </summary>
        int TimerCount = 0;
        /// <summary>
        /// Full BOM from InitData; dsBomKey and dsBomAssy are filtered copies rebuilt by GetBomKey.
        /// </summary>
        DataSet dsBom = null;
        DataSet dsBomKey = null;
        DataSet dsBomAssy = null;
        public frmAssembling()
        {
            InitializeComponent();
            try
            {
                // A failed BOM load only shows a message; the form still opens with dsBom null,
                // and later GetBomKey calls throw into lblMsg.
                InitData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        private void frmAssembling_Load(object sender, EventArgs e)
        {
            try
            {
                // The page path is relative to the startup folder; webBrowser1_DocumentCompleted
                // does the setup once it loads.
                webBrowser1.Navigate(Application.StartupPath + "\\html\\生产工位看板\\Produce1.html");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        HtmlDocument doc = null;
        /// <summary>
        /// Timers are enabled only here, so every tick handler can rely on doc being set.
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                doc = webBrowser1.Document;
                doc.GetElementById("btnAllOpen").Click += btnAllOpen_Click;
                // Matches any Code ending in the station number, for example a Code ending in 3
                // for station 3, and only the first match's Name is shown.
                DataTable dt = t_AssyStation.GetData(string.Format("[Code] like '%{0}'", StationLineCode)).Tables[0];
                if (dt.Rows.Count == 0)
                {
                    // When thrown, the catch shows the error and the timers stay off, so the board
                    // is never refreshed.
                    throw new Exception(string.Format("工位号{0}不存在", StationLineCode));
                }
                doc.GetElementById("lblStationLineName").InnerHtml = dt.Rows[0]["Name"].ToString();
                this.timer1.Enabled = true;
                this.timer2.Enabled = true;
                this.timer3.Enabled = true;
                this.timer4.Enabled = true;
            }
            catch (Exception ex)
            {
                Common.MyMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        void btnAllOpen_Click(object sender, HtmlElementEventArgs e)
        {
            MessageBox.Show("播放视频，建议另外开个windows窗口来播放");
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Keeps scanner input going into the barcode box; SelectAll makes the next scan
            // replace any leftover text.
            if (!this.txtBarCode.Focused)
            {
                this.txtBarCode.Focus();
                this.txtBarCode.SelectAll();
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            doc.GetElementById("lblTimeNow").InnerHtml = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
        private void timer3_Tick(object sender, EventArgs e)
        {
            try
            {
                // Errors go to lblMsg instead of a dialog, so a failing poll does not block the
                // once-per-second timer.
                UpdateWeb();
            }
            catch (Exception ex)
            {

                this.lblMsg.Text = ex.Message;
            }
        }
        private void timer4_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stops at 0; UpdateWeb sets it again when the next order arrives.
                if (TimerCount > 0)
                {
                    TimerCount--;
                }
                doc.GetElementById("lblTimer").InnerHtml = string.Format("{0}秒", TimerCount);
            }
            catch (Exception ex)
            {
                this.lblMsg.Text = ex.Message;
            }
        }

        private void txtBarCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter ends a scan; other keys just edit the text.
            if (e.KeyCode == Keys.Return)
            {
                ScanBarCode();
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ScanBarCode()
        {
            try
            {
                this.lblMsg.Text = "";
                // For example " ab12 " becomes "AB12"; the match against productionNumber is
                // exact, so the stored number must be in the same case.
                string BarCode = this.txtBarCode.Text.Trim().ToUpper();
                if (BarCode == "")
                {
                    throw new Exception("条码不能为空");
                }

                // Only station 1 accepts scans; every other station gets an error message.
                if (StationLineCode == 1)
                {
                    ScanBarCode(BarCode);
                }
                else
                {
                    throw new Exception("只有第1工位需要扫描");
                }

                // Cleared only after a successful scan; after an error the text stays and the
                // finally selects it so the next scan overwrites it.
                this.txtBarCode.Text = "";
            }
            catch (Exception ex)
            {
                this.lblMsg.Text = ex.Message;
            }
            finally
            {
                this.txtBarCode.Focus();
                this.txtBarCode.SelectAll();
            }
        }
        private void ScanBarCode(string BarCode)
        {
            // Checks only the first row of the cached snapshot, which is the order UpdateData
            // shows as current.
            if (this.dsStationLine.Tables[0].Rows.Count > 0)
            {
                if (BarCode == this.dsStationLine.Tables[0].Rows[0]["productionNumber"].ToString())
                {
                    // The database write is what the board shows: lblIsCorrect is read again from
                    // the database on the next timer3 tick.
                    this.t_StationLine.Edit("[IsCorrect]=1", "[ID]=" + this.dsStationLine.Tables[0].Rows[0]["ID"].ToString());
                    this.dsStationLine.Tables[0].Rows[0]["IsCorrect"] = 1;
                }
                else
                {
                    throw new Exception("扫描的生产号不正确");
                }
            }
            else
            {
                throw new Exception("当前工位上没有订单");
            }
        }

        private void UpdateWeb()
        {
            if (UpdateData())
            {
                // Runs only on an order change, so the countdown restarts once per order, and a
                // non-numeric config value throws into lblMsg.
                TimerCount = Convert.ToInt32(MyAppconfig.ReadValue("装配工位节拍"));
                GetBomKey();
                UpdateHtml();
            }
        }
        private void GetBomKey()
        {
            // For station 2 this gives "RB02", compared with the [工位] column of dsBom.
            string WorkStation = "RB0" + this.StationLineCode;
            // With no current order all three values are empty, so both filters below match only
            // rows whose columns are empty.
            string itemNumber = this.dsStationLine.Tables[0].Rows.Count > 0 ? this.dsStationLine.Tables[0].Rows[0]["itemNumber"].ToString() : "";
            string CarModelCode = this.dsStationLine.Tables[0].Rows.Count > 0 ? this.dsStationLine.Tables[0].Rows[0]["CarModelCode"].ToString() : "";
            string LUS = this.dsStationLine.Tables[0].Rows.Count > 0 ? this.dsStationLine.Tables[0].Rows[0]["LUS"].ToString() : "";
            // Turns a comma list into an IN list: "A,B" becomes "A','B", which the quotes below
            // wrap as ('A','B').
            LUS = LUS.Replace(",", "','");
            // Key parts: rows of the order's item number at this station with IsKey=1 for the
            // order's car model.
            DataRow[] drs = dsBom.Tables[0].Select(string.Format("[BomCode]='{0}' and [工位]='{1}' and [IsKey]=1 and [CarModelCode]='{2}'", itemNumber, WorkStation, CarModelCode));
            //key bom
            dsBomKey = dsBom.Clone();
            foreach (DataRow dr in drs)
            {
                // Clone above copies only the schema; adding ItemArray creates new rows, so dsBom
                // itself is never changed.
                dsBomKey.Tables[0].Rows.Add(dr.ItemArray);
            }
            //子零件bom
            DataRow[] drs2 = dsBom.Tables[0].Select("[BomCode] in ('" + LUS + "') and [工位]='" + WorkStation + "' and [CarModelCode]='" + CarModelCode + "'");
            dsBomAssy = dsBom.Clone();
            foreach (DataRow dr in drs2)
            {
                dsBomAssy.Tables[0].Rows.Add(dr.ItemArray);
            }
        }
        /// <summary>
        /// Refreshes the header labels on every call and returns true when the current order
        /// differs from the cached snapshot.
        /// </summary>
        private bool UpdateData()
        {
            DataSet ds = null;
            if (StationLineCode == 1)
            {
                // Ordering puts the oldest station-1 order first and the next waiting order
                // second, either another station-1 order or the oldest station-0 order.
                ds = t_StationLine.GetData("top 2 *", "([StationCode]=1 or [StationCode]=0)", "[StationCode] desc, [ID] asc");
                if (ds.Tables[0].Rows.Count == 2)
                {
                    // Two rows with the first at station 1: row 0 is current and row 1 is shown as
                    // the next order.
                    if (Convert.ToInt32(ds.Tables[0].Rows[0]["StationCode"]) == 1)
                    {
                        doc.GetElementById("lblNextOrder").InnerHtml = ds.Tables[0].Rows[1]["productionNumber"].ToString();
                        doc.GetElementById("lblNextDescription").InnerHtml = ds.Tables[0].Rows[1]["description"].ToString();
                    }
                    else
                    {
                        doc.GetElementById("lblNextOrder").InnerHtml = "";
                        doc.GetElementById("lblNextDescription").InnerHtml = "";
                        // No order at station 1 (the first row is at station 0): this query then
                        // returns no rows, and the board is cleared.
                        ds = t_StationLine.GetData("[StationCode]=" + StationLineCode);
                    }
                }
                else
                {
                    doc.GetElementById("lblNextOrder").InnerHtml = "";
                    doc.GetElementById("lblNextDescription").InnerHtml = "";
                    if (ds.Tables[0].Rows.Count == 1)
                    {
                        // A single row left at station 0 is not shown; the query again returns
                        // nothing for station 1.
                        if (Convert.ToInt32(ds.Tables[0].Rows[0]["StationCode"]) != 1)
                        {
                            ds = t_StationLine.GetData("[StationCode]=" + StationLineCode);
                        }
                    }


                }

            }
            else
            {
                // Other stations show no next order; the first row of their own StationCode is
                // current.
                ds = t_StationLine.GetData("[StationCode]=" + StationLineCode);
            }

            if (ds.Tables[0].Rows.Count > 0)
            {
                doc.GetElementById("lblProductionNumber").InnerHtml = ds.Tables[0].Rows[0]["ProductionNumber"].ToString();
                doc.GetElementById("lblDescription").InnerHtml = ds.Tables[0].Rows[0]["Description"].ToString();
                doc.GetElementById("lblIsCorrect").InnerHtml = ds.Tables[0].Rows[0]["IsCorrect"].ToString() == "1" ? "是" : "否";
                // Shown as done/total, for example RivetCount2=3 and RivetCount1=8 give "3/8"; the
                // right side uses counts 4 and 3.
                doc.GetElementById("lblRivetLeft").InnerHtml = ds.Tables[0].Rows[0]["RivetCount2"].ToString() + "/" + ds.Tables[0].Rows[0]["RivetCount1"].ToString();
                doc.GetElementById("lblRivetRight").InnerHtml = ds.Tables[0].Rows[0]["RivetCount4"].ToString() + "/" + ds.Tables[0].Rows[0]["RivetCount3"].ToString();
                doc.GetElementById("lblScrewLeft").InnerHtml = ds.Tables[0].Rows[0]["ScrewCount2"].ToString() + "/" + ds.Tables[0].Rows[0]["ScrewCount1"].ToString();
                doc.GetElementById("lblScrewRight").InnerHtml = ds.Tables[0].Rows[0]["ScrewCount4"].ToString() + "/" + ds.Tables[0].Rows[0]["ScrewCount3"].ToString();
                //插单
                if (Convert.ToInt32(ds.Tables[0].Rows[0]["IsInsert"]) == 1)
                {
                    doc.GetElementById("Layer1").InnerHtml = "插单";
                }
                else
                {
                    doc.GetElementById("Layer1").InnerHtml = "";
                }
                if (Convert.ToInt32(ds.Tables[0].Rows[0]["IsCancel"]) == 1)
                {
                    doc.GetElementById("Layer2").InnerHtml = "取消";
                }
                else
                {
                    doc.GetElementById("Layer2").InnerHtml = "";
                }
            }
            else
            {
                // With no order the header is blanked and every counter reads "0/0".
                doc.GetElementById("lblProductionNumber").InnerHtml = "";
                doc.GetElementById("lblDescription").InnerHtml = "";
                doc.GetElementById("lblIsCorrect").InnerHtml = "";
                doc.GetElementById("lblRivetLeft").InnerHtml = "0/0";
                doc.GetElementById("lblRivetRight").InnerHtml = "0/0";
                doc.GetElementById("lblScrewLeft").InnerHtml = "0/0";
                doc.GetElementById("lblScrewRight").InnerHtml = "0/0";
                doc.GetElementById("Layer1").InnerHtml = "";
                doc.GetElementById("Layer2").InnerHtml = "";
            }


            if (ds.Tables[0].Rows.Count > 0)
            {
                if (this.dsStationLine == null)
                {
                    this.dsStationLine = ds.Copy();
                    return true;
                }
                else
                {
                    if (this.dsStationLine.Tables[0].Rows.Count == 0)
                    {
                        this.dsStationLine = ds.Copy();
                        return true;
                    }
                    else
                    {
                        // Only the first row's ID is compared, so edits to the same order, such as
                        // IsCorrect, return false and keep the older cached copy.
                        if (this.dsStationLine.Tables[0].Rows[0]["ID"].ToString() != ds.Tables[0].Rows[0]["ID"].ToString())
                        {
                            this.dsStationLine = ds.Copy();
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }

                }
            }
            // Reached when there is no order, so while the station is empty every tick returns
            // true, resets TimerCount and redraws empty BOM lists.
            this.dsStationLine = ds.Copy();
            return true;
        }
        /// <summary>
        /// Blanks the first 10 key rows and 20 part rows, stopping at the first row id missing from
        /// the page, then fills rows from dsBomKey and dsBomAssy. Extra data rows are dropped when
        /// the page runs out. For each row number the page has, it must also have the code, name
        /// and, for parts, qty elements.
        /// </summary>
        private void UpdateHtml()
        {
            //清空key bom
            for (int i = 0; i < 10; i++)
            {
                if (doc.GetElementById(string.Format("lblLuRow_no_{0}", i + 1)) == null)
                {
                    break;
                }
                doc.GetElementById(string.Format("lblLuRow_no_{0}", i + 1)).InnerHtml = "&nbsp;";
                doc.GetElementById(string.Format("lblLuRow_code_{0}", i + 1)).InnerHtml = "&nbsp;";
                doc.GetElementById(string.Format("lblLuRow_name_{0}", i + 1)).InnerHtml = "&nbsp;";
            }
            //key bom
            for (int i = 0; i < this.dsBomKey.Tables[0].Rows.Count; i++)
            {
                if (doc.GetElementById(string.Format("lblLuRow_no_{0}", i + 1)) == null)
                {
                    break;
                }
                doc.GetElementById(string.Format("lblLuRow_no_{0}", i + 1)).InnerHtml = (i + 1).ToString();
                doc.GetElementById(string.Format("lblLuRow_code_{0}", i + 1)).InnerHtml = this.dsBomKey.Tables[0].Rows[i]["零件号"].ToString();
                doc.GetElementById(string.Format("lblLuRow_name_{0}", i + 1)).InnerHtml = this.dsBomKey.Tables[0].Rows[i]["零件"].ToString();
            }


            //清空子零件bom
            for (int i = 0; i < 20; i++)
            {
                if (doc.GetElementById(string.Format("lblPartRow_no_{0}", i + 1)) == null)
                {
                    break;
                }
                doc.GetElementById(string.Format("lblPartRow_no_{0}", i + 1)).InnerHtml = "&nbsp;";
                doc.GetElementById(string.Format("lblPartRow_code_{0}", i + 1)).InnerHtml = "&nbsp;";
                doc.GetElementById(string.Format("lblPartRow_name_{0}", i + 1)).InnerHtml = "&nbsp;";
                doc.GetElementById(string.Format("lblPartRow_qty_{0}", i + 1)).InnerHtml = "&nbsp;";
            }
            //子零件bom
            for (int i = 0; i < this.dsBomAssy.Tables[0].Rows.Count; i++)
            {
                if (doc.GetElementById(string.Format("lblPartRow_no_{0}", i + 1)) == null)
                {
                    // Return has the same effect as break here, because this loop is the last
                    // step.
                    return;
                }
                doc.GetElementById(string.Format("lblPartRow_no_{0}", i + 1)).InnerHtml = (i + 1).ToString();
                doc.GetElementById(string.Format("lblPartRow_code_{0}", i + 1)).InnerHtml = this.dsBomAssy.Tables[0].Rows[i]["零件号"].ToString();
                doc.GetElementById(string.Format("lblPartRow_name_{0}", i + 1)).InnerHtml = this.dsBomAssy.Tables[0].Rows[i]["零件"].ToString();
                doc.GetElementById(string.Format("lblPartRow_qty_{0}", i + 1)).InnerHtml = this.dsBomAssy.Tables[0].Rows[i]["数量"].ToString();
            }
        }

        private void InitData()
        {
            // Column aliases are the names that GetBomKey filters on and UpdateHtml reads; [状态] is
            // always 0 here.
            string sql = @"
                select
                CarModelCode,
                VerCode, 
                ParentCode as [BomCode],
                IsKey,
                AssyStationCode as [工位], 
                ChildCode as [零件号],
                ChildName as [零件],
                Qty as [数量],
                Deploy as [配置],
                Feature as [特征],
                BarCode as [条码],
                0 as [状态]

                from  v_Bom
                order by Sort asc
            ";
            // Runs only from the constructor, so BOM changes made while the form is open are seen
            // only after it is reopened.
            dsBom = db.Exec_DataSet(sql);
        }
    }
}
