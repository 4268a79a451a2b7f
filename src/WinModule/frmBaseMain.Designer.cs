namespace Stone.WinModule
{
    partial class frmBaseMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBaseMain));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tlbAdd = new System.Windows.Forms.ToolStripButton();
            this.tlbEdit = new System.Windows.Forms.ToolStripButton();
            this.tlbView = new System.Windows.Forms.ToolStripButton();
            this.tlbDelete = new System.Windows.Forms.ToolStripButton();
            this.tlbInput = new System.Windows.Forms.ToolStripButton();
            this.tlbOutPut = new System.Windows.Forms.ToolStripButton();
            this.tlbRefresh = new System.Windows.Forms.ToolStripButton();
            this.tlbExit = new System.Windows.Forms.ToolStripButton();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.txtCode = new System.Windows.Forms.TextBox();
            this.btnSerach = new System.Windows.Forms.Button();
            this.txtD1 = new System.Windows.Forms.DateTimePicker();
            this.txtD2 = new System.Windows.Forms.DateTimePicker();
            this.dgrdView = new System.Windows.Forms.DataGridView();
            this.lblStateRecord = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrdView)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.ImageList = this.imageList;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlbAdd,
            this.tlbEdit,
            this.tlbView,
            this.tlbDelete,
            this.tlbInput,
            this.tlbOutPut,
            this.tlbRefresh,
            this.tlbExit});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip.Size = new System.Drawing.Size(881, 40);
            this.toolStrip.TabIndex = 0;
            // 
            // tlbAdd
            // 
            this.tlbAdd.ImageIndex = 0;
            this.tlbAdd.Name = "tlbAdd";
            this.tlbAdd.Text = "新增";
            this.tlbAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tlbAdd.Click += new System.EventHandler(this.tlbAdd_Click);
            // 
            // tlbEdit
            // 
            this.tlbEdit.ImageIndex = 1;
            this.tlbEdit.Name = "tlbEdit";
            this.tlbEdit.Text = "修改";
            this.tlbEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tlbEdit.Click += new System.EventHandler(this.tlbEdit_Click);
            // 
            // tlbView
            // 
            this.tlbView.ImageIndex = 1;
            this.tlbView.Name = "tlbView";
            this.tlbView.Text = "查看";
            this.tlbView.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tlbView.Click += new System.EventHandler(this.tlbView_Click);
            // 
            // tlbDelete
            // 
            this.tlbDelete.ImageIndex = 2;
            this.tlbDelete.Name = "tlbDelete";
            this.tlbDelete.Text = "删除";
            this.tlbDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tlbDelete.Click += new System.EventHandler(this.tlbDelete_Click);
            // 
            // tlbInput
            // 
            this.tlbInput.ImageIndex = 3;
            this.tlbInput.Name = "tlbInput";
            this.tlbInput.Text = "导入";
            this.tlbInput.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tlbInput.Click += new System.EventHandler(this.tlbInput_Click);
            // 
            // tlbOutPut
            // 
            this.tlbOutPut.ImageIndex = 3;
            this.tlbOutPut.Name = "tlbOutPut";
            this.tlbOutPut.Text = "导出";
            this.tlbOutPut.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tlbOutPut.Click += new System.EventHandler(this.tlbOutPut_Click);
            // 
            // tlbRefresh
            // 
            this.tlbRefresh.ImageIndex = 3;
            this.tlbRefresh.Name = "tlbRefresh";
            this.tlbRefresh.Text = "刷新";
            this.tlbRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tlbRefresh.Click += new System.EventHandler(this.tlbRefresh_Click);
            // 
            // tlbExit
            // 
            this.tlbExit.ImageIndex = 2;
            this.tlbExit.Name = "tlbExit";
            this.tlbExit.Text = "关闭";
            this.tlbExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tlbExit.Click += new System.EventHandler(this.tlbExit_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "(25,46).png");
            this.imageList.Images.SetKeyName(1, "(09,38).png");
            this.imageList.Images.SetKeyName(2, "(15,37).png");
            this.imageList.Images.SetKeyName(3, "(24,13).png");
            // 
            // txtD1
            // 
            this.txtD1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtD1.Location = new System.Drawing.Point(472, 49);
            this.txtD1.Name = "txtD1";
            this.txtD1.Size = new System.Drawing.Size(98, 21);
            this.txtD1.TabIndex = 1;
            // 
            // txtD2
            // 
            this.txtD2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtD2.Location = new System.Drawing.Point(576, 49);
            this.txtD2.Name = "txtD2";
            this.txtD2.Size = new System.Drawing.Size(98, 21);
            this.txtD2.TabIndex = 2;
            // 
            // txtCode
            // 
            this.txtCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCode.Location = new System.Drawing.Point(680, 49);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(108, 21);
            this.txtCode.TabIndex = 3;
            // 
            // btnSerach
            // 
            this.btnSerach.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSerach.Location = new System.Drawing.Point(794, 48);
            this.btnSerach.Name = "btnSerach";
            this.btnSerach.Size = new System.Drawing.Size(75, 23);
            this.btnSerach.TabIndex = 4;
            this.btnSerach.Text = "快速查询";
            this.btnSerach.UseVisualStyleBackColor = true;
            this.btnSerach.Click += new System.EventHandler(this.btnSerach_Click);
            // 
            // dgrdView
            // 
            this.dgrdView.AllowUserToAddRows = false;
            this.dgrdView.AllowUserToDeleteRows = false;
            this.dgrdView.AllowUserToOrderColumns = true;
            this.dgrdView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgrdView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgrdView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgrdView.Location = new System.Drawing.Point(0, 78);
            this.dgrdView.MultiSelect = false;
            this.dgrdView.Name = "dgrdView";
            this.dgrdView.ReadOnly = true;
            this.dgrdView.RowTemplate.Height = 23;
            this.dgrdView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgrdView.Size = new System.Drawing.Size(881, 460);
            this.dgrdView.TabIndex = 5;
            this.dgrdView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgrdView_CellDoubleClick);
            // 
            // lblStateRecord
            // 
            this.lblStateRecord.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblStateRecord.Location = new System.Drawing.Point(0, 538);
            this.lblStateRecord.Name = "lblStateRecord";
            this.lblStateRecord.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblStateRecord.Size = new System.Drawing.Size(881, 24);
            this.lblStateRecord.TabIndex = 6;
            this.lblStateRecord.Text = "记录数：0";
            this.lblStateRecord.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Excel2007文件(*.xlsx)|*.xlsx|Excel2003文件(*.xls)|*.xls";
            this.openFileDialog1.Title = "选择要导入的文件";
            // 
            // frmBaseMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(881, 562);
            this.Controls.Add(this.dgrdView);
            this.Controls.Add(this.lblStateRecord);
            this.Controls.Add(this.txtD1);
            this.Controls.Add(this.txtD2);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.btnSerach);
            this.Controls.Add(this.toolStrip);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frmBaseMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBaseMain_FormClosing);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrdView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.ToolStrip toolStrip;
        public System.Windows.Forms.ToolStripButton tlbAdd;
        public System.Windows.Forms.ToolStripButton tlbEdit;
        public System.Windows.Forms.ToolStripButton tlbView;
        public System.Windows.Forms.ToolStripButton tlbDelete;
        public System.Windows.Forms.ToolStripButton tlbInput;
        public System.Windows.Forms.ToolStripButton tlbOutPut;
        public System.Windows.Forms.ToolStripButton tlbRefresh;
        public System.Windows.Forms.ToolStripButton tlbExit;
        public System.Windows.Forms.ImageList imageList;
        public System.Windows.Forms.TextBox txtCode;
        public System.Windows.Forms.Button btnSerach;
        public System.Windows.Forms.DateTimePicker txtD1;
        public System.Windows.Forms.DateTimePicker txtD2;
        public System.Windows.Forms.DataGridView dgrdView;
        public System.Windows.Forms.Label lblStateRecord;
        public System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
