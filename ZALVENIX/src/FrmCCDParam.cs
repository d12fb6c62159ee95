/*
 * Lets the user edit the CCD exposure time and averaging count held on the main form, then saves
 * them and sends the exposure to the device. On load, the two spinners take the main form's
 * current values, and the label shows the exposure in milliseconds at 0.2 ms per unit. On confirm,
 * the handler checks that the CCD is connected and validates both fields. It then writes the
 * values back to the main form, saves them to the ini file, and sends the exposure as a fixed
 * 12-character command through the main form's FTDI device. The form closes only when every step
 * succeeds.
 */
using System;
using System.Windows.Forms;
using FTD2XX_NET;

namespace _ZALVENIX
{
    public partial class FrmCCDParam : Form
    {
        /// <summary>
        /// Shared state comes from the main form: the connection flag, the language choice, both
        /// parameter values and the open FTDI device.
        /// </summary>
        private FrmMain frmMain;

        public FrmCCDParam(FrmMain fMain)
        {
            InitializeComponent();
            this.frmMain = fMain;
        }

        private void FrmCCDParam_Load(object sender, EventArgs e)
        {
            try
            {
                // The designer sets no Minimum or Maximum, so the spinners use the 0–100 defaults.
                // A stored value outside that range makes the Value setter throw, and the empty
                // catch then skips the remaining assignments.
                NudAverageNumber.Value = frmMain.ShrAverageNumber;
                NudExposureTime.Value = frmMain.ShrExposureTime;

                // Each exposure unit is shown as 0.2 ms. For example, 25 gives "(5ms)" and 7 gives
                // "(1.4ms)".
                LblExposureTime.Text = "(" + (frmMain.ShrExposureTime * 0.2).ToString("0.##") + "ms)";
            }
            catch (Exception)
            {
            }
        }

        private void BtnSetPara_Click(object sender, EventArgs e)
        {          
            // Receives the count of bytes actually written by the device call.
            UInt32 uWritten = 0;
            try
            {
                // The connection is checked first, so nothing is changed or saved while the CCD is
                // disconnected.
                if (frmMain.BlnCCDConnect == false)
                {
                    if (frmMain.ShrLanguage == 0)
                    {
                        MessageBox.Show("当前CCD未连接，请连接后再重试。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("CCD is not connected, please connect and try again.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    return;
                }

                string strData;
                Int16 shrData0, shrData1, shrData2;

                strData = NudExposureTime.Value.ToString();
                if (frmMain.IsNumber(strData) == false)
                {
                    if (frmMain.ShrLanguage == 0)
                    {
                        MessageBox.Show("曝光时间为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Exposure time is empty or non-digital, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    NudExposureTime.Focus();
                    return;
                }
                // The 0–100 limit keeps the exposure within three decimal digits, which the
                // command encoding below depends on.
                if (Microsoft.VisualBasic.Conversion.Val(strData) < 0 || Microsoft.VisualBasic.Conversion.Val(strData) > 100)
                {
                    if (frmMain.ShrLanguage == 0)
                    {
                        MessageBox.Show("曝光时间有效范围（0-100），请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Exposure time valid range (0-100), please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    NudExposureTime.Focus();
                    return;
                }


                strData = NudAverageNumber.Value.ToString();
                if (frmMain.IsNumber(strData) == false)
                {
                    if (frmMain.ShrLanguage == 0)
                    {
                        MessageBox.Show("平均次数为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Average number is empty or not number, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    NudAverageNumber.Focus();
                    return;
                }
                // Zero is rejected here, although the exposure check above accepts zero.
                if (Microsoft.VisualBasic.Conversion.Val(strData) <= 0)
                {
                    if (frmMain.ShrLanguage == 0)
                    {
                        MessageBox.Show("平均次数需大于0，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Average number of times must be greater than 0, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    NudAverageNumber.Focus();
                    return;
                }

                frmMain.ShrExposureTime = Convert.ToInt16(NudExposureTime.Value);
                frmMain.ShrAverageNumber = Convert.ToInt16(NudAverageNumber.Value);

                LblExposureTime.Text = "(" + (frmMain.ShrExposureTime * 0.2).ToString("0.##") + "ms)";

                // The settings file is written before the device write, so it is updated even when
                // the write fails, and the form then stays open with a message.
                MainClass.WriteToIni("CCD data", "Average number", frmMain.ShrAverageNumber.ToString(), "CCDSystemPar.ini");
                MainClass.WriteToIni("CCD data", "Exposure Time", frmMain.ShrExposureTime.ToString(), "CCDSystemPar.ini");

                // Splits the exposure into hundreds, tens and units digits. For example, 47 gives
                // 0, 4, 7, so the command is "#CCDInt:047%": 8 + 3 + 1 = 12 characters, matching
                // the byte count passed to Write.
                shrData0 = Convert.ToInt16(frmMain.ShrExposureTime / 100);
                shrData1 = Convert.ToInt16((frmMain.ShrExposureTime % 100) / 10);
                shrData2 = Convert.ToInt16(frmMain.ShrExposureTime % 10);

                strData = String.Format("#CCDInt:{0}{1}{2}%", shrData0, shrData1, shrData2);
                // A non-OK status is turned into an exception so it reaches the shared failure
                // message below.
                if (frmMain.myFtdiDevice.Write(strData, 12, ref uWritten) != FTDI.FT_STATUS.FT_OK)
                {
                    throw new Exception();
                }

                this.Close();
            }
            catch (Exception)
            {
                // Catches any failure in the handler, including a conversion or device error. The
                // main form's values and the ini file may already hold the new settings at this
                // point.
                if (frmMain.ShrLanguage == 0)
                {
                    MessageBox.Show("CCD参数发送失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Sending the CCD parameters failed!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
    }
}
