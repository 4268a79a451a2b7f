/*
 * Checks text in controls. Each check shows an error and moves focus back to the control on
 * failure.
 */
using System.Windows.Forms;

namespace Stone.Common
{
    /// <summary>
    /// 输入检查：检查通过时返回 true；不通过时提示、把焦点放回控件并返回 false。
    /// </summary>
    public class MyValidator
    {
        public static bool IsEmpty(Control c, string caption)
        {
            // Returns true when the trimmed text is not blank.
            if (c.Text.Trim() != "") return true;
            return Refuse(c, caption + " 不能为空！");
        }

        public static bool IsNumeric(Control c, string caption)
        {
            decimal value;
            // Any text that decimal.TryParse accepts passes, such as 12.5 or -3; an empty box
            // fails.
            if (decimal.TryParse(c.Text.Trim(), out value)) return true;
            return Refuse(c, caption + " 必须是数字！");
        }

        private static bool Refuse(Control c, string message)
        {
            MyMessageBox.ShowErrorMessage(message);
            c.Focus();
            return false;
        }
    }
}
