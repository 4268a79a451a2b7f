/*
 * Shows modal message boxes with fixed error, info and question captions and icons.
 */
using System.Windows.Forms;

namespace Stone.Common
{
    public class MyMessageBox
    {
        public static void ShowErrorMessage(string message)
        {
            MessageBox.Show(message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowInfoMessage(string message)
        {
            MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static bool ShowQuestion(string message)
        {
            // True only when the user picks Yes; closing the box any other way gives false.
            return MessageBox.Show(message, "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
