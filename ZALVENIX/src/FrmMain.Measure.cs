/*
 * Runs the main window's two measurements: CCDMeas reads frames from the CCD through GetCCDData,
 * averages them, handles a stored background, maps each pixel to a wavelength and redraws chart1
 * until BlnCCDStopCommand is set. FreqDomaMeas scans each selected grating with Sampling, first
 * choosing or reusing one of ten chart curves and setting axis titles for the active data
 * collector, then saves the scan settings to SysParam.ini. Both methods disable controls with
 * RunningLimit(false) at the start and call RunningLimit(true) on their normal and exception
 * exits. IsNumber checks whether a string is a plain decimal number.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace _ZALVENIX
{
	public partial class FrmMain : Form
	{
		// CCD连续采集
		private void CCDMeas()
		{

			int[,] IntCCDData = null;
			// 用于采集CCD的数据
			int[] IntBuff = new int[ShrPixels];
			// 用于存储CCD转换后的数据
			short i, j, ShrCCDDataCollectIndex = 0;
			double[] DblCCDOperData = new double[ShrPixels];
			double[] DblCCDBackgroundData = new double[ShrPixels];
			int IntLoopCount = 0;

			double W, D, K, PixelWave = 0;

			try
			{

				// Flags are cleared and the Y-range extremes start at opposite sentinel values
				// before each run.
				BlnCCDStopCommand = false;
				DblCCDYAxisMaxValue = -99999999999999d;
				DblCCDYAxisMinValue = 99999999999999d;
				// IntCCDData is a ring of ShrAverageNumber frames, with one row per frame.
				IntCCDData = new int[ShrAverageNumber, ShrPixels];

				RunningLimit(false);
				TolStop.Select();
				while (!BlnCCDStopCommand)
				{
					if (chart1.Parent == null) //防止直接点击关闭扫描采样页面使主窗体产生异常
					{
						break;
					}
					chart1.Series[0].Points.Clear();

					// The write index wraps to 0 after ShrAverageNumber frames, so each new frame
					// overwrites the oldest row; e.g. with 4 slots the fifth frame goes to row 0.
					if (ShrCCDDataCollectIndex >= ShrAverageNumber || ShrCCDDataCollectIndex < 0)
					{
						ShrCCDDataCollectIndex = 0;
					}
					GetCCDData(ref IntBuff);
					for (i = 0; i <= ShrPixels - 1; i++)
					{
						IntCCDData[ShrCCDDataCollectIndex, i] = IntBuff[i];
					}
					ShrCCDDataCollectIndex += 1;

					for (i = 0; i <= ShrPixels - 1; i++)
					{
						DblCCDOperData[i] = 0;
						// Every slot is summed; slots not yet filled are zero, so the sum is divided
						// by the frames collected so far (this one and IntLoopCount before it) until
						// ShrAverageNumber frames have arrived. With 4 slots and one frame of 400, the
						// result is 400.
						for (j = 0; j <= ShrAverageNumber - 1; j++)
						{
							DblCCDOperData[i] += IntCCDData[j, i];
						}
						DblCCDOperData[i] = DblCCDOperData[i] / Math.Min(IntLoopCount + 1, ShrAverageNumber);
					}
					// A background request copies the averaged frame before subtraction and
					// reversal, then clears the flag and the menu tick, so one frame is stored per
					// request.
					if (BlnGetBackground == true)
					{
						Array.ConstrainedCopy(DblCCDOperData, 0, DblCCDBackgroundData, 0, ShrPixels);
						BlnGetBackground = false;
						MnuGetBackground.Checked = false;
					}
					// Subtraction clamps each pixel to 0..65535, the range of the 16-bit words
					// from GetCCDData; e.g. 300 minus a background of 450 gives 0.
					if (BlnSubBackground == true)
					{
						for (i = 0; i <= ShrPixels - 1; i++)
						{
							DblCCDOperData[i] = DblCCDOperData[i] - DblCCDBackgroundData[i];
							if (DblCCDOperData[i] < 0)
							{
								DblCCDOperData[i] = 0;
							}
							else if (DblCCDOperData[i] > 65535)
							{
								DblCCDOperData[i] = 65535;
							}
						}
					}

					// Stopping here skips drawing this frame, leaving the chart with the points
					// cleared at the top of the loop.
					if (BlnCCDStopCommand)
					{
						break;
					}
					// Reverses the pixel order in place, so index 0 holds the last pixel read;
					// with an odd ShrPixels the middle pixel stays put.
					for (i = 0; i <= ShrPixels / 2 - 1; i++)
					{
						double DblTemp = DblCCDOperData[i];
						DblCCDOperData[i] = DblCCDOperData[ShrPixels - 1 - i];
						DblCCDOperData[ShrPixels - 1 - i] = DblTemp;
					}
					for (i = 0; i <= ShrPixels - 1; i++)
					{
						// W is the angle of pixel number i + 1 from the calibrated centre pixel of the
						// current grating, scaled by 8/baseline as in FrmCCDCalibration. D is derived from the current wavelength against
						// PixelWave, and K = PixelWave*sin(D+W) is the pixel wavelength. If
						// CurrentWaveLen exceeds PixelWave, the square root is NaN.
						W = Math.Atan((i + 1 - IntCenterPixel[frm7ISW.ISWU.CurrentGrating - 1]) * 8 / DblBaseline[frm7ISW.ISWU.CurrentGrating - 1]);
						// GetGratingEmendation fills PixelWave through ref for every pixel, before
						// D uses it.
						frm7ISW.ISWU.GetGratingEmendation(frm7ISW.ISWU.CurrentGrating, ref PixelWave);
						D = Math.Atan(frm7ISW.ISWU.CurrentWaveLen / (Math.Sqrt(PixelWave * PixelWave - frm7ISW.ISWU.CurrentWaveLen * frm7ISW.ISWU.CurrentWaveLen)));
						K = PixelWave * Math.Sin(D + W);
						// D is reused as a correction in proportion to the offset from the current
						// wavelength; e.g. K − CurrentWaveLen = 10 with coefficients 0.01 and 0
						// adds 0.1 to K.
						D = (K - frm7ISW.ISWU.CurrentWaveLen) * (DblBiasCoefficient[frm7ISW.ISWU.CurrentGrating - 1, 0] - frm7ISW.ISWU.CurrentWaveLen * DblBiasCoefficient[frm7ISW.ISWU.CurrentGrating - 1, 1]);
						K += D;
						chart1.Series[0].Points.AddXY(K, DblCCDOperData[i]);
					}
					FitToRange();
					IntLoopCount += 1;
					//计算当前扫描采集的次数
					if (IntLoopCount > int.MaxValue)
						IntLoopCount = 0;
					LblCollNumb.Text = IntLoopCount.ToString();
					// DoEvents lets queued window messages run between frames; the stop flag is
					// read only at the loop top and at the check above.
					Application.DoEvents();
				}

				RunningLimit(true);
			}
			catch (Exception e)
			{
				// On any exception the stop flag is set, controls are restored and a message in
				// the current language is shown; the exception is not passed on.
				BlnCCDStopCommand = true;
				RunningLimit(true);
				if (ShrLanguage == 0)
					MessageBox.Show("扫描采样异常退出！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				else
					MessageBox.Show("Scan sampling abnormal exit!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
		}
		/// <summary>
		/// Requests one frame and writes ShrPixels decoded 16-bit values into iBuffer, which must
		/// hold at least ShrPixels entries.
		/// </summary>
		private void GetCCDData(ref int[] iBuffer)
		{
			string StrRead = "#?data%";
			// 数据采集指令
			byte[] BytRead = null;
			uint IntRead1 = 0;
			uint IntRead2 = 0;
			int IntTemp = 0;
			short j = 0;

			int[] IntDataBuff = new int[ShrPixels];
			byte[] BytBuff = new byte[128];
			byte[] BytData = new byte[7300];

			// The request is StrRead in the system default encoding, and Write is given a length
			// of 7 bytes.
			BytRead = Encoding.Default.GetBytes(StrRead);
			try
			{

				myFtdiDevice.Write(BytRead, 7, ref IntRead1);
				for (j = 0; j <= 100; j++)
				{
					// A Read status of 0 counts as success; the bytes returned are appended at
					// IntTemp, the running total. Any other status is ignored and the loop reads
					// again.
					if (myFtdiDevice.Read(BytBuff, 128, ref IntRead2) == 0)
					{
						Array.ConstrainedCopy(BytBuff, 0, BytData, IntTemp, Convert.ToInt32(IntRead2));
						IntTemp += Convert.ToInt32(IntRead2);
						// Once 7294 bytes have arrived the frame is decoded; further reads are
						// skipped. If 101 reads pass without reaching 7294 bytes, the buffer
						// handed back keeps whatever IntDataBuff held, which starts as all zeros. An
						// exception is passed on to CCDMeas, which ends the acquisition.
						if (IntTemp >= 7294)
						{
							// Four words at the start (offsets 0, 2, 4, 6) and four at the end
							// (7288 to 7294) are compared with the marker 0x6162; two or more
							// matches mean words begin on even bytes.
							short m, BytMatchCount = 0;
							for (m = 0; m <= 4 * 2 - 1; m = (short)(m + 2))
							{
								if (BytData[m] * 256 + BytData[m + 1] == 0x6162)
									BytMatchCount++;
								if (BytData[7288 + m] * 256 + BytData[7289 + m] == 0x6162)
									BytMatchCount++;
							}
							if (BytMatchCount >= 2)
							{
								// Aligned case: each byte pair is high byte first, e.g. 0x01 then
								// 0x02 gives 258, and m up to 7294 fills indexes 0..3647.
								for (m = 0; m <= 7294; m = (short)(m + 2))
								{
									IntDataBuff[m / 2] = Convert.ToInt32(BytData[m] * 256 + BytData[m + 1]);
								}
							}
							else
							{
								// Otherwise the stream is taken as shifted by one byte: pairs
								// start at odd offsets and fill indexes 1..3647, leaving index 0
								// to the edge fill below.
								for (m = 1; m <= 7293; m = (short)(m + 2))
								{
									IntDataBuff[(m + 1) / 2] = Convert.ToInt32(BytData[m] * 256 + BytData[m + 1]);
								}
							}
							// The first four and last four pixels are overwritten with their
							// nearest inner neighbour. Index 3647 means this assumes at least 3648
							// pixels in IntDataBuff.
							IntDataBuff[0] = IntDataBuff[1] = IntDataBuff[2] = IntDataBuff[3] = IntDataBuff[4];
							IntDataBuff[3647] = IntDataBuff[3646] = IntDataBuff[3645] = IntDataBuff[3644] = IntDataBuff[3643];
							break;
						}
					}
				}
				// Only the first ShrPixels values are copied out.
				Array.ConstrainedCopy(IntDataBuff, 0, iBuffer, 0, ShrPixels);
			}
			catch (Exception e)
			{
				throw;
			}
		}
		// 验证字符串是否为纯数字
		public bool IsNumber(string s)
		{
			// Accepts an optional sign, digits and an optional fraction with at least one digit:
			// "-12.5" and "+3" pass, while "1.", ".5", "1e3" and strings with spaces fail; null or
			// blank input returns false.
			if (string.IsNullOrWhiteSpace(s))
				return false;
			System.Text.RegularExpressions.Regex reg1 = new System.Text.RegularExpressions.Regex(@"^[-+]?[0-9]+(\.[0-9]+)?$");
			return reg1.IsMatch(s);
		}
		// 绘制扫描采样（光谱扫描或时间散射）曲线
		private void FreqDomaMeas()
		{
			short i, j;
			short j1;
			short k;
			try
			{
				if (ShrLanguage == 0)
				{
					chart1.ChartAreas[0].AxisX.Title = "波长(nm)";
				}
				else
				{
					chart1.ChartAreas[0].AxisX.Title = "Wavelength(nm)";
				}

				// Controls are disabled and the start time and timer begin before any grating
				// moves; both exits undo this.
				RunningLimit(false);
				DatStartTime = DateTime.Now;
				// The timer shows the scan time while the scan runs.
				timer1.Start();

				// Each decimal digit of the number in CboUseGrating is a grating to scan, in
				// order; e.g. "13" scans grating 1, then grating 3. A non-numeric entry throws and
				// ends in the catch below.
				k = Convert.ToInt16(CboUseGrating.Text);
				for (i = 1; i <= k.ToString().Length; i++)
				{
					j1 = Convert.ToInt16(k.ToString().Substring(i - 1, 1));
					// The grating changes only when the digit differs from the current one, and
					// CboCurrGrating is updated to match.
					if (j1 != frm7ISW.ISWU.CurrentGrating)
					{
						frm7ISW.ISWU.CurrentGrating = j1;
						CboCurrGrating.Text = frm7ISW.ISWU.CurrentGrating.ToString();
					}
					if (BlnISWStopCommand)
					{
						break;
					}
					// 寻找当前要添加的数据曲线
					// 条数是否收取限制
					for (j = 0; j <= 10 - 1; j++)
					{
						// 找出未扫描采样过的曲线
						if (BlnFreqCurvName[j] == false)
						{
							ShrCurrCurvIndex = j;
							break;
						}
					}
					// 如果10条曲线均扫描采样过（7IDA1双通道时剩不足两条），则只能覆盖最后一条（双通道时最后两条）曲线，曲线号取自其名称
					short ShrChannels = (short)(ShrDataCollector <= 1 && (frm7IDA1.IDAU1.SignalOutput == 2 || frm7IDA1.IDAU1.SignalOutput == 3) ? 2 : 1);
					if (chart1.Series.Count + ShrChannels > 10)
					{
						// The index is parsed from the name of the first series to overwrite,
						// after either prefix is stripped; e.g. with ten series and two channels,
						// "Series9" gives index 8, and both it and the last series are cleared.
						ShrCurrCurvIndex = (short)(Convert.ToInt16(chart1.Series[chart1.Series.Count - ShrChannels].Name.Replace("曲线", "").Replace("Series", "")) - 1);
						chart1.Series[chart1.Series.Count - 1].Color = Color.FromArgb(IntCurvColor[chart1.Series.Count - 1]);
						chart1.Series[chart1.Series.Count - 1].Points.Clear();
						chart1.Series[chart1.Series.Count - ShrChannels].Points.Clear();
						IntDataCount[ShrCurrCurvIndex] = 0;
						IntDataCount[ShrCurrCurvIndex + ShrChannels - 1] = 0;
					}
					// 如果没有满10条曲线，则增加一条曲线
					else
					{
						if (ShrLanguage == 0)
						{        // 中文
							chart1.Series.Add("曲线" + (ShrCurrCurvIndex + 1).ToString());
						}
						else
						{
							chart1.Series.Add("Series" + (ShrCurrCurvIndex + 1).ToString());
						}
						BlnFreqCurvName[ShrCurrCurvIndex] = true;
						chart1.Series[chart1.Series.Count - 1].Color = Color.FromArgb(IntCurvColor[ShrCurrCurvIndex]);
						chart1.Series[chart1.Series.Count - 1].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
						chart1.Series[chart1.Series.Count - 1].Font = new Font("微软雅黑", 9f, chart1.Series[chart1.Series.Count - 1].Font.Style);
						// 扫描采样曲线的点数为0
						IntDataCount[ShrCurrCurvIndex] = 0;
						// The X data name pairs the series name with the X axis title current at
						// this moment.
						StrXDataName[ShrCurrCurvIndex] = chart1.Series[chart1.Series.Count - 1].Name + "-" + chart1.ChartAreas[0].AxisX.Title;
						switch (ShrDataCollector)
						{
							case 0:
							case 1:
								if (ShrLanguage == 0)
								{
									chart1.ChartAreas[0].AxisY.Title = "信号值";
								}
								else
								{
									chart1.ChartAreas[0].AxisY.Title = "Signal value";
								}
								// For SignalOutput 2 or 3 a second series is added at index +1.
								// The reuse check above keeps ShrCurrCurvIndex+1 within the ten slots of
								// BlnFreqCurvName, IntDataCount and the other arrays.
								if (frm7IDA1.IDAU1.SignalOutput == 2 || frm7IDA1.IDAU1.SignalOutput == 3)
								{
									if (chart1.Series.Count != 100)
									{
										if (ShrLanguage == 0)
										{
											chart1.Series.Add("曲线" + (ShrCurrCurvIndex + 2).ToString());
										}
										else
										{
											chart1.Series.Add("Series" + (ShrCurrCurvIndex + 2).ToString());
										}
										BlnFreqCurvName[ShrCurrCurvIndex + 1] = true;
										IntDataCount[ShrCurrCurvIndex + 1] = 0;
										StrXDataName[ShrCurrCurvIndex + 1] = chart1.Series[chart1.Series.Count - 1].Name + "-" + chart1.ChartAreas[0].AxisX.Title;
										StrYDataName[ShrCurrCurvIndex + 1] = chart1.ChartAreas[0].AxisY.Title;
										chart1.Series[chart1.Series.Count - 1].Color = Color.FromArgb(IntCurvColor[ShrCurrCurvIndex + 1]);
										chart1.Series[chart1.Series.Count - 1].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
									}
								}
								break;
							case 2:
							case 3:
								short ShrType = 0;
								// For collectors 2 and 3 the input type from GetInputType sets the
								// Y title: 0 or 1 gives voltage in mV, any other value current in
								// nA.
								frmSR830or810.sR830810.GetInputType(ref ShrType);
								if (ShrType <= 1) // 电压模式
								{
									if (ShrLanguage == 0)
									{    // 中文
										chart1.ChartAreas[0].AxisY.Title = "电压(mV)";
									}
									else
									{
										chart1.ChartAreas[0].AxisY.Title = "Voltage(mV)";
									}
								}
								else
								{      // 电流
									if (ShrLanguage == 0)
									{    // 中文
										chart1.ChartAreas[0].AxisY.Title = "电流(nA)";
									}
									else
									{
										chart1.ChartAreas[0].AxisY.Title = "Current(nA)";
									}
								}
								break;
							case 4:
								// Collector 4 titles the axis by DisplayMode: 0 gives signal, 1 or
								// 2 gives volts or microamps depending on output 14 or 15 and its
								// input; other modes keep the previous title.
								switch (frm7IDA4.IDAU4.DisplayMode)
								{
									case 0: // 信号
										if (ShrLanguage == 0)
										{
											chart1.ChartAreas[0].AxisY.Title = "信号值";
										}
										else
										{
											chart1.ChartAreas[0].AxisY.Title = "Signal value";
										}
										break;
									case 1:
									case 2: // 电压
										if ((frm7IDA4.IDAU4.SignalOutput == 14 && frm7IDA4.IDAU4.ASignalInput == 0) || (frm7IDA4.IDAU4.SignalOutput == 15 && frm7IDA4.IDAU4.BSignalInput == 0))
										{
											if (ShrLanguage == 0)
											{    // 中文
												chart1.ChartAreas[0].AxisY.Title = "电压(V)";
											}
											else
											{
												chart1.ChartAreas[0].AxisY.Title = "Voltage(V)";
											}
										}
										else
										{      // 电流
											if (ShrLanguage == 0)
											{    // 中文
												chart1.ChartAreas[0].AxisY.Title = "电流(uA)";
											}
											else
											{
												chart1.ChartAreas[0].AxisY.Title = "Current(uA)";
											}
										}
										break;
								}
								break;
						}
						// This runs after the switch for each new series, so the first curve's Y
						// name matches the title just set.
						StrYDataName[ShrCurrCurvIndex] = chart1.ChartAreas[0].AxisY.Title;
					}
					// Settings are written only after Sampling returns, so an exception inside
					// Sampling saves nothing for that grating.
					Sampling(j1);
					MainClass.WriteToIni("Scan", "GratingSelect", CboUseGrating.Text, "SysParam.ini");
					// Grid rows 1 to 3, 4 to 6 and 7 to 9 hold start, end and interval for
					// gratings 1, 2 and 3; other digits save no range. Row 10 holds the delay for
					// all gratings.
					switch (j1)
					{
						case 1:
							MainClass.WriteToIni("Scan", "1StartWavelen", GrdFreqDomain.Rows[1].Cells[1].Value.ToString(), "SysParam.ini");
							MainClass.WriteToIni("Scan", "1EndWavelen", GrdFreqDomain.Rows[2].Cells[1].Value.ToString(), "SysParam.ini");
							MainClass.WriteToIni("Scan", "1Interval", GrdFreqDomain.Rows[3].Cells[1].Value.ToString(), "SysParam.ini");
							break;
						case 2:
							MainClass.WriteToIni("Scan", "2StartWavelen", GrdFreqDomain.Rows[4].Cells[1].Value.ToString(), "SysParam.ini");
							MainClass.WriteToIni("Scan", "2EndWavelen", GrdFreqDomain.Rows[5].Cells[1].Value.ToString(), "SysParam.ini");
							MainClass.WriteToIni("Scan", "2Interval", GrdFreqDomain.Rows[6].Cells[1].Value.ToString(), "SysParam.ini");
							break;
						case 3:
							MainClass.WriteToIni("Scan", "3StartWavelen", GrdFreqDomain.Rows[7].Cells[1].Value.ToString(), "SysParam.ini");
							MainClass.WriteToIni("Scan", "3EndWavelen", GrdFreqDomain.Rows[8].Cells[1].Value.ToString(), "SysParam.ini");
							MainClass.WriteToIni("Scan", "3Interval", GrdFreqDomain.Rows[9].Cells[1].Value.ToString(), "SysParam.ini");
							break;
					}
					MainClass.WriteToIni("Scan", "DelayTime", GrdFreqDomain.Rows[10].Cells[1].Value.ToString(), "SysParam.ini");
					// The stop flag is checked before and after each grating, so a stop skips the
					// remaining digits.
					if (BlnISWStopCommand)
					{
						break;
					}
				}
				// The collector-4 device is stopped after the last grating; the catch does the
				// same.
				if (ShrDataCollector == 4)
				{
					frm7IDA4.IDAU4.StopSample();
				}
				RunningLimit(true);
				timer1.Stop();
				DatEndTime = DateTime.Now;
				if (ShrLanguage == 0)
				{
					MessageBox.Show("扫描采样结束！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					MessageBox.Show("Scanning sampling is complete!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			catch (Exception e)
			{
				if (ShrDataCollector == 4)
				{
					//防止意外关闭扫描采样窗体而不能停止锁相放大器采样
					frm7IDA4.IDAU4.StopSample();
				}
				if (ShrLanguage == 0)
				{
					MessageBox.Show("扫描采样异常退出！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					MessageBox.Show("Scan sampling abnormal exit!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				// The catch restores controls, stops the timer and records the end time as the
				// normal path does, but shows the failure message first.
				RunningLimit(true);
				timer1.Stop();
				DatEndTime = DateTime.Now;
			}
		}
	}
}
