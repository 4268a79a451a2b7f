/*
 * Prints a title and a list of text lines on the default printer, starting a new page when the
 * next line would not fit.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace Stone.Common
{
    /// <summary>
    /// 在默认打印机上打印一张文本单据：标题一行，其后每行一条。程序的序列单、装配单和标签都用它。
    /// </summary>
    public class MyPrint
    {
        public static void Print(string title, IList<string> lines)
        {
            // next lives outside the page handler so it carries over between PrintPage calls; each
            // page starts where the last one stopped.
            int next = 0;
            using (PrintDocument doc = new PrintDocument())
            using (Font titleFont = new Font("宋体", 14F, FontStyle.Bold))
            using (Font font = new Font("宋体", 10F))
            {
                doc.DocumentName = title;
                doc.PrintPage += delegate(object sender, PrintPageEventArgs e)
                {
                    float y = e.MarginBounds.Top;
                    e.Graphics.DrawString(title, titleFont, Brushes.Black, e.MarginBounds.Left, y);
                    // Each page redraws the title, then leaves two title heights of space; body
                    // lines are 1.5 font heights apart.
                    y += titleFont.GetHeight(e.Graphics) * 2;
                    while (next < lines.Count && y + font.GetHeight(e.Graphics) < e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(lines[next++], font, Brushes.Black, e.MarginBounds.Left, y);
                        y += font.GetHeight(e.Graphics) * 1.5F;
                    }
                    // Setting HasMorePages raises PrintPage again; with an empty list the single
                    // page holds only the title.
                    e.HasMorePages = next < lines.Count;
                };
                doc.Print();
            }
        }
    }
}
