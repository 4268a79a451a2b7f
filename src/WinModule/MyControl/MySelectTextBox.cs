/*
 * User control that pairs a text box with a "..." button docked on the right. Clicking the button
 * raises OnSelectClick with the control itself as sender, and Text, ReadOnly and SelectAll pass
 * straight through to the inner text box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Stone.WinModule.MyControl
{
    /// <summary>
    /// 带选择按钮的文本框：点按钮触发 OnSelectClick，由窗口打开选择窗口后填回 Text。
    /// </summary>
    public class MySelectTextBox : UserControl
    {
        private TextBox txtValue;
        private Button btnSelect;

        public event EventHandler OnSelectClick;

        public MySelectTextBox()
        {
            txtValue = new TextBox();
            btnSelect = new Button();
            txtValue.Dock = DockStyle.Fill;
            btnSelect.Dock = DockStyle.Right;
            btnSelect.Width = 24;
            btnSelect.Text = "...";
            btnSelect.Click += delegate(object sender, EventArgs e)
            {
                // Nothing happens when no handler is attached.
                if (OnSelectClick != null) OnSelectClick(this, e);
            };
            // Because the Fill text box is added before the right-docked button, it takes only the
            // space left of the button.
            Controls.Add(txtValue);
            Controls.Add(btnSelect);
            Height = 21;
        }

        /// <summary>
        /// These attributes make the overridden Text show in the designer's property grid and get
        /// saved in designer code.
        /// </summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return txtValue.Text; }
            set { txtValue.Text = value; }
        }

        public bool ReadOnly
        {
            get { return txtValue.ReadOnly; }
            set { txtValue.ReadOnly = value; }
        }

        public void SelectAll()
        {
            txtValue.SelectAll();
        }
    }
}
