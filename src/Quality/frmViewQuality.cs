/*
 * Runs a full-screen quality capture station whose interface is a local HTML page hosted in a
 * WebBrowser. Once the page has loaded, Init binds the page's elements by id and the event wiring
 * follows. Pressing Enter in the barcode field looks the part up in t_JIS_Assemble, logs the scan
 * to an interface table and starts a countdown. The operator then picks at most one reason tile
 * and one responsibility tile. Complete, Scrap or the expiring countdown writes a t_Quality row
 * that replaces the newest earlier one for that part, and Clear resets the shared scan state after
 * every scan and every write.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Stone.Common;
using Stone.Entity;
using System.Runtime.InteropServices;

namespace Stone.WinModule.Quality
{
    public partial class frmViewQuality : System.Windows.Forms.Form
    {
        [DllImport("user32.dll", EntryPoint = "ShowCursor", CharSet = CharSet.Auto)]
        public static extern void ShowCursor(int status);

        //声明web浏览器文档对象(用来返回Html控件)
        System.Windows.Forms.HtmlDocument doc = null;

        /// <summary>
        /// These are bound by Init from the loaded page. They stay null until DocumentCompleted has
        /// run.
        /// </summary>
        System.Windows.Forms.HtmlElement lblTimer = null;
        System.Windows.Forms.HtmlElement txtBarCode = null;
        System.Windows.Forms.HtmlElement txtProductName = null;
        System.Windows.Forms.HtmlElement btnCompleteScrap = null;
        System.Windows.Forms.HtmlElement btnComplete = null;
        System.Windows.Forms.HtmlElement tb_reason = null;
        System.Windows.Forms.HtmlElement tb_responsibility = null;
        System.Windows.Forms.HtmlElement btnQuit = null;
        System.Windows.Forms.HtmlElement lblMsg = null;

        string BarCode = "";
        /// <summary>
        /// Holds the lookup result for the current scan. Submit and Scrap refuse to run while it is
        /// null. It is non-null only when the lookup found at least one row, because a failed scan
        /// calls Clear, which nulls it.
        /// </summary>
        DataSet dsBarCode = null;

        Entity_t_Product t_Product = new Entity_t_Product();
        Entity_t_CarModel t_CarModel = new Entity_t_CarModel();
        /// <summary>
        /// Used to find, delete and insert the quality record for the scanned part.
        /// </summary>
        Entity_t_Quality t_Quality = new Entity_t_Quality();
        Entity_t_JIS_Assemble t_JIS_Assemble = new Entity_t_JIS_Assemble();

        public string _BarCode = "";
        public string _Type = "";

        /// <summary>
        /// Sets the countdown length in ticks, read from the app config when the form is
        /// constructed. Convert.ToInt32 throws if the configured text is not an integer, so
        /// construction fails.
        /// </summary>
        int TimerLast = System.Convert.ToInt32(MyAppconfig.ReadValue("质量提交倒计时"));
        /// <summary>
        /// Holds the remaining countdown. Each timer2 tick decrements it, and Clear and ScanBarCode
        /// set it back to TimerLast.
        /// </summary>
        int TimerLastNow = 0;
        public frmViewQuality()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Navigate only starts loading the page from the html folder under the startup directory.
        /// Element binding must wait for DocumentCompleted.
        /// </summary>
        private void frmViewQuality_Load(object sender, EventArgs e)
        {
            try
            {
                this.webBrowser1.Navigate(Application.StartupPath + "\\html\\质量采集.html");
                this.webBrowser1.ScriptErrorsSuppressed = true;
            }
            catch (Exception ex)
            {
                this.lblMsg.InnerHtml = ex.Message;
            }
        }

        /// <summary>
        /// Init must run before the handlers are attached, because it assigns the element fields
        /// they use.
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                doc = this.webBrowser1.Document;
                Init();
                this.btnQuit.Click += new HtmlElementEventHandler(btnQuit_Click);
                this.txtBarCode.KeyDown += new HtmlElementEventHandler(txtBarCode_KeyDown);
                btnComplete.Click += new HtmlElementEventHandler(btnComplete_Click);
                btnCompleteScrap.Click += new HtmlElementEventHandler(btnCompleteScrap_Click);
                // The clock timer starts only after lblTimer has been bound.
                timer1.Enabled = true;
            }
            catch (Exception ex)
            {
                this.lblMsg.InnerHtml = ex.Message;
            }
        }

        private void btnQuit_Click(object sender, HtmlElementEventArgs e)
        {
            this.Close();
        }

        private void txtBarCode_KeyDown(object sender, HtmlElementEventArgs e)
        {
            // Enter (key code 13) triggers the lookup. Any other key just types into the field.
            if (e.KeyPressedCode == 13)
            {
                ScanBarCode();
            }
        }

        //扫描条码
        private void ScanBarCode()
        {
            try
            {
                // Clearing first drops any pending scan and tile selections and stops a running
                // countdown before the new lookup.
                Clear();
                this.lblMsg.InnerHtml = "&nbsp;";
                this.BarCode = this.txtBarCode.GetAttribute("value").Trim();
                if (this.BarCode == "") throw new Exception("条码不能为空");

                string productionNumber = BarCode;
                // This same part type filters the lookup and is also written to the interface row.
                string partType="02";  //装配件类型
                dsBarCode = t_JIS_Assemble.GetData("[productionNumber]='" + productionNumber.Replace("'", "''") + "' and [PartType]='"+partType +"'");
                
                if (dsBarCode.Tables[0].Rows.Count == 0)
                    throw new Exception(BarCode + " 在系统中不存在");
                
                // Only the first matching row is used, both here and by Submit and Scrap.
                txtProductName.InnerHtml = dsBarCode.Tables[0].Rows[0]["description"].ToString();
                // Every successful scan adds a row to the interface table, before any quality
                // decision is made. Scanning the same part again adds another row.
                Entity_t_Quality_interface t_Quality_Src = new Entity_t_Quality_interface();
                DataRow row = t_Quality_Src.Table.NewRow();

                row["productionNumber"] = productionNumber;
                row["parttype"] = partType;
                t_Quality_Src.Add(row);

                // Starts the countdown. When it runs out, timer2 calls Submit without any click.
                TimerLastNow = TimerLast;
                timer2.Enabled = true;
            }
            catch (Exception ex)
            {
                // Clear does not touch lblMsg, so the error stays visible. Clear also nulls
                // dsBarCode, so Complete and Scrap will then ask for a scan.
                this.lblMsg.InnerHtml = ex.Message;
                Clear();
            }
            finally
            {
                // This runs on both success and failure, so the page's barcode_select script
                // always gets control back for the next scan.
                doc.InvokeScript("barcode_select");
            }
        }
              
        private void btnComplete_Click(object sender, HtmlElementEventArgs e)
        {
            Submit();
        }

        /// <summary>
        /// Scrap needs both a reason and a responsibility, unlike Submit, and records State "报废".
        /// </summary>
        private void btnCompleteScrap_Click(object sender, HtmlElementEventArgs e)
        {
            try
            {
                if (dsBarCode == null) throw new Exception("请先扫描条码");
                string _Reason = GetReason();
                string _Responsibility = GetResponsibility();
                if (_Reason == "") throw new Exception("请选择 缺陷类型");
                if (_Responsibility == "") throw new Exception("请选择 责任方");

                string productionNumber = dsBarCode.Tables[0].Rows[0]["productionNumber"].ToString();
                string partType = dsBarCode.Tables[0].Rows[0]["partType"].ToString();
                // This reads only the newest earlier record for the same production number and
                // part type, ordered by AddTime descending. Only that single row is deleted, so
                // any older rows remain.
                DataSet ds = t_Quality.GetData("top 1 *", "[productionNumber]='" + productionNumber.Replace("'", "''") + "' and [partType]='"+partType.Replace("'", "''")+"'", "[AddTime] desc");

                if (ds.Tables[0].Rows.Count > 0) t_Quality.Del("[ID]=" + ds.Tables[0].Rows[0]["ID"].ToString());//提交的质量信息覆盖掉之前的信息 

                DataRow row = t_Quality.Table.NewRow();
                row["productionNumber"] = dsBarCode.Tables[0].Rows[0]["productionNumber"].ToString();
                row["itemNumber"] = dsBarCode.Tables[0].Rows[0]["itemNumber"].ToString();
                row["description"] = dsBarCode.Tables[0].Rows[0]["description"].ToString();
                row["CarModelCode"] = dsBarCode.Tables[0].Rows[0]["CarModelCode"].ToString();
                row["partType"] = dsBarCode.Tables[0].Rows[0]["partType"].ToString();
                row["State"] = "报废";
                row["Reason"] = _Reason;
                row["Responsibility"] = _Responsibility;
                row = t_Quality.Add(row);

                // Clear nulls dsBarCode after the write, so a second click without a new scan
                // reports "请先扫描条码".
                txtBarCode.SetAttribute("value", "");
                this.lblMsg.InnerHtml = "&nbsp;";
                Clear();

               

            }
            catch (Exception ex)
            {
                this.lblMsg.InnerHtml = ex.Message;
            }
            finally
            {
                txtBarCode.Enabled = true;
                doc.InvokeScript("barcode_select");
            }
        }

       

        /// <summary>
        /// Fires every 1000 ms and writes the current time. Exceptions are swallowed, so a failed
        /// tick shows nothing to the operator.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                lblTimer.InnerHtml = DateTime.Now.ToString("HH:mm:ss");
            }
            catch
            { }
        }

        /// <summary>
        /// Both the Complete button and the expired countdown call this. Reason and responsibility
        /// are optional here.
        /// </summary>
        private void Submit()
        {
            try
            {
                if (dsBarCode == null)
                    throw new Exception("请先扫描条码") ;
                string _Reason = GetReason();
                string _Responsibility = GetResponsibility();
                
                string productionNumber = dsBarCode.Tables[0].Rows[0]["productionNumber"].ToString();
                string partType = dsBarCode.Tables[0].Rows[0]["partType"].ToString();

                DataSet ds = t_Quality.GetData("top 1 *", "[productionNumber]='" + productionNumber.Replace("'", "''") + "' and [partType]='"+partType.Replace("'", "''")+"'", "[AddTime] desc");
              

                if(ds.Tables[0].Rows.Count>0)  t_Quality.Del("[ID]=" + ds.Tables[0].Rows[0]["ID"].ToString()); //提交的质量信息覆盖掉之前的信息

                DataRow row = t_Quality.Table.NewRow();
                row["productionNumber"] = dsBarCode.Tables[0].Rows[0]["productionNumber"].ToString();
                row["itemNumber"] = dsBarCode.Tables[0].Rows[0]["itemNumber"].ToString();
                row["description"] = dsBarCode.Tables[0].Rows[0]["description"].ToString();
                row["CarModelCode"] = dsBarCode.Tables[0].Rows[0]["CarModelCode"].ToString();
                row["partType"] = dsBarCode.Tables[0].Rows[0]["partType"].ToString();
                // If either tile is selected the state is "合格", and with neither it is "一次合格". For
                // example, a reason with no responsibility gives "合格", and nothing picked gives
                // "一次合格".
                row["State"] = _Reason != "" || _Responsibility != "" ? "合格" : "一次合格";
                row["Reason"] = _Reason;
                row["Responsibility"] = _Responsibility;
                row = t_Quality.Add(row);

                txtBarCode.SetAttribute("value", "");
                this.lblMsg.InnerHtml = "&nbsp;";
                Clear();
            }
            catch (Exception ex)
            {
                this.lblMsg.InnerHtml = ex.Message;
            } 
            finally
            {
                txtBarCode.Enabled = true;
                doc.InvokeScript("barcode_select");
            }
        }

        #region 质量信息处理

        /// <summary>
        /// The responsibility container is looked up under the id "tb_Responsibility". The tiles
        /// are the direct children of each container, and a tile's selection exists only as its
        /// className value.
        /// </summary>
        private void Init()
        {
            lblTimer = doc.GetElementById("lblTimer");
            txtBarCode = doc.GetElementById("txtBarCode");
            txtProductName = doc.GetElementById("txtProductName");
            btnComplete = doc.GetElementById("btnComplete");
            btnCompleteScrap = doc.GetElementById("btnCompleteScrap");
            tb_reason = doc.GetElementById("tb_reason");
            tb_responsibility = doc.GetElementById("tb_Responsibility");
            btnQuit = doc.GetElementById("btnQuit");
            lblMsg = doc.GetElementById("lblMsg");

            foreach (HtmlElement ele in tb_reason.Children)
            {
                ele.Click += new HtmlElementEventHandler(reason_temp_Click);
            }
            foreach (HtmlElement ele in tb_responsibility.Children)
            {
                ele.Click += new HtmlElementEventHandler(responsibility_temp_Click);
            }
            // Puts the page into its initial state: nothing selected, countdown stopped and focus
            // on the barcode field.
            Clear();
        }

        //每次提交后刷新数据
        private void Clear()
        {
            // Called by Init, at the start of every scan, after a failed scan and after each
            // write. It resets the countdown, restores the button caption and the tile classes,
            // and drops the pending scan.
            TimerLastNow = TimerLast;
            timer2.Enabled = false;
            btnComplete.InnerText ="完成";
            dsBarCode = null;
            txtProductName.InnerHtml = "&nbsp;";
            foreach (HtmlElement ele in tb_reason.Children)
            {
                ele.SetAttribute("className", "reason_noselected");
            }
            foreach (HtmlElement ele in tb_responsibility.Children)
            {
                ele.SetAttribute("className", "responsibility_noselected");
            }
            doc.InvokeScript("barcode_set_focus");
        }

        /// <summary>
        /// Works like a radio group that can be toggled off. Clicking A selects A. Clicking B then
        /// deselects A and selects B. Clicking B again leaves nothing selected. At most one reason
        /// tile is ever selected.
        /// </summary>
        private void reason_temp_Click(object sender, HtmlElementEventArgs e)
        {
            try
            {
                HtmlElement tag = ((HtmlElement)sender);
                foreach (HtmlElement ele in tb_reason.Children)
                {
                    if (ele != tag)
                    {
                        ele.SetAttribute("className", "reason_noselected");
                    }
                }
                // Any className other than "reason_noselected" counts as selected and is switched
                // to unselected.
                if (tag.GetAttribute("className") == "reason_noselected")
                {
                    tag.SetAttribute("className", "reason_selected");
                }
                else
                {
                    tag.SetAttribute("className", "reason_noselected");
                }
            }
            catch (Exception ex)
            {

                lblMsg.InnerHtml = ex.Message;
            }
        }

        /// <summary>
        /// Follows the same toggle rule as reason_temp_Click, applied to the responsibility tiles.
        /// </summary>
        private void responsibility_temp_Click(object sender, HtmlElementEventArgs e)
        {
            try
            {
                HtmlElement tag = ((HtmlElement)sender);
                foreach (HtmlElement ele in tb_responsibility.Children)
                {
                    if (ele != tag)
                    {
                        ele.SetAttribute("className", "responsibility_noselected");
                    }
                }
                if (tag.GetAttribute("className") == "responsibility_noselected")
                {
                    tag.SetAttribute("className", "responsibility_selected");
                }
                else
                {
                    tag.SetAttribute("className", "responsibility_noselected");
                }
            }
            catch (Exception ex)
            {
                lblMsg.InnerHtml = ex.Message;
            }
        }

        /// <summary>
        /// Returns the trimmed text of the first tile whose class is "reason_selected", or "" when
        /// none is selected.
        /// </summary>
        private string GetReason()
        {
            string r = "";
            foreach (HtmlElement ele in tb_reason.Children)
            {
                if (ele.GetAttribute("className") == "reason_selected")
                {
                    r = ele.InnerText.Trim();
                    break;
                }
            }
            return r;
        }

        /// <summary>
        /// Same lookup as GetReason, applied to the responsibility tiles.
        /// </summary>
        private string GetResponsibility()
        {
            string r = "";
            foreach (HtmlElement ele in tb_responsibility.Children)
            {
                if (ele.GetAttribute("className") == "responsibility_selected")
                {
                    r = ele.InnerText.Trim();
                    break;
                }
            }
            return r;
        }

        /// <summary>
        /// The caption is shown before the decrement, and Submit fires once the value drops below
        /// -1. With TimerLast 3, the ticks show 3, 2, 1, 0 and -1, and the fifth tick submits,
        /// about five seconds at a 1000 ms interval. The -1 caption is overwritten in that same
        /// tick.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            btnComplete.InnerText  ="完成 "+ TimerLastNow ;
            TimerLastNow--;
            if (TimerLastNow < -1)
            {
                timer2.Enabled = false;
                btnComplete.InnerText = "完成";
                Submit();
            }
        }

        #endregion
    }
}
