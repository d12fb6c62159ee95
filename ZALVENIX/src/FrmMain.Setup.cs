/*
 * Sets up the main form's state and handles its menus and collapsible side panels. On load it
 * creates the four device dialogs, fills the speed list and the scan and CCD grids from two ini
 * files, then applies the language and prepares the chart. The open, save and 7ISW menu handlers
 * and the panel clicks first check BlnISWStopCommand and BlnCCDStopCommand, so nothing changes
 * while a scan or CCD run is active. The panel clicks restack the three panels below one another,
 * and expanding the scan or stability panel calls LeaveCCDMode to restore the chart menu and
 * status labels.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using FTD2XX_NET;
using _7ISWU;

namespace _ZALVENIX
{
    public partial class FrmMain : Form
    {
        #region 变量定义
        /// <summary>
        /// Values match the 0/1 codes kept in ShrLanguage, which the handlers compare after casting
        /// an enum member to int.
        /// </summary>
        public enum Language { Chinese = 0, English = 1 }
        // 当前语言：0 中文，1 英文
        public short ShrLanguage = 0;
        // 数据采集器：0 无，1 7IDA1，2 SR830，3 SR810，4 7IDA4
        public short ShrDataCollector = 0;
        // 7ISW串口号
        public short ShrISWPort = 1;

        // 设备窗口
        public Frm7ISW frm7ISW;
        public Frm7IDA1 frm7IDA1;
        public Frm7IDA4 frm7IDA4;
        public FrmSR830or810 frmSR830or810;
        /// <summary>
        /// All four flags are set true together in FrmMain_Load, right after the dialogs are built.
        /// </summary>
        public bool frm7ISWShow = false, frm7IDA1Show = false, frm7IDA4Show = false, frmSR830or810Show = false;
        public FrmCalibration frmCalibration;
        public bool frmCalibrationShow = false;
        public FrmCCDCalibration frmCCDCalibration;
        public bool frmCCDCalibrationShow = false;
        public FrmConnect frmConnect;
        public bool frmConnectShow = false;
        public FrmAbout frmAbout;
        public bool frmAboutShow = false;
        // 主窗体关闭中
        private bool frmMainClose = false;

        // CCD
        public FTDI myFtdiDevice = new FTDI();
        public bool BlnCCDConnect = false;
        public short ShrPixels = 3648;
        /// <summary>
        /// These defaults stay in effect only if reading CCDSystemPar.ini fails before the matching
        /// field is assigned.
        /// </summary>
        public short ShrExposureTime = 10;
        public short ShrAverageNumber = 1;
        /// <summary>
        /// Index k holds the entries whose ini keys end in k+1, so slot 0 comes from
        /// "CenterPixel1", "Baseline1" and so on.
        /// </summary>
        public int[] IntCenterPixel = new int[3];
        public double[] DblBaseline = new double[3];
        /// <summary>
        /// Column 0 holds the "BiasCoefficientN.1" entry and column 1 the "BiasCoefficientN.2"
        /// entry for the same N.
        /// </summary>
        public double[,] DblBiasCoefficient = new double[3, 2];
        /// <summary>
        /// The two purge masks are separate bits, so they can be OR-ed to clear both directions at
        /// once.
        /// </summary>
        private const uint FT_PURGE_RX = 0x01;
        private const uint FT_PURGE_TX = 0x02;
        private double DblCCDYAxisMaxValue, DblCCDYAxisMinValue;

        // 运行状态（true 表示停止/空闲）
        public bool BlnISWStopCommand = true;
        public bool BlnCCDStopCommand = true;
        private bool BlnStabStop = false;
        private bool BlnDataSave = false;
        private bool BlnGetBackground = false;
        private bool BlnSubBackground = false;

        // 曲线数据
        private bool[] BlnFreqCurvName = new bool[10];
        private bool[] BlnStabCurvName = new bool[10];
        private int[] IntDataCount = new int[10];
        /// <summary>
        /// Colors are stored as ARGB ints, and slot i of this array pairs with curve slot i.
        /// </summary>
        private int[] IntCurvColor = new int[] {
            Color.Red.ToArgb(), Color.Blue.ToArgb(), Color.Green.ToArgb(), Color.DarkOrange.ToArgb(), Color.Purple.ToArgb(),
            Color.Brown.ToArgb(), Color.DeepPink.ToArgb(), Color.Teal.ToArgb(), Color.Olive.ToArgb(), Color.Black.ToArgb() };
        private string[] StrXDataName = new string[11];
        private string[] StrYDataName = new string[11];
        /// <summary>
        /// Each array reserves 11 × 100000 doubles, about 8.8 MB, whether or not a curve is loaded.
        /// </summary>
        private double[,] DblXAllData = new double[11, 100000];
        private double[,] DblYAllData = new double[11, 100000];
        private short ShrCurrCurvIndex = 0;
        private DateTime DatStartTime, DatEndTime;

        // 鼠标
        private MouseEventArgs MouCurrArg = new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0);
        private double xValue, yValue;
        private double XlastMove = -100000000, YlastMove = -100000000;
        private bool BlnIsMouseRightDown = false;

        /// <summary>
        /// Imports the Win32 call that releases a hotkey registered to a window handle under the
        /// given id.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool UnregisterHotKey(IntPtr hWnd, int id);
        #endregion

        public FrmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗体加载：建立设备窗口，读回上次保存的设置
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Each dialog is built once here with this form passed to its constructor, and the
            // same instances are reused later.
            frm7ISW = new Frm7ISW(this);
            frm7IDA1 = new Frm7IDA1(this);
            frm7IDA4 = new Frm7IDA4(this);
            frmSR830or810 = new FrmSR830or810(this);
            frm7ISWShow = frm7IDA1Show = frm7IDA4Show = frmSR830or810Show = true;

            //速度等级 1-255
            for (short i = 1; i <= 255; i++)
            {
                CboSpeed.Items.Add(i.ToString());
            }
            // Eleven rows fit rows 1–9 for three wavelength groups plus row 10 for the delay;
            // GrdCCD uses row 0 for exposure and row 1 for averaging.
            GrdFreqDomain.RowCount = 11;
            GrdStability.RowCount = 10;
            GrdCCD.RowCount = 2;
            try
            {
                // If the value can't be parsed, ShrLanguage stays 0 (Chinese); any nonzero value
                // checks the English item.
                ShrLanguage = Convert.ToInt16(MainClass.GetFromIni("SystemSet", "Language", "SysParam.ini"));
            }
            catch (Exception) { }
            MnuChinese.Checked = ShrLanguage == 0;
            MnuEnglish.Checked = ShrLanguage != 0;

            // 扫描参数
            CboUseGrating.Text = MainClass.GetFromIni("Scan", "GratingSelect", "SysParam.ini");
            // Text that matches no item leaves SelectedIndex at −1, so the first grating is chosen
            // instead.
            if (CboUseGrating.SelectedIndex == -1) CboUseGrating.SelectedIndex = 0;
            for (short i = 1; i <= 3; i++)
            {
                // For i = 1, 2, 3 the rows are 1–3, 4–6 and 7–9 (start, end, interval), read from
                // keys "1StartWavelen", "2StartWavelen" and so on.
                GrdFreqDomain.Rows[3 * i - 2].Cells[1].Value = MainClass.GetFromIni("Scan", i + "StartWavelen", "SysParam.ini");
                GrdFreqDomain.Rows[3 * i - 1].Cells[1].Value = MainClass.GetFromIni("Scan", i + "EndWavelen", "SysParam.ini");
                GrdFreqDomain.Rows[3 * i].Cells[1].Value = MainClass.GetFromIni("Scan", i + "Interval", "SysParam.ini");
            }
            GrdFreqDomain.Rows[10].Cells[1].Value = MainClass.GetFromIni("Scan", "DelayTime", "SysParam.ini");

            // CCD参数
            try
            {
                // One try covers every CCD read, so the first failure skips all later keys,
                // leaving those fields at their defaults or zero.
                ShrAverageNumber = Convert.ToInt16(MainClass.GetFromIni("CCD data", "Average number", "CCDSystemPar.ini"));
                ShrExposureTime = Convert.ToInt16(MainClass.GetFromIni("CCD data", "Exposure Time", "CCDSystemPar.ini"));
                for (int k = 0; k <= 2; k++)
                {
                    IntCenterPixel[k] = Convert.ToInt32(MainClass.GetFromIni("CCD data", "CenterPixel" + (k + 1).ToString(), "CCDSystemPar.ini"));
                    DblBaseline[k] = Convert.ToDouble(MainClass.GetFromIni("CCD data", "Baseline" + (k + 1).ToString(), "CCDSystemPar.ini"));
                    DblBiasCoefficient[k, 0] = Convert.ToDouble(MainClass.GetFromIni("CCD data", "BiasCoefficient" + (k + 1).ToString() + ".1", "CCDSystemPar.ini"));
                    DblBiasCoefficient[k, 1] = Convert.ToDouble(MainClass.GetFromIni("CCD data", "BiasCoefficient" + (k + 1).ToString() + ".2", "CCDSystemPar.ini"));
                }
            }
            catch (Exception) { }
            // Shows whatever values ended up in the fields, whether read from the file or left as
            // defaults.
            GrdCCD.Rows[0].Cells[1].Value = ShrExposureTime.ToString();
            GrdCCD.Rows[1].Cells[1].Value = ShrAverageNumber.ToString();

            // Runs after every setting is loaded, so the texts it applies use the final language
            // choice.
            ChangeLanguage();
            ChartNewShow(chart1);
            // Clears the grid's default selection of the first cell.
            GrdFreqDomain.Rows[0].Cells[0].Selected = false;
        }

        private void MnuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Mnu7ISW_Click(object sender, EventArgs e)
        {
            try
            {
                //停止工作
                if (BlnISWStopCommand == false)
                    return;
                // The dialog is modal, so grating, speed and wavelength are read back only after
                // it closes; an exception leaves these controls unchanged.
                frm7ISW.ShowDialog();
                CboCurrGrating.Text = frm7ISW.ISWU.CurrentGrating.ToString();
                CboSpeed.Text = frm7ISW.ISWU.CurrentSpeed.ToString();
                LblCurrWavelen.Text = frm7ISW.ISWU.CurrentWaveLen.ToString();
            }
            catch (System.Exception excep)
            { }
        }

        private void MnuOpen_Click(object sender, EventArgs e)
        {
            // Opening is allowed only when both the scan and the CCD acquisition are idle.
            if (!(BlnISWStopCommand && BlnCCDStopCommand)) return;
            OpenFileDialog DataOpenFile = new OpenFileDialog();
            try
            {
                if (ShrLanguage == (int)Language.Chinese)
                {
                    DataOpenFile.Filter = "数据文件|*.txt";
                    DataOpenFile.Title = "打开数据文件";
                }
                else
                {
                    DataOpenFile.Filter = "Data Files|*.txt";
                    DataOpenFile.Title = "Open data file";
                }
                DataOpenFile.Multiselect = false;
                // Only an OK result with a nonempty path loads data; any exception, including one
                // from OpenTestData, is swallowed silently.
                if (DataOpenFile.ShowDialog(this) == DialogResult.OK && DataOpenFile.FileName != "")
                {
                    OpenTestData(DataOpenFile.FileName);
                }
            }
            catch (Exception) { }
        }

        private void MnuSave_Click(object sender, EventArgs e)
        {
            if (!(BlnISWStopCommand && BlnCCDStopCommand)) return;
            SaveFileDialog DataSaveFile = new SaveFileDialog();
            try
            {
                if (ShrLanguage == (int)Language.Chinese)
                {
                    DataSaveFile.Filter = "数据文件|*.txt|图像文件(*.png)|*.png";
                    DataSaveFile.Title = "保存数据文件";
                }
                else
                {
                    DataSaveFile.Filter = "Data Files|*.txt|Image File(*.png)|*.png";
                    DataSaveFile.Title = "Save data file";
                }
                DataSaveFile.RestoreDirectory = true;
                if (DataSaveFile.ShowDialog(this) == DialogResult.OK && DataSaveFile.FileName != "")
                {
                    // The match is case-sensitive, so "run.PNG" fails this test and is written by
                    // SaveTestData.
                    if (DataSaveFile.FileName.EndsWith(".png"))
                        chart1.SaveImage(DataSaveFile.FileName, System.Drawing.Imaging.ImageFormat.Png);
                    else
                        SaveTestData(DataSaveFile.FileName);
                    // Set after either image or data output, but skipped if saving throws.
                    BlnDataSave = true;
                }
            }
            catch (Exception) { }
        }

        // Opening the scan or stability panel folds the others and undoes the CCD mode's chart menu and status items.
        private void PicFreqDomain_Click(object sender, EventArgs e)
        {
            try
            {
                // Clicks during a run are ignored, so the panel layout can't shift
                // mid-acquisition.
                if (!(BlnISWStopCommand && BlnCCDStopCommand)) return;

                if (GrdFreqDomain.Visible == true)
                {
                    PicFreqDomain.Image = Properties.Resources.Fold;
                    GrdFreqDomain.Visible = false;
                    CboUseGrating.Visible = false;

                    // Each header sits 8 pixels below what is above it: with PicFreqDomain at Top
                    // 10 and Height 20, PicStability moves to 38 and LblStability to 35.
                    PicStability.Top = PicFreqDomain.Top + PicFreqDomain.Height + 8;
                    LblStability.Top = PicStability.Top - 3;
                    GrdStability.Top = PicStability.Top + PicStability.Height + 8;
                    // The CCD header goes below the stability grid only if that grid is open;
                    // otherwise it sits under the stability header.
                    if (GrdStability.Visible == true)
                        PicCCD.Top = GrdStability.Top + GrdStability.Height + 8;
                    else
                        PicCCD.Top = PicStability.Top + PicStability.Height + 8;
                    LblCCD.Top = PicCCD.Top - 3;
                    GrdCCD.Top = PicCCD.Top + PicCCD.Height + 8;
                }
                else
                {
                    // Expanding works like an accordion: the stability and CCD panels are folded,
                    // so only one grid is open at a time.
                    PicFreqDomain.Image = Properties.Resources.Expand;
                    GrdFreqDomain.Visible = true;
                    CboUseGrating.Visible = true;
                    GrdFreqDomain.Rows[0].Cells[0].Selected = false;

                    PicStability.Image = Properties.Resources.Fold;
                    GrdStability.Visible = false;
                    PicCCD.Image = Properties.Resources.Fold;
                    GrdCCD.Visible = false;
                    MnuBackground.Visible = false;

                    PicStability.Top = GrdFreqDomain.Top + GrdFreqDomain.Height + 8;
                    LblStability.Top = PicStability.Top - 3;
                    GrdStability.Top = PicStability.Top + PicStability.Height + 8;
                    // The CCD header follows the stability header because that grid is now hidden;
                    // GrdStability still gets its Top so it is placed correctly when reopened.
                    PicCCD.Top = PicStability.Top + PicStability.Height + 8;
                    LblCCD.Top = PicCCD.Top - 3;
                    GrdCCD.Top = PicCCD.Top + PicCCD.Height + 8;

                    // Called on every expand, even outside CCD mode; its plain assignments give
                    // the same state each time.
                    LeaveCCDMode();
                }
            }
            catch (Exception) { }
        }

        private void PicStability_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(BlnISWStopCommand && BlnCCDStopCommand)) return;

                if (GrdStability.Visible == true)
                {
                    PicStability.Image = Properties.Resources.Fold;
                    GrdStability.Visible = false;

                    // With the stability grid closed, the CCD header moves up directly under the
                    // stability header.
                    PicCCD.Top = PicStability.Top + PicStability.Height + 8;
                    LblCCD.Top = PicCCD.Top - 3;
                    GrdCCD.Top = PicCCD.Top + PicCCD.Height + 8;
                }
                else
                {
                    PicStability.Image = Properties.Resources.Expand;
                    GrdStability.Visible = true;
                    GrdStability.Rows[0].Cells[0].Selected = false;

                    PicFreqDomain.Image = Properties.Resources.Fold;
                    GrdFreqDomain.Visible = false;
                    CboUseGrating.Visible = false;
                    PicCCD.Image = Properties.Resources.Fold;
                    GrdCCD.Visible = false;
                    MnuBackground.Visible = false;

                    // The stability header moves up under the scan header because the scan grid
                    // has just been hidden.
                    PicStability.Top = PicFreqDomain.Top + PicFreqDomain.Height + 8;
                    LblStability.Top = PicStability.Top - 3;
                    GrdStability.Top = PicStability.Top + PicStability.Height + 8;
                    PicCCD.Top = GrdStability.Top + GrdStability.Height + 8;
                    LblCCD.Top = PicCCD.Top - 3;
                    GrdCCD.Top = PicCCD.Top + PicCCD.Height + 8;

                    LeaveCCDMode();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Gives back what CCD mode takes away (PicCCD_Click): the chart's menu and the scan-time label.
        /// </summary>
        private void LeaveCCDMode()
        {
            // Restores MnuOperat as the chart's context menu, shows the scan-time items and hides
            // the collection-count items with their separator.
            chart1.ContextMenuStrip = MnuOperat;
            toolStripSeparator3.Visible = true;
            LblScanTimeName.Visible = true;
            LblScanTime.Visible = true;
            toolStripSeparator9.Visible = false;
            LblCollNumbName.Visible = false;
            LblCollNumb.Visible = false;
        }
    }
}
