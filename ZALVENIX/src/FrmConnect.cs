/*
 * Lets the user pick the 7ISW port, a data collector and its port, and whether to connect the CCD,
 * then connects them through objects owned by FrmMain. Load fills the texts in the main form's
 * language and preselects the choices saved on FrmMain. Changing the collector fills in the port
 * it last used. BtnConnect_Click writes the chosen port and collector back to FrmMain, tries each
 * device in turn, and reports the failures by name. FrmMain.frmConnectShow is true from Load until
 * FormClosed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace _ZALVENIX
{
    /// <summary>
    /// 连接设置：7ISW串口、数据采集器及其串口、CCD
    /// </summary>
    public class FrmConnect : Form
    {
        private FrmMain frmMain;
        private Label LblISWPort;
        public ComboBox CboISWPort;
        private Label LblDataCollector;
        public ComboBox CboDataCollector;
        private Label LblCollectorPort;
        public ComboBox CboCollectorPort;
        public CheckBox ChkCCD;
        public Button BtnConnect;
        private Button BtnCancel;

        public FrmConnect(FrmMain fMain)
        {
            frmMain = fMain;
            // Rows sit at y = 20, 60 and 100; NewLabel shifts each label down by 3 so its text
            // lines up with the combo beside it.
            LblISWPort = NewLabel("LblISWPort", 20);
            CboISWPort = NewCombo("CboISWPort", 20);
            LblDataCollector = NewLabel("LblDataCollector", 60);
            CboDataCollector = NewCombo("CboDataCollector", 60);
            // The handler is attached before any items exist; it first fires when Load sets
            // CboDataCollector.SelectedIndex.
            CboDataCollector.SelectedIndexChanged += new EventHandler(CboDataCollector_SelectedIndexChanged);
            LblCollectorPort = NewLabel("LblCollectorPort", 100);
            CboCollectorPort = NewCombo("CboCollectorPort", 100);
            // Item i-1 is COMi (index 0 = COM1 … index 15 = COM16); Load, the collector handler
            // and BtnConnect_Click all rely on this index-to-port mapping.
            for (short i = 1; i <= 16; i++)
            {
                CboISWPort.Items.Add("COM" + i);
                CboCollectorPort.Items.Add("COM" + i);
            }
            ChkCCD = new CheckBox();
            ChkCCD.AutoSize = true;
            ChkCCD.Location = new Point(24, 140);
            ChkCCD.Name = "ChkCCD";
            BtnConnect = new Button();
            BtnConnect.Location = new Point(120, 180);
            BtnConnect.Name = "BtnConnect";
            BtnConnect.Size = new Size(90, 30);
            BtnConnect.Click += new EventHandler(BtnConnect_Click);
            BtnCancel = new Button();
            BtnCancel.DialogResult = DialogResult.Cancel;
            BtnCancel.Location = new Point(220, 180);
            BtnCancel.Name = "BtnCancel";
            BtnCancel.Size = new Size(90, 30);
            // Enter runs BtnConnect_Click, while Esc or Cancel closes the form with
            // DialogResult.Cancel.
            this.AcceptButton = BtnConnect;
            this.CancelButton = BtnCancel;
            this.ClientSize = new Size(330, 225);
            this.Controls.AddRange(new Control[] { LblISWPort, CboISWPort, LblDataCollector, CboDataCollector, LblCollectorPort, CboCollectorPort, ChkCCD, BtnConnect, BtnCancel });
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FrmConnect";
            this.Load += new EventHandler(FrmConnect_Load);
            this.FormClosed += new FormClosedEventHandler(FrmConnect_FormClosed);
        }

        private Label NewLabel(string name, int y)
        {
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Location = new Point(22, y + 3);
            lbl.Name = name;
            return lbl;
        }

        /// <summary>
        /// DropDownList allows only listed entries, so SelectedIndex always maps straight to a port
        /// or collector code.
        /// </summary>
        private ComboBox NewCombo(string name, int y)
        {
            ComboBox cbo = new ComboBox();
            cbo.DropDownStyle = ComboBoxStyle.DropDownList;
            cbo.Location = new Point(150, y);
            cbo.Name = name;
            cbo.Size = new Size(160, 27);
            return cbo;
        }

        private void FrmConnect_Load(object sender, EventArgs e)
        {
            frmMain.frmConnectShow = true;
            bool BlnChinese = frmMain.ShrLanguage == (int)FrmMain.Language.Chinese;
            this.Text = BlnChinese ? "连接设置" : "Connection";
            LblISWPort.Text = BlnChinese ? "7ISW串口：" : "7ISW port:";
            LblDataCollector.Text = BlnChinese ? "数据采集器：" : "Data collector:";
            LblCollectorPort.Text = BlnChinese ? "采集器串口：" : "Collector port:";
            ChkCCD.Text = BlnChinese ? "连接CCD" : "Connect CCD";
            BtnConnect.Text = BlnChinese ? "连接" : "Connect";
            BtnCancel.Text = BlnChinese ? "取消" : "Cancel";
            // The list order defines the ShrDataCollector codes: 0 none, 1 7IDA1, 2 SR830, 3
            // SR810, 4 7IDA4; the switch in BtnConnect_Click depends on it.
            CboDataCollector.Items.AddRange(new object[] { BlnChinese ? "无" : "None", "7IDA1", "SR830", "SR810", "7IDA4" });

            // The saved port is clamped into the list. For example, ShrISWPort 3 selects index 2
            // (COM3), 0 or less selects COM1, and 20 selects COM16.
            CboISWPort.SelectedIndex = Math.Max(0, Math.Min(frmMain.ShrISWPort - 1, CboISWPort.Items.Count - 1));
            // This fires CboDataCollector_SelectedIndexChanged, which fills the collector port
            // box; a saved code outside -1..4 throws ArgumentOutOfRangeException.
            CboDataCollector.SelectedIndex = frmMain.ShrDataCollector;
            ChkCCD.Checked = frmMain.BlnCCDConnect;
        }

        // The port box shows the port the picked collector last connected on (COM2 when none).
        private void CboDataCollector_SelectedIndexChanged(object sender, EventArgs e)
        {
            int IntCollector = CboDataCollector.SelectedIndex;
            // None and 7IDA4 both give 0 and so fall back to COM2. For example, a stored
            // IDAU1.Port of 5 selects index 4 (COM5); stored ports must lie in 1..16 to fit the
            // list.
            short ShrPort = IntCollector == 1 ? frmMain.frm7IDA1.IDAU1.Port : (IntCollector == 2 || IntCollector == 3) ? frmMain.frmSR830or810.sR830810.Port : (short)0;
            CboCollectorPort.SelectedIndex = ShrPort > 0 ? ShrPort - 1 : 1;
        }

        private void FrmConnect_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Pairs with Load so the flag is true only while this dialog is open.
            frmMain.frmConnectShow = false;
        }

        /// <summary>
        /// Connects the 7ISW, the chosen collector and (if ticked) the CCD, then names what failed.
        /// </summary>
        private void BtnConnect_Click(object sender, EventArgs e)
        {
            List<string> StrFailed = new List<string>();
            // Index plus one is the COM number, e.g. index 2 gives port 3.
            short ShrCollectorPort = Convert.ToInt16(CboCollectorPort.SelectedIndex + 1);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // 7ISW
                frmMain.ShrISWPort = Convert.ToInt16(CboISWPort.SelectedIndex + 1);
                // The port is saved on FrmMain before connecting, so it is kept even when the
                // connection fails.
                frmMain.frm7ISW.ISWU.ConnectPort(frmMain.ShrISWPort);
                if (frmMain.frm7ISW.ISWU.ConnectStatus)
                {
                    // On success the grating, speed and wavelength are copied into the main
                    // toolbar; setting the combo texts raises the main form's TextChanged handlers
                    // for those boxes.
                    frmMain.CboCurrGrating.Text = frmMain.frm7ISW.ISWU.CurrentGrating.ToString();
                    frmMain.CboSpeed.Text = frmMain.frm7ISW.ISWU.CurrentSpeed.ToString();
                    frmMain.LblCurrWavelen.Text = frmMain.frm7ISW.ISWU.CurrentWaveLen.ToString();
                }
                else
                {
                    StrFailed.Add("7ISW");
                }

                // 数据采集器
                frmMain.ShrDataCollector = Convert.ToInt16(CboDataCollector.SelectedIndex);
                // Code 0 (none) matches no case, so no collector is contacted.
                switch (frmMain.ShrDataCollector)
                {
                    case 1:
                        // The port is closed before it is reopened, so 7IDA1 can be moved to a new
                        // COM port.
                        frmMain.frm7IDA1.IDAU1.ClosePort();
                        frmMain.frm7IDA1.IDAU1.ConnectPort(ShrCollectorPort);
                        if (!frmMain.frm7IDA1.IDAU1.ConnectStatus) StrFailed.Add("7IDA1");
                        break;
                    case 2:
                    case 3:
                        frmMain.frmSR830or810.sR830810.ConnectPort(ShrCollectorPort);
                        // A connection also counts as failed when the instrument reports a
                        // different model than the one picked; for example, choosing SR810 while
                        // SRType is "830" lists SR810.
                        if (!frmMain.frmSR830or810.sR830810.ConnectStatus || frmMain.frmSR830or810.sR830810.SRType != (frmMain.ShrDataCollector == 2 ? "830" : "810"))
                            StrFailed.Add(frmMain.ShrDataCollector == 2 ? "SR830" : "SR810");
                        break;
                    case 4:
                        // 7IDA4 is not connected here and the collector port is ignored; only its
                        // existing ConnectStatus is checked.
                        if (!frmMain.frm7IDA4.IDAU4.ConnectStatus) StrFailed.Add("7IDA4");
                        break;
                }

                // CCD
                if (ChkCCD.Checked)
                {
                    // ConnectCCD is expected to set BlnCCDConnect, which is read back at once;
                    // leaving the box unticked does not disconnect a CCD.
                    frmMain.ConnectCCD();
                    if (!frmMain.BlnCCDConnect) StrFailed.Add("CCD");
                }
            }
            catch (Exception)
            {
                // Any exception skips the remaining steps and adds "?", while names already in the
                // list are kept.
                StrFailed.Add("?");
            }
            // The cursor is reset after the catch, so it never stays busy even when a step throws.
            this.Cursor = Cursors.Default;

            // On success the form closes; on failure it stays open so the user can change ports
            // and retry. For example, failures ["7ISW","CCD"] read "Connection failed: 7ISW, CCD".
            if (StrFailed.Count == 0)
            {
                if (frmMain.ShrLanguage == (int)FrmMain.Language.Chinese)
                    MessageBox.Show("连接成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("Connected!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            else
            {
                if (frmMain.ShrLanguage == (int)FrmMain.Language.Chinese)
                    MessageBox.Show("连接失败：" + string.Join("、", StrFailed.ToArray()), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("Connection failed: " + string.Join(", ", StrFailed.ToArray()), "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
