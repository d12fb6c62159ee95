/*
 * A fixed About dialog that shows a title and the running assembly's product version. Its texts
 * are filled in at Load in the main form's language, so the constructor leaves them empty.
 * FrmMain.frmAboutShow is true from Load until FormClosed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace _ZALVENIX
{
    /// <summary>
    /// 关于我们
    /// </summary>
    public class FrmAbout : Form
    {
        private FrmMain frmMain;
        private Label LblTitle;
        private Label LblVersion;
        private Button BtnOk;

        public FrmAbout(FrmMain fMain)
        {
            frmMain = fMain;
            LblTitle = new Label();
            LblVersion = new Label();
            BtnOk = new Button();
            LblTitle.AutoSize = true;
            LblTitle.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            LblTitle.Location = new Point(24, 24);
            LblTitle.Name = "LblTitle";
            LblVersion.AutoSize = true;
            LblVersion.Location = new Point(26, 64);
            LblVersion.Name = "LblVersion";
            // With DialogResult.OK and AcceptButton both set, a click or the Enter key closes a
            // modally shown dialog with OK, so the button needs no Click handler.
            BtnOk.DialogResult = DialogResult.OK;
            BtnOk.Location = new Point(284, 100);
            BtnOk.Name = "BtnOk";
            BtnOk.Size = new Size(80, 30);
            this.AcceptButton = BtnOk;
            this.ClientSize = new Size(380, 145);
            // AutoSize lets the form grow past 380x145 when the title or version label needs more
            // room.
            this.AutoSize = true;
            this.Controls.Add(LblTitle);
            this.Controls.Add(LblVersion);
            this.Controls.Add(BtnOk);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FrmAbout";
            this.Load += new EventHandler(FrmAbout_Load);
            this.FormClosed += new FormClosedEventHandler(FrmAbout_FormClosed);
        }

        private void FrmAbout_Load(object sender, EventArgs e)
        {
            frmMain.frmAboutShow = true;
            // Any language value other than Chinese falls through to the English texts.
            if (frmMain.ShrLanguage == (int)FrmMain.Language.Chinese)
            {
                this.Text = "关于我们";
                LblTitle.Text = "7ISWSC光谱仪控制软件";
                // Application.ProductVersion comes from the running assembly's version
                // information, so the label follows the build.
                LblVersion.Text = "版本：" + Application.ProductVersion;
                BtnOk.Text = "确定";
            }
            else
            {
                this.Text = "About us";
                LblTitle.Text = "ZALVENIX Spectrometer Control Software";
                LblVersion.Text = "Version: " + Application.ProductVersion;
                BtnOk.Text = "OK";
            }
        }

        /// <summary>
        /// Clearing the flag here pairs with setting it in Load, so it stays true only while the
        /// dialog is open.
        /// </summary>
        private void FrmAbout_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmMain.frmAboutShow = false;
        }
    }
}
