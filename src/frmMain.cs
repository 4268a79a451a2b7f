/*
 * Builds the MDI main window and its menus in code. Each item runs a delegate that creates a form.
 * List screens go through OpenList, which sets m_Base before init because init reads it.
 * frmViewQuality and frmAssembling open as separate windows outside the MDI parent.
 */
using System;
using System.Windows.Forms;
using Stone.Common;
using Stone.WinBiz.BasicData;
using Stone.WinBiz.JisData;
using Stone.WinBiz.ProductionPlan;
using Stone.WinBiz.Quality;
using Stone.WinModule.Assembling;
using Stone.WinModule.BasicData;
using Stone.WinModule.JisData;
using Stone.WinModule.ProductionPlan;
using Stone.WinModule.Quality;
using Stone.WinModule.Report;

namespace Stone.WinModule
{
    /// <summary>
    /// 主窗口：菜单打开各个界面。列表界面先给 m_Base 再 init()。
    /// </summary>
    public class frmMain : Form
    {
        private MenuStrip menuStrip;

        public frmMain()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.menuStrip = new MenuStrip();

            ToolStripMenuItem menu = AddMenu("基础数据");
            AddItem(menu, "存货档案", delegate { OpenList(new frmProduct(), new F_Product()); });
            AddItem(menu, "颜色", delegate { OpenList(new frmColor(), new F_Color()); });
            AddItem(menu, "车型", delegate { OpenList(new frmCarModel(), new F_CarModel()); });
            AddItem(menu, "员工", delegate { OpenList(new frmBaseMain(), new F_Emp()); });
            AddItem(menu, "模块对照", delegate { OpenList(new frmModunoAM(), new F_ModunoAM()); });
            AddItem(menu, "模块A", delegate { OpenList(new frmModunoMBase(), new F_ModunoABase()); });
            AddItem(menu, "模块M", delegate { OpenList(new frmModunoMBase(), new F_ModunoMBase()); });
            AddItem(menu, "产品号", delegate { OpenList(new frmBaseMain(), new F_ProdnoBase()); });
            AddItem(menu, "基本区规则", delegate { OpenList(new frmBaseMain(), new F_ProdnoRule1()); });
            AddItem(menu, "选配区规则", delegate { OpenList(new frmBaseMain(), new F_ProdnoRule2()); });
            AddItem(menu, "BOM", delegate { OpenList(new frmBaseMain(), new F_BOM()); });
            AddItem(menu, "选配BOM", delegate { OpenList(new frmBaseMain(), new F_OptionBOM()); });
            AddItem(menu, "颜色零件", delegate { OpenList(new frmBaseMain(), new F_ColorPart()); });
            AddItem(menu, "零件有效期", delegate { OpenList(new frmBaseMain(), new F_Part_ValidityDays()); });
            AddItem(menu, "成品零件后缀", delegate { OpenList(new frmBaseMain(), new F_FGPartSuffix()); });
            AddItem(menu, "TTZ规则", delegate { OpenList(new frmTTZ_Rule(), new F_TTZ_Rule()); });
            AddItem(menu, "TTZ数据", delegate { OpenList(new frmTTZ_Data(), new F_TTZ_Data()); });
            AddItem(menu, "系统参数", delegate { OpenList(new frmBaseMain(), new F_Appconfig()); });

            menu = AddMenu("JIS序列单");
            AddItem(menu, "门板 104", delegate { OpenList(new frmAJIS(), new F_AJIS("104", 0)); });
            AddItem(menu, "门板 1046", delegate { OpenList(new frmAJIS(), new F_AJIS("1046", 0)); });
            AddItem(menu, "地毯 104", delegate { OpenList(new frmAJIS(), new F_AJIS("104", 1)); });
            AddItem(menu, "地毯 1046", delegate { OpenList(new frmAJIS(), new F_AJIS("1046", 1)); });

            menu = AddMenu("生产计划");
            AddItem(menu, "计划发布", delegate { OpenForm(new frmPlanRelease()); });
            AddItem(menu, "装配单", delegate { OpenList(new frmAssemble(), new F_Assemble()); });

            menu = AddMenu("质量");
            AddItem(menu, "质量数据", delegate { OpenList(new frmDataQuality(), new F_DataQuality()); });
            AddItem(menu, "质量采集", delegate { new frmViewQuality().Show(); });

            menu = AddMenu("报表");
            AddItem(menu, "按时间统计", delegate { OpenForm(new frmReport2()); });

            menu = AddMenu("装配");
            AddItem(menu, "装配看板", delegate { new frmAssembling().Show(); });

            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.menuStrip);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "frmMain";
            this.Text = "车间管理系统";
            this.WindowState = FormWindowState.Maximized;
        }

        private ToolStripMenuItem AddMenu(string text)
        {
            ToolStripMenuItem menu = new ToolStripMenuItem(text);
            menuStrip.Items.Add(menu);
            return menu;
        }

        private void AddItem(ToolStripMenuItem menu, string text, MethodInvoker open)
        {
            // The try wraps the whole delegate, so a failure while constructing or initialising a
            // form is shown as a message instead of escaping the click.
            menu.DropDownItems.Add(text).Click += delegate
            {
                try
                {
                    open();
                }
                catch (Exception ex)
                {
                    MyMessageBox.ShowErrorMessage(ex.Message);
                }
            };
        }

        private void OpenList(frmBaseMain frm, F_Base fb)
        {
            frm.m_Base = fb;
            frm.init();
            OpenForm(frm);
        }

        private void OpenForm(Form frm)
        {
            // Children are shown maximized inside this MDI container.
            frm.MdiParent = this;
            frm.WindowState = FormWindowState.Maximized;
            frm.Show();
        }
    }
}
