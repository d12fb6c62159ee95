/*
 * Hosts an IDA1U control in a fixed, parent-centred dialog sized to the control. It also passes
 * the main form's language setting to both the control and the caption. ChangeLanguage reads
 * FrmMain.ShrLanguage on each call.
 */
using System;
using System.Windows.Forms;
using IDA1Us;

namespace _ZALVENIX
{
    /// <summary>
    /// 7IDA1窗口：承载7IDA1数据采集器控件
    /// </summary>
    public class Frm7IDA1 : Form
    {
        private FrmMain frmMain;
        public IDA1U IDAU1;

        public Frm7IDA1(FrmMain fMain)
        {
            frmMain = fMain;
            IDAU1 = new IDA1U();
            IDAU1.Name = "IDAU1";
            IDAU1.Location = new System.Drawing.Point(0, 0);
            // The client area is taken from the control after it is created, so the dialog fits
            // whatever size IDA1U reports.
            this.ClientSize = IDAU1.Size;
            this.Controls.Add(IDAU1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "Frm7IDA1";
            ChangeLanguage();
        }

        /// <summary>
        /// The raw ShrLanguage value goes to IDAU1.Language unchanged; any value other than Chinese
        /// gives the English caption.
        /// </summary>
        public void ChangeLanguage()
        {
            IDAU1.Language = frmMain.ShrLanguage;
            this.Text = frmMain.ShrLanguage == (int)FrmMain.Language.Chinese ? "7IDA1窗口" : "7IDA1 window";
        }
    }
}
