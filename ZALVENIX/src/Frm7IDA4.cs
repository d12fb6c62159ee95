/*
 * Hosts an IDA4U control in a fixed, parent-centred dialog sized to the control. It also passes
 * the main form's language setting to both the control and the caption. ChangeLanguage reads
 * FrmMain.ShrLanguage on each call.
 */
using System;
using System.Windows.Forms;
using IDA4Us;

namespace _ZALVENIX
{
    /// <summary>
    /// 7IDA4窗口：承载7IDA4数据采集器控件
    /// </summary>
    public class Frm7IDA4 : Form
    {
        private FrmMain frmMain;
        public IDA4U IDAU4;

        public Frm7IDA4(FrmMain fMain)
        {
            frmMain = fMain;
            IDAU4 = new IDA4U();
            IDAU4.Name = "IDAU4";
            IDAU4.Location = new System.Drawing.Point(0, 0);
            // The client area is taken from the control after it is created, so the dialog fits
            // whatever size IDA4U reports.
            this.ClientSize = IDAU4.Size;
            this.Controls.Add(IDAU4);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "Frm7IDA4";
            ChangeLanguage();
        }

        /// <summary>
        /// The raw ShrLanguage value goes to IDAU4.Language unchanged; any value other than Chinese
        /// gives the English caption.
        /// </summary>
        public void ChangeLanguage()
        {
            IDAU4.Language = frmMain.ShrLanguage;
            this.Text = frmMain.ShrLanguage == (int)FrmMain.Language.Chinese ? "7IDA4窗口" : "7IDA4 window";
        }
    }
}
