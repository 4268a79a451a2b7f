namespace Stone.WinModule.JisData
{
    partial class frmAJIS
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAJIS));
            this.txtState = new System.Windows.Forms.ComboBox();
            this.chAutoUpdate = new System.Windows.Forms.CheckBox();
            this.txtSingleSelect = new System.Windows.Forms.CheckBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblShow = new System.Windows.Forms.Label();
            this.chkError = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnSerach
            // 
            this.btnSerach.Location = new System.Drawing.Point(1078, 48);
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(964, 49);
            // 
            // lblStateRecord
            // 
            this.lblStateRecord.Size = new System.Drawing.Size(1165, 24);
            // 
            // txtD2
            // 
            this.txtD2.Location = new System.Drawing.Point(860, 49);
            // 
            // txtD1
            // 
            this.txtD1.Location = new System.Drawing.Point(756, 49);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.Images.SetKeyName(0, "(25,46).png");
            this.imageList.Images.SetKeyName(1, "(09,38).png");
            this.imageList.Images.SetKeyName(2, "(15,37).png");
            this.imageList.Images.SetKeyName(3, "(24,13).png");
            this.imageList.Images.SetKeyName(4, "printer.png");
            this.imageList.Images.SetKeyName(5, "excel_imports.png");
            this.imageList.Images.SetKeyName(6, "page_lightning.png");
            this.imageList.Images.SetKeyName(7, "cog_edit.png");
            this.imageList.Images.SetKeyName(8, "accept.png");
            this.imageList.Images.SetKeyName(9, "cancel.png");
            // 
            // txtState
            // 
            this.txtState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtState.FormattingEnabled = true;
            this.txtState.Location = new System.Drawing.Point(629, 51);
            this.txtState.Name = "txtState";
            this.txtState.Size = new System.Drawing.Size(121, 20);
            this.txtState.TabIndex = 24;
            this.txtState.SelectedIndexChanged += new System.EventHandler(this.txtState_SelectedIndexChanged);
            // 
            // chAutoUpdate
            // 
            this.chAutoUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chAutoUpdate.AutoSize = true;
            this.chAutoUpdate.Location = new System.Drawing.Point(1081, 12);
            this.chAutoUpdate.Name = "chAutoUpdate";
            this.chAutoUpdate.Size = new System.Drawing.Size(72, 16);
            this.chAutoUpdate.TabIndex = 25;
            this.chAutoUpdate.Text = "自动刷新";
            this.chAutoUpdate.UseVisualStyleBackColor = true;
            this.chAutoUpdate.CheckedChanged += new System.EventHandler(this.chAutoUpdate_CheckedChanged);
            // 
            // txtSingleSelect
            // 
            this.txtSingleSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSingleSelect.AutoSize = true;
            this.txtSingleSelect.Location = new System.Drawing.Point(996, 12);
            this.txtSingleSelect.Name = "txtSingleSelect";
            this.txtSingleSelect.Size = new System.Drawing.Size(72, 16);
            this.txtSingleSelect.TabIndex = 26;
            this.txtSingleSelect.Text = "手动打印";
            this.txtSingleSelect.UseVisualStyleBackColor = true;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblShow
            // 
            this.lblShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblShow.AutoSize = true;
            this.lblShow.Location = new System.Drawing.Point(728, 13);
            this.lblShow.Name = "lblShow";
            this.lblShow.Size = new System.Drawing.Size(0, 12);
            this.lblShow.TabIndex = 27;
            // 
            // chkError
            // 
            this.chkError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkError.AutoSize = true;
            this.chkError.Location = new System.Drawing.Point(507, 52);
            this.chkError.Name = "chkError";
            this.chkError.Size = new System.Drawing.Size(96, 16);
            this.chkError.TabIndex = 28;
            this.chkError.Text = "查询错误数据";
            this.chkError.UseVisualStyleBackColor = true;
            // 
            // frmAJIS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(1165, 562);
            this.Controls.Add(this.chkError);
            this.Controls.Add(this.lblShow);
            this.Controls.Add(this.txtSingleSelect);
            this.Controls.Add(this.chAutoUpdate);
            this.Controls.Add(this.txtState);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frmAJIS";
            this.Load += new System.EventHandler(this.frmAJIS_Load);
            this.Controls.SetChildIndex(this.lblStateRecord, 0);
            this.Controls.SetChildIndex(this.txtD1, 0);
            this.Controls.SetChildIndex(this.txtD2, 0);
            this.Controls.SetChildIndex(this.txtCode, 0);
            this.Controls.SetChildIndex(this.btnSerach, 0);
            this.Controls.SetChildIndex(this.txtState, 0);
            this.Controls.SetChildIndex(this.chAutoUpdate, 0);
            this.Controls.SetChildIndex(this.txtSingleSelect, 0);
            this.Controls.SetChildIndex(this.lblShow, 0);
            this.Controls.SetChildIndex(this.chkError, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ComboBox txtState;
        private System.Windows.Forms.CheckBox chAutoUpdate;
        private System.Windows.Forms.CheckBox txtSingleSelect;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblShow;
        private System.Windows.Forms.CheckBox chkError;
    }
}
