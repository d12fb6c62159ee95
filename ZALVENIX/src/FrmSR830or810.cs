using System;
using System.Windows.Forms;
using SR830810s;

namespace _ZALVENIX
{
    /// <summary>
    /// SR830窗口：承载SR830/SR810锁相放大器控件
    /// </summary>
    public class FrmSR830or810 : Form
    {
        private FrmMain frmMain;
        public SR830810 sR830810;

        public FrmSR830or810(FrmMain fMain)
        {
            frmMain = fMain;
            sR830810 = new SR830810();
            sR830810.Name = "sR830810";
            sR830810.Location = new System.Drawing.Point(0, 0);
            this.ClientSize = sR830810.Size;
            this.Controls.Add(sR830810);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FrmSR830or810";
            // The channel displays follow the instrument while the window is shown with the lock-in connected;
            // the first read is at once, which also lowers the refresh flag the setter raises, so the buttons answer.
            this.VisibleChanged += (s, e) =>
            {
                sR830810.RealTimeRefresh = Visible && sR830810.ConnectStatus;
                if (sR830810.RealTimeRefresh)
                    sR830810.RefreshDisplayValue();
            };
            ChangeLanguage();
        }

        // The control has no language of its own: only the title follows.
        public void ChangeLanguage()
        {
            this.Text = frmMain.ShrLanguage == (int)FrmMain.Language.Chinese ? "SR830窗口" : "SR830 window";
        }
    }
}
