/*
 * Lets the user set up a USB data-acquisition device through usb1603DLL, reads blocks of samples
 * from it, and passes some calls through to a k2400 object. BtnOk_Click checks the form fields,
 * copies them into the control's fields, and then calls DownParam to program the device and
 * SaveParam to store the settings. The public properties check each value, store it, and update
 * the matching form control, so code and user input share the same fields. DownParam has to run
 * before ReadAllData, because the gain slots BytGainList[14]/[15] and the channel number
 * ShrSignalOutput it sends to the device also choose the calibration tables that ReadAllData uses
 * to convert raw words.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using usb1603DLL;

namespace IDA4Us
{
    public partial class IDA4U : UserControl
    {

        private void IDA4U_Load(object sender, EventArgs e)
        {
           
        }


        /// <summary>
        /// Each check below stops at the first bad field, shows a message in Chinese when
        /// ShrLanguage is 0 and in English otherwise, and returns before any field or device
        /// setting changes. Any exception thrown inside the try, including one from DownParam or
        /// SaveParam, is caught and the handler ends without a message.
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // 以下"确保"有效
                if (IsNumber(TxtSampFreq.Text) == false)
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("采样频率为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Sampling frequency is empty or non-digital, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }
                
                // Uses the same 100–250000 range as the SamplingFrequency setter, so both ways of
                // setting the rate accept the same values.
                if (Convert.ToDouble(TxtSampFreq.Text) < 100 || Convert.ToDouble(TxtSampFreq.Text) > 250000)
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("采样频率范围是100~250000Hz，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Sampling frequency range is 100-250000Hz, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }

                if (IsNumber(TxtDcOutA.Text) == false)
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("通道|输出电压为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Channel | output voltage is empty or not Numbers, please amend!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }

                if (Convert.ToDouble(TxtDcOutA.Text) < -10 || Convert.ToDouble(TxtDcOutA.Text) > 10)
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("通道|输出电压是-10~10V，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Channel | output voltage range is -10-10V, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }

                if (IsNumber(TxtDcOutB.Text) == false)
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("通道||输出电压为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Channel || output voltage is empty or not Numbers, please amend!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }

                if (Convert.ToDouble(TxtDcOutB.Text) < -10 || Convert.ToDouble(TxtDcOutB.Text) > 10)
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("通道||输出电压是-10~10V，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Channel || output voltage range is -10-10V, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }

                if (IsNumber(TxtTrigOutpVolt.Text) == false)
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("触发输出电压为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Trigger output voltage is empty or not Numbers, please amend!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }
                
                // Compares the parsed number, so "3.0" and "5.00" pass and store 3 and 5, while
                // "4" or "3.5" are rejected.
                if (Convert.ToDouble(TxtTrigOutpVolt.Text) != 3 && Convert.ToDouble(TxtTrigOutpVolt.Text) != 5 )
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("触发输出电压只能是3或5V，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Trigger output voltage can only be 3 or 5V, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }

                // IsNumber accepts decimals such as "2.5", so int.TryParse also rejects fractions
                // and values outside the Int32 range before Convert.ToInt32 runs below.
                if (IsNumber(TxtSampPacket.Text) == false || !int.TryParse(TxtSampPacket.Text, out _))
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("采样包数为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Sampling packet is empty or not Numbers, please amend!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }

                if (Convert.ToInt32(TxtSampPacket.Text) <= 0)
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("采样包数必须大于0，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Sampling packet must be greater than 0, please amend!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }

                // SelectedIndex is -1 when nothing is picked in the combo box, and that case is
                // rejected here.
                if (CboGainA.SelectedIndex < 0)
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("A通道增益索引只能是0-7，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("The gain index of channel A can be 0-7 only, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }

                if (CboGainB.SelectedIndex < 0)
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("B通道增益索引只能是0-7，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("The gain index of channel B can be 0-7 only, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }

                
                FlaSampFreq = Convert.ToSingle(TxtSampFreq.Text);                              // 采样频率

                // The stabilization combo box is not checked above, so text that is not a valid
                // Int16 throws here and the catch ends the handler.
                ShrStabilizationTime = Convert.ToInt16(CboStabilizationTime.Text);             // 稳定时间

                IntSampPacket = Convert.ToInt32(TxtSampPacket.Text);                           // 采样包数

                // The first radio button maps to 0 and any other choice to 1. ReadAllData treats 0
                // as the case that selects the Volt calibration tables.
                if (OptInputModA[0].Checked)                  // 信号输入
                {
                    ShrSignalInput[0] = 0;
                }
                else
                {
                    ShrSignalInput[0] = 1;
                }

                // Channel A's gain index is kept in slot 14 and channel B's in slot 15 of
                // BytGainList, matching the sampling channel numbers 14 and 15 that DownParam
                // encodes into the device gain list.
                BytGainList[14] = Convert.ToByte(CboGainA.SelectedIndex);                               // 增益1

                if (OptInputModB[0].Checked)                  // 信号输入
                {
                    ShrSignalInput[1] = 0;
                }
                else
                {
                    ShrSignalInput[1] = 1;
                }

                BytGainList[15] = Convert.ToByte(CboGainB.SelectedIndex);                               // 增益2

                if (OptTriggerMode[0].Checked)                 // 触发模式
                {
                    ShrTriggerMode = 0;
                }
                else
                {
                    ShrTriggerMode = 1;
                }

                // 信号输出
                if (OptOutputMode[0].Checked)                    
                {
                    // The first output radio button selects channel 14 and the other selects 15.
                    // The SignalOutput setter uses the same mapping in reverse, through value -
                    // 14.
                    ShrSignalOutput = 14;
                }
                else
                {
                    ShrSignalOutput = 15;
                }

                // Parsed as a double first so that text like "5.0" converts; after the check above
                // the result is 3 or 5.
                ShrTrigOutpVolt = Convert.ToInt16(Convert.ToDouble(TxtTrigOutpVolt.Text));     // 触发输出电压
                FlaDcOutput[0] = Convert.ToSingle(TxtDcOutA.Text);                             // 输出电压1
                FlaDcOutput[1] = Convert.ToSingle(TxtDcOutB.Text);                             // 输出电压2
                ShrDisplayMode = Convert.ToInt16(CboDisplayMode.SelectedIndex);                // 显示模式

                // The device is programmed before the settings are saved, so if DownParam throws,
                // SaveParam is skipped but the fields above are already updated.
                DownParam();
                
                SaveParam();

                if (ShrLanguage == 0)
                {
                    MessageBox.Show("参数保存完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Parameters are saved!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// 判断字符串是否为数字，若是则返回true, 若不是则返回false
        /// </summary>
        /// <param name="s">要判断的字符串</param>
        private Boolean IsNumber(String s)
        {
            // Null, empty and whitespace-only strings return false before the regex is built.
            if (String.IsNullOrWhiteSpace(s))
            {
                return false;
            }
            else
            {
                // Accepts an optional sign, one or more digits, and optionally a dot followed by
                // at least one digit. For example, "-2.5" and "+10" match, but ".5", "1.", "1e3"
                // and " 7" do not.
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"^[-+]?[0-9]+(\.[0-9]+)?$");
                return regex.IsMatch(s);
            }
        }


        /// <summary>
        /// 读ADC数据
        /// </summary>
        /// <returns>1：成功  -1：失败</returns>
        public Int16 ReadAllData(ref double[] dSampData)
        {
            // Reads one fixed block of 2048 bytes and turns it into 1024 values, so dSampData must
            // hold at least 1024 elements. Returns 1 when BULK_READ succeeds and -1 when it fails;
            // on failure dSampData is left unchanged.
            Int32 i = 0;
            Int32 j = 2048;
            byte[] data = new byte[j];
            ulong IntReadLen = 0;
            Int32 k = 1024;

            double[] tempdata = new double[k];


            // The FIFO is cleared and then the code waits ShrStabilizationTime milliseconds, so
            // the block read below holds data captured after the settling wait and not older
            // buffered samples.
            usb1603DLL.XCDotNETAPI_usb1603.ClearFIFO(g_hDevice);        // 清缓存

            Delay((UInt32)ShrStabilizationTime);

            // Every one of the 1024 words is converted from the buffer, whatever byte count
            // BULK_READ reports in IntReadLen.
            if (usb1603DLL.XCDotNETAPI_usb1603.BULK_READ(g_hDevice, data, j, ref IntReadLen) == true)
            {


                // 转换为有效数据 
                for (i = 0; i < k; i++)
                {
                    // Each sample is two bytes, low byte first. For example, bytes 0x34, 0x12 give
                    // 0x1234 = 4660.
                    tempdata[i] = MakeWord(data[i * 2], data[i * 2 + 1]);
                    // When ShrDisplayMode is 0 the raw word is returned unchanged. Otherwise it is
                    // converted with a zero-point value and separate slopes for the positive and
                    // negative side, taken from the tables for the active channel at its gain
                    // index.
                    if (ShrDisplayMode != 0)      // 零点校准
                    {
                        // The Volt tables are used when the active channel's input setting is 0:
                        // channel 14 checks ShrSignalInput[0] and channel 15 checks
                        // ShrSignalInput[1]. All other cases use the Curr tables.
                        if ((ShrSignalOutput == 14 && ShrSignalInput[0] == 0) || (ShrSignalOutput == 15 && ShrSignalInput[1] == 0))
                        {
                            if (ShrSignalOutput == 14)
                            {
                                if (tempdata[i] > IntAGainVolt0Posi[BytGainList[14]])
                                {
                                    // The cast truncates only the difference; the result is then
                                    // divided by the float slope. For example, a raw 40000 with
                                    // zero point 32768 and slope 3276.8 gives 7232 / 3276.8 ≈
                                    // 2.207.
                                    tempdata[i] = (Int32)(tempdata[i] - IntAGainVolt0Posi[BytGainList[14]]) / FlaAPosiVoltSlope[BytGainList[14]];
                                }
                                else if (tempdata[i] < IntAGainVolt0Posi[BytGainList[14]])
                                {
                                    tempdata[i] = (Int32)(tempdata[i] - IntAGainVolt0Posi[BytGainList[14]]) / FlaANegaVoltSlope[BytGainList[14]];
                                }
                                else
                                {
                                    // A raw value exactly at the zero point gives 0 without
                                    // dividing by either slope.
                                    tempdata[i] = 0;
                                }
                            }
                            else
                            {
                                if (tempdata[i] > IntBGainVolt0Posi[BytGainList[15]])
                                {
                                    tempdata[i] = (Int32)(tempdata[i] - IntBGainVolt0Posi[BytGainList[15]]) / FlaBPosiVoltSlope[BytGainList[15]];
                                }
                                else if (tempdata[i] < IntBGainVolt0Posi[BytGainList[15]])
                                {
                                    tempdata[i] = (Int32)(tempdata[i] - IntBGainVolt0Posi[BytGainList[15]]) / FlaBNegaVoltSlope[BytGainList[15]];
                                }
                                else
                                {
                                    tempdata[i] = 0;
                                }
                            }
                        }
                        else
                        {
                            if (ShrSignalOutput == 14)
                            {
                                if (tempdata[i] > IntAGainCurr0Posi[BytGainList[14]])
                                {
                                    tempdata[i] = (Int32)(tempdata[i] - IntAGainCurr0Posi[BytGainList[14]]) / FlaAPosiCurrSlope[BytGainList[14]];
                                }
                                else if (tempdata[i] < IntAGainCurr0Posi[BytGainList[14]])
                                {
                                    tempdata[i] = (Int32)(tempdata[i] - IntAGainCurr0Posi[BytGainList[14]]) / FlaANegaCurrSlope[BytGainList[14]];
                                }
                                else
                                {
                                    tempdata[i] = 0;
                                }
                            }
                            else
                            {
                                if (tempdata[i] > IntBGainCurr0Posi[BytGainList[15]])
                                {
                                    tempdata[i] = (Int32)(tempdata[i] - IntBGainCurr0Posi[BytGainList[15]]) / FlaBPosiCurrSlope[BytGainList[15]];
                                }
                                else if (tempdata[i] < IntBGainCurr0Posi[BytGainList[15]])
                                {
                                    tempdata[i] = (Int32)(tempdata[i] - IntBGainCurr0Posi[BytGainList[15]]) / FlaBNegaCurrSlope[BytGainList[15]];
                                }
                                else
                                {
                                    tempdata[i] = 0;
                                }
                            }
                        }
                    }
                    // Copied whether or not it was converted, so dSampData[i] holds either the raw
                    // word or the scaled value, as ShrDisplayMode decides.
                    dSampData[i] = tempdata[i];
                }
                return 1;
            }
            else
            {
                return -1;
            }
        }
        

        /// <summary>
        /// usb1603设置
        /// </summary>
        public void DownParam()
        {
            // Stops acquisition and then sends the whole configuration in a fixed order. It uses
            // the fields set by BtnOk_Click or the properties: the gain slots 14/15,
            // ShrSignalOutput, FlaSampFreq, ShrTriggerMode, FlaDcOutput and ShrTrigOutpVolt.
            byte[] bGainlist = new byte[16];
            string sGainB = string.Empty;
            string sGainA = string.Empty;

            XCDotNETAPI_usb1603.ADStop(g_hDevice);

            usb1603DLL.XCDotNETAPI_usb1603.VENDOR_REQUEST(g_hDevice, 0xba);

            // gain list 赋值
            for (Int16 i = 0; i < 16; i++)
            {
                bGainlist[i] = Convert.ToByte(i);
            }

            // Each byte keeps the channel number in the low nibble and the gain index modulo 4 in
            // the high nibble. The fourth bit of the DO pattern records whether the index was 4–7.
            // For example, an index of 5 gives ((5-4)<<4)+14 = 30 = 0x1E with "1001".
            if (BytGainList[14] >= 0 && BytGainList[14] <= 3)
            {
                bGainlist[14] = Convert.ToByte((BytGainList[14] << 4) + 14);
                sGainA = "1000";
            }
            else
            {
                // The properties limit indexes to 0–7, which keeps the high nibble at 0–3. An
                // index of 20 or more would make Convert.ToByte throw an OverflowException.
                bGainlist[14] = Convert.ToByte(((BytGainList[14] - 4) << 4) + 14);
                sGainA = "1001";
            }
            if (BytGainList[15] >= 0 && BytGainList[15] <= 3)
            {
                bGainlist[15] = Convert.ToByte((BytGainList[15] << 4) + 15);
                sGainB = "1000";
            }
            else
            {
                bGainlist[15] = Convert.ToByte(((BytGainList[15] - 4) << 4) + 15);
                sGainB = "1001";
            }


            // Channel B's four bits come before channel A's. For example, A=5 and B=2 give "1000"
            // + "1001" = "10001001" = 0x89 = 137, which is written with DO.
            XCDotNETAPI_usb1603.DO(g_hDevice, Convert.ToByte(Convert.ToInt32(sGainB + sGainA, 2)));

            XCDotNETAPI_usb1603.SetGainList(g_hDevice, bGainlist);

            // The FIFO is cleared after the gain list changes and before the start channel is set,
            // so later reads do not include samples taken with the previous settings.
            XCDotNETAPI_usb1603.ClearFIFO(g_hDevice);               // 清缓存

            // ShrSignalOutput is 14 or 15 here, and one channel is configured just below, so only
            // that channel is sampled.
            XCDotNETAPI_usb1603.SetADStartCh(g_hDevice, Convert.ToByte(ShrSignalOutput));

            // Waits about 1 ms, handling UI messages while it waits, between selecting the start
            // channel and the PGA call.
            Delay(1);

            usb1603DLL.XCDotNETAPI_usb1603.SetADPGA(g_hDevice);

            XCDotNETAPI_usb1603.SetADChanNum(g_hDevice, 1);           // 通道数 

            XCDotNETAPI_usb1603.SetADFre(g_hDevice, FlaSampFreq);     // 采样频率  

            XCDotNETAPI_usb1603.SetADMode(g_hDevice, Convert.ToByte(ShrTriggerMode));             // 模式 0：硬件触发    1：自动

            XCDotNETAPI_usb1603.SetADClkSource(g_hDevice, 0);

            XCDotNETAPI_usb1603.AOVolCurOut(g_hDevice, 0, false, 10.0f, 0, FlaDcOutput[0]);              //输出电压

            XCDotNETAPI_usb1603.AOVolCurOut(g_hDevice, 1, false, 10.0f, 0, FlaDcOutput[1]);              //输出电压

            // The trigger output channel is given half of ShrTrigOutpVolt: 3 gives 1.5 and 5 gives
            // 2.5. SetTriggerOutVoltage writes the same value.
            XCDotNETAPI_usb1603.AOVolCurOut(g_hDevice, 2, false, 5.0f, 0, Convert.ToSingle(ShrTrigOutpVolt / 2.0f));               //输出电压

            // Sent last, after every setting and output level is written. It is paired with the
            // 0xba request at the start of the method.
            usb1603DLL.XCDotNETAPI_usb1603.VENDOR_REQUEST(g_hDevice, 0xb2);            

        }

        
        
        /// <summary>
        /// Writes fVoltage to output channel 2 and then at once writes ShrTrigOutpVolt / 2 back to
        /// it, so the channel ends at the configured trigger level and fVoltage lasts only for the
        /// time between the two calls.
        /// </summary>
        public void SetTriggerOutVoltage(float fVoltage)
        {
            XCDotNETAPI_usb1603.AOVolCurOut(g_hDevice, 2, false, 5.0f, 0, fVoltage);

            XCDotNETAPI_usb1603.AOVolCurOut(g_hDevice, 2, false, 5.0f, 0, Convert.ToSingle(ShrTrigOutpVolt / 2.0f));

        }

        /// <summary>
        /// 设置信号源
        /// </summary>
        /// <param name="iSource">0-Vsource   1-Isource</param>
        public void k2400SetSignalSource(Int16 iSource)
        {
            // Passes iSource to k2400 unchanged; no range check is made here.
            k2400.SetSignalSource(iSource);
        }

        /// <summary>
        /// 设置输出值及限制值
        /// </summary>
        /// <param name="dSource">输出值</param>
        /// <param name="dLimit">限制值</param>
        public void k2400SetOutputAndLimit(double dSource, double dLimit)
        {
            // Passes both values to k2400 unchanged, with no checks at this level.
            k2400.SetOutputAndLimit(dSource, dLimit);
        }

        /// <summary>
        /// 输出控制
        /// </summary>
        /// <param name="bStatus">0-off 1-on</param>
        public void k2400OutputControl(bool bStatus)
        {
            // Passes bStatus straight to k2400.
            k2400.OutputControl(bStatus);
        }


        /// <summary>
        /// Puts a in the low byte and b in the high byte. For example, a=0xFF and b=0x01 give
        /// 0x01FF = 511.
        /// </summary>
        private ushort MakeWord(byte a, byte b)
        {
            return (ushort)(a | (b << 8));
        }

        /// <summary>
        /// 延时
        /// </summary>
        /// <param name="iMillSeco">毫秒</param>
        private void Delay(uint iMillSeco)
        {
            // DateTime ticks are 100 ns, so dividing by 10000 gives whole milliseconds. For
            // example, 15000 ticks count as 1 ms. Math.Abs means a backward clock change is also
            // counted as elapsed time.
            long preTimeTicks = DateTime.Now.Ticks;
            while (Math.Abs(DateTime.Now.Ticks - preTimeTicks) / 10000 < iMillSeco)
            {
                // Application.DoEvents keeps the UI responsive during the busy wait, so other
                // event handlers, including button clicks, can run before the wait ends.
                Application.DoEvents();
            }
        }


        #region 属性
        /// <summary>
        /// 获取K2400端口【只读】
        /// </summary>
        [Browsable(true)]
        public Int16 Port2400 { get { return k2400.Port; } }
        

        /// <summary>
        /// 获取连接状态【只读】
        /// 连接状态用于判断设备是否插入
        /// </summary>
        [Browsable(true)]
        public Boolean ConnectStatus { get { return this.BlnConnect; } }


        /// <summary>
        /// 获取K2400连接状态【只读】
        /// </summary>
        [Browsable(true)]
        public Boolean ConnectStatus2400 { get { return k2400.ConnectStatus; } }


        /// <summary>
        /// 获取工作状态【只读】
        /// 工作状态用于判断ADC数据采集过程中设备控制
        /// </summary>
        [Browsable(true)]
        public Boolean Busy { get { return this.BlnBusy; } }


        /// <summary>
        /// 获取或设置Language
        /// 语言
        /// 0-Chinese 1-English
        /// </summary>
        [Browsable(true)]
        public Int16 Language
        {
            set
            {
                // The field is stored before ChangeLanguage runs, so ChangeLanguage sees the new
                // value. Any value other than 0 makes the messages in this control appear in
                // English.
                ShrLanguage = value;

                ChangeLanguage();
            }
            get
            {
                return ShrLanguage;
            }
        }        
        
        /// <summary>
        /// 获取或设置DisplayModeIndex
        /// 采样显示索引
        /// 0-AD 1-Value
        /// </summary>
        [Browsable(true)]
        public Int16 DisplayMode
        {
            set
            {
                // Only 0 and 1 are accepted. For any other value a message is shown and both the
                // field and the combo box stay as they were.
                if (value == 0 || value == 1)
                {
                    ShrDisplayMode = value;

                    CboDisplayMode.SelectedIndex = ShrDisplayMode;
                }
                else
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("采样显示索引只能是0或1，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Sampling display index can only be 0 or 1, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            get
            {
                return ShrDisplayMode;
            }
        }

        /// <summary>
        /// 获取或设置采样频率
        /// 采样频率：100 ～ 250000Hz
        /// </summary>
        [Browsable(true)]
        public float SamplingFrequency
        {
            set
            {
                // Both limits are inclusive, like the check in BtnOk_Click. The text box is
                // refreshed from the stored float.
                if (value >= 100 && value <= 250000)
                {
                    FlaSampFreq = value;

                    TxtSampFreq.Text = FlaSampFreq.ToString();
                }
                else
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("采样频率范围是100~250000Hz，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Sampling frequency range is 100-250000Hz, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            get
            {
                return FlaSampFreq;
            }
        }        
        
        /// <summary>
        /// 获取或设置A信号输入
        /// 信号输入
        /// 0-Differential 1-SE
        /// </summary>
        [Browsable(true)]
        public Int16 ASignalInput
        {
            set
            {
                if (value == 0 || value == 1)
                {
                    // The value is used as the index of the radio button, so 0 checks the first
                    // button and 1 the second, as BtnOk_Click reads them.
                    OptInputModA[value].Checked = true;

                    ShrSignalInput[0] = value;
                }
                else
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("A通道信号输入索引只能是0或1，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("The signal input index of channel A can only be 0 or 1, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            get
            {
                return ShrSignalInput[0];
            }
        }

        /// <summary>
        /// 获取或设置B信号输入
        /// 信号输入
        /// 0-Differential 1-SE
        /// </summary>
        [Browsable(true)]
        public Int16 BSignalInput
        {
            get
            {
                return ShrSignalInput[1];
            }
            set
            {
                if (value == 0 || value == 1)
                {
                    // Same mapping as ASignalInput, but for channel B and ShrSignalInput[1].
                    OptInputModB[value].Checked = true;

                    ShrSignalInput[1] = value;
                }
                else
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("B通道信号输入索引只能是0或1，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("The signal input index of channel B can only be 0 or 1, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
        
        /// <summary>
        /// 获取或设置TriggerModeIndex
        /// 触发模式索引
        /// 0-Soft 1-Hard
        /// </summary>
        [Browsable(true)]
        public Int16 TriggerMode
        {
            set
            {
                if (value == 0 || value == 1)
                {
                    OptTriggerMode[value].Checked = true;

                    // The change handler is called directly with a null sender after the radio
                    // button is set, and ShrTriggerMode is assigned only after that handler
                    // returns.
                    OptTriggerMode_CheckedChanged(null, EventArgs.Empty);

                    ShrTriggerMode = value;
                }
                else
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("触发模式索引只能是0或1，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Trigger mode index can only be 0 or 1, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            get
            {
                return ShrTriggerMode;
            }
        }

        /// <summary>
        /// 获取或设置SamplingPackets
        /// 采样包数
        /// K2400(-1~5000+1),AD(0~1000)
        /// </summary>
        [Browsable(true)]
        public Int32 SamplingPacket
        {
            set
            {
                // Only positivity is checked here. There is no upper limit at this level.
                if (value > 0)
                {
                    TxtSampPacket.Text = value.ToString();

                    IntSampPacket = value;
                }
                else
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("采样包数必须大于0，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Sampling packet must be greater than 0, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            get
            {
                return IntSampPacket;
            }
        }

        /// <summary>
        /// 获取或设置IntGainA
        /// 增益列表
        /// </summary>
        [Browsable(true)]
        public byte AGain
        {
            set
            {
                // A byte can never be negative, so only the upper limit of 7 actually filters
                // values. The combo box is set before the gain slot.
                if (value >= 0 && value <= 7)
                {
                    CboGainA.SelectedIndex = value;

                    BytGainList[14] = value;
                }
                else
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("A通道增益索引只能是0-7，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("The gain index of channel A can be 0-7 only, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            get
            {
                return BytGainList[14];
            }
        }        
        
        /// <summary>
        /// 获取或设置IntGainB
        /// 增益列表
        /// </summary>
        [Browsable(true)]
        public byte BGain
        {
            set
            {
                // Works like AGain but writes slot 15, which DownParam encodes for channel B.
                if (value >= 0 && value <= 7)
                {
                    CboGainB.SelectedIndex = value;

                    BytGainList[15] = value;
                }
                else
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("B通道增益索引只能是0-7，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("The gain index of channel B can be 0-7 only, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            get
            {
                return BytGainList[15];
            }
        }
        
        /// <summary>
        /// 获取或设置ShrSignalOutput
        /// 信号输出
        /// 14-I 15-V
        /// </summary>
        [Browsable(true)]
        public Int16 SignalOutput
        {
            get
            {
                return ShrSignalOutput;
            }
            set
            {
                // 14 checks OptOutputMode[0] and 15 checks OptOutputMode[1], through value - 14,
                // matching BtnOk_Click.
                if (value == 14 || value == 15)
                {
                    if (value == 14 || value == 15)
                    {
                        OptOutputMode[value - 14].Checked = true;
                    }
                    else
                    {
                        OptOutputMode[0].Checked = true;
                    }

                    ShrSignalOutput = value;
                }
                else
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("采样通道索引只能是14或15，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Sampling channel index can only be 14 or 15, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

        }

        /// <summary>
        /// 设置校准参数的显示或隐藏
        /// 在主程序初始化的时候设置
        /// </summary>
        [Browsable(true)]
        public Boolean Calibration
        {
            set
            {
                // Write-only. Giving tabPage2 and tabPage4 the parent tabControl1 shows them, and
                // a null parent takes them out of the tab control.
                BlnCalibration = value;

                if (BlnCalibration == true)
                {
                    tabPage2.Parent = tabControl1;
                    tabPage4.Parent = tabControl1;
                }
                else
                {
                    tabPage2.Parent = null;
                    tabPage4.Parent = null;
                }
            }
        }


        /// <summary>
        /// 设置K2400标签页的显示或隐藏
        /// </summary>
        [Browsable(true)]
        public bool K2400Visible
        {
            get
            {
                return BlnK2400Visible;
            }
            set
            {
                // Shows tabPage3 by giving it the parent tabControl1 and hides it by setting its
                // parent to null. The getter returns the last value set.
                BlnK2400Visible = value;

                if (BlnK2400Visible == true)
                {
                    tabPage3.Parent = tabControl1;
                }
                else
                {
                    tabPage3.Parent = null;
                }
            }
        }

        #endregion

    }
}
