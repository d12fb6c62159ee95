/*
 * Handles edits to the two-row CCD settings grid, where row 0 column 1 holds the exposure time and
 * row 1 column 1 the average count. When the grid validates while the CCD link is up, both cells
 * are checked and then converted into the form's shared fields ShrExposureTime and
 * ShrAverageNumber. Both values are saved to CCDSystemPar.ini, and the exposure time is sent
 * through myFtdiDevice as a 12-byte text command. The form's Dispose override is also here.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace _ZALVENIX
{
    // 图形显示界面的主窗体
    public partial class FrmMain : Form
    {
        // 对写入的数据进行数字验证
        private void GrdCCD_Validating(object sender, CancelEventArgs e)
        {
            // An empty cell or a fraction is refused with the non-number message below. Any other
            // exception is swallowed, and then nothing after the failing step is saved or sent.
            try
            {
                // With no CCD connection the handler returns at once, so edits are neither
                // checked, saved nor sent.
                if (!BlnCCDConnect) return;
                // 发送写入指令的缓存
                byte[] BytParDataBuffer;
                string StrGrdCCD;
                // 写入的条目数
                uint uWritten = 0;
                
                // 二进制编码存的参数
                short ShrInt1, ShrInt2, ShrInt3;
                // 是否为数字
                StrGrdCCD = Convert.ToString(GrdCCD.Rows[0].Cells[1].Value);
                if (!IsNumber(StrGrdCCD) || StrGrdCCD.Contains("."))
                {
                    // ShrLanguage 0 picks the Chinese text and any other value the English.
                    // Selecting the cell marks it, but e.Cancel is never set, so the edit is not
                    // held back.
                    if (ShrLanguage == 0)
                        MessageBox.Show("曝光时间为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                        MessageBox.Show("Exposure time is empty or non-digital, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    GrdCCD.Rows[0].Cells[1].Selected = true;
                    return;
                }

                // 是否为有效范围
                if (Conversion.Val(StrGrdCCD) < 0 || Conversion.Val(StrGrdCCD) > 100)
                {
                    if (ShrLanguage == 0)
                        MessageBox.Show("曝光时间有效范围（0-100），请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                        MessageBox.Show("Exposure time valid range (0-100), please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    GrdCCD.Rows[0].Cells[1].Selected = true;
                    return;
                }
                StrGrdCCD = Convert.ToString(GrdCCD.Rows[1].Cells[1].Value);
                if (!IsNumber(StrGrdCCD) || StrGrdCCD.Contains("."))
                {
                    if (ShrLanguage == 0)
                        MessageBox.Show("平均次数为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                        MessageBox.Show("Average number is empty or not number, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    GrdCCD.Rows[1].Cells[1].Selected = true;
                    return;
                }
                // Only a lower bound is checked for the count, so a count too large for a short
                // makes Convert.ToInt16 throw below, and neither value is then saved or sent.
                if (Conversion.Val(StrGrdCCD) <= 0)
                {
                    if (ShrLanguage == 0)
                        MessageBox.Show("平均次数需大于0，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                        MessageBox.Show("Average number of times must be greater than 0, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    GrdCCD.Rows[1].Cells[1].Selected = true;
                    return;
                }

                // 将相应的数值付给变量
                ShrExposureTime = Convert.ToInt16(GrdCCD.Rows[0].Cells[1].Value);
                ShrAverageNumber = Convert.ToInt16(GrdCCD.Rows[1].Cells[1].Value);
                // The label shows the stored value times 0.2 ms, and the "0.##" format drops
                // trailing zeros: 75 gives 15ms and 7 gives 1.4ms.
                if (ShrLanguage == 0)
                    GrdCCD.Rows[0].Cells[0].Value = "曝  光  时  间(" + (ShrExposureTime * 0.2).ToString("0.##") + "ms)";
                else
                    GrdCCD.Rows[0].Cells[0].Value = "Exposure time(" + (ShrExposureTime * 0.2).ToString("0.##") + "ms)";

                // 保存到INI文件中
                MainClass.WriteToIni("CCD data", "Average number", ShrAverageNumber.ToString(), "CCDSystemPar.ini");
                // Both INI writes come before the device write, so the file is already updated if
                // sending throws.
                MainClass.WriteToIni("CCD data", "Exposure Time", ShrExposureTime.ToString(), "CCDSystemPar.ini");

                //写到下位机里（每发送一次都重写一遍）,形成的指令为: "#CCDInt:001%"(常量+数据（共3位）+%, 12字节)
                ShrInt1 = (Int16)(ShrExposureTime / 100);
                // The range check caps the value at 100, so it has at most three digits; 75 splits
                // into 0, 7 and 5 and gives the command "#CCDInt:075%".
                ShrInt2 = (Int16)((ShrExposureTime % 100) / 10);
                ShrInt3 = (Int16)(ShrExposureTime % 10);
                BytParDataBuffer = System.Text.Encoding.UTF8.GetBytes("#CCDInt:" + ShrInt1.ToString() + ShrInt2.ToString() + ShrInt3.ToString() + "%");
                // The 8-character prefix, three single digits and % make 12 bytes for every value
                // from 0 to 100, so the fixed count covers the whole buffer; 100 gives
                // #CCDInt:100%.
                myFtdiDevice.Write(BytParDataBuffer, 12, ref uWritten);

                // Writes the converted count back into the cell as text.
                GrdCCD.Rows[1].Cells[1].Value = ShrAverageNumber.ToString();
            }
            catch (Exception)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when disposing is true, which is not the case
            // during finalization. base.Dispose runs in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
