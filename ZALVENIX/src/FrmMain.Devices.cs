/*
 * Handles FrmMain's menu, toolbar and chart events for the CCD detector and the spectrometer
 * reached through frm7ISW.ISWU. It negates a clicked chart curve and toggles the CCD panel. It
 * opens the FTDI device, loads CCD calibration values and sends the exposure time. It moves the
 * spectrometer by a fixed amount or to a grating's end wavelength, imports and exports parameter
 * backups, and checks grating and speed entries. Many handlers act only while BlnISWStopCommand
 * and BlnCCDStopCommand are true, and each move is wrapped in RunningLimit(false) and
 * RunningLimit(true). Every message picks Chinese when ShrLanguage is 0 and English otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using FTD2XX_NET;

using System.Windows.Forms.DataVisualization.Charting;
using System.Data;
using System.Security.Cryptography;

namespace _ZALVENIX
{
	public partial class FrmMain : Form
	{
		/// <summary>
		/// Negates every Y value of the curve under the last recorded mouse position (MouCurrArg)
		/// and writes each new value back into DblYAllData, so the stored data matches the chart.
		/// For example, a point at 2.5 becomes -2.5.
		/// </summary>
		private void MnuReverse_Click(Object eventSender, EventArgs eventArgs)
		{
			int i;
			int ii;
			int SeriesIndex = -1;

			// The empty HitTestResult is replaced at once by the result of chart1.HitTest.
			HitTestResult HitTest = new HitTestResult();
			HitTest = chart1.HitTest(MouCurrArg.X, MouCurrArg.Y);
			try {
				if (HitTest.Series != null) {
					// The series index comes from the series name after its "曲线"/"Series" prefix,
					// minus one. A series named "曲线3" maps to row 2 of DblYAllData. A name whose
					// tail is not a number throws, and the empty catch leaves the chart unchanged.
					SeriesIndex = Convert.ToInt16(HitTest.Series.Name.Replace("曲线", "").Replace("Series", "")) - 1;

					// The series is found again by name in chart1.Series, so the Points collection
					// that is edited is the chart's own.
					for (ii = 0; ii < chart1.Series.Count; ii++) {
						if (chart1.Series[ii].Name == HitTest.Series.Name) {

							for (i = 0; i < chart1.Series[ii].Points.Count; i++) {
								chart1.Series[ii].Points[i].YValues[0] = chart1.Series[ii].Points[i].YValues[0] * -1;

								// DblYAllData must have at least as many columns as the series has
								// points, or the index throws and the empty catch ends the loop
								// partway.
								DblYAllData[SeriesIndex, i] = chart1.Series[ii].Points[i].YValues[0];
							}
						}
					}

					// The axes are refitted because the negated values can lie outside the
					// previous Y range.
					FitToRange();
				}
			}
			catch (Exception ex) {
				
			}
		}
		/// <summary>
		/// Each click creates and shows a new, non-modal Form1 and passes this form to it.
		/// </summary>
		private void button1_Click(Object eventSender, EventArgs eventArgs)
		{
			Form1 frmExcelDrawing = new Form1(this);
			frmExcelDrawing.Show();
		}
		/// <summary>
		/// Opens the CCD calibration window only when both stop flags are true, and creates it only
		/// while frmCCDCalibrationShow is false, so a second copy is not opened.
		/// </summary>
		private void MnuCCDCalibration_Click(Object eventSender, EventArgs eventArgs)
		{
			try {
				if (BlnISWStopCommand == false) return;
				if (BlnCCDStopCommand == false) return;

				if (frmCCDCalibrationShow == false) {
					frmCCDCalibration = new FrmCCDCalibration(this);
					
					frmCCDCalibration.Show();
				}
			}
			catch (Exception ex) {
				
			}
		}

		/// <summary>
		/// frmMainClose is set before the FTDI handle is closed, and the handle is closed only when
		/// BlnCCDConnect is true. The hotkey ids 11 and 12 must match the ids used at registration.
		/// </summary>
		private void FrmMain_FormClosed(Object eventSender, FormClosedEventArgs eventArgs)
		{
			frmMainClose = true;

			if (BlnCCDConnect) this.myFtdiDevice.Close();

			// UnRegister all hotkey
			UnregisterHotKey(this.Handle, 11);
			UnregisterHotKey(this.Handle, 12);
		}

        /// <summary>
        /// Collapses or expands the CCD panel and restacks the side panels 8 pixels apart. Nothing
        /// happens while either stop flag is false.
        /// </summary>
        private void PicCCD_Click(Object eventSender, EventArgs eventArgs)
		{
			try {
				if (!(BlnISWStopCommand && BlnCCDStopCommand)) return;

				if (GrdCCD.Visible == true) {
					PicCCD.Image = Properties.Resources.Fold;
					GrdCCD.Visible = false;
					MnuBackground.Visible = false;

					// When collapsing, the CCD icon goes below the stability grid if that grid is
					// shown, and otherwise below the stability icon.
					if (GrdStability.Visible == true) {
						PicCCD.Top = GrdStability.Top + GrdStability.Height + 8;
					}
					else {
						PicCCD.Top = PicStability.Top + PicStability.Height + 8;
					}

					// The caption label sits 3 pixels above its icon, here and in the expand
					// branch.
					LblCCD.Top = PicCCD.Top - 3;
				}
				else {
					// The save prompt appears only when curves exist and BlnDataSave is false. The
					// chart is cleared below whatever the answer is.
					if (chart1.Series.Count > 0 && BlnDataSave == false) {
						if (ShrLanguage == 0) {
							if (MessageBox.Show("当前曲线信息是否需要保存？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
								MnuSave_Click(eventSender, eventArgs);
						}
						else
						{
							if (MessageBox.Show("Does the current curve information need to be saved?", "Prompt", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
								MnuSave_Click(eventSender, eventArgs);
						}
					}
					chart1.Series.Clear();

					PicCCD.Image = Properties.Resources.Expand;
					GrdCCD.Visible = true;
					MnuBackground.Visible = true;

					// This needs at least one row in GrdCCD. With no rows the exception is caught,
					// and the layout steps below are not applied.
					GrdCCD.Rows[0].Cells[0].Selected = false;

					PicFreqDomain.Image = Properties.Resources.Fold;
					GrdFreqDomain.Visible = false;
					CboUseGrating.Visible = false;

					PicStability.Image = Properties.Resources.Fold;
					GrdStability.Visible = false;

					// Expanding collapses the frequency-domain and stability panels, so the stack
					// becomes frequency icon, stability icon, CCD icon and CCD grid, each 8 pixels
					// below the one before. The hidden stability grid shares the CCD icon's Top.
					PicStability.Top = PicFreqDomain.Top + PicFreqDomain.Height + 8;
					LblStability.Top = PicStability.Top - 3;

					GrdStability.Top = PicStability.Top + PicStability.Height + 8;
					PicCCD.Top = PicStability.Top + PicStability.Height + 8;
					LblCCD.Top = PicCCD.Top - 3;
					GrdCCD.Top = PicCCD.Top + PicCCD.Height + 8;

					// In CCD view the chart has no context menu, and the scan-time labels give way
					// to the collection-count labels.
					chart1.ContextMenuStrip = null;
					toolStripSeparator3.Visible = false;
					LblScanTimeName.Visible = false;
					LblScanTime.Visible = false;

					toolStripSeparator9.Visible = true;
					LblCollNumbName.Visible = true;
					LblCollNumb.Visible = true;
					MnuBackground.Visible = true;
				}
			}
			catch (Exception ex) {
				
			}
		}

		/// <summary>
		/// Opens the first FTDI device that opens by index and sets it to 9600 baud, 8 data bits, 1
		/// stop bit, no parity, RTS/CTS flow control and 3000 ms timeouts. It then loads three sets
		/// of calibration values from CCDSystemPar.ini and, if connected, sends the exposure-time
		/// command.
		/// </summary>
		public void ConnectCCD()
		{
			uint k;

			short i, j, l;
			uint ftdiDeviceCount = 0;

			FTDI.FT_STATUS ftStatus;
			try {
				// 确定直连的设备个数
				ftStatus = myFtdiDevice.GetNumberOfDevices(ref ftdiDeviceCount);
				// Check status
				if (ftStatus != FTDI.FT_STATUS.FT_OK || ftdiDeviceCount == 0) {
					
					if (ShrLanguage == 0)
						MessageBox.Show("CCD连接失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					else
						MessageBox.Show("CCD connection failed!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else {
					// Setup the device information array
					FTDI.FT_DEVICE_INFO_NODE[] ftdiDeviceList = new FTDI.FT_DEVICE_INFO_NODE[ftdiDeviceCount];
					// When a device is already connected, Close's status replaces GetDeviceList's,
					// so the check below tests the result of Close.
					ftStatus = myFtdiDevice.GetDeviceList(ftdiDeviceList);          // Populate our device list
					// If the device is open, close it
					if (this.BlnCCDConnect) ftStatus = myFtdiDevice.Close();

					// Open our device
					if (ftStatus == FTDI.FT_STATUS.FT_OK) {
						// Indices are tried in order, and the first device that opens is kept. If
						// none opens, BlnCCDConnect stays false.
						for (k = 0; k < ftdiDeviceCount; k++) {
							ftStatus = myFtdiDevice.OpenByIndex(k);
							if (ftStatus == FTDI.FT_STATUS.FT_OK) {
								BlnCCDConnect = true;

								ftStatus = myFtdiDevice.ResetDevice();
								ftStatus = myFtdiDevice.SetBaudRate(9600);
								ftStatus = myFtdiDevice.SetDataCharacteristics(FTDI.FT_DATA_BITS.FT_BITS_8, FTDI.FT_STOP_BITS.FT_STOP_BITS_1, FTDI.FT_PARITY.FT_PARITY_NONE);
								// The values 17 and 19 are passed as the XON and XOFF arguments of
								// SetFlowControl.
								ftStatus = myFtdiDevice.SetFlowControl(FTDI.FT_FLOW_CONTROL.FT_FLOW_RTS_CTS, 17, 19);
								ftStatus = myFtdiDevice.SetTimeouts(3000, 3000);

								// The loop counter k is reused as the purge mask. This is harmless
								// only because the break below leaves the loop at once.
								k = FT_PURGE_RX | FT_PURGE_TX;
								ftStatus = myFtdiDevice.Purge(k);

								break;
							}
							else {
								BlnCCDConnect = false;
							}
						}
					}
					else {
						BlnCCDConnect = false;
					}
				}

				// The calibration values are read whether or not a device opened. k from 0 to 2
				// reads CenterPixel1 to 3, Baseline1 to 3 and BiasCoefficient1.1 to 3.2 into rows
				// 0 to 2. A missing or non-numeric value makes the conversion throw, and the
				// exposure command is then not sent.
				for (k = 0; k <= 2; k++) {
					IntCenterPixel[Convert.ToInt32(k)] = Convert.ToInt32(MainClass.GetFromIni("CCD data", "CenterPixel" + (k + 1).ToString(), "CCDSystemPar.ini"));
					DblBaseline[Convert.ToInt32(k)] = Convert.ToDouble(MainClass.GetFromIni("CCD data", "Baseline" + (k + 1).ToString(), "CCDSystemPar.ini"));
					DblBiasCoefficient[Convert.ToInt32(k), 0] = Convert.ToDouble(MainClass.GetFromIni("CCD data", "BiasCoefficient" + (k + 1).ToString() + ".1", "CCDSystemPar.ini"));
					DblBiasCoefficient[Convert.ToInt32(k), 1] = Convert.ToDouble(MainClass.GetFromIni("CCD data", "BiasCoefficient" + (k + 1).ToString() + ".2", "CCDSystemPar.ini"));
				}

				if (BlnCCDConnect == true) {
					// The exposure time is split into three decimal digits. For example, 375 gives
					// i=3, j=7, l=5 and the command "#CCDInt:375%". Values of 1000 or more make i
					// two digits, which lengthens the string.
					i = Convert.ToInt16(ShrExposureTime / 100);
					j = Convert.ToInt16((ShrExposureTime % 100) / 10);
					l = Convert.ToInt16(ShrExposureTime % 10);

					byte[] arrCommandData = Encoding.UTF8.GetBytes("#CCDInt:" + i.ToString() + j.ToString() + l.ToString() + "%");
					// Exactly 12 bytes are written, which is the length of "#CCDInt:" plus three
					// digits and '%'. The variable k is reused here to receive the number of bytes
					// written.
					myFtdiDevice.Write(arrCommandData, 12, ref k);
				}
			}
			catch (Exception ex) {
				
			}
		}

		/// <summary>
		/// The toolbar button runs the same code as the menu item.
		/// </summary>
		private void Tol7ISW_Click(Object eventSender, EventArgs eventArgs)
		{
			Mnu7ISW_Click(eventSender, eventArgs);
		}

		/// <summary>
		/// The menu check state is toggled, and BlnGetBackground takes its new value.
		/// </summary>
		private void MnuGetBackground_Click(Object eventSender, EventArgs eventArgs)
		{
			MnuGetBackground.Checked = !MnuGetBackground.Checked;
			BlnGetBackground = MnuGetBackground.Checked;
		}

		/// <summary>
		/// The menu check state is toggled, and BlnSubBackground takes its new value.
		/// </summary>
		private void MnuSubBackground_Click(Object eventSender, EventArgs eventArgs)
		{
			MnuSubBackground.Checked = !MnuSubBackground.Checked;
			BlnSubBackground = MnuSubBackground.Checked;
		}

                /// <summary>
                /// Raises the wavelength by the value in TxtAddOrSubValue. The device must be
                /// connected and idle, the value must be numeric and above zero, and the target
                /// must not exceed the current grating's GetMaxEffiWaveLen. For example, at 500
                /// with a value of 20 the target is 520, and it is refused if the maximum is 510.
                /// </summary>
                private void TolFixAdd_Click(Object eventSender, EventArgs eventArgs)
		{
			double DblMaxWavelen = 0;
			double DblTargetWaveLen;

			try {
				// 光谱仪是否开机
				if (frm7ISW.ISWU.ConnectStatus == false) {
					if (ShrLanguage == 0)
						MessageBox.Show("光谱仪未连接，请连接后重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					else
						MessageBox.Show("The spectrometer is not connected, please try again after connecting!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}

				// 光谱仪是否忙碌
				if (frm7ISW.ISWU.Busy == true) {
					if (ShrLanguage == 0)
						MessageBox.Show("光谱仪忙碌中，请等待！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					else
						MessageBox.Show("The spectrometer is busy, please wait!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}

				if (IsNumber(TxtAddOrSubValue.Text) == false) {
					if (ShrLanguage == 0)
						MessageBox.Show("定值数据为空或非数值！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					else
						MessageBox.Show("Fixed value data is empty or non-numeric!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
					TxtAddOrSubValue.Focus();
					return;
				}

				if (Conversion.Val(TxtAddOrSubValue.Text) <= 0) {
					if (ShrLanguage == 0)
						MessageBox.Show("定值数据必须大于零！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					else
						MessageBox.Show("Fixed value data must be greater than zero!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
					TxtAddOrSubValue.Focus();
					return;
				}

				// Conversion.Val reads the leading number of the text, which the IsNumber check
				// above has already required.
				DblTargetWaveLen = frm7ISW.ISWU.CurrentWaveLen + Conversion.Val(TxtAddOrSubValue.Text);

				frm7ISW.ISWU.GetMaxEffiWaveLen(frm7ISW.ISWU.CurrentGrating, ref DblMaxWavelen);

				if (DblTargetWaveLen > DblMaxWavelen) {
					if (ShrLanguage == 0)
						MessageBox.Show("要运行的目标波长不在" + frm7ISW.ISWU.CurrentGrating.ToString() + "号光栅覆盖的波长范围！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					else
						MessageBox.Show("The target wavelength to run is not in the wavelength range covered by no." + frm7ISW.ISWU.CurrentGrating.ToString() + " grating!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
					TxtAddOrSubValue.Focus();
					return;
				}

				// Controls are limited during the move and released after it. The catch also
				// releases them, so a failed move does not leave them locked.
				RunningLimit(false);
				this.frm7ISW.ISWU.RunToWaveLen(DblTargetWaveLen);
				LblCurrWavelen.Text = frm7ISW.ISWU.CurrentWaveLen.ToString();
				RunningLimit(true);
			}
			catch (Exception ex) {
				RunningLimit(true);
			}
		}

                /// <summary>
                /// Lowers the wavelength by the value in TxtAddOrSubValue, with the same
                /// connection, busy and value checks as TolFixAdd_Click. For example, at 500 with a
                /// value of 20 the target is 480.
                /// </summary>
                private void TolFixSub_Click(Object eventSender, EventArgs eventArgs)
		{
			double DblMaxWavelen = 0;
			double DblMinWavelen = 0;
			long LongZeroStepPosition = 0;
			double DblTargetWaveLen;

			try {
				// 光谱仪是否开机
				if (frm7ISW.ISWU.ConnectStatus == false) {
					if (ShrLanguage == 0)
						MessageBox.Show("光谱仪未连接，请连接后重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					else
						MessageBox.Show("The spectrometer is not connected, please try again after connecting!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}

				// 光谱仪是否忙碌
				if (frm7ISW.ISWU.Busy == true) {
					if (ShrLanguage == 0)
						MessageBox.Show("光谱仪忙碌中，请等待！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					else
						MessageBox.Show("The spectrometer is busy, please wait!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}

				if (IsNumber(TxtAddOrSubValue.Text) == false) {
					if (ShrLanguage == 0)
						MessageBox.Show("定值数据为空或非数值！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					else
						MessageBox.Show("Fixed value data is empty or non-numeric!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
					TxtAddOrSubValue.Focus();
					return;
				}

				if (Conversion.Val(TxtAddOrSubValue.Text) <= 0) {
					if (ShrLanguage == 0)
						MessageBox.Show("定值数据必须大于零！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					else
						MessageBox.Show("Fixed value data must be greater than zero!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
					TxtAddOrSubValue.Focus();
					return;
				}

				DblTargetWaveLen = frm7ISW.ISWU.CurrentWaveLen - Conversion.Val(TxtAddOrSubValue.Text);

				frm7ISW.ISWU.GetGratingEmendation(frm7ISW.ISWU.CurrentGrating, ref DblMaxWavelen);

				if (DblTargetWaveLen > DblMaxWavelen * (1 - 0.15195190384357404787690638226866) - 100) {
					if (ShrLanguage == 0)
						MessageBox.Show("要运行的目标波长不在" + frm7ISW.ISWU.CurrentGrating.ToString() + "号光栅覆盖的波长范围！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					else
						MessageBox.Show("The target wavelength to run is not in the wavelength range covered by no." + frm7ISW.ISWU.CurrentGrating.ToString() + " grating!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
					TxtAddOrSubValue.Focus();
					return;
				}

				// Nor below the lower limit, the wavelength at the grating's zero step position, as TolFreeDecrease.
				frm7ISW.ISWU.GetGratingZeroStep(frm7ISW.ISWU.CurrentGrating, ref LongZeroStepPosition);
				frm7ISW.ISWU.StepToWaveLength(frm7ISW.ISWU.CurrentGrating, LongZeroStepPosition, ref DblMinWavelen);
				if (DblTargetWaveLen < DblMinWavelen) {
					if (ShrLanguage == 0)
						MessageBox.Show("要运行的目标波长不能小于零！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					else
						MessageBox.Show("The target wavelength to run cannot be less than zero!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
					TxtAddOrSubValue.Focus();
					return;
				}
								
				// The label shows the wavelength the device reports after the move, not the
				// requested target.
				RunningLimit(false);
				this.frm7ISW.ISWU.RunToWaveLen(DblTargetWaveLen);
				LblCurrWavelen.Text = frm7ISW.ISWU.CurrentWaveLen.ToString();
				RunningLimit(true);
			}
			catch (Exception ex) {
				RunningLimit(true);
			}
		}

		/// <summary>
		/// Drives the current grating straight to its GetMaxEffiWaveLen wavelength. It refuses only
		/// when the current wavelength is already above that value, so a wavelength equal to it
		/// still runs.
		/// </summary>
		private void TolFreeIncrease_Click(Object eventSender, EventArgs eventArgs)
		{
			double DblMaxWavelen = 0;

			try {
				// 光谱仪是否开机
				if (frm7ISW.ISWU.ConnectStatus == false) {
					if (ShrLanguage == 0)
						MessageBox.Show("光谱仪未连接，请连接后重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					else
						MessageBox.Show("The spectrometer is not connected, please try again after connecting!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}

				// 光谱仪是否忙碌
				if (frm7ISW.ISWU.Busy == true) {
					if (ShrLanguage == 0)
						MessageBox.Show("光谱仪忙碌中，请等待！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					else
						MessageBox.Show("The spectrometer is busy, please wait!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}

				frm7ISW.ISWU.GetMaxEffiWaveLen(frm7ISW.ISWU.CurrentGrating, ref DblMaxWavelen);

				if (frm7ISW.ISWU.CurrentWaveLen > DblMaxWavelen) {
					if (ShrLanguage == 0)
						MessageBox.Show("波长已超出" + frm7ISW.ISWU.CurrentGrating.ToString() + "号光栅覆盖的波长范围！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					else
						MessageBox.Show("The wavelength has exceeded the wavelength range covered by no." + frm7ISW.ISWU.CurrentGrating.ToString() + " grating!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}

				
				RunningLimit(false);
				// The move targets the limit itself rather than a step, so one click covers the
				// whole remaining range.
				this.frm7ISW.ISWU.RunToWaveLen(DblMaxWavelen);
				LblCurrWavelen.Text = frm7ISW.ISWU.CurrentWaveLen.ToString();
				RunningLimit(true);
			}
			catch (Exception ex) {
				RunningLimit(true);
			}
		}

		/// <summary>
		/// Drives the current grating to the wavelength of its zero step position. It turns that
		/// step into a wavelength with StepToWaveLength, and it refuses when the current wavelength
		/// is already below it.
		/// </summary>
		private void TolFreeDecrease_Click(Object eventSender, EventArgs eventArgs)
		{
			double DblMinWavelen = 0;
			long LongZeroStepPosition = 0;

			try {
				// 光谱仪是否开机
				if (frm7ISW.ISWU.ConnectStatus == false) {
					if (ShrLanguage == 0)
						MessageBox.Show("光谱仪未连接，请连接后重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					else
						MessageBox.Show("The spectrometer is not connected, please try again after connecting!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}

				// 光谱仪是否忙碌
				if (frm7ISW.ISWU.Busy == true) {
					if (ShrLanguage == 0)
						MessageBox.Show("光谱仪忙碌中，请等待！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					else
						MessageBox.Show("The spectrometer is busy, please wait!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}

				frm7ISW.ISWU.GetGratingZeroStep(frm7ISW.ISWU.CurrentGrating, ref LongZeroStepPosition);
				frm7ISW.ISWU.StepToWaveLength(frm7ISW.ISWU.CurrentGrating, LongZeroStepPosition, ref DblMinWavelen);

				if (frm7ISW.ISWU.CurrentWaveLen < DblMinWavelen) {
					if (ShrLanguage == 0)
						MessageBox.Show("要运行的目标波长不能小于零！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					else
						MessageBox.Show("The target wavelength to run cannot be less than zero!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
					TxtAddOrSubValue.Focus();
					return;
				}
				
				RunningLimit(false);
				// As in TolFreeIncrease_Click, the target is the limit itself and the label shows
				// the reported wavelength afterwards.
				this.frm7ISW.ISWU.RunToWaveLen(DblMinWavelen);
				LblCurrWavelen.Text = frm7ISW.ISWU.CurrentWaveLen.ToString();
				RunningLimit(true);
			}
			catch (Exception ex) {
				RunningLimit(true);
			}
		}

		/// <summary>
		/// Only a right-button release clears BlnIsMouseRightDown; other buttons leave it as it is.
		/// </summary>
		private void chart1_MouseUp(Object eventSender, MouseEventArgs eventArgs)
		{
			if (eventArgs.Button == MouseButtons.Right) {
				BlnIsMouseRightDown = false;
			}
		}




		// 导入旧仪器参数
		private void MnuImpoOldPara_Click(Object eventSender, EventArgs eventArgs)
		{
			// Loads all instrument parameters from a chosen .bak file through LoadOldAllParameter.
			// This runs only when BlnISWStopCommand is true and the device is not busy.
			string FileName;
			if (this.BlnISWStopCommand == false) return;

			OpenFileDialog OpenFileDialog = new OpenFileDialog();
			if (frm7ISW.ISWU.Busy == true) {
				return;
			}

			try {
				if (ShrLanguage == 0) {
					// The warning has only an OK button, so the only way to back out is to cancel
					// the file dialog that follows.
					MessageBox.Show("警告！单色仪内已有的参数将被覆盖，请慎用！真的要继续吗？", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

					OpenFileDialog.Filter = "备份文件|*.bak";
					OpenFileDialog.Title = "打开备份文件";
				}
				else
				{
					MessageBox.Show("Warning! The existing parameters in the monochromator or spectrometer will be overwritten. Are you sure to continue?", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);

					OpenFileDialog.Filter = "Bak Files|*.bak";
					OpenFileDialog.Title = "Open backup file";
				}
				OpenFileDialog.Multiselect = false;
				OpenFileDialog.InitialDirectory = Application.StartupPath;
				
				if (OpenFileDialog.ShowDialog(this) == DialogResult.OK) {
					FileName = OpenFileDialog.FileName;
					// An empty file name is refused before anything is loaded.
					if (FileName == "") {
						if (ShrLanguage == 0)
							MessageBox.Show("文件名不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
						else
							MessageBox.Show("File name cannot be empty!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}
					frm7ISW.ISWU.LoadOldAllParameter(FileName);
				}
			}
			catch (Exception ex) {
				
			}
		}

		// 导出旧仪器参数
		private void MnuExpoOldPara_Click(Object eventSender, EventArgs eventArgs)
		{
			// Saves all instrument parameters to a .bak file through SaveOldAllParameter. This
			// runs only when BlnISWStopCommand is true.
			string FileName;
			if (!(BlnISWStopCommand == true)) return;

			SaveFileDialog SaveFileDialog = new SaveFileDialog();
			try {
				if (ShrLanguage == 0) {
					SaveFileDialog.Filter = "备份文件|*.bak";
					SaveFileDialog.Title = "保存备份文件";
				}
				else
				{
					SaveFileDialog.Filter = "Bak Files|*.bak";
					SaveFileDialog.Title = "Save backup file";
				}
				// The suggested file name is the spectrometer type and serial number joined by a
				// hyphen.
				SaveFileDialog.FileName = frm7ISW.ISWU.SpectrometerType + "-" + frm7ISW.ISWU.SpectrometerNo;
				SaveFileDialog.RestoreDirectory = true;
				SaveFileDialog.InitialDirectory = Application.StartupPath;
				if (SaveFileDialog.ShowDialog(this) == DialogResult.OK) {
					FileName = SaveFileDialog.FileName;
					if (FileName == "") {
						if (ShrLanguage == 0)
							MessageBox.Show("文件名不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
						else
							MessageBox.Show("File name cannot be empty!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}
					frm7ISW.ISWU.SaveOldAllParameter(FileName);
				}
			}
			catch (Exception ex) {
				
			}
		}

		/// <summary>
		/// Shows the same frm7IDA4 instance modally, and only when BlnISWStopCommand is true.
		/// </summary>
		private void Mnu7IDA4_Click(Object eventSender, EventArgs eventArgs)
		{
			try {
				if (BlnISWStopCommand == false) return;
				frm7IDA4.ShowDialog();
			}
			catch (Exception ex) {
				
			}
		}



		// 当前光栅号
		private void CboCurrGrating_TextChanged(Object eventSender, EventArgs eventArgs)
		{
			// Runs on every text change, so a warning can appear while the user is still typing.
			// Nothing is checked while the spectrometer is disconnected.
			if (frm7ISW.ISWU.ConnectStatus == false) return;
			// Text with a decimal point counts as non-numeric, so "2.0" is rejected.
			if (this.IsNumber(CboCurrGrating.Text) == false || CboCurrGrating.Text.Contains(".")) {
				if (ShrLanguage == 0)
					MessageBox.Show("光栅号包含非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				else
					MessageBox.Show("Grating number contains non-numbers, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
				CboCurrGrating.Focus();
				return;
			}
			// The grating number must be a whole number between 1 and GratingCount inclusive. Out-of-range,
			// fractional or non-numeric text leaves CurrentGrating unchanged.
			if (Conversion.Val(CboCurrGrating.Text) < 1 | Conversion.Val(CboCurrGrating.Text) > frm7ISW.ISWU.GratingCount) {
				if (ShrLanguage == 0)
					MessageBox.Show("光栅号正确范围是1-" + frm7ISW.ISWU.GratingCount.ToString() + "，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				else
					MessageBox.Show("Grating number correct range is 1-" + frm7ISW.ISWU.GratingCount.ToString() + ", please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
				CboCurrGrating.Focus();
				return;
			}

			// After the grating changes, the label is refreshed with the wavelength the device
			// reports for the new grating.
			if (frm7ISW.ISWU.ConnectStatus == true) frm7ISW.ISWU.CurrentGrating = Convert.ToInt16(CboCurrGrating.Text);
			LblCurrWavelen.Text = frm7ISW.ISWU.CurrentWaveLen.ToString();
		}

		// 扫描速度
		private void CboSpeed_TextChanged(Object eventSender, EventArgs eventArgs)
		{
			// Runs on every text change, and nothing is checked while the spectrometer is
			// disconnected.
			if (frm7ISW.ISWU.ConnectStatus == false) return;
			if (this.IsNumber(CboSpeed.Text) == false || CboSpeed.Text.Contains(".")) {
				if (ShrLanguage == 0)
					MessageBox.Show("速度包含非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				else
					MessageBox.Show("Speed contains non-numbers, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
				CboSpeed.Focus();
				return;
			}
			// The speed must be a whole number between 1 and 255 inclusive; a decimal point counts as a
			// non-number above.
			if (Conversion.Val(CboSpeed.Text) < 1 | Conversion.Val(CboSpeed.Text) > 255) {
				if (ShrLanguage == 0)
					MessageBox.Show("速度正确范围是1-255，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				else
					MessageBox.Show("The correct speed range is 1-255, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
				CboSpeed.Focus();
				return;
			}

			// Only text that passes both checks reaches CurrentSpeed; rejected text leaves the
			// previous speed in place.
			frm7ISW.ISWU.CurrentSpeed = Convert.ToInt16(CboSpeed.Text);
		}
	}
}
