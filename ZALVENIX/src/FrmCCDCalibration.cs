/*
 * Runs a live CCD capture, plots each averaged and optionally background-subtracted frame against
 * pixel index or computed wavelength, and fits the per-grating center pixel, baseline and two bias
 * coefficients held in frmMain's arrays. TolStart_Click loops on the UI thread. It pulls frames
 * through GetCCDData, averages them in a ring of ShrAverageNumber slots, and calls
 * Application.DoEvents so that Stop, mouse and menu handlers run between frames. BlnStopCommand is
 * the shared flag that ends that loop and gates saving, loading and axis remapping. A pixel p maps
 * to wl = E·sin(asin(λ/E) + atan((p − center)·8/baseline)), plus a bias term (wl − λ)·(k1 − λ·k2).
 * TolPixOrWavelen_Click and OpenTestData invert this mapping. The calibration buttons write only
 * the current grating's entries, and BtnSavePara_Click stores those in CCDSystemPar.ini.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;
namespace _ZALVENIX
{
    public partial class FrmCCDCalibration : Form
    {
        /// <summary>
        /// True means idle. TolStart_Click clears it when a run begins. TolStop_Click, FormClosed
        /// and the loop's catch set it again. MnuSave, MnuOpen and the point conversion in
        /// TolPixOrWavelen_Click act only while it is true.
        /// </summary>
        public bool BlnStopCommand = true;
        private FrmMain frmMain;
        private FrmCCDParam frmCCDParam;
        /// <summary>
        /// True plots X as 1-based pixel numbers, false plots wavelength in nm. SaveTestData writes
        /// it into the file header, and OpenTestData compares it with the file's value to decide
        /// whether points need converting.
        /// </summary>
        private bool BlnPixOrWavelen = true;
        /// <summary>
        /// Index 0..2 is grating number minus one. These arrays let Load and BtnSavePara_Click
        /// reach the read-only boxes on the parameter tab in a loop instead of by name.
        /// </summary>
        private TextBox[] TxtCenterPixel = new TextBox[3];
        private TextBox[] TxtBaseline = new TextBox[3];
        /// <summary>
        /// Second index 0 is bias coefficient 1 (k1), index 1 is bias coefficient 2 (k2), matching
        /// frmMain.DblBiasCoefficient.
        /// </summary>
        private TextBox[,] TxtBiasCoefficient = new TextBox[3, 2];

        /// <summary>
        /// BlnGetBackground is one-shot: the acquisition loop copies one averaged frame and clears
        /// it. BlnSubBackground stays set until its menu item is unchecked.
        /// </summary>
        private bool BlnGetBackground, BlnSubBackground;
        /// <summary>
        /// Last mouse position in axis units, written by MouseMove and by a left double-click,
        /// which uses xValue to fill the calibration boxes.
        /// </summary>
        private double xValue, yValue;
        /// <summary>
        /// Drag origin in axis units for right-button panning. MouseDown seeds it and MouseMove
        /// replaces it after each pan step.
        /// </summary>
        private double XlastMove = -100000000, YlastMove = -100000000;
        /// <summary>
        /// Running Y extremes across frames. They start at opposite huge values so the first frame
        /// replaces both. TolStart_Click resets them, so within a run the Y axis only widens and
        /// never shrinks. OpenTestData does not reset them.
        /// </summary>
        private double DblCCDYAxisMaxValue = -99999999999999.0, DblCCDYAxisMinValue = 99999999999999.0;
        /// <summary>
        /// Set by a right-button MouseDown and cleared by a right-button MouseUp. While it is true,
        /// MouseMove pans the chart.
        /// </summary>
        private bool BlnIsMouseRightDown;
        public FrmCCDCalibration(FrmMain fMain)
        {
            // Must run first: the designer creates the text boxes that the three arrays below
            // point at.
            InitializeComponent();
            TxtCenterPixel[0] = TxtCenterPixel1;
            TxtCenterPixel[1] = TxtCenterPixel2;
            TxtCenterPixel[2] = TxtCenterPixel3;
            TxtBaseline[0] = TxtBaseline1;
            TxtBaseline[1] = TxtBaseline2;
            TxtBaseline[2] = TxtBaseline3;
            TxtBiasCoefficient[0, 0] = TxtBiasCoefficient11;
            TxtBiasCoefficient[0, 1] = TxtBiasCoefficient12;
            TxtBiasCoefficient[1, 0] = TxtBiasCoefficient21;
            TxtBiasCoefficient[1, 1] = TxtBiasCoefficient22;
            TxtBiasCoefficient[2, 0] = TxtBiasCoefficient31;
            TxtBiasCoefficient[2, 1] = TxtBiasCoefficient32;
            // Every other member reaches the shared CCD device, calibration arrays, spectrometer
            // object and language setting through this reference.
            frmMain = fMain;
        }
        private void FrmCCDCalibration_Load(object sender, EventArgs e)
        {
            // Any exception skips the rest. In that case frmCCDCalibrationShow stays false even
            // though the form opens.
            try
            {
                for (uint i = 0; i < 3; i++)
                {
                    TxtCenterPixel[i].Text = frmMain.IntCenterPixel[i].ToString();
                    TxtBaseline[i].Text = frmMain.DblBaseline[i].ToString();
                    // The custom format prints up to 11 decimals without exponent notation, so a
                    // k2 of 0.00001 shows as "0.00001" rather than "1E-05".
                    TxtBiasCoefficient[i, 0].Text = frmMain.DblBiasCoefficient[i, 0].ToString("0.###########");
                    TxtBiasCoefficient[i, 1].Text = frmMain.DblBiasCoefficient[i, 1].ToString("0.###########");
                }
                // CurrentGrating is 1-based. That is why every array lookup in this class
                // subtracts one from it.
                LblCurrGratingValue.Text = frmMain.frm7ISW.ISWU.CurrentGrating.ToString();
                LblCurrWavelen.Text = frmMain.frm7ISW.ISWU.CurrentWaveLen.ToString();

                ChangeLanguage();
                // Draws the five-point placeholder so the chart shows a grid before any data
                // exists.
                ChartNewShow();
                // Set only after all steps above succeeded. FormClosed clears it again.
                frmMain.frmCCDCalibrationShow = true;
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Binds five dummy points (x 1..5, y 1), hides them with a transparent color, and fixes
        /// both axes at 0..6. Other code recognizes this state by its point count:
        /// TolPixOrWavelen_Click skips conversion when there are exactly 5 points, and MnuSave
        /// refuses to save fewer than ShrPixels points.
        /// </summary>
        private void ChartNewShow()
        {
            chart1.Series[0].Points.Clear();

            List<double> xData = new List<double>()
            {
                1,2,3,4,5
            };
            List<int> yData = new List<int>()
            {
                1,1,1,1,1
            };
            chart1.Series[0].Points.DataBindXY(xData, yData);

            // TolStart_Click and OpenTestData set the color back to Red when real data arrives.
            chart1.Series[0].Color = Color.Transparent;
            chart1.ChartAreas[0].AxisX.Minimum = 0;
            chart1.ChartAreas[0].AxisX.Maximum = 6;
            chart1.ChartAreas[0].AxisY.Minimum = 0;
            chart1.ChartAreas[0].AxisY.Maximum = 6;
        }
        /// <summary>
        /// Recomputes the X range from the current points every call, with a 3% margin on each
        /// side. The Y range comes from the running extremes in DblCCDYAxisMaxValue/MinValue, with
        /// a 10% margin, so Y never contracts during a run. Errors are swallowed and leave the axes
        /// as they were.
        /// </summary>
        private void FitToRange()
        {
            double XValueMax, XValueMin, YValueMax, YValueMin;
            XValueMax = -99999999999;
            XValueMin = 99999999999;
            YValueMax = -99999999999;
            YValueMin = 99999999999;
            try
            {
                // Single pass that finds the X and Y minimum and maximum over all points of the
                // first series. An empty series leaves the sentinels in place, so max is below min
                // and the X block below does nothing.
                for (int i = 0; i < chart1.Series[0].Points.Count; i++)
                {
                    if (XValueMax < chart1.Series[0].Points[i].XValue)
                    {
                        XValueMax = chart1.Series[0].Points[i].XValue;
                    }
                    if (XValueMin > chart1.Series[0].Points[i].XValue)
                    {
                        XValueMin = chart1.Series[0].Points[i].XValue;
                    }
                    if (YValueMax < chart1.Series[0].Points[i].YValues[0])
                    {
                        YValueMax = chart1.Series[0].Points[i].YValues[0];
                    }
                    if (YValueMin > chart1.Series[0].Points[i].YValues[0])
                    {
                        YValueMin = chart1.Series[0].Points[i].YValues[0];
                    }
                }
                // When every point has the same X (for example a single point), the X axis is left
                // unchanged rather than given a zero-width range.
                if (XValueMax != XValueMin)
                {
                    if (XValueMax > XValueMin)
                    {
                        // Worked example for X from 1 to 3648: minimum = 1·1.03 − 3648·0.03 =
                        // −108.41, maximum = 3648·1.03 − 1·0.03 = 3757.41. Each side gains 3% of
                        // the 3647 span.
                        if (XValueMin * 1.03 - XValueMax * 0.03 < XValueMax * 1.03 - XValueMin * 0.03)
                        {
                            chart1.ChartAreas[0].AxisX.Minimum = XValueMin * 1.03 - XValueMax * 0.03;
                            chart1.ChartAreas[0].AxisX.Maximum = XValueMax * 1.03 - XValueMin * 0.03;
                        }
                        else if (XValueMin * 1.03 - XValueMax * 0.03 > XValueMax * 1.03 - XValueMin * 0.03)
                        {
                            chart1.ChartAreas[0].AxisX.Minimum = XValueMax * 1.03 - XValueMin * 0.03;
                            chart1.ChartAreas[0].AxisX.Maximum = XValueMin * 1.03 - XValueMax * 0.03;
                        }
                        else
                        {
                            chart1.ChartAreas[0].AxisX.Minimum = XValueMin * (0.03);
                            chart1.ChartAreas[0].AxisX.Maximum = XValueMax * (1.03);
                        }
                    }
                }
                // Extremes are merged into the fields rather than replaced, so a spike seen once
                // keeps the Y axis wide until the next Start.
                if (DblCCDYAxisMaxValue < YValueMax)
                {
                    DblCCDYAxisMaxValue = YValueMax;
                }
                if (DblCCDYAxisMinValue > YValueMin)
                {
                    DblCCDYAxisMinValue = YValueMin;
                }
                if (DblCCDYAxisMaxValue != DblCCDYAxisMinValue)
                {
                    if (DblCCDYAxisMaxValue > DblCCDYAxisMinValue)
                    {
                        // Worked example for Y from 100 to 1100: minimum = 110 − 110 = 0, maximum
                        // = 1210 − 10 = 1200. Each side gains 10% of the 1000 span.
                        if (DblCCDYAxisMinValue * 1.1 - DblCCDYAxisMaxValue * 0.1 < DblCCDYAxisMaxValue * 1.1 - DblCCDYAxisMinValue * 0.1)
                        {
                            chart1.ChartAreas[0].AxisY.Minimum = DblCCDYAxisMinValue * 1.1 - DblCCDYAxisMaxValue * 0.1;
                            chart1.ChartAreas[0].AxisY.Maximum = DblCCDYAxisMaxValue * 1.1 - DblCCDYAxisMinValue * 0.1;
                        }
                        else if (DblCCDYAxisMinValue * 1.1 - DblCCDYAxisMaxValue * 0.1 > DblCCDYAxisMaxValue * 1.1 - DblCCDYAxisMinValue * 0.1)
                        {
                            chart1.ChartAreas[0].AxisY.Minimum = DblCCDYAxisMaxValue * 1.1 - DblCCDYAxisMinValue * 0.1;
                            chart1.ChartAreas[0].AxisY.Maximum = DblCCDYAxisMinValue * 1.1 - DblCCDYAxisMaxValue * 0.1;
                        }
                        else
                        {
                            chart1.ChartAreas[0].AxisY.Minimum = DblCCDYAxisMinValue * (0.1);
                            chart1.ChartAreas[0].AxisY.Maximum = DblCCDYAxisMaxValue * (1.1);
                        }
                    }
                }
                else if (DblCCDYAxisMaxValue == DblCCDYAxisMinValue)
                {
                    // Flat data gets a nonzero range. At 0 the axis runs from −1 to 1. A positive
                    // value v gives 0.1v..1.1v. A negative value such as −50 gives −55..−5, so
                    // Minimum stays below Maximum.
                    if (DblCCDYAxisMinValue == 0)
                    {
                        chart1.ChartAreas[0].AxisY.Minimum = DblCCDYAxisMinValue - 1;
                        chart1.ChartAreas[0].AxisY.Maximum = DblCCDYAxisMinValue + 1;
                    }
                    else if (DblCCDYAxisMinValue > 0)
                    {
                        chart1.ChartAreas[0].AxisY.Minimum = DblCCDYAxisMinValue * (0.1);
                        chart1.ChartAreas[0].AxisY.Maximum = DblCCDYAxisMinValue * (1.1);
                    }
                    else
                    {
                        chart1.ChartAreas[0].AxisY.Minimum = DblCCDYAxisMinValue * (1.1);
                        chart1.ChartAreas[0].AxisY.Maximum = DblCCDYAxisMinValue * (0.1);
                    }
                }

            }
            catch (Exception) { }
        }

        /// <summary>
        /// Acquisition loop. It refuses to start if the main or grating-calibration window is
        /// scanning, the CCD or spectrometer is not connected, or the spectrometer is busy. It then
        /// runs on the UI thread until BlnStopCommand is set, redrawing the chart once per frame.
        /// </summary>
        private void TolStart_Click(object sender, EventArgs e)
        {
            // Ring buffer of the last ShrAverageNumber frames. It is allocated fresh on each
            // Start, so slots not yet written in this run are zero.
            int[,] IntCCDData;
            int[] IntBuffer = new int[frmMain.ShrPixels];
            int Pixels;
            short AverageTimes;
            double[] DblCCDOperData = new double[frmMain.ShrPixels];
            // Local to this run. A background taken in one run is gone when the run ends, and
            // subtracting in a new run before capturing again subtracts zeros.
            double[] DblBackground = new double[frmMain.ShrPixels];
            // Index of the ring slot the next frame goes into.
            short AddTimes = 0;

            double a, b, c, d;
            double DblEmendation = 0;
            try
            {
                if (frmMain.BlnISWStopCommand == false)
                {
                    if (frmMain.ShrLanguage == (int)FrmMain.Language.Chinese)
                    {
                        MessageBox.Show("主窗口正在扫描中，请扫描结束后再使用！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Main  window is being scanned, please use it after scanning!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return;
                }
                if (frmMain.frmCalibrationShow==true&&frmMain.frmCalibration.BlnISWStopCommand == false)
                {
                    if (frmMain.ShrLanguage == (int)FrmMain.Language.Chinese)
                    {
                        MessageBox.Show("光栅校正窗口正在扫描中，请扫描结束后再使用！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Grating Calibration window is being scanned, please use it after scanning!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return;
                }
                if (frmMain.BlnCCDConnect == false)
                {
                    if (frmMain.ShrLanguage == (int)FrmMain.Language.Chinese)
                    {
                        MessageBox.Show("当前CCD未连接，请连接后再重试。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("CCD is not connected, please connect and try again.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return;
                }
                if (frmMain.frm7ISW.ISWU.ConnectStatus == false)
                {
                    if (frmMain.ShrLanguage == (int)FrmMain.Language.Chinese)
                    {
                        MessageBox.Show("光谱仪未连接，请连接后重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Spectrometer not connected, please try again after connection!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return;
                }
                if (frmMain.frm7ISW.ISWU.Busy == true)
                {
                    if (frmMain.ShrLanguage == (int)FrmMain.Language.Chinese)
                    {
                        MessageBox.Show("光谱仪通讯中，请等待！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Spectrometer communication, please wait!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return;
                }
                // Clearing the flag here arms the while loop. The Y extremes are reset so the new
                // run's axis starts from its own data.
                BlnStopCommand = false;
                DblCCDYAxisMaxValue = -99999999999999.0;
                DblCCDYAxisMinValue = 99999999999999.0;
                IntCCDData = new int[frmMain.ShrAverageNumber, frmMain.ShrPixels];
                chart1.Series[0].Color = Color.Red;
                TolStop.Select();
                // Disables Start along with the motion buttons and the other windows' scan
                // controls. Because Start is disabled, a click delivered during DoEvents cannot
                // enter this handler a second time.
                RunningLimit(false);
                int i = 0;
                while (BlnStopCommand == false)
                {
                    // Leaves the loop if the chart no longer has a parent control.
                    if (chart1.Parent == null)
                    {
                        break;
                    }
                    chart1.Series[0].Points.Clear();
                    // Labels are rewritten only when the spectrometer's grating or wavelength
                    // changed, which avoids needless repaints each frame.
                    if (LblCurrGratingValue.Text != frmMain.frm7ISW.ISWU.CurrentGrating.ToString())
                    {
                        LblCurrGratingValue.Text = frmMain.frm7ISW.ISWU.CurrentGrating.ToString();
                    }
                    if (LblCurrWavelen.Text != frmMain.frm7ISW.ISWU.CurrentWaveLen.ToString())
                    {
                        LblCurrWavelen.Text = frmMain.frm7ISW.ISWU.CurrentWaveLen.ToString();
                    }
                    // Wraps the ring index. With ShrAverageNumber 4 the slots are filled 0, 1, 2,
                    // 3, 0, 1, … The test for negative values also recovers from a short overflow.
                    if (AddTimes >= frmMain.ShrAverageNumber || AddTimes < 0)
                    {
                        AddTimes = 0;
                    }

                    // May return an all-zero frame if the device does not deliver a full reply
                    // (see GetCCDData).
                    GetCCDData(ref IntBuffer);
                    for (Pixels = 0; Pixels < frmMain.ShrPixels; Pixels++)
                    {
                        IntCCDData[AddTimes, Pixels] = IntBuffer[Pixels];
                    }
                    AddTimes++;
                    // Slots not yet filled in this run are zero, so the sum is divided by the frames
                    // collected so far (this one and i before it) until ShrAverageNumber frames have
                    // arrived. With 4 averages, the first frame already shows the full signal.
                    for (Pixels = 0; Pixels < frmMain.ShrPixels; Pixels++)
                    {
                        DblCCDOperData[Pixels] = 0;
                        for (AverageTimes = 0; AverageTimes < frmMain.ShrAverageNumber; AverageTimes++)
                        {
                            DblCCDOperData[Pixels] = DblCCDOperData[Pixels] + IntCCDData[AverageTimes, Pixels];
                        }
                        DblCCDOperData[Pixels] = DblCCDOperData[Pixels] / Math.Min(i + 1, frmMain.ShrAverageNumber);
                    }
                    // Captures the averaged frame before any subtraction, then clears both the
                    // flag and the menu check so only one frame is taken.
                    if (BlnGetBackground == true)
                    {
                        Array.ConstrainedCopy(DblCCDOperData, 0, DblBackground, 0, frmMain.ShrPixels);
                        BlnGetBackground = false;
                        MnuGetBackground.Checked = false;
                    }
                    if (BlnSubBackground == true)
                    {
                        // Clamps each result to 0..65535, the range of the two-byte values
                        // GetCCDData assembles, so subtraction noise cannot go negative.
                        for (Pixels = 0; Pixels <frmMain.ShrPixels; Pixels++)
                        {
                            DblCCDOperData[Pixels] =DblCCDOperData[Pixels] - DblBackground[Pixels];
                            if (DblCCDOperData[Pixels] < 0)
                            {
                                DblCCDOperData[Pixels] = 0;
                            }
                            else if (DblCCDOperData[Pixels] > 65535)
                            {
                                DblCCDOperData[Pixels] = 65535;
                            }
                        }
                    }
                    if (BlnStopCommand)
                    {
                        break;
                    }
                    // Reverses the frame in place by swapping pixel k with pixel ShrPixels−1−k, so
                    // plotted pixel 1 is the last value received. With an odd count the middle
                    // value stays put.
                    for (Pixels = 0; Pixels < frmMain.ShrPixels / 2; Pixels++)
                    {
                        a = DblCCDOperData[Pixels];
                        DblCCDOperData[Pixels] = DblCCDOperData[frmMain.ShrPixels - 1 - Pixels];
                        DblCCDOperData[frmMain.ShrPixels - 1 - Pixels] = a;
                    }
                    for (Pixels = 0; Pixels < frmMain.ShrPixels; Pixels++)
                    {
                        // The mode is read per point, so a click on TolPixOrWavelen during
                        // DoEvents takes effect on the next frame.
                        if (BlnPixOrWavelen == true)
                        {
                            double xv = Convert.ToInt32(Pixels + 1);
                            chart1.Series[0].Points.AddXY(xv, DblCCDOperData[Pixels]);
                        }
                        else
                        {
                            // a is the angle offset of pixel p from the center pixel: atan((p −
                            // center)·8/baseline). The +1 makes p 1-based, as in pixel mode.
                            a = Math.Atan((Pixels + 1 - frmMain.IntCenterPixel[frmMain.frm7ISW.ISWU.CurrentGrating - 1]) * 8 / frmMain.DblBaseline[frmMain.frm7ISW.ISWU.CurrentGrating - 1]);
                            frmMain.frm7ISW.ISWU.GetGratingEmendation(frmMain.frm7ISW.ISWU.CurrentGrating, ref DblEmendation);
                            // atan(λ/√(E²−λ²)) equals asin(λ/E), so b is the angle for the current
                            // wavelength λ. This needs |λ| < E or the square root is NaN.
                            b = Math.Atan(frmMain.frm7ISW.ISWU.CurrentWaveLen / Math.Sqrt(DblEmendation * DblEmendation - frmMain.frm7ISW.ISWU.CurrentWaveLen * frmMain.frm7ISW.ISWU.CurrentWaveLen));
                            // At p = center, a = 0 and c = E·sin(asin(λ/E)) = λ, so the center
                            // pixel always maps exactly to the current wavelength.
                            c = DblEmendation * Math.Sin(b + a);
                            // The bias term grows linearly with distance from λ. Example with k1 =
                            // −0.1, k2 = 0.00001 and λ = 500: factor = −0.1 − 0.005 = −0.105, so a
                            // point computed 10 nm above λ is moved down by 1.05 nm.
                            d = (c - frmMain.frm7ISW.ISWU.CurrentWaveLen) * (frmMain.DblBiasCoefficient[frmMain.frm7ISW.ISWU.CurrentGrating - 1, 0] - frmMain.frm7ISW.ISWU.CurrentWaveLen * frmMain.DblBiasCoefficient[frmMain.frm7ISW.ISWU.CurrentGrating - 1, 1]);
                            c = c + d;

                            chart1.Series[0].Points.AddXY(c, DblCCDOperData[Pixels]);
                        }
                    }
                    // Rescales after every frame. X is refitted to this frame, and Y widens to
                    // include it.
                    FitToRange();

                    i++;
                    if (i > int.MaxValue)
                    {
                        i = 0;
                    }
                    // Shows how many frames this run has drawn.
                    LblFrames.Text = i.ToString();
                    // Processes queued UI messages. This is the only point where a Stop click, a
                    // mouse drag, a menu click or closing the form can act, and so it is where
                    // BlnStopCommand changes between iterations.
                    Application.DoEvents();
                }
                // Reached on a normal exit. The catch below also sets the stop flag and re-enables
                // the controls, so an exception mid-loop does not leave the windows locked.
                RunningLimit(true);
            }
            catch (Exception) { BlnStopCommand = true; RunningLimit(true); }
        }
        /// <summary>
        /// Fetches one raw frame from frmMain.myFtdiDevice and writes ShrPixels values into
        /// iBuffer. Byte pairs are decoded big-endian (high byte × 256 + low byte), and the
        /// alignment is chosen by checking marker words at both ends of the reply.
        /// </summary>
        private void GetCCDData(ref int[] iBuffer)
        {
            string DataText = "#?data%";
            byte[] byteText = new byte[7];
            UInt32 written = 0;
            UInt32 numBytesRead = 0;
            int bufCount = 0;
            Int16 n;
            // Decoding writes indices up to 3647, so ShrPixels must be at least 3648 for this
            // array.
            int[] IntCCDData = new int[frmMain.ShrPixels];
            byte[] byteBuffer = new byte[128];
            // Holds the assembled reply. Each read appends at bufCount.
            byte[] byteSum = new byte[7300];
            byteText = System.Text.Encoding.Default.GetBytes(DataText);
            try
            {
                // Sends the seven-byte "#?data%" request, then gathers the reply in chunks of up
                // to 128 bytes into byteSum. A read that returns a nonzero status adds nothing. If
                // 101 reads pass without reaching 7294 bytes, IntCCDData is still all zeros and
                // the caller gets a zero frame.
                frmMain.myFtdiDevice.Write(byteText, 7, ref written);
                for (n = 0; n <= 100; n++)
                {
                    if (frmMain.myFtdiDevice.Read(byteBuffer, 128, ref numBytesRead) == 0)
                    {
                        Array.ConstrainedCopy(byteBuffer, 0, byteSum, bufCount, Convert.ToInt32(numBytesRead));
                        bufCount = bufCount + Convert.ToInt32(numBytesRead);
                        if (bufCount >= 7294)
                        {
                            Int16 j;
                            Int16 D = 0;
                            // Counts how many of the first four 16-bit words (bytes 0..7) and the
                            // four words at bytes 7288..7295 equal 24930 when read on even byte
                            // boundaries.
                            for (j = 0; j < 8; j = (Int16)(j + 2))
                            {
                                if ((byteSum[j] * 256 + byteSum[j + 1] == 24930))
                                {
                                    D = (Int16)(D + 1);
                                }
                                if ((byteSum[7288+ j] * 256 + byteSum[j + 7289] == 24930))
                                {
                                    D = (Int16)(D + 1);
                                }
                            }
                            // Two or more matches means the words start at byte 0. Pixel k is
                            // byteSum[2k]·256 + byteSum[2k+1]. For example, bytes 0x01, 0x02 give
                            // 258.
                            if (D >= 2)
                            {
                                for (j = 0; j < 7296; j = (Int16)(j + 2))
                                {
                                    IntCCDData[j / 2] = Convert.ToInt32(byteSum[j] * 256 + byteSum[j + 1]);
                                }
                            }
                            else
                            {
                                // Otherwise the reply is taken to be one byte late. Pairs start at
                                // byte 1, and j = 1 fills index 1 from bytes 1 and 2. Index 0 is
                                // not written here but is overwritten on the next line.
                                for (j = 1; j < 7295; j = (Int16)(j + 2))
                                {
                                    IntCCDData[(j + 1)/2] = Convert.ToInt32(byteSum[j] * 256 + byteSum[j + 1]);
                                }
                            }
                            // Overwrites words 0..3 and 3644..3647 with their inner neighbours
                            // (words 4 and 3643). These are exactly the positions tested for the
                            // marker value, so marker words never reach the plot.
                            IntCCDData[0] = IntCCDData[1] = IntCCDData[2] = IntCCDData[3] = IntCCDData[4];
                            IntCCDData[3647] = IntCCDData[3646] = IntCCDData[3645] = IntCCDData[3644] = IntCCDData[3643];
                            break;
                        }
                    }
                }
                // Copies the frame, or zeros if no complete reply arrived, into the caller's
                // buffer. Any exception leaves the caller's buffer untouched.
                Array.ConstrainedCopy(IntCCDData, 0, iBuffer,0, frmMain.ShrPixels);
            }
            catch (Exception) { }
        }
        private void FrmCCDCalibration_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A running loop sees the flag after its current DoEvents returns and exits.
            BlnStopCommand = true;
            frmMain.frmCCDCalibrationShow = false;
        }

        private void TolStop_Click(object sender, EventArgs e)
        {
            // Only sets the flag. The loop finishes the frame in progress and exits at its next
            // check.
            BlnStopCommand = true;
        }

        /// <summary>
        /// Tracks the cursor and, while the right button is held, pans the chart. When zoomed it
        /// shifts ScaleView.Position. Otherwise it shifts the axis Minimum and Maximum. The shift
        /// is (last − current): moving the mouse from x 100 to 110 shifts the view by −10, so the
        /// curve follows the mouse.
        /// </summary>
        private void chart1_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                ChartArea CArea = this.chart1.ChartAreas[0];
                xValue = CArea.AxisX.PixelPositionToValue(e.X);
                yValue = CArea.AxisY.PixelPositionToValue(e.Y);

                if (BlnIsMouseRightDown)
                {
                    if (this.chart1.ChartAreas[0].AxisX.ScaleView.IsZoomed)
                    {
                        // −100000000 is the value XlastMove starts with and means "no previous
                        // drag point".
                        if (XlastMove != -100000000 && XlastMove - xValue != 0)
                        {
                            // When the scale view has no Position yet (NaN), the shift is applied
                            // to ViewMaximum instead.
                            if (double.IsNaN(this.chart1.ChartAreas[0].AxisX.ScaleView.Position))
                            {
                                this.chart1.ChartAreas[0].AxisX.ScaleView.Position = this.chart1.ChartAreas[0].AxisX.ScaleView.ViewMaximum + (XlastMove - xValue);
                                this.chart1.ChartAreas[0].AxisY.ScaleView.Position = this.chart1.ChartAreas[0].AxisY.ScaleView.ViewMaximum + (YlastMove - yValue);
                            }
                            else
                            {
                                this.chart1.ChartAreas[0].AxisX.ScaleView.Position = this.chart1.ChartAreas[0].AxisX.ScaleView.Position + (XlastMove - xValue);
                                this.chart1.ChartAreas[0].AxisY.ScaleView.Position = this.chart1.ChartAreas[0].AxisY.ScaleView.Position + (YlastMove - yValue);
                            }
                        }
                    }
                    else
                    {
                        if (XlastMove != -100000000 && XlastMove - xValue != 0)
                        {
                            this.chart1.ChartAreas[0].AxisX.Minimum = this.chart1.ChartAreas[0].AxisX.Minimum + (XlastMove - xValue);
                            this.chart1.ChartAreas[0].AxisX.Maximum = this.chart1.ChartAreas[0].AxisX.Maximum + (XlastMove - xValue);

                            this.chart1.ChartAreas[0].AxisY.Minimum = this.chart1.ChartAreas[0].AxisY.Minimum + (YlastMove - yValue);
                            this.chart1.ChartAreas[0].AxisY.Maximum = this.chart1.ChartAreas[0].AxisY.Maximum + (YlastMove - yValue);

                        }
                    }
                    // Read again after the axes have been changed, as the origin for the next pan
                    // step.
                    XlastMove = CArea.AxisX.PixelPositionToValue(e.X);
                    YlastMove = CArea.AxisY.PixelPositionToValue(e.Y);
                }

                // Moves the cross-hair cursors to the mouse and prints the position with at most
                // two decimals.
                this.chart1.ChartAreas[0].CursorX.SetCursorPosition(xValue);
                this.chart1.ChartAreas[0].CursorY.SetCursorPosition(yValue);
                if (frmMain.ShrLanguage == (int)FrmMain.Language.Chinese)
                {
                    LblCurrPosi1.Text = "X轴= " + xValue.ToString("0.##") + "，Y轴= " + yValue.ToString("0.##");
                }
                else
                {
                    LblCurrPosi1.Text = "X axis= " + xValue.ToString("0.##") + ",Y axis= " + yValue.ToString("0.##");
                }
            }
            catch (Exception) { }
        }

        private void TolZoomOut_Click(object sender, EventArgs e)
        {
            // Undoes the most recent zoom step on each axis.
            chart1.ChartAreas[0].AxisX.ScaleView.ZoomReset();
            chart1.ChartAreas[0].AxisY.ScaleView.ZoomReset();
        }

        private void TolAuto_Click(object sender, EventArgs e)
        {
            // ZoomReset(0) clears the whole zoom history and returns to the full axis range.
            chart1.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
            chart1.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);
        }
        /// <summary>
        /// Accepts an optional sign, digits, and an optional fraction with at least one digit after
        /// the point. "12", "-3.5" and "+0.25" pass. ".5", "5.", "1e3" and " 12" fail. Null, empty
        /// or whitespace-only input gives false.
        /// </summary>
        private bool IsNumber(string s)
        {
            if (string.IsNullOrWhiteSpace(s))
            {
                return false;
            }
            Regex rex = new Regex(@"^[-+]?[0-9]+(\.[0-9]+)?$");
            return rex.IsMatch(s);
        }
        /// <summary>
        /// Solves the pixel-to-wavelength mapping for the baseline, ignoring bias. From atan((p −
        /// c)·8/B) = asin(λp/E) − asin(λ/E) it follows that B = (c − p)·8 / tan(asin(λ/E) −
        /// asin(λp/E)), where λ is the spectrometer's current wavelength and λp is the entered peak
        /// wavelength. The result goes straight into frmMain for the current grating, so live
        /// wavelength plots use it before it is saved.
        /// </summary>
        private void BtnBaseline_Click(object sender, EventArgs e)
        {
            float DblPeakWaveLength, DblCurrWaveLength;
            int IntPeakPixel;
            double DblEmendation = 0;
            try
            {
                if (!IsNumber(TxtCalCenterPixel.Text))
                {
                    if (frmMain.ShrLanguage == (int)FrmMain.Language.Chinese)
                    {
                        MessageBox.Show(LblCalCenterPixel.Text + "为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(LblCalCenterPixel.Text + " is empty or non-digit, please modify!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    TxtCalCenterPixel.Focus();
                    return;
                }
                if (!IsNumber(TxtPeakWavelength.Text))
                {
                    if (frmMain.ShrLanguage == (int)FrmMain.Language.Chinese)
                    {
                        MessageBox.Show("特征峰对应波长为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("The corresponding wavelength of characteristic peak is empty or non-digital, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    TxtPeakWavelength.Focus();
                    return;
                }
                // Converted to float, so the wavelength carries only single precision into the
                // formula.
                DblPeakWaveLength = Convert.ToSingle(TxtPeakWavelength.Text);
                if (!IsNumber(TxtPeakPixel.Text))
                {
                    if (frmMain.ShrLanguage == (int)FrmMain.Language.Chinese)
                    {
                        MessageBox.Show("特征峰对应像素为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("The corresponding pixel of characteristic peak is empty or non-digit, please modify!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    TxtPeakPixel.Focus();
                    return;
                }
                // A fractional pixel such as 12.5 passes IsNumber but makes Convert.ToInt32 throw.
                // The catch then leaves the center pixel and baseline unchanged.
                IntPeakPixel = Convert.ToInt32(TxtPeakPixel.Text);
                // The center pixel is stored before the baseline is computed, and the formula
                // reads it back from the array.
                frmMain.IntCenterPixel[frmMain.frm7ISW.ISWU.CurrentGrating - 1] = Convert.ToInt32(TxtCalCenterPixel.Text);
                frmMain.frm7ISW.ISWU.GetGratingEmendation(frmMain.frm7ISW.ISWU.CurrentGrating, ref DblEmendation);
                DblCurrWaveLength = Convert.ToSingle(frmMain.frm7ISW.ISWU.CurrentWaveLen);
                // Rounded to 6 decimals. If the two wavelengths are equal, tan(0) = 0 and the
                // division yields infinity instead of throwing.
                frmMain.DblBaseline[frmMain.frm7ISW.ISWU.CurrentGrating - 1] = Math.Round((frmMain.IntCenterPixel[frmMain.frm7ISW.ISWU.CurrentGrating - 1] - IntPeakPixel) * 8 / Math.Tan(Math.Asin(DblCurrWaveLength / DblEmendation) - Math.Asin(DblPeakWaveLength / DblEmendation)), 6);
                TxtCaliBaseline.Text = frmMain.DblBaseline[frmMain.frm7ISW.ISWU.CurrentGrating - 1].ToString();

            }
            catch (Exception) { }
        }
        /// <summary>
        /// Persists only the current grating's four values to the "CCD data" section of
        /// CCDSystemPar.ini. For grating 2 the keys are CenterPixel2, Baseline2, BiasCoefficient2.1
        /// and BiasCoefficient2.2. It then refreshes that grating's boxes on the parameter tab.
        /// </summary>
        private void BtnSavePara_Click(object sender, EventArgs e)
        {
            try
            {
                Int16 n = frmMain.frm7ISW.ISWU.CurrentGrating;
                MainClass.WriteToIni("CCD data", "CenterPixel" + n.ToString(), frmMain.IntCenterPixel[n - 1].ToString(), "CCDSystemPar.ini");
                MainClass.WriteToIni("CCD data", "Baseline" + n.ToString(), frmMain.DblBaseline[n - 1].ToString(), "CCDSystemPar.ini");
                TxtCenterPixel[n - 1].Text = frmMain.IntCenterPixel[n - 1].ToString();
                TxtBaseline[n - 1].Text = frmMain.DblBaseline[n - 1].ToString();
                // Written with the default ToString, so a k2 of 0.00001 is stored as "1E-05" while
                // the box shows "0.00001".
                MainClass.WriteToIni("CCD data", "BiasCoefficient" + n.ToString() + ".1", frmMain.DblBiasCoefficient[n - 1, 0].ToString(), "CCDSystemPar.ini");
                MainClass.WriteToIni("CCD data", "BiasCoefficient" + n.ToString() + ".2", frmMain.DblBiasCoefficient[n - 1, 1].ToString(), "CCDSystemPar.ini");
                TxtBiasCoefficient[n - 1, 0].Text = frmMain.DblBiasCoefficient[n - 1, 0].ToString("0.###########");
                TxtBiasCoefficient[n - 1, 1].Text = frmMain.DblBiasCoefficient[n - 1, 1].ToString("0.###########");
            }
            catch (Exception) { }
        }

        /// <summary>
        /// A left double-click fills the first empty box in this order: center pixel, then peak
        /// pixel, then the peak-wavelength pair. So three successive double-clicks fill all three
        /// steps, and further double-clicks change nothing until a box is cleared. A right
        /// double-click undoes one zoom step.
        /// </summary>
        private void chart1_MouseDoubleClick(object sender, MouseEventArgs e)
        {

            Int16 CharFlag = 0;
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    ChartArea CArea = this.chart1.ChartAreas[0];
                    xValue = CArea.AxisX.PixelPositionToValue(e.X);
                    yValue = CArea.AxisX.PixelPositionToValue(e.Y);
                    if (TxtCalCenterPixel.Text == "")
                    {
                        // Convert.ToInt32 rounds to the nearest integer, with halves going to the
                        // even neighbour: 1799.5 gives 1800 and 12.5 gives 12.
                        TxtCalCenterPixel.Text = Convert.ToInt32(xValue).ToString();
                        TxtCalCenterPixel.Refresh();
                        CharFlag = 1;
                    }
                    if (CharFlag == 0 && TxtPeakPixel.Text == "")
                    {
                        TxtPeakPixel.Text = Convert.ToInt32(xValue).ToString();
                        TxtPeakPixel.Refresh();
                        CharFlag = 1;
                    }
                    // Records the spectrometer's current wavelength next to the X value clicked.
                    // Only the shown-wavelength box is tested, and TxtPeakWavelength2 is
                    // overwritten each time this branch runs.
                    if (CharFlag == 0 && TxtPeakShowWavelength.Text == "")
                    {
                        TxtPeakWavelength2.Text = frmMain.frm7ISW.ISWU.CurrentWaveLen.ToString();
                        TxtPeakShowWavelength.Text = xValue.ToString("0.##");
                        TxtPeakWavelength2.Refresh();
                        TxtPeakShowWavelength.Refresh();
                    }


                }
                else if (e.Button == MouseButtons.Right)
                {
                    this.chart1.ChartAreas[0].AxisX.ScaleView.ZoomReset();
                    this.chart1.ChartAreas[0].AxisY.ScaleView.ZoomReset();

                }
            }
            catch (Exception) { }
        }

        private void MnuGetBackground_Click(object sender, EventArgs e)
        {
            // Checking the item arms a one-shot capture. The acquisition loop unchecks it after
            // copying a frame. If no run is active, the request waits for the next run.
            MnuGetBackground.Checked = !MnuGetBackground.Checked;

            BlnGetBackground = MnuGetBackground.Checked;
        }

        private void MnuSubBackground_Click(object sender, EventArgs e)
        {
            // Stays checked across frames and runs. Each frame then subtracts the stored
            // background.
            MnuSubBackground.Checked = !MnuSubBackground.Checked;

            BlnSubBackground = MnuSubBackground.Checked;
        }
        /// <summary>
        /// Switches the X axis between pixels and wavelength. When stopped and the series holds a
        /// real frame, it re-maps every point. When zoomed, it re-maps the zoom window's edges so
        /// the same part of the spectrum stays in view. If the series holds fewer than ShrPixels
        /// points (other than 0 or 5), the point read throws and the catch leaves the mode
        /// unchanged.
        /// </summary>
        private void TolPixOrWavelen_Click(object sender, EventArgs e)
        {
            double DblMeaPeakRadians, DblMeaValleyRadians, a;
            double DblMeaPeakInterplane = 0, DblMeaValleyInterplane = 0, d;
            double DblMeaPeakWaveLength, DblMeaValleyWaveLength;
            double DblXValue;
            double[] y = new double[frmMain.ShrPixels];
            double[] IntXValue = new double[frmMain.ShrPixels];
            double DblEmendation = 0;
            try
            {
                int IntPptCount = this.chart1.Series[0].Points.Count;
                short j;
                DblMeaPeakRadians = 0;
                frmMain.frm7ISW.ISWU.GetGratingEmendation(frmMain.frm7ISW.ISWU.CurrentGrating, ref DblEmendation);

                // Same angle as b in TolStart_Click, asin(λ/E) for the current wavelength. It
                // needs |λ| < E.
                a = Math.Atan(frmMain.frm7ISW.ISWU.CurrentWaveLen / Math.Sqrt(DblEmendation * DblEmendation - frmMain.frm7ISW.ISWU.CurrentWaveLen * frmMain.frm7ISW.ISWU.CurrentWaveLen));
                if (this.chart1.ChartAreas[0].AxisX.ScaleView.IsZoomed)
                {
                    // Zoom window edges in the old units: lower edge Position, upper edge Position
                    // + Size.
                    DblMeaPeakInterplane = this.chart1.ChartAreas[0].AxisX.ScaleView.Position + this.chart1.ChartAreas[0].AxisX.ScaleView.Size;
                    DblMeaValleyInterplane = this.chart1.ChartAreas[0].AxisX.ScaleView.Position;
                }

                // While running, the points are not touched. The loop redraws the next frame in
                // the new mode on its own.
                if (BlnStopCommand == true)
                {
                    // Zero points means an empty chart and 5 means the placeholder from
                    // ChartNewShow. Neither is converted.
                    if (IntPptCount != 0 && IntPptCount != 5)
                    {
                        for (j = 0; j < frmMain.ShrPixels; j++)
                        {
                            IntXValue[j] = this.chart1.Series[0].Points[j].XValue;
                            y[j] = this.chart1.Series[0].Points[j].YValues[0];
                        }
                        this.chart1.Series[0].Points.Clear();
                    }
                }
                if (BlnPixOrWavelen == true)
                {
                    BlnPixOrWavelen = false;
                    // The icon and tooltip show the mode a click would switch to, not the current
                    // one.
                    TolPixOrWavelen.Image = global::_ZALVENIX.Properties.Resources.Pixel;
                    if (frmMain.ShrLanguage == (int)FrmMain.Language.Chinese)
                    {
                        TolPixOrWavelen.ToolTipText = "像素方式显示";
                        this.chart1.ChartAreas[0].AxisX.Title = "波长(nm)";

                    }
                    else
                    {
                        TolPixOrWavelen.ToolTipText = "Pixel display";
                        this.chart1.ChartAreas[0].AxisX.Title = "Wavelength(nm)";
                    }
                    if (BlnStopCommand == true)
                    {
                        if (IntPptCount != 0 && IntPptCount != 5)
                        {
                            for(j = 0; j < frmMain.ShrPixels; j++)
                            {
                                // Pixel-to-wavelength mapping, identical to the one in
                                // TolStart_Click but in double arithmetic via 8.0.
                                DblMeaValleyRadians = Math.Atan((IntXValue[j] - frmMain.IntCenterPixel[frmMain.frm7ISW.ISWU.CurrentGrating - 1]) * 8.0 / frmMain.DblBaseline[frmMain.frm7ISW.ISWU.CurrentGrating - 1]);
                                DblXValue = DblEmendation * Math.Sin(a + DblMeaValleyRadians);
                                d = (DblXValue - frmMain.frm7ISW.ISWU.CurrentWaveLen) * (frmMain.DblBiasCoefficient[frmMain.frm7ISW.ISWU.CurrentGrating - 1, 0] - frmMain.frm7ISW.ISWU.CurrentWaveLen * frmMain.DblBiasCoefficient[frmMain.frm7ISW.ISWU.CurrentGrating - 1, 1]);
                                DblXValue = DblXValue + d;

                                this.chart1.Series[0].Points.AddXY(DblXValue, y[j]);
                            }
                            FitToRange();
                        }
                    }
                    if (this.chart1.ChartAreas[0].AxisX.ScaleView.IsZoomed)
                    {

                        DblMeaValleyRadians = Math.Atan((DblMeaValleyInterplane - frmMain.IntCenterPixel[frmMain.frm7ISW.ISWU.CurrentGrating - 1]) * 8.0 / frmMain.DblBaseline[frmMain.frm7ISW.ISWU.CurrentGrating - 1]);
                        DblMeaValleyWaveLength = DblEmendation * Math.Sin(a + DblMeaValleyRadians);
                        d = (DblMeaValleyWaveLength - frmMain.frm7ISW.ISWU.CurrentWaveLen) * (frmMain.DblBiasCoefficient[frmMain.frm7ISW.ISWU.CurrentGrating - 1, 0] - frmMain.frm7ISW.ISWU.CurrentWaveLen * frmMain.DblBiasCoefficient[frmMain.frm7ISW.ISWU.CurrentGrating - 1, 1]);
                        DblMeaValleyWaveLength = DblMeaValleyWaveLength + d;

                        DblMeaPeakRadians = Math.Atan((DblMeaPeakInterplane - frmMain.IntCenterPixel[frmMain.frm7ISW.ISWU.CurrentGrating - 1]) * 8.0 / frmMain.DblBaseline[frmMain.frm7ISW.ISWU.CurrentGrating - 1]);
                        DblMeaPeakWaveLength = DblEmendation * Math.Sin(a + DblMeaPeakRadians);
                        d = (DblMeaPeakWaveLength - frmMain.frm7ISW.ISWU.CurrentWaveLen) * (frmMain.DblBiasCoefficient[frmMain.frm7ISW.ISWU.CurrentGrating - 1, 0] - frmMain.frm7ISW.ISWU.CurrentWaveLen * frmMain.DblBiasCoefficient[frmMain.frm7ISW.ISWU.CurrentGrating - 1, 1]);
                        DblMeaPeakWaveLength = DblMeaPeakWaveLength + d;
                        // The new window Size is the absolute width between the two mapped edges,
                        // so the window stays positive whichever edge maps lower.
                        DblMeaPeakWaveLength = Math.Abs(DblMeaValleyWaveLength - DblMeaPeakWaveLength);

                        this.chart1.ChartAreas[0].AxisX.ScaleView.Position = DblMeaValleyWaveLength;
                        this.chart1.ChartAreas[0].AxisX.ScaleView.Size = DblMeaPeakWaveLength;
                    }
                }
                else
                {
                    BlnPixOrWavelen = true;
                    TolPixOrWavelen.Image = global::_ZALVENIX.Properties.Resources.Wavelength;
                    if (frmMain.ShrLanguage == (int)FrmMain.Language.Chinese)
                    {
                        TolPixOrWavelen.ToolTipText = "波长方式显示";
                        this.chart1.ChartAreas[0].AxisX.Title = "像素";

                    }
                    else
                    {
                        TolPixOrWavelen.ToolTipText = "Wavelength display";
                        this.chart1.ChartAreas[0].AxisX.Title = "Pixel";

                    }
                    if (BlnStopCommand == true)
                    {
                        if (IntPptCount != 0 && IntPptCount != 5)
                        {
                            for (j = 0; j < frmMain.ShrPixels; j++)
                            {
                                // Undoes the bias term. With f = k1 − λ·k2, shown x = w + (w −
                                // λ)·f solves to w = (x + λ·f)/(f + 1). Example with λ = 500 and f
                                // = −0.105: x = 491.05 gives (491.05 − 52.5)/0.895 = 490. An f of
                                // −1 makes the divisor zero.
                                DblXValue = (IntXValue[j] + frmMain.frm7ISW.ISWU.CurrentWaveLen * frmMain.DblBiasCoefficient[frmMain.frm7ISW.ISWU.CurrentGrating - 1, 0] - frmMain.frm7ISW.ISWU.CurrentWaveLen * frmMain.frm7ISW.ISWU.CurrentWaveLen * frmMain.DblBiasCoefficient[frmMain.frm7ISW.ISWU.CurrentGrating - 1, 1]) / (frmMain.DblBiasCoefficient[frmMain.frm7ISW.ISWU.CurrentGrating - 1, 0] - frmMain.frm7ISW.ISWU.CurrentWaveLen * frmMain.DblBiasCoefficient[frmMain.frm7ISW.ISWU.CurrentGrating - 1, 1] + 1);
                                // Inverts the angle mapping: pixel = tan(asin(w/E) −
                                // asin(λ/E))·baseline/8 + center. The result is rounded to a whole
                                // pixel when plotted.
                                DblMeaValleyRadians = Math.Tan(Math.Asin(DblXValue / DblEmendation) - a) * frmMain.DblBaseline[frmMain.frm7ISW.ISWU.CurrentGrating - 1] / 8.0 + frmMain.IntCenterPixel[frmMain.frm7ISW.ISWU.CurrentGrating - 1];

                                this.chart1.Series[0].Points.AddXY(Convert.ToInt32(DblMeaValleyRadians), y[j]);
                            }
                            FitToRange();
                        }
                    }
                    if (this.chart1.ChartAreas[0].AxisX.ScaleView.IsZoomed)
                    {

                        DblXValue = (DblMeaValleyInterplane + frmMain.frm7ISW.ISWU.CurrentWaveLen * frmMain.DblBiasCoefficient[frmMain.frm7ISW.ISWU.CurrentGrating - 1, 0] - frmMain.frm7ISW.ISWU.CurrentWaveLen * frmMain.frm7ISW.ISWU.CurrentWaveLen * frmMain.DblBiasCoefficient[frmMain.frm7ISW.ISWU.CurrentGrating - 1, 1]) / (frmMain.DblBiasCoefficient[frmMain.frm7ISW.ISWU.CurrentGrating - 1, 0] - frmMain.frm7ISW.ISWU.CurrentWaveLen * frmMain.DblBiasCoefficient[frmMain.frm7ISW.ISWU.CurrentGrating - 1, 1] + 1);
                        DblMeaValleyRadians = Math.Tan(Math.Asin(DblXValue / DblEmendation) - a) * frmMain.DblBaseline[frmMain.frm7ISW.ISWU.CurrentGrating - 1] / 8.0 + frmMain.IntCenterPixel[frmMain.frm7ISW.ISWU.CurrentGrating - 1];


                        DblXValue = (DblMeaPeakInterplane + frmMain.frm7ISW.ISWU.CurrentWaveLen * frmMain.DblBiasCoefficient[frmMain.frm7ISW.ISWU.CurrentGrating - 1, 0] - frmMain.frm7ISW.ISWU.CurrentWaveLen * frmMain.frm7ISW.ISWU.CurrentWaveLen * frmMain.DblBiasCoefficient[frmMain.frm7ISW.ISWU.CurrentGrating - 1, 1]) / (frmMain.DblBiasCoefficient[frmMain.frm7ISW.ISWU.CurrentGrating - 1, 0] - frmMain.frm7ISW.ISWU.CurrentWaveLen * frmMain.DblBiasCoefficient[frmMain.frm7ISW.ISWU.CurrentGrating - 1, 1] + 1);
                        DblMeaPeakRadians = Math.Tan(Math.Asin(DblXValue / DblEmendation) - a) * frmMain.DblBaseline[frmMain.frm7ISW.ISWU.CurrentGrating - 1] / 8.0 + frmMain.IntCenterPixel[frmMain.frm7ISW.ISWU.CurrentGrating - 1];
                        // Unlike the wavelength branch, the Size here is the signed difference
                        // between the mapped edges, without an absolute value.
                        DblMeaPeakRadians = DblMeaPeakRadians - DblMeaValleyRadians;


                        this.chart1.ChartAreas[0].AxisX.ScaleView.Position = DblMeaValleyRadians;
                        this.chart1.ChartAreas[0].AxisX.ScaleView.Size = DblMeaPeakRadians;
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Sets only the axis-mode tooltip. It names wavelength display because the form opens in
        /// pixel mode.
        /// </summary>
        private void ChangeLanguage()
        {
            if (frmMain.ShrLanguage == (int)FrmMain.Language.Chinese)
            {

                TolPixOrWavelen.ToolTipText = "波长方式显示";
            }
            else
            {
                TolPixOrWavelen.ToolTipText = "Wavelength display";
            }
        }
        private void MnuSave_Click(object sender, EventArgs e)
        {
            // Saving is allowed only when stopped and when the series has at least ShrPixels
            // points, which rules out the 5-point placeholder.
            if (!BlnStopCommand)
            {
                return;
            }
            if (this.chart1.Series[0].Points.Count < frmMain.ShrPixels)
            {
                return;
            }
            string filePath;
            SaveFileDialog DataSaveFile = new SaveFileDialog();
            try
            {
                if (frmMain.ShrLanguage == (int)FrmMain.Language.Chinese)
                {
                    DataSaveFile.Filter = "数据文件|*.txt|图像文件(*.jpeg)|*.jpeg|图像文件(*.png)|*.png";
                    DataSaveFile.Title = "保存数据文件";
                }
                else
                {
                    DataSaveFile.Filter = "Data Files|*.txt|Image File(*.jpeg)|*.jpeg|Image File(*.png)|*.png";
                    DataSaveFile.Title = "Save data file";
                }
                DataSaveFile.RestoreDirectory = true;
                DataSaveFile.InitialDirectory = Application.StartupPath;
                if (DataSaveFile.ShowDialog(this) == DialogResult.OK)
                {
                    filePath = DataSaveFile.FileName;
                    if (filePath == "")
                    {
                        if (frmMain.ShrLanguage == (int)FrmMain.Language.Chinese)
                        {
                            MessageBox.Show("文件名不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("File name cannot be empty!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        return;
                    }
                    // Chosen by the last four characters, compared case-sensitively: ".txt" writes
                    // text, ".png" writes PNG, and anything else (including ".TXT") writes a JPEG
                    // image.
                    if (filePath.Substring(filePath.Length - 4) == ".txt")
                    {
                        SaveTestData(filePath);
                    }
                    else if (filePath.Substring(filePath.Length - 4) == ".png")
                    {
                        chart1.SaveImage(filePath, System.Drawing.Imaging.ImageFormat.Png);
                    }
                    else
                    {
                        chart1.SaveImage(filePath, System.Drawing.Imaging.ImageFormat.Jpeg);
                    }
                }

            }
            catch (Exception)
            {
                if (frmMain.ShrLanguage == (int)FrmMain.Language.Chinese)
                {
                    MessageBox.Show("数据保存失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Data saving failed!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        /// <summary>
        /// Writes five "key=value" header lines, then one "x=y" line for each of the first
        /// ShrPixels points. For example: "CenterPixel=1800", "Baseline=70000", "Emendation=…",
        /// "CurrentWaveLen=…", "PixelOrWavelength=True", then "1=523". The header takes the current
        /// grating's parameters, whatever produced the plotted data. OpenTestData reads this layout
        /// back by position.
        /// </summary>
        private void SaveTestData(string sFilePath)
        {
            Int32 i, j;
            double DblEmendation = 0;
            StreamWriter sFileWrite = new StreamWriter(new FileStream(sFilePath, FileMode.Create), Encoding.Default);
            try
            {
                string[] Text = new string[frmMain.ShrPixels + 5];
                Text[0] = "CenterPixel=" + frmMain.IntCenterPixel[frmMain.frm7ISW.ISWU.CurrentGrating - 1].ToString();
                Text[1] = "Baseline=" + frmMain.DblBaseline[frmMain.frm7ISW.ISWU.CurrentGrating - 1].ToString();
                frmMain.frm7ISW.ISWU.GetGratingEmendation(frmMain.frm7ISW.ISWU.CurrentGrating, ref DblEmendation);
                Text[2] = "Emendation=" + DblEmendation.ToString();
                Text[3] = "CurrentWaveLen=" + frmMain.frm7ISW.ISWU.CurrentWaveLen.ToString();
                Text[4] = "PixelOrWavelength=" + BlnPixOrWavelen.ToString();
                j = 5;
                for (i = 0; i < frmMain.ShrPixels; i++)
                {
                    Text[j] = this.chart1.Series[0].Points[i].XValue.ToString();
                    Text[j] = Text[j] + "=" + this.chart1.Series[0].Points[i].YValues[0];
                    j++;
                }
                foreach (string s in Text)
                {
                    sFileWrite.WriteLine(s);
                }
                sFileWrite.Close();
            }
            catch (Exception) { sFileWrite.Close(); throw; }

        }

        private void MnuOpen_Click(object sender, EventArgs e)
        {
            // Loading is refused while acquiring, because the loop would clear the loaded points
            // on its next frame.
            if (!BlnStopCommand)
            {
                return;
            }
            string filePath;
            OpenFileDialog DataOpenFile = new OpenFileDialog();
            try
            {
                if (frmMain.ShrLanguage == (int)FrmMain.Language.Chinese)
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
                DataOpenFile.InitialDirectory = Application.StartupPath;
                if (DataOpenFile.ShowDialog(this) == DialogResult.OK)
                {
                    filePath = DataOpenFile.FileName;
                    if (filePath == "")
                    {
                        if (frmMain.ShrLanguage == (int)FrmMain.Language.Chinese)
                        {
                            MessageBox.Show("文件名不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("File name cannot be empty!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        return;
                    }
                    OpenTestData(filePath);
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Reads the SaveTestData layout by position, taking the text after '=' on each line and
        /// ignoring the key names. It then plots exactly ShrPixels points, converting them when the
        /// file's axis mode differs from the current one. The series is cleared before reading, so
        /// a short or malformed file throws partway through and leaves the chart empty or partly
        /// drawn.
        /// </summary>
        private void OpenTestData(string sFilePath)
        {
            StreamReader sFileRead = null;
            double DblCenterPixel = 0, DblBaseline = 0;
            double DblEmendation = 0, DblCurrWavelen = 0;
            bool BlnFilePixOrWavelen;
            int j;
            string[] s;
            double DblRadians = 0;
            double a, b, DblBiasFactor;
            double[] DblXValue = new double[frmMain.ShrPixels];
            double[] DblYValue = new double[frmMain.ShrPixels];

            try
            {
                sFileRead = File.OpenText(sFilePath);
                this.chart1.Series[0].Points.Clear();
                chart1.Series[0].Color = Color.Red;
                // Header order is fixed: center pixel, baseline, E, wavelength, then the axis mode
                // flag.
                s = sFileRead.ReadLine().Split(new char[] { '=' });
                DblCenterPixel = Convert.ToDouble(s[1]);
                s = sFileRead.ReadLine().Split(new char[] { '=' });
                DblBaseline = Convert.ToDouble(s[1]);
                s = sFileRead.ReadLine().Split(new char[] { '=' });
                DblEmendation = Convert.ToDouble(s[1]);
                s = sFileRead.ReadLine().Split(new char[] { '=' });
                DblCurrWavelen = Convert.ToDouble(s[1]);
                s = sFileRead.ReadLine().Split(new char[] { '=' });
                BlnFilePixOrWavelen = Convert.ToBoolean(s[1]);
                // The bias factor k1 − λ·k2 of the live axis, with the current grating's k1 and k2,
                // which the file does not hold.
                DblBiasFactor = frmMain.DblBiasCoefficient[frmMain.frm7ISW.ISWU.CurrentGrating - 1, 0] - DblCurrWavelen * frmMain.DblBiasCoefficient[frmMain.frm7ISW.ISWU.CurrentGrating - 1, 1];

                for (j = 0; j < frmMain.ShrPixels; j++)
                {
                    s = sFileRead.ReadLine().Split(new char[] { '=' });
                    DblXValue[j] = Convert.ToDouble(s[0]);
                    DblYValue[j] = Convert.ToDouble(s[1]);

                }
                for (j = 0; j < frmMain.ShrPixels; j++)
                {
                    // Data saved in the current axis mode is plotted unchanged. Otherwise it is
                    // converted with the center pixel, baseline, E and wavelength stored in the
                    // file, not the current ones, and the bias correction undone or applied.
                    if (BlnPixOrWavelen == BlnFilePixOrWavelen)
                    {
                        chart1.Series[0].Points.AddXY(DblXValue[j], DblYValue[j]);
                    }
                    else
                    {
                        a = Math.Atan(DblCurrWavelen / Math.Sqrt(DblEmendation * DblEmendation - DblCurrWavelen * DblCurrWavelen));
                        if (BlnPixOrWavelen == true && BlnFilePixOrWavelen == false)
                        {

                            // Wavelength to pixel. The file's bias factor is undone as w = (x +
                            // λ·f)/(f + 1), then the angle mapping is inverted. The pixel is not
                            // rounded here, so X values can be fractional.
                            DblRadians = Math.Tan(Math.Asin((DblXValue[j] + DblCurrWavelen * DblBiasFactor) / (DblBiasFactor + 1) / DblEmendation) - a) * DblBaseline / 8.0 + DblCenterPixel;
                            chart1.Series[0].Points.AddXY(DblRadians, DblYValue[j]);
                        }
                        else if (BlnPixOrWavelen == false)
                        {
                            if (BlnFilePixOrWavelen == true)
                            {
                                // Pixel to wavelength through the forward mapping, with the file's
                                // center pixel, baseline, E and wavelength, then the bias term
                                // added.
                                DblRadians = Math.Atan((DblXValue[j] - DblCenterPixel) * 8.0 / DblBaseline);
                                b = DblEmendation * (Math.Sin(a + DblRadians));
                                b = b + (b - DblCurrWavelen) * DblBiasFactor;
                                chart1.Series[0].Points.AddXY(b, DblYValue[j]);
                            }

                        }
                    }
                }

                sFileRead.Close();
                // Y extremes are not reset, so after a run the Y axis covers both that run and the
                // loaded data.
                FitToRange();
            }
            catch (Exception) { if (sFileRead != null) sFileRead.Close(); }
        }

        private void MnuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void MnuZoomOut_Click(object sender, EventArgs e)
        {
            // The context menu items reuse the toolbar handlers, so both paths behave the same.
            this.TolZoomOut_Click(sender, e);
        }

        private void MnuAuto_Click(object sender, EventArgs e)
        {
            this.TolAuto_Click(sender, e);
        }

        private void chart1_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only the right button starts a pan. Its position becomes the first drag origin
                // MouseMove measures from.
                if (e.Button == MouseButtons.Right)
                {
                    ChartArea CArea = this.chart1.ChartAreas[0];
                    this.XlastMove = CArea.AxisX.PixelPositionToValue(e.X);
                    this.YlastMove = CArea.AxisY.PixelPositionToValue(e.Y);
                    this.BlnIsMouseRightDown = true;
                }
            }
            catch (Exception) { }
        }

        private void MnuSetParam_Click(object sender, EventArgs e)
        {
            try
            {
                // A new parameter dialog is created for each click and shown modally. This form
                // waits until it closes.
                frmCCDParam = new FrmCCDParam(frmMain);

                frmCCDParam.ShowDialog();

            }
            catch (Exception) { }
        }

        /// <summary>
        /// Drives the spectrometer to the lower end of the current grating: the wavelength that
        /// StepToWaveLength gives for the grating's zero step. It refuses if the current wavelength
        /// is already below that limit. frmMain's controls are disabled during the move and
        /// re-enabled afterwards, also on error.
        /// </summary>
        private void TolFreeDecrease_Click(object sender, EventArgs e)
        {
            double a = 0;
            long lngPulses = 0;
            try
            {
                if (frmMain.frm7ISW.ISWU.ConnectStatus == false)
                {
                    if (frmMain.ShrLanguage == (int)FrmMain.Language.Chinese)
                    {
                        MessageBox.Show("光谱仪未连接，请连接后重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("The spectrometer is not connected, please try again after connecting!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return;
                }
                if (frmMain.frm7ISW.ISWU.Busy == true)
                {
                    if (frmMain.ShrLanguage == (int)FrmMain.Language.Chinese)
                    {
                        MessageBox.Show("光谱仪忙碌中，请等待！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("The spectrometer is busy, please wait!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return;
                }
                frmMain.frm7ISW.ISWU.GetGratingZeroStep(frmMain.frm7ISW.ISWU.CurrentGrating, ref lngPulses);
                frmMain.frm7ISW.ISWU.StepToWaveLength(frmMain.frm7ISW.ISWU.CurrentGrating, lngPulses, ref a);
                if (frmMain.frm7ISW.ISWU.CurrentWaveLen < a)
                {
                    if (frmMain.ShrLanguage == (int)FrmMain.Language.Chinese)
                    {
                        MessageBox.Show("要运行的目标波长不能小于零！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("The target wavelength to run cannot be less than zero!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    TxtAddOrSubValue.Focus();
                    return;
                }
                frmMain.RunningLimit(false);
                frmMain.frm7ISW.ISWU.RunToWaveLen(a);
                // Shows the wavelength the spectrometer reports after the move, not the requested
                // target.
                LblCurrWavelen.Text = frmMain.frm7ISW.ISWU.CurrentWaveLen.ToString();
                frmMain.RunningLimit(true);
            }
            catch (Exception) { frmMain.RunningLimit(true); }

        }

        /// <summary>
        /// Moves down by the entered amount. Example: at 500 nm with 10 in the box, the target is
        /// 490. The target must not exceed E·0.848048096156426 − 100 and must not fall below the
        /// zero-step wavelength.
        /// </summary>
        private void TolFixSub_Click(object sender, EventArgs e)
        {
            double DblTargetWaveLen, DblScanRange = 0, DblMinWavelen = 0;
            long lngPulses = 0;
            try
            {
                if (frmMain.frm7ISW.ISWU.ConnectStatus == false)
                {
                    if (frmMain.ShrLanguage == (int)FrmMain.Language.Chinese)
                    {
                        MessageBox.Show("光谱仪未连接，请连接后重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("The spectrometer is not connected, please try again after connecting!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return;
                }
                if (frmMain.frm7ISW.ISWU.Busy == true)
                {
                    if (frmMain.ShrLanguage == (int)FrmMain.Language.Chinese)
                    {
                        MessageBox.Show("光谱仪忙碌中，请等待！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("The spectrometer is busy, please wait!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return;
                }
                if (!IsNumber(TxtAddOrSubValue.Text))
                {
                    if (frmMain.ShrLanguage == (int)FrmMain.Language.Chinese)
                    {
                        MessageBox.Show("定值数据为空或非数值！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Fixed value data is empty or non-numeric!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    TxtAddOrSubValue.Focus();
                    return;
                }
                // Conversion.Val reads the leading number of the text. Since IsNumber already
                // passed, this is the whole entered value. Zero or a negative amount is refused.
                if (Conversion.Val(TxtAddOrSubValue.Text) <= 0)
                {
                    if (frmMain.ShrLanguage == (int)FrmMain.Language.Chinese)
                    {
                        MessageBox.Show("定值数据必须大于零！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Fixed value data must be greater than zero!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    TxtAddOrSubValue.Focus();
                    return;
                }
                DblTargetWaveLen = frmMain.frm7ISW.ISWU.CurrentWaveLen - Conversion.Val(TxtAddOrSubValue.Text);
                frmMain.frm7ISW.ISWU.GetGratingEmendation(frmMain.frm7ISW.ISWU.CurrentGrating, ref DblScanRange);
                if (DblTargetWaveLen > DblScanRange * 0.848048096156426 - (100))
                {
                    if (frmMain.ShrLanguage == (int)FrmMain.Language.Chinese)
                    {
                        MessageBox.Show("要运行的目标波长不在" + frmMain.frm7ISW.ISWU.CurrentGrating.ToString() + "号光栅覆盖的波长范围！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("The target wavelength to run is not in the wavelength range covered by no." + frmMain.frm7ISW.ISWU.CurrentGrating.ToString() + " grating!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    TxtAddOrSubValue.Focus();
                    return;
                }
                // As in TolFreeDecrease_Click, nothing below the grating's zero-step wavelength.
                frmMain.frm7ISW.ISWU.GetGratingZeroStep(frmMain.frm7ISW.ISWU.CurrentGrating, ref lngPulses);
                frmMain.frm7ISW.ISWU.StepToWaveLength(frmMain.frm7ISW.ISWU.CurrentGrating, lngPulses, ref DblMinWavelen);
                if (DblTargetWaveLen < DblMinWavelen)
                {
                    if (frmMain.ShrLanguage == (int)FrmMain.Language.Chinese)
                    {
                        MessageBox.Show("要运行的目标波长不能小于零！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("The target wavelength to run cannot be less than zero!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    TxtAddOrSubValue.Focus();
                    return;
                }

                frmMain.RunningLimit(false);
                frmMain.frm7ISW.ISWU.RunToWaveLen(DblTargetWaveLen);
                LblCurrWavelen.Text = frmMain.frm7ISW.ISWU.CurrentWaveLen.ToString();
                frmMain.RunningLimit(true);
            }
            catch (Exception) { frmMain.RunningLimit(true); }
        }

        /// <summary>
        /// Moves up by the entered amount and refuses targets above the grating's GetMaxEffiWaveLen
        /// limit. Example: at 500 nm with 10 in the box, the target is 510.
        /// </summary>
        private void TolFixAdd_Click(object sender, EventArgs e)
        {
            double DblTargetWaveLen, DblMaxwavelen = 0;
            try
            {
                if (frmMain.frm7ISW.ISWU.ConnectStatus == false)
                {
                    if (frmMain.ShrLanguage == (int)FrmMain.Language.Chinese)
                    {
                        MessageBox.Show("光谱仪未连接，请连接后重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("The spectrometer is not connected, please try again after connecting!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return;
                }
                if (frmMain.frm7ISW.ISWU.Busy == true)
                {
                    if (frmMain.ShrLanguage == (int)FrmMain.Language.Chinese)
                    {
                        MessageBox.Show("光谱仪忙碌中，请等待！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("The spectrometer is busy, please wait!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return;
                }
                if (!IsNumber(TxtAddOrSubValue.Text))
                {
                    if (frmMain.ShrLanguage == (int)FrmMain.Language.Chinese)
                    {
                        MessageBox.Show("定值数据为空或非数值！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Fixed value data is empty or non-numeric!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    TxtAddOrSubValue.Focus();
                    return;
                }
                if (Conversion.Val(TxtAddOrSubValue.Text) <= 0)
                {
                    if (frmMain.ShrLanguage == (int)FrmMain.Language.Chinese)
                    {
                        MessageBox.Show("定值数据必须大于零！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Fixed value data must be greater than zero!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    TxtAddOrSubValue.Focus();

                    return;
                }
                DblTargetWaveLen = frmMain.frm7ISW.ISWU.CurrentWaveLen + Conversion.Val(TxtAddOrSubValue.Text);
                frmMain.frm7ISW.ISWU.GetMaxEffiWaveLen(frmMain.frm7ISW.ISWU.CurrentGrating, ref DblMaxwavelen);
                if (DblTargetWaveLen > DblMaxwavelen)
                {
                    if (frmMain.ShrLanguage == (int)FrmMain.Language.Chinese)
                    {
                        MessageBox.Show("要运行的目标波长不在" + frmMain.frm7ISW.ISWU.CurrentGrating.ToString() + "号光栅覆盖的波长范围！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("The target wavelength to run is not in the wavelength range covered by no." + frmMain.frm7ISW.ISWU.CurrentGrating.ToString() + " grating!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    TxtAddOrSubValue.Focus();
                    return;
                }
                frmMain.RunningLimit(false);
                frmMain.frm7ISW.ISWU.RunToWaveLen(DblTargetWaveLen);
                LblCurrWavelen.Text = frmMain.frm7ISW.ISWU.CurrentWaveLen.ToString();
                frmMain.RunningLimit(true);
            }
            catch (Exception) { frmMain.RunningLimit(true); }
        }

        /// <summary>
        /// Drives the spectrometer straight to the current grating's GetMaxEffiWaveLen limit. It
        /// refuses only when the current wavelength is already above it. At exactly the limit it
        /// still issues the move.
        /// </summary>
        private void TolFreeIncrease_Click(object sender, EventArgs e)
        {
            double a = 0;
            try
            {
                if (frmMain.frm7ISW.ISWU.ConnectStatus == false)
                {
                    if (frmMain.ShrLanguage == (int)FrmMain.Language.Chinese)
                    {
                        MessageBox.Show("光谱仪未连接，请连接后重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("The spectrometer is not connected, please try again after connecting!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return;
                }
                if (frmMain.frm7ISW.ISWU.Busy == true)
                {
                    if (frmMain.ShrLanguage == (int)FrmMain.Language.Chinese)
                    {
                        MessageBox.Show("光谱仪忙碌中，请等待！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("The spectrometer is busy, please wait!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return;
                }
                frmMain.frm7ISW.ISWU.GetMaxEffiWaveLen(frmMain.frm7ISW.ISWU.CurrentGrating, ref a);
                if (frmMain.frm7ISW.ISWU.CurrentWaveLen > a)
                {
                    if (frmMain.ShrLanguage == (int)FrmMain.Language.Chinese)
                    {
                        MessageBox.Show("波长已超出" + frmMain.frm7ISW.ISWU.CurrentGrating.ToString() + "号光栅覆盖的波长范围！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("The wavelength has exceeded the wavelength range covered by no." + frmMain.frm7ISW.ISWU.CurrentGrating.ToString() + " grating!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return;
                }
                frmMain.RunningLimit(false);
                frmMain.frm7ISW.ISWU.RunToWaveLen(a);
                LblCurrWavelen.Text = frmMain.frm7ISW.ISWU.CurrentWaveLen.ToString();
                frmMain.RunningLimit(true);
            }
            catch (Exception) { frmMain.RunningLimit(true); }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Restores only the current grating's baseline from CCDSystemPar.ini into frmMain. The
            // center pixel, bias coefficients and the boxes on the parameter tab are left as they
            // are.
            frmMain.DblBaseline[frmMain.frm7ISW.ISWU.CurrentGrating - 1] = Convert.ToDouble(MainClass.GetFromIni("CCD data", "Baseline" + frmMain.frm7ISW.ISWU.CurrentGrating.ToString(), "CCDSystemPar.ini"));
        }

        private void chart1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                BlnIsMouseRightDown = false;
            }
        }

        /// <summary>
        /// Sets the current grating's values in frmMain to center 1800, baseline 70000, k1 −0.1 and
        /// k2 0.00001. These are in memory only and reach the ini file and the parameter tab only
        /// through BtnSavePara_Click.
        /// </summary>
        private void BtnInit_Click(object sender, EventArgs e)
        {
            frmMain.IntCenterPixel[frmMain.frm7ISW.ISWU.CurrentGrating - 1] = 1800;
            frmMain.DblBaseline[frmMain.frm7ISW.ISWU.CurrentGrating - 1] = 70000;
            frmMain.DblBiasCoefficient[frmMain.frm7ISW.ISWU.CurrentGrating - 1, 0] = -0.1;
            frmMain.DblBiasCoefficient[frmMain.frm7ISW.ISWU.CurrentGrating - 1, 1] = 0.00001;
        }

        /// <summary>
        /// Difference = wavelength recorded at the double-click minus the wavelength shown at the
        /// peak. Example: 435.38 − 437.10 = −1.72. BtnSecoCali_Click uses this result.
        /// </summary>
        private void BtnCalDiff_Click(object sender, EventArgs e)
        {
            double DblMeaWaveLength = Convert.ToDouble(TxtPeakWavelength2.Text);
            double DblCurrWaveLength = Convert.ToDouble(TxtPeakShowWavelength.Text);
            double DblMeaPeakInterplane = DblMeaWaveLength - DblCurrWaveLength;
            TxtDifference.Text = DblMeaPeakInterplane.ToString();
        }

        /// <summary>
        /// Derives the bias coefficients for the current grating. k1 = −|difference/ratio| and k2 =
        /// the entered value / 1,000,000, both rounded to 6 decimals. Example: difference 0.5 and
        /// ratio 10 give k1 = −0.05, and 2000 gives k2 = 0.002. A difference of zero gives k1 = 0.
        /// The values apply to wavelength plots at once and are persisted by BtnSavePara_Click.
        /// </summary>
        private void BtnSecoCali_Click(object sender, EventArgs e)
        {
            float DblTargetValue;
            float Ex = Convert.ToSingle(TxtRatio.Text);
            DblTargetValue = Convert.ToSingle(TxtDifference.Text) / Ex;
            if (DblTargetValue > 0)
            {
                DblTargetValue = -DblTargetValue;
            }
            // The float quotient carries binary noise, such as −0.0500000007 for −0.05. Rounding
            // to 6 decimals removes it before storage.
            frmMain.DblBiasCoefficient[frmMain.frm7ISW.ISWU.CurrentGrating - 1, 0] = Math.Round(DblTargetValue, 6);
            TxtCalBiasCoefficient1.Text = frmMain.DblBiasCoefficient[frmMain.frm7ISW.ISWU.CurrentGrating - 1, 0].ToString();
            frmMain.DblBiasCoefficient[frmMain.frm7ISW.ISWU.CurrentGrating - 1, 1] = Math.Round(Convert.ToDouble(TxtCalBiasCoefficient2.Text) / (1000000), 6);

        }
        /// <summary>
        /// Enables or disables the run and motion controls in this form, in frmMain, and in
        /// frmMain.frmCalibration when that window is shown, so that no other window can scan or
        /// move the spectrometer while a run is active.
        /// </summary>
        private void RunningLimit(bool iEnabled)
        {
            this.TolStart.Enabled = iEnabled;
            this.MnuDataFile.Enabled = iEnabled;
            this.TolFreeDecrease.Enabled = iEnabled;
            this.TolFixSub.Enabled = iEnabled;
            this.TolFixAdd.Enabled = iEnabled;
            this.TolFreeIncrease.Enabled = iEnabled;

            if (frmMain.frmCalibrationShow == true)
            {
                frmMain.frmCalibration.TolStart.Enabled = iEnabled;
                frmMain.frmCalibration.TolOpen.Enabled = iEnabled;
                frmMain.frmCalibration.TolSave.Enabled = iEnabled;
                frmMain.frmCalibration.GrdScan.Enabled = iEnabled;
                frmMain.frmCalibration.TolCalibration.Enabled = iEnabled;
                frmMain.frmCalibration.CboUseGrating.Enabled = iEnabled;
                frmMain.frmCalibration.CboSpeed.Enabled = iEnabled;
            }
            frmMain.TolStart.Enabled = iEnabled;
            frmMain.GrdFreqDomain.Enabled = iEnabled;
            frmMain.MnuSysParam.Enabled = iEnabled;
            frmMain.CboCurrGrating.Enabled = iEnabled;
            frmMain.CboSpeed.Enabled = iEnabled;
            frmMain.CboUseGrating.Enabled = iEnabled;
            frmMain.TolFreeDecrease.Enabled = iEnabled;
            frmMain.TolFixSub.Enabled = iEnabled;
            frmMain.TolFixAdd.Enabled = iEnabled;
            frmMain.TolFreeIncrease.Enabled = iEnabled;
            frmMain.MnuCCDCalibration.Enabled = iEnabled;
            frmMain.TolStart.Enabled = iEnabled;
        }

    }
}
