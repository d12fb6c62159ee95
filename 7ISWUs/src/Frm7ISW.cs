using System;
using System.Windows.Forms;
namespace _7ISWU
{
    /// <summary>
    /// The 7ISW window: hosts the monochromator control, which the main window and the calibration
    /// windows drive through the public field ISWU.
    /// </summary>
    public partial class Frm7ISW : Form
    {
        /// <summary>Language, 0 Chinese, 1 English: set before calling ChangeLanguage.</summary>
        public short ShrLanguage;

        public Frm7ISW()
        {
            InitializeComponent();
            ChangeLanguage();
        }

        public void ChangeLanguage()
        {
            this.Text = ShrLanguage == 0 ? "7ISW单色仪" : "7ISW Monochromator";
            ISWU.Language = ShrLanguage;
        }
    }
}
