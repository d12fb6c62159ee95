using System;
using System.Windows.Forms;
using _7ISWU;
namespace _ZALVENIX
{
    /// <summary>
    /// The 7ISW window: hosts the monochromator control, which the main window and the calibration
    /// windows drive through the public field ISWU.
    /// </summary>
    public partial class Frm7ISW : Form
    {
        private FrmMain frmMain;

        public Frm7ISW(FrmMain fMain)
        {
            frmMain = fMain;
            InitializeComponent();
            ChangeLanguage();
        }

        public void ChangeLanguage()
        {
            this.Text = frmMain.ShrLanguage == (int)FrmMain.Language.Chinese ? "7ISW单色仪" : "7ISW Monochromator";
            ISWU.Language = frmMain.ShrLanguage;
        }
    }
}
