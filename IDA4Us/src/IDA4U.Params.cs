/*
 * Saves the control's acquisition and calibration settings to a text file of "label:value" lines,
 * loads them back, shows them in the on-screen controls, and switches the control's labels between
 * Chinese and English. SaveParamToFile writes the fields in a fixed order. ReadParamFromFile reads
 * them back in that same order by position, ignoring the labels, then calls ShowParam and
 * SaveParam. ShowParam replaces NaN or sentinel values with defaults and writes those defaults
 * back into the fields, so the fields match what is displayed. ShrLanguage, read by every method
 * here, selects Chinese when it is 0 and English otherwise, both for message boxes and for labels.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace IDA4Us
{
    public partial class IDA4U : UserControl
    {
        /// <summary>
        /// Returns 1 after writing the file and showing a completion prompt, or -1 if anything
        /// inside the try throws. No error message is shown on failure; the caller only gets -1.
        /// </summary>
        public short SaveParamToFile(String sFilePath)
        {
            int i, iTemp;
            // FileMode.Create replaces any existing file at this path. The stream is opened before
            // the try, so a bad path or denied access throws to the caller instead of returning
            // -1.
            System.IO.StreamWriter SaveFileStream = new System.IO.StreamWriter(new System.IO.FileStream(sFilePath, System.IO.FileMode.Create), Encoding.Default);
            try
            {
                // Entries 0 to 8 hold the general settings. iTemp then starts at 9 and advances
                // once per line, so the twelve 8-entry calibration blocks fill entries 9 to 104.
                // For example, the third block (channel B zero-voltage positions) starts at 9 +
                // 2*8 = 25.
                String[] sParamSaveTxt = new String[106];
                // Values are formatted with the current culture. ReadParamFromFile parses them
                // with Convert, which also uses the current culture, so a file is read back as
                // written on a machine with the same culture settings.
                sParamSaveTxt[0] = "Sampling Frequency:" + FlaSampFreq .ToString ();
                sParamSaveTxt[1] = "A Input Mode:" + ShrSignalInput [0].ToString();
                sParamSaveTxt[2] = "B Input Mode:" + ShrSignalInput[1].ToString();
                sParamSaveTxt[3] = "Trigger Mode:" + ShrTriggerMode.ToString();
                sParamSaveTxt[4] = "Channel selection:" + ShrSignalOutput.ToString();
                sParamSaveTxt[5] = "Channel I:" + FlaDcOutput[0].ToString();
                sParamSaveTxt[6] = "Channel II:" + FlaDcOutput[1].ToString();
                sParamSaveTxt[7] = "Display value:" + ShrDisplayMode.ToString();
                sParamSaveTxt[8] = "Trigger output voltage:" + ShrTrigOutpVolt.ToString();
                iTemp = 9;
                for (i = 0; i < 8; i++)
                {
                    // Each label has exactly one colon, at the end, because the reader takes
                    // everything after the first colon as the value. For i = 2 this gives "0V
                    // position of channel A3:" followed by the value.
                    sParamSaveTxt[iTemp++] = "0V position of channel A" + (i + 1).ToString() + ":" + IntAGainVolt0Posi[i].ToString();
                }
                for (i = 0; i < 8; i++)
                {
                    sParamSaveTxt[iTemp++] = "0A position of channel A" + (i + 1).ToString() + ":" + IntAGainCurr0Posi[i].ToString();
                }
                for (i = 0; i < 8; i++)
                {
                    sParamSaveTxt[iTemp++] = "0V position of channel B" + (i + 1).ToString() + ":" + IntBGainVolt0Posi[i].ToString();
                }
                for (i = 0; i < 8; i++)
                {
                    sParamSaveTxt[iTemp++] = "0A position of channel B" + (i + 1).ToString() + ":" + IntBGainCurr0Posi[i].ToString();
                }
                for (i = 0; i < 8; i++)
                {
                    // The slope blocks follow the zero-position blocks in this order: A voltage
                    // +/-, A current +/-, B voltage +/-, B current +/-. ReadParamFromFile reads
                    // them in exactly this sequence.
                    sParamSaveTxt[iTemp++] = "Channel A positive voltage slope" + (i + 1).ToString() + ":" + FlaAPosiVoltSlope[i].ToString();
                }
                for (i = 0; i < 8; i++)
                {
                    sParamSaveTxt[iTemp++] = "Channel A negative voltage slope"+ (i + 1).ToString() + ":"  + FlaANegaVoltSlope[i].ToString();
                }
                for (i = 0; i < 8; i++)
                {
                    sParamSaveTxt[iTemp++] = "Channel A positive current slope" + (i + 1).ToString() + ":" + FlaAPosiCurrSlope[i].ToString();
                }
                for (i = 0; i < 8; i++)
                {
                    sParamSaveTxt[iTemp++] = "Channel A negative current slope"+ (i + 1).ToString() + ":"  + FlaANegaCurrSlope[i].ToString();
                }
                for (i = 0; i < 8; i++)
                {
                    sParamSaveTxt[iTemp++] = "Channel B positive voltage slope" + (i + 1).ToString() + ":" + FlaBPosiVoltSlope[i].ToString();
                }
                for (i = 0; i < 8; i++)
                {
                    sParamSaveTxt[iTemp++] = "Channel B negative voltage slope"+ (i + 1).ToString() + ":"  + FlaBNegaVoltSlope[i].ToString();
                }
                for (i = 0; i < 8; i++)
                {
                    sParamSaveTxt[iTemp++] = "Channel B positive current slope" + (i + 1).ToString() + ":" + FlaBPosiCurrSlope[i].ToString();
                }
                for (i = 0; i < 8; i++)
                {
                    sParamSaveTxt[iTemp++] = "Channel B negative current slope"+ (i + 1).ToString() + ":"  + FlaBNegaCurrSlope[i].ToString();
                }
                
                // Lines are written in array order, which is the only thing the reader relies on.
                // Changing the order here without changing ReadParamFromFile would load values
                // into the wrong fields.
                foreach (String temp in sParamSaveTxt)
                {
                    SaveFileStream.WriteLine(temp);
                }
                // Closing flushes the buffered text to disk before the modal prompt appears, so
                // the file is complete while the dialog is still open.
                SaveFileStream.Close();
                if (ShrLanguage == 0)
                {
                    MessageBox.Show("参数保存完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Parameter save complete!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // 1 means the whole file was written and the prompt was shown.
                return 1;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Reads the 105-line layout written by SaveParamToFile, strictly by position. Any
        /// exception, such as a missing file, a short file or an unparsable value, closes the file
        /// and shows a failure message. Fields assigned before the failure keep their new values,
        /// and ShowParam is not called.
        /// </summary>
        public void ReadParamFromFile(String sFilePath)
        {
            // Declared outside the try so the catch can close it. It stays null if OpenText itself
            // throws, which the null check in the catch handles.
            System.IO.StreamReader GetFileStream = null;
            try
            {
                GetFileStream = System.IO.File.OpenText(sFilePath);
                int i;
                String sString;
                // ReadLine returns null past the end of the file. The Substring call then throws,
                // which ends the load.
                sString = GetFileStream.ReadLine();
                // Each value is the text after the first colon. For example, "Sampling
                // Frequency:10000" gives "10000" and then 10000f. A line with no colon gives
                // IndexOf -1, so the whole line is parsed and fails. An empty line gives an empty
                // string, which Convert rejects.
                FlaSampFreq =Convert.ToSingle (sString.Substring(sString.IndexOf(':') + 1));
                sString = GetFileStream.ReadLine();
                // Convert.ToInt16 throws OverflowException for values outside -32768 to 32767.
                // That also ends the load, with the earlier fields already overwritten.
                ShrSignalInput [0]= Convert.ToInt16(sString.Substring(sString.IndexOf(':') + 1));
                sString = GetFileStream.ReadLine();
                ShrSignalInput[1]= Convert.ToInt16(sString.Substring(sString.IndexOf(':') + 1));
                sString = GetFileStream.ReadLine();
                ShrTriggerMode = Convert.ToInt16(sString.Substring(sString.IndexOf(':') + 1));
                sString = GetFileStream.ReadLine();
                ShrSignalOutput = Convert.ToInt16(sString.Substring(sString.IndexOf(':') + 1));
                sString = GetFileStream.ReadLine();
                FlaDcOutput[0] = Convert.ToSingle(sString.Substring(sString.IndexOf(':') + 1));
                sString = GetFileStream.ReadLine();
                FlaDcOutput[1] = Convert.ToSingle(sString.Substring(sString.IndexOf(':') + 1));
                sString = GetFileStream.ReadLine();
                ShrDisplayMode = Convert.ToInt16(sString.Substring(sString.IndexOf(':') + 1));
                sString = GetFileStream.ReadLine();
                ShrTrigOutpVolt= Convert.ToInt16(sString.Substring(sString.IndexOf(':') + 1));
                // These twelve loops must match SaveParamToFile block for block and 8 lines per
                // block. Labels are never checked, so a file whose blocks were reordered still
                // loads, with the values in the wrong arrays.
                for (i = 0; i < 8; i++)
                {
                    sString = GetFileStream.ReadLine();
                    IntAGainVolt0Posi[i] = Convert.ToInt32(sString.Substring(sString.IndexOf(':') + 1));
                }
                for (i = 0; i < 8; i++)
                {
                    sString = GetFileStream.ReadLine();
                    IntAGainCurr0Posi[i] = Convert.ToInt32(sString.Substring(sString.IndexOf(':') + 1));
                }
                for (i = 0; i < 8; i++)
                {
                    sString = GetFileStream.ReadLine();
                    IntBGainVolt0Posi[i] = Convert.ToInt32(sString.Substring(sString.IndexOf(':') + 1));
                }
                for (i = 0; i < 8; i++)
                {
                    sString = GetFileStream.ReadLine();
                    IntBGainCurr0Posi[i] = Convert.ToInt32(sString.Substring(sString.IndexOf(':') + 1));
                }
                for (i = 0; i < 8; i++)
                {
                    sString = GetFileStream.ReadLine();
                    FlaAPosiVoltSlope[i] = Convert.ToSingle(sString.Substring(sString.IndexOf(':') + 1));
                }
                for (i = 0; i < 8; i++)
                {
                    sString = GetFileStream.ReadLine();
                    FlaANegaVoltSlope[i] = Convert.ToSingle(sString.Substring(sString.IndexOf(':') + 1));
                }
                for (i = 0; i < 8; i++)
                {
                    sString = GetFileStream.ReadLine();
                    FlaAPosiCurrSlope[i] = Convert.ToSingle(sString.Substring(sString.IndexOf(':') + 1));
                }
                for (i = 0; i < 8; i++)
                {
                    sString = GetFileStream.ReadLine();
                    FlaANegaCurrSlope[i] = Convert.ToSingle(sString.Substring(sString.IndexOf(':') + 1));
                }
                for (i = 0; i < 8; i++)
                {
                    sString = GetFileStream.ReadLine();
                    FlaBPosiVoltSlope[i] = Convert.ToSingle(sString.Substring(sString.IndexOf(':') + 1));
                }
                for (i = 0; i < 8; i++)
                {
                    sString = GetFileStream.ReadLine();
                    FlaBNegaVoltSlope[i] = Convert.ToSingle(sString.Substring(sString.IndexOf(':') + 1));
                }
                for (i = 0; i < 8; i++)
                {
                    sString = GetFileStream.ReadLine();
                    FlaBPosiCurrSlope[i] = Convert.ToSingle(sString.Substring(sString.IndexOf(':') + 1));
                }
                for (i = 0; i < 8; i++)
                {
                    sString = GetFileStream.ReadLine();
                    FlaBNegaCurrSlope[i] = Convert.ToSingle(sString.Substring(sString.IndexOf(':') + 1));
                }
                // The file is closed before the UI update, so it is released even if the later
                // steps take a while or show dialogs.
                GetFileStream.Close();
                // ShowParam catches its own exceptions and returns -1, but that result is ignored
                // here. A display failure therefore still leads to SaveParam and the success
                // prompt.
                ShowParam();//显示常用参数
                SaveParam();//保存常用参数
               // The completion prompt is in Chinese when ShrLanguage is 0 and in English for any
               // other value.
               if (ShrLanguage == 0)
                {
                    MessageBox.Show("参数导入完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Parameter import complete!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception)
            {
                // The stream is closed only if it was opened. Fields assigned before the failure
                // are not rolled back.
                if (GetFileStream != null) GetFileStream.Close();
                if (ShrLanguage == 0)
                {
                    MessageBox.Show("参数导入失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("Parameter import failed!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Copies each setting into its control and replaces unusable values with defaults in both
        /// the field and the control. It returns 1 if every step ran, or -1 if any assignment
        /// throws. In that case the controls after the failing step keep their old contents.
        /// </summary>
        private short ShowParam()
        {
            try
            {
                //常用参数
                if (!float.IsNaN(FlaSampFreq))
                {
                    TxtSampFreq.Text = FlaSampFreq.ToString();
                }
                else
                {
                    // A NaN sampling frequency becomes 10000, and the field is updated along with
                    // the text box.
                    FlaSampFreq = 10000.0f;
                    TxtSampFreq.Text = FlaSampFreq.ToString();
                }
                if (ShrStabilizationTime.ToString() != "NaN")
                {
                    CboStabilizationTime .Text = ShrStabilizationTime.ToString ();
                }
                // If the combo box still shows no text, the stabilization time falls back to 0 and
                // the field is reset to match.
                if (CboStabilizationTime.Text == "")
                {
                    ShrStabilizationTime = 0;
                    CboStabilizationTime .Text = ShrStabilizationTime .ToString ();
                }
                // A packet count of zero or less is replaced by 100.
                if (IntSampPacket .ToString() != "NaN"&&IntSampPacket>0)
                {
                    TxtSampPacket.Text = IntSampPacket.ToString();
                }
                else
                {
                    IntSampPacket = 100;
                    TxtSampPacket.Text = IntSampPacket.ToString();
                }
                // The value indexes the radio-button array directly, so only 0 or 1 are accepted.
                // Anything else would be an out-of-range index, so it is replaced by 0 and the
                // first button is checked.
                if ((ShrSignalInput[0] == 0)||(ShrSignalInput[0]== 1))
                {
                    OptInputModA[ShrSignalInput[0]].Checked = true;
                }
                else
                {
                    OptInputModA[0].Checked = true;
                    ShrSignalInput[0] = 0;
                }
                // Entries 14 and 15 of BytGainList hold the gain indexes for channels A and B,
                // with 255 meaning unset, which becomes 0. Any other index that is out of range
                // for the combo box throws ArgumentOutOfRangeException, which ends ShowParam with
                // -1.
                if (BytGainList [14]!= 255)
                {
                    CboGainA.SelectedIndex = BytGainList[14];
                }
                else
                {
                    BytGainList[14] = 0;
                    CboGainA .SelectedIndex = BytGainList [14];
                }
                if ((ShrSignalInput[1] == 0)||(ShrSignalInput[1] == 1))
                {
                    OptInputModB[ShrSignalInput[1]].Checked = true;
                }
                else
                {
                    OptInputModB[0].Checked = true;
                    ShrSignalInput[1] = 0;
                }
                if (BytGainList[15] != 255)
                {
                    CboGainB.SelectedIndex = BytGainList[15];
                }
                else
                {
                    BytGainList[15] = 0;
                    CboGainB .SelectedIndex = BytGainList [15];
                }
                // An invalid trigger mode defaults to 1, unlike the input modes, which default to
                // 0.
                if ((ShrTriggerMode == 0) || (ShrTriggerMode == 1))
                {
                    OptTriggerMode[ShrTriggerMode].Checked = true;
                }
                else
                {
                    OptTriggerMode[1].Checked = true;
                    ShrTriggerMode = 1;
                }
                // The handler is called directly with a null sender, so its logic runs even when
                // the assignment above left Checked unchanged and WinForms raised no
                // CheckedChanged event.
                OptTriggerMode_CheckedChanged(null, System.EventArgs.Empty);
                // The output selection is stored as 14 or 15 and mapped to radio index 0 or 1 by
                // subtracting 14. For example, 15 checks OptOutputMode[1]. Any other value is
                // reset to 14.
                if ((ShrSignalOutput == 14) || (ShrSignalOutput == 15))
                {
                    OptOutputMode[ShrSignalOutput-14].Checked = true;
                }
                else
                {
                    OptOutputMode[0].Checked = true;
                    ShrSignalOutput = 14;
                }
                if (!float.IsNaN(FlaDcOutput[0]))
                {
                    // "0.#######" shows up to seven decimal places with no trailing zeros. For
                    // example, 1.5f shows as "1.5" and 0f shows as "0".
                    TxtDcOutA.Text = FlaDcOutput[0].ToString("0.#######");
                }
                else
                {
                    FlaDcOutput[0] = 0.0f;
                    TxtDcOutA.Text = FlaDcOutput[0].ToString("0.#######");
                }
                if (!float.IsNaN(FlaDcOutput[1]))
                {
                    TxtDcOutB.Text = FlaDcOutput[1].ToString("0.#######");
                }
                else
                {
                    FlaDcOutput[1] = 0.0f;
                    TxtDcOutB.Text = FlaDcOutput[1].ToString("0.#######");
                }
                // -1 marks an unset display mode, which becomes index 0. Other values go straight
                // to SelectedIndex, where an invalid index throws and ends ShowParam.
                if (ShrDisplayMode != -1)
                {
                    CboDisplayMode.SelectedIndex = ShrDisplayMode;
                }
                else
                {
                    ShrDisplayMode = 0;
                    CboDisplayMode.SelectedIndex=ShrDisplayMode;
                }
                if (ShrTrigOutpVolt != -1)
                {
                    TxtTrigOutpVolt.Text =ShrTrigOutpVolt.ToString();
                }
                else
                {
                    // An unset trigger output voltage (-1) defaults to 3.
                    ShrTrigOutpVolt = 3;
                    TxtTrigOutpVolt.Text = ShrTrigOutpVolt.ToString();
                }
                //校准参数
                for (int i = 0; i < 8; i++)
                {
                    // Index i is the gain step from 0 to 7. Each pass fills the same step in all
                    // twelve calibration arrays and their matching text boxes.
                    if ((IntAGainVolt0Posi[i]).ToString() != "NaN")
                    {
                        TxtAGainVolt0Posi[i].Text = IntAGainVolt0Posi[i].ToString();
                    }
                    else
                    {
                        TxtAGainVolt0Posi[i].Text = "0";
                        IntAGainVolt0Posi[i] = 0;
                    }
                    if ((IntAGainCurr0Posi[i]).ToString() != "NaN")
                    {
                        TxtAGainCurr0Posi[i].Text = IntAGainCurr0Posi[i].ToString();
                    }
                    else
                    {
                        TxtAGainCurr0Posi[i].Text = "0";
                        IntAGainCurr0Posi[i] = 0;
                    }
                    if ((IntBGainVolt0Posi[i]).ToString() != "NaN")
                    {
                        TxtBGainVolt0Posi[i].Text = IntBGainVolt0Posi[i].ToString();
                    }
                    else
                    {
                        TxtBGainVolt0Posi[i].Text = "0";
                        IntBGainVolt0Posi[i] = 0;
                    }
                    if ((IntBGainCurr0Posi[i]).ToString() != "NaN")
                    {
                        TxtBGainCurr0Posi[i].Text = IntBGainCurr0Posi[i].ToString();
                    }
                    else
                    {
                        IntBGainCurr0Posi[i] = 0;
                        TxtBGainCurr0Posi[i].Text = "0";
                    }
                    if (!float.IsNaN(FlaAPosiVoltSlope[i]))
                    {
                        TxtAPosiVoltSlope[i].Text = FlaAPosiVoltSlope[i].ToString("0.#######");
                    }
                    else
                    {
                        // A NaN slope becomes 1. The literal "1" is exactly what the "0.#######"
                        // format would produce for 1.0f.
                        FlaAPosiVoltSlope[i] = 1.0f;
                        TxtAPosiVoltSlope[i].Text = "1";
                    }
                    if (!float.IsNaN(FlaANegaVoltSlope[i]))
                    {
                        TxtANegaVoltSlope[i].Text = FlaANegaVoltSlope[i].ToString("0.#######");
                    }
                    else
                    {
                        FlaANegaVoltSlope[i] = 1.0f;
                        TxtANegaVoltSlope[i].Text = "1";
                    }
                    if (!float.IsNaN(FlaAPosiCurrSlope[i]))
                    {
                        TxtAPosiCurrSlope[i].Text = FlaAPosiCurrSlope[i].ToString("0.#######");
                    }
                    else
                    {
                        FlaAPosiCurrSlope[i] = 1.0f;
                        TxtAPosiCurrSlope[i].Text = "1";
                    }
                    if (!float.IsNaN(FlaANegaCurrSlope[i]))
                    {
                        TxtANegaCurrSlope[i].Text = FlaANegaCurrSlope[i].ToString("0.#######");
                    }
                    else
                    {
                        FlaANegaCurrSlope[i] = 1.0f;
                        TxtANegaCurrSlope[i].Text = "1";
                    }
                    if (!float.IsNaN(FlaBPosiVoltSlope[i]))
                    {
                        TxtBPosiVoltSlope[i].Text = FlaBPosiVoltSlope[i].ToString("0.#######");
                    }
                    else
                    {
                        FlaBPosiVoltSlope[i] = 1.0f;
                        TxtBPosiVoltSlope[i].Text = "1";
                    }
                    if (!float.IsNaN(FlaBNegaVoltSlope[i]))
                    {
                        TxtBNegaVoltSlope[i].Text = FlaBNegaVoltSlope[i].ToString("0.#######");
                    }
                    else
                    {
                        FlaBNegaVoltSlope[i] = 1.0f;
                        TxtBNegaVoltSlope[i].Text = "1";
                    }
                    if (!float.IsNaN(FlaBPosiCurrSlope[i]))
                    {
                        TxtBPosiCurrSlope[i].Text =FlaBPosiCurrSlope[i].ToString("0.#######");
                    }
                    else
                    {
                        FlaBPosiCurrSlope[i] = 1.0f;
                        TxtBPosiCurrSlope[i].Text = "1";
                    }
                    if (!float.IsNaN(FlaBNegaCurrSlope[i]))
                    {
                        TxtBNegaCurrSlope[i].Text = FlaBNegaCurrSlope[i].ToString("0.#######");
                    }
                    else
                    {
                        FlaBNegaCurrSlope[i] =1.0f;
                        TxtBNegaCurrSlope[i].Text = "1";
                    }
                }
                // 1 means every control was updated.
                return 1;
            }
            catch (Exception)
            {
                // Any exception, such as an invalid SelectedIndex, is swallowed here, and the
                // caller only sees -1.
                return -1;
            }
        }
        /// <summary>
        /// Rewrites the text of labels, group boxes, buttons, tabs and combo-box items for the
        /// current ShrLanguage: Chinese for 0, English otherwise. It then passes the same code to
        /// k2400.
        /// </summary>
        private void ChangeLanguage()
        {
            int i;
            if (ShrLanguage == 0)
            {
                label15.Text = "采      样      频     率：";
                label13.Text = "稳      定      时     间：";
                label19.Text = "采      样      包     数：";
                label16.Text = "工    频    抑    制：";
                // The selected index is saved before Items.Clear, which resets the selection, and
                // restored once the same number of items has been re-added. A saved -1 (no
                // selection) is restored as no selection.
                i=CboPowerFrequency.SelectedIndex ;
                CboPowerFrequency .Items .Clear ();
                CboPowerFrequency.Items.Add("50Hz");
                CboPowerFrequency.Items.Add("60Hz");
                CboPowerFrequency.Items.Add("关闭");
                CboPowerFrequency .SelectedIndex =i;
                
                groupBox2.Text = "输入通道A";
                label6.Text = "输入模式：";
                OptInputModAVolt.Text = "电  压";
                OptInputModACurr.Text = "电  流";
                label5.Text = "增益选择：";

                groupBox3.Text = "输入通道B";
                label8.Text = "输入模式：";
                OptInputModBVolt.Text = "电  压";
                OptInputModBCurr.Text = "电  流";
                label7.Text = "增益选择：";

                groupBox4.Text = "触发方式";
                OptTriggerModeSignal.Text = "外   信   号   触   发";
                OptTriggerModeComm.Text = "命   令   触   发";

                groupBox5.Text = "通道选择";
                OptOutputModeA.Text = "通    道    A";
                OptOutputModeB.Text = "通    道    B";

                groupBox6.Text = "输出设置";
                label10.Text = "通  道  I：";
                label12.Text = "通  道  II：";

                groupBox1.Text = "显示值";
                label4.Text = "触  发  输  出  电  压：";
                // The display-mode list is rebuilt the same way. Its two items keep their order in
                // both languages, so ShrDisplayMode still selects the same meaning.
                i = CboDisplayMode.SelectedIndex;
                CboDisplayMode.Items.Clear();
                CboDisplayMode.Items.Add("AD值");
                CboDisplayMode.Items.Add("电压/电流");
                CboDisplayMode.SelectedIndex = i;
                BtnOk.Text = "确  定";

                groupBox10.Text = "0V位置";
                groupBox11.Text = "0A位置";
                groupBox8.Text = "正电压斜率";
                groupBox17.Text = "负电压斜率";
                groupBox14.Text = "正电流斜率";
                groupBox18.Text = "负电流斜率";

                groupBox9.Text = "0V位置";
                groupBox12.Text = "0A位置";
                groupBox16.Text = "正电压斜率";
                groupBox19.Text = "负电压斜率";
                groupBox15.Text = "正电流斜率";
                groupBox20.Text = "负电流斜率";

                for (i = 0; i < 8; i++)
                {
                    // The label for gain step i shows 2 to the power i. For example, i = 3 gives
                    // 8, so the eight labels read 1, 2, 4 and so on up to 128.
                    LblAGain[i].Text = "增益" + (Convert.ToInt32(Math.Pow(2, i))).ToString ();
                    LblBGain[i].Text = "增益" + (Convert.ToInt32(Math.Pow(2, i))).ToString();
                }
                BtnAutoCaliA.Text = "校准通道A";
                BtnAutoCaliB.Text = "校准通道B";
                BtnStopCaliA.Text = "停止校准";
                BtnStopCaliB.Text = "停止校准";
                BtnSaveDataA.Text = "保存数据";
                BtnSaveDataB.Text = "保存数据";
                label2.Text = "当前进度：";
                label40.Text = "当前进度：";
                // StrInfo holds language pairs: channel A uses index 0 in Chinese and 1 in
                // English, and channel B uses 2 and 3.
                LblAInfo.Text = StrInfo[0];
                LblBInfo.Text = StrInfo[2];

                tabPage1.Text = "常用参数";
                tabPage2.Text = "通道A校准参数";
                tabPage4.Text = "通道B校准参数";
            }
            else//English
            {
                label15.Text = "Sampling Frequency:";
                label13.Text = "Delay time:";
                label19.Text = "Sampling Packet:";
                label16.Text = "Power Frequency:";
                // The English branch rebuilds the power-frequency list with the same three items
                // in the same order, so the restored index keeps its meaning.
                i = CboPowerFrequency.SelectedIndex;
                CboPowerFrequency.Items.Clear();
                CboPowerFrequency.Items.Add("50Hz");
                CboPowerFrequency.Items.Add("60Hz");
                CboPowerFrequency.Items.Add("Close");
                CboPowerFrequency.SelectedIndex = i;

                groupBox2.Text = "Channel A";
                label6.Text = "Input Mode:";
                OptInputModAVolt.Text = "Voltage";
                OptInputModACurr.Text = "Current";
                label5.Text = "Gain:";

                groupBox3.Text = "Channel B";
                label8.Text = "Input Mode:";
                OptInputModBVolt.Text = "Voltage";
                OptInputModBCurr.Text = "Current";
                label7.Text = "Gain:";

                groupBox4.Text = "Trigger Mode";
                OptTriggerModeSignal.Text = "External Trigger Signal";
                OptTriggerModeComm.Text = "Command Trigger";

                groupBox5.Text = "Channel selection";
                OptOutputModeA.Text = "Channel A";
                OptOutputModeB.Text = "Channel B";

                groupBox6.Text = "Output Settings";
                label10.Text = "Channel I:";
                label12.Text = "Channel II:";

                groupBox1.Text = "Display value";
                label4.Text = "Trigger output voltage:";
                i = CboDisplayMode.SelectedIndex;
                CboDisplayMode.Items.Clear();
                CboDisplayMode.Items.Add("AD value");
                CboDisplayMode.Items.Add("Voltage/Current");
                CboDisplayMode.SelectedIndex = i;
                BtnOk.Text = "Ok";

                groupBox10.Text = "0V position";
                groupBox11.Text = "0A position";
                groupBox8.Text = "+V slope";
                groupBox17.Text = "-V slope";
                groupBox14.Text = "+A slope";
                groupBox18.Text = "-A slope";

                groupBox9.Text = "0V position";
                groupBox12.Text = "0A position";
                groupBox16.Text = "+V slope";
                groupBox19.Text = "-V slope";
                groupBox15.Text = "+A slope";
                groupBox20.Text = "-A slope";

                // The gain labels use the same powers of two as in the Chinese branch. Only the
                // prefix word differs.
                for (i = 0; i < 8; i++)
                {
                    LblAGain[i].Text = "Gain" + (Convert.ToInt32(Math.Pow(2, i))).ToString();
                    LblBGain[i].Text = "Gain" + (Convert.ToInt32(Math.Pow(2, i))).ToString();
                }
                BtnAutoCaliA.Text = "Calibration channel A";
                BtnAutoCaliB.Text = "Calibration channel B";
                BtnStopCaliA.Text = "Stop calibration";
                BtnStopCaliB.Text = "Stop calibration";
                BtnSaveDataA.Text = "Save data";
                BtnSaveDataB.Text = "Save data";
                label2.Text = "Current progress:";
                label40.Text = "Current progress:";
                // The English info text comes from the odd StrInfo entries, 1 for channel A and 3
                // for channel B.
                LblAInfo.Text = StrInfo[1];
                LblBInfo.Text = StrInfo[3];

                tabPage1.Text = "Commonly used parameters";
                tabPage2.Text = "Channel A" ;
                tabPage4.Text = "Channel B";
            }
            // This runs after either branch, so k2400 always receives the code that was just
            // applied to the labels.
            k2400.Language = ShrLanguage;
        }
    }
}
