/*
 * A bare form that keeps the FrmMain it was created with and only sets its caption.
 */
using System.Windows.Forms;

namespace _ZALVENIX
{
    /// <summary>
    /// 测试窗口（仅由隐藏的button1打开）
    /// </summary>
    public class Form1 : Form
    {
        private FrmMain frmMain;

        public Form1(FrmMain fMain)
        {
            frmMain = fMain;
            this.Text = "Form1";
        }
    }
}
