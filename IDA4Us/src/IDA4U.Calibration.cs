/*
 * Runs calibration for the two input channels and stores the results. BtnSaveDataB_Click checks
 * channel B's eight rows of zero positions and slopes in the text boxes, copies them into the B
 * fields and calls SaveParam. BtnAutoCaliA_Click drives the k2400 source through three 16-step
 * passes on channel A, averaging 50 readings per step. The first pass finds each gain's zero
 * position, the second its positive and negative voltage slopes, and the third its current slopes;
 * each result is written to A's text boxes. RestoreParam puts back the mode settings and
 * calibration tables saved at the start of a run, then calls DownParam.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using usb1603DLL;
using K2400s;
namespace IDA4Us
{
    public partial class IDA4U : UserControl
    {
        /// <summary>
        /// Nothing is stored until all eight rows pass. The first loop only checks and returns at
        /// the first bad field, so a rejected entry leaves every B field unchanged. Each message
        /// names the row by LblBGain[i], whichever of that row's six fields failed. An exception
        /// anywhere in the method is caught and dropped without a message.
        /// </summary>
        private void BtnSaveDataB_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < 8; ++i)
                {
                    // A zero position must pass both IsNumber and int.TryParse, so a decimal such
                    // as 12.5 is refused even if IsNumber accepts it. This is what lets the
                    // Convert.ToInt32 calls below parse without throwing.
                    if (!IsNumber(TxtBGainVolt0Posi[i].Text) || !int.TryParse(TxtBGainVolt0Posi[i].Text, out _))
                    {
                        // ShrLanguage 0 selects the Chinese text and any other value the English
                        // text; every message and label in this file uses the same switch.
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show(LblBGain[i].Text + "为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(LblBGain[i].Text + " is empty or non-digital, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        return;
                    }
                    if (!IsNumber(TxtBGainCurr0Posi[i].Text) || !int.TryParse(TxtBGainCurr0Posi[i].Text, out _))
                    {
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show(LblBGain[i].Text + "为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(LblBGain[i].Text + " is empty or non-digital, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        return;
                    }
                    // Negative zero positions are refused, while 0 itself is accepted.
                    if (Convert.ToInt32(TxtBGainVolt0Posi[i].Text) < 0)
                    {
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show(LblBGain[i].Text + "不能为负数，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(LblBGain[i].Text + " cannot be negative, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        return;
                    }
                    if (Convert.ToInt32(TxtBGainCurr0Posi[i].Text) < 0)
                    {
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show(LblBGain[i].Text + "不能为负数，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(LblBGain[i].Text + " cannot be negative, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        return;
                    }
                    // A slope is checked only with IsNumber, then parsed as a float. Only a value
                    // of exactly 0 is refused, so 0.0001 passes.
                    if (!IsNumber(TxtBPosiVoltSlope[i].Text))
                    {
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show(LblBGain[i].Text + "为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(LblBGain[i].Text + " is empty or non-digital, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        return;
                    }
                    if (Convert.ToSingle(TxtBPosiVoltSlope[i].Text) == 0)
                    {
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show(LblBGain[i].Text + "不能等于0，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(LblBGain[i].Text + " cannot be equal to 0, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        return;
                    }
                    if (!IsNumber(TxtBNegaVoltSlope[i].Text))
                    {
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show(LblBGain[i].Text + "为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(LblBGain[i].Text + " is empty or non-digital, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        return;
                    }
                    if (Convert.ToSingle(TxtBNegaVoltSlope[i].Text) == 0)
                    {
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show(LblBGain[i].Text + "不能等于0，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(LblBGain[i].Text + " cannot be equal to 0, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        return;
                    }
                    if (!IsNumber(TxtBPosiCurrSlope[i].Text))
                    {
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show(LblBGain[i].Text + "为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(LblBGain[i].Text + " is empty or non-digital, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        return;
                    }
                    if (Convert.ToSingle(TxtBPosiCurrSlope[i].Text) == 0)
                    {
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show(LblBGain[i].Text + "不能等于0，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(LblBGain[i].Text + " cannot be equal to 0, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        return;
                    }
                    if (!IsNumber(TxtBNegaCurrSlope[i].Text))
                    {
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show(LblBGain[i].Text + "为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(LblBGain[i].Text + " is empty or non-digital, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        return;
                    }
                    if (Convert.ToSingle(TxtBNegaCurrSlope[i].Text) == 0)
                    {
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show(LblBGain[i].Text + "不能等于0，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(LblBGain[i].Text + " cannot be equal to 0, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        return;
                    }
                }
                // Second pass: every row is now known to be valid, so the text is parsed again
                // into the six B tables before SaveParam runs.
                for (int i = 0; i < 8; ++i)
                {
                    IntBGainVolt0Posi[i] = Convert.ToInt32(TxtBGainVolt0Posi[i].Text);
                    IntBGainCurr0Posi[i] = Convert.ToInt32(TxtBGainCurr0Posi[i].Text);
                    FlaBPosiVoltSlope[i] = Convert.ToSingle(TxtBPosiVoltSlope[i].Text);
                    FlaBNegaVoltSlope[i] = Convert.ToSingle(TxtBNegaVoltSlope[i].Text);
                    FlaBPosiCurrSlope[i] = Convert.ToSingle(TxtBPosiCurrSlope[i].Text);
                    FlaBNegaCurrSlope[i] = Convert.ToSingle(TxtBNegaCurrSlope[i].Text);
                }
                // The success message appears only if SaveParam returns without throwing;
                // otherwise the catch below ends the method silently.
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
        /// Runs the channel A calibration against the k2400 source. The passes must stay in this
        /// order, because the slope passes subtract the zero positions found in the first pass.
        /// Every exit (a refused start excepted) stops sampling, calls RestoreParam, switches the
        /// source output off and re-enables the button: on cancel, on an exception, or on
        /// completion.
        /// </summary>
        private void BtnAutoCaliA_Click(object sender, EventArgs e)
        {
            short i, k;
            short OldSignalOutput = 0, OldSignalInput = 0;
            short OldDisplayMode = 0, OldTriggerMode = 1;
            byte oBytAGain = 0, oBytBGain = 0;
            // Voltage references in volts, indexed by step. Entries 0–7 are the positive points
            // for gains 0–7, roughly halving from one gain to the next. Entries 8–15 are the same
            // magnitudes negated for the same gains.
            double[] dbReference = new double[16] { 3.6, 1.8, 0.9, 0.45, 0.225, 0.1125, 0.0565, 0.0285,
                                                   -3.6, -1.8, -0.9, -0.45, -0.225, -0.1125, -0.0565, -0.0285 };//电压参考，单位:V
            double[] dbCurrentLimit = new double[16] { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };//源端电流设置范围，单位：A
            // Current references in amps, laid out like dbReference. Each value is 1e-5 times its
            // voltage counterpart; for example, 3.6 V pairs with 0.000036 A.
            double[] dbRefer = new double[16] { 0.000036, 0.000018, 0.000009, 0.0000045, 0.00000225, 0.000001125, 0.000000565, 0.000000285,
                                                -0.000036, -0.000018, -0.000009, -0.0000045, -0.00000225, -0.000001125, -0.000000565, -0.000000285 };//电流参考，单位:A
            double[] dbVoltLimit = new double[16] { 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4 };//源端电压设置范围限制，单位：V

            double dbAverage;
            // Only the first 50 slots are used, one per averaged reading.
            double[] dbDataArray = new double[100];
            // These six locals hold channel A's calibration as it stood before the run, so
            // RestoreParam can put it back.
            int[] intGainVolt0Posi = new int[8];
            int[] intGainCurr0Posi = new int[8];
            float[] fPosiVoltSlope = new float[8];
            float[] fNegaVoltSlope = new float[8];
            float[] fPosiCurrSlope = new float[8];
            float[] fNegaCurrSlope = new float[8];

            try
            {
                // Calibration will not start while BlnBusy is set.
                if (BlnBusy)
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("正在采集中，请结束后再重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Collecting, please try again after the end!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }
                // The source must already be connected; otherwise the method returns before
                // anything is changed.
                if (!k2400.ConnectStatus)
                {
                    if (ShrLanguage == 0)
                    {
                        MessageBox.Show("Keithley2400未连接，请连接后再重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Keithley2400 not connected, please connect and try again!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return;
                }

                // The modal box blocks until OK, so the operator can wire the source to channel A
                // before any output is switched on.
                if (ShrLanguage == 0)
                {
                    MessageBox.Show("请连接到通道A后，点击确定。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Please connect to channel A and click OK.", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                BtnAutoCaliA.Enabled = false;
                // BlnCurrCali is the run flag. It is set here and checked before each step and
                // each reading, and the run stops as soon as it reads false. It can be cleared,
                // for example, by a handler that runs during Application.DoEvents.
                BlnCurrCali = true;
                //保存原内容
                OldSignalOutput = ShrSignalOutput;    //信号输出
                // Only channel A's input (index 0) and gain entries 14 and 15 are saved, because
                // those are the only input and gain entries this method changes.
                OldSignalInput = ShrSignalInput[0];   //信号输入
                oBytAGain = BytGainList[14];  //电压/电流增益
                oBytBGain = BytGainList[15];  //电压增益
                OldDisplayMode = ShrDisplayMode;
                OldTriggerMode = ShrTriggerMode;
                // These fixed settings apply to every step of the run. RestoreParam later puts
                // back the saved ones.
                ShrDisplayMode = 0;
                ShrSignalOutput = 14;
                ShrTriggerMode = 1;
                BytGainList[15] = 0;
                // While the run lasts, A's live tables and text boxes hold zero offsets and unit
                // slopes. The previous values are kept in the locals so a cancel or an error can
                // restore them.
                for (i = 0; i < 8; ++i)
                {
                    intGainVolt0Posi[i] = IntAGainVolt0Posi[i];
                    IntAGainVolt0Posi[i] = 0;
                    TxtAGainVolt0Posi[i].Text = "0";
                    intGainCurr0Posi[i] = IntAGainCurr0Posi[i];
                    IntAGainCurr0Posi[i] = 0;
                    TxtAGainCurr0Posi[i].Text = "0";
                    fPosiVoltSlope[i] = FlaAPosiVoltSlope[i];
                    fNegaVoltSlope[i] = FlaANegaVoltSlope[i];
                    fPosiCurrSlope[i] = FlaAPosiCurrSlope[i];
                    fNegaCurrSlope[i] = FlaANegaCurrSlope[i];
                    TxtAPosiVoltSlope[i].Text = "1";
                    TxtANegaVoltSlope[i].Text = "1";
                    TxtAPosiCurrSlope[i].Text = "1";
                    TxtANegaCurrSlope[i].Text = "1";
                    FlaAPosiVoltSlope[i] = 1;
                    FlaANegaVoltSlope[i] = 1;
                    FlaAPosiCurrSlope[i] = 1;
                    FlaANegaCurrSlope[i] = 1;
                }
                // Pass 1: the source outputs zero at every step. Steps 0–7 measure each gain's
                // zero position in voltage mode (input 0); steps 8–15 do the same in current mode
                // (input 1).
                for (i = 0; i < 16; ++i)
                {
                    // The step index picks both the mode and the gain: step i uses gain i below 8,
                    // and gain i−8 from 8 on.
                    if (i < 8)
                    {
                        k2400.SetSignalSource(0);   //电压源
                        k2400.SetOutputAndLimit(0, 1);    //源电压为0，限制电流为1A
                        k2400.OutputControl(true);
                        ShrSignalInput[0] = 0;
                        BytGainList[14] = Convert.ToByte(i);
                    }
                    else if (i >= 8)
                    {
                        k2400.SetSignalSource(1);   //电流源
                        k2400.SetOutputAndLimit(0, 1);    //源电流为0，限制电压为1V
                        k2400.OutputControl(true);
                        ShrSignalInput[0] = 1;
                        BytGainList[14] = Convert.ToByte(i - 8);
                    }

                    // Cancel check before the step touches the sampler; the restore passes true,
                    // so the text boxes show the old calibration again.
                    if (BlnCurrCali == false)
                    {
                        StopSample();
                        RestoreParam(OldSignalOutput, OldSignalInput, oBytAGain, oBytBGain, OldDisplayMode, OldTriggerMode, intGainVolt0Posi, intGainCurr0Posi, fPosiVoltSlope,
                            fNegaVoltSlope, fPosiCurrSlope, fNegaCurrSlope, "A", true);
                        k2400.OutputControl(false);
                        BtnAutoCaliA.Enabled = true;
                        return;
                    }

                    // In all three passes, each step changes the gain and input first and then
                    // calls DownParam twice and StartSample, in that order, before any reading is
                    // taken.
                    DownParam();
                    DownParam();
                    StartSample();

                    if (i < 8)
                    {
                        if (ShrLanguage == 0)
                        {
                            LblAInfo.Text = "开始计算电压模式下，" + LblAGain[i].Text + "的0V位置";
                        }
                        else
                        {
                            LblAInfo.Text = "Start calculating the 0V position of " + LblAGain[i].Text + " in voltage mode";
                        }
                        // StrInfo always receives both the Chinese (0) and English (1) text,
                        // whatever the language setting, while LblAInfo shows just one.
                        StrInfo[0] = "开始计算电压模式下，" + LblAGain[i].Text + "的0V位置";
                        StrInfo[1] = "Start calculating the 0V position of " + LblAGain[i].Text + " in voltage mode";
                    }
                    else
                    {
                        if (ShrLanguage == 0)
                        {
                            LblAInfo.Text = "开始计算电流模式下，" + LblAGain[i - 8].Text + "的0A位置";
                        }
                        else
                        {
                            LblAInfo.Text = "Start calculating the 0A position of " + LblAGain[i - 8].Text + " in current mode";
                        }
                        StrInfo[0] = "开始计算电流模式下，" + LblAGain[i - 8].Text + "的0A位置";
                        StrInfo[1] = "Start calculating the 0A position of " + LblAGain[i - 8].Text + " in current mode";
                    }
                    dbAverage = 0;
                    // Fifty readings are summed, and Application.DoEvents after each one keeps the
                    // form responsive and lets a cancel take effect before the next reading.
                    for (k = 0; k < 50; ++k)
                    {
                        if (BlnCurrCali == false)
                        {
                            StopSample();
                            RestoreParam(OldSignalOutput, OldSignalInput, oBytAGain, oBytBGain, OldDisplayMode, OldTriggerMode, intGainVolt0Posi, intGainCurr0Posi, fPosiVoltSlope,
                                fNegaVoltSlope, fPosiCurrSlope, fNegaCurrSlope, "A", true);
                            k2400.OutputControl(false);
                            BtnAutoCaliA.Enabled = true;
                            return;
                        }
                        ReadOneData(ref dbDataArray[k]);
                        dbAverage = dbAverage + dbDataArray[k];
                        Application.DoEvents();

                    }
                    // For example, readings summing to 100,050 average 2001.0.
                    dbAverage = dbAverage / 50;
                    if (i <= 7)
                    {
                        // Convert.ToInt32 rounds to the nearest integer with ties to even, so an
                        // average of 2000.5 is stored as 2000 and 2001.5 as 2002.
                        IntAGainVolt0Posi[i] = Convert.ToInt32(dbAverage);
                        TxtAGainVolt0Posi[i].Text = IntAGainVolt0Posi[i].ToString();
                    }
                    else
                    {
                        IntAGainCurr0Posi[i - 8] = Convert.ToInt32(dbAverage);
                        TxtAGainCurr0Posi[i - 8].Text = IntAGainCurr0Posi[i - 8].ToString();
                    }

                }

                // Pass 2: a voltage source is set to dbReference[i] with a 1 A limit. Steps 0–7
                // give the positive slope of gains 0–7, and steps 8–15 the negative slope of the
                // same gains.
                for (i = 0; i < 16; ++i)
                {
                    k2400.SetSignalSource(0);
                    k2400.SetOutputAndLimit(dbReference[i], dbCurrentLimit[i]);    //源电压为参考电压，限制电流为1A
                    k2400.OutputControl(true);
                    ShrSignalInput[0] = 0;
                    // ShrSignalInput[0] is 0 here and in every step of this pass, so all voltage
                    // slopes are read in voltage mode.
                    if (i < 8)
                    {
                        BytGainList[14] = Convert.ToByte(i);
                        if (ShrLanguage == 0)
                        {
                            LblAInfo.Text = "开始计算" + LblAGain[i].Text + "正电压斜率";
                        }
                        else
                        {
                            LblAInfo.Text = "Start calculating the positive voltage slope of " + LblAGain[i].Text;
                        }
                        StrInfo[0] = "开始计算" + LblAGain[i].Text + "正电压斜率";
                        StrInfo[1] = "Start calculating the positive voltage slope of " + LblAGain[i].Text;
                    }
                    else
                    {
                        BytGainList[14] = Convert.ToByte(i - 8);
                        if (ShrLanguage == 0)
                        {
                            LblAInfo.Text = "开始计算" + LblAGain[i - 8].Text + "负电压斜率";
                        }
                        else
                        {
                            LblAInfo.Text = "Start calculating the negative voltage slope of " + LblAGain[i - 8].Text;
                        }
                        StrInfo[0] = "开始计算" + LblAGain[i - 8].Text + "负电压斜率";
                        StrInfo[1] = "Start calculating the negative voltage slope of " + LblAGain[i - 8].Text;
                    }
                    DownParam();
                    DownParam();
                    StartSample();
                    dbAverage = 0;
                    for (k = 0; k < 50; ++k)
                    {
                        if (BlnCurrCali == false)
                        {
                            StopSample();
                            RestoreParam(OldSignalOutput, OldSignalInput, oBytAGain, oBytBGain, OldDisplayMode, OldTriggerMode, intGainVolt0Posi, intGainCurr0Posi, fPosiVoltSlope,
                                fNegaVoltSlope, fPosiCurrSlope, fNegaCurrSlope, "A", true);
                            k2400.OutputControl(false);
                            BtnAutoCaliA.Enabled = true;
                            return;
                        }
                        ReadOneData(ref dbDataArray[k]);
                        dbAverage = dbAverage + dbDataArray[k];
                        Application.DoEvents();
                    }
                    dbAverage = dbAverage / 50;
                    if (i < 8)
                    {
                        // The slope is counts per volt above the zero position. For example, with
                        // an average of 20,000, a zero of 2,000 and a reference of 3.6 V: (20000 −
                        // 2000) / 3.6 = 5000.
                        FlaAPosiVoltSlope[i] = Convert.ToSingle((dbAverage - IntAGainVolt0Posi[i]) / dbReference[i]);
                        TxtAPosiVoltSlope[i].Text = FlaAPosiVoltSlope[i].ToString("0.######");
                        // The raw average is kept in FlaAPosiVolt. RestoreParam does not touch
                        // this array, so it keeps the new value whichever way the run ends.
                        FlaAPosiVolt[i] = Convert.ToSingle(dbAverage);
                    }
                    else
                    {
                        // The negative step reuses the zero position of gain i−8 and divides by a
                        // negative reference. For example, an average of −1,600 with a zero of 200
                        // at −1.8 V gives (−1600 − 200) / −1.8 = 1000, a positive slope.
                        FlaANegaVoltSlope[i - 8] = Convert.ToSingle((dbAverage - IntAGainVolt0Posi[i - 8]) / dbReference[i]);
                        TxtANegaVoltSlope[i - 8].Text = FlaANegaVoltSlope[i - 8].ToString("0.######");
                        FlaANegaVolt[i - 8] = Convert.ToSingle(dbAverage);
                    }
                }

                // Pass 3: a current source is set to dbRefer[i] with a 4 V limit and input 1. The
                // steps map to gains and signs as in pass 2.
                for (i = 0; i < 16; ++i)
                {
                    k2400.SetSignalSource(1);
                    k2400.SetOutputAndLimit(dbRefer[i], dbVoltLimit[i]);    //源电流为参考电流，限制电压为4V
                    k2400.OutputControl(true);
                    ShrSignalInput[0] = 1;
                    if (i < 8)
                    {
                        BytGainList[14] = Convert.ToByte(i);
                        if (ShrLanguage == 0)
                        {
                            LblAInfo.Text = "开始计算" + LblAGain[i].Text + "正电流斜率";
                        }
                        else
                        {
                            LblAInfo.Text = "Start calculating the positive current slope of " + LblAGain[i].Text;
                        }
                        StrInfo[0] = "开始计算" + LblAGain[i].Text + "正电流斜率";
                        StrInfo[1] = "Start calculating the positive current slope of " + LblAGain[i].Text;
                    }
                    else
                    {
                        BytGainList[14] = Convert.ToByte(i - 8);
                        if (ShrLanguage == 0)
                        {
                            LblAInfo.Text = "开始计算" + LblAGain[i - 8].Text + "负电流斜率";
                        }
                        else
                        {
                            LblAInfo.Text = "Start calculating the negative current slope of " + LblAGain[i - 8].Text;
                        }
                        StrInfo[0] = "开始计算" + LblAGain[i - 8].Text + "负电流斜率";
                        StrInfo[1] = "Start calculating the negative current slope of " + LblAGain[i - 8].Text;
                    }
                    DownParam();
                    DownParam();
                    StartSample();
                    dbAverage = 0;
                    for (k = 0; k < 50; ++k)
                    {
                        if (BlnCurrCali == false)
                        {
                            StopSample();
                            RestoreParam(OldSignalOutput, OldSignalInput, oBytAGain, oBytBGain, OldDisplayMode, OldTriggerMode, intGainVolt0Posi, intGainCurr0Posi, fPosiVoltSlope,
                                fNegaVoltSlope, fPosiCurrSlope, fNegaCurrSlope, "A", true);
                            k2400.OutputControl(false);
                            BtnAutoCaliA.Enabled = true;
                            return;
                        }
                        ReadOneData(ref dbDataArray[k]);
                        dbAverage = dbAverage + dbDataArray[k];
                        Application.DoEvents();
                    }
                    dbAverage = dbAverage / 50;
                    if (i < 8)
                    {
                        // The reference is converted to microamps, so the slope is counts per µA.
                        // For example, with 0.000036 A (36 µA), an average of 38,000 and a zero of
                        // 2,000: 36000 / 36 = 1000.
                        FlaAPosiCurrSlope[i] = Convert.ToSingle((dbAverage - IntAGainCurr0Posi[i]) / (dbRefer[i] * Math.Pow(10, 6)));
                        TxtAPosiCurrSlope[i].Text = FlaAPosiCurrSlope[i].ToString("0.######");
                        FlaAPosiCurr[i] = Convert.ToSingle(dbAverage);
                    }
                    else
                    {
                        FlaANegaCurrSlope[i - 8] = Convert.ToSingle((dbAverage - IntAGainCurr0Posi[i - 8]) / (dbRefer[i] * Math.Pow(10, 6)));
                        TxtANegaCurrSlope[i - 8].Text = FlaANegaCurrSlope[i - 8].ToString("0.######");
                        FlaANegaCurr[i - 8] = Convert.ToSingle(dbAverage);
                    }
                }
                // Completion path: the source output is turned off only after sampling has stopped
                // and the settings have been restored.
                StopSample();
                // With false, the saved old tables go back into A's fields, but the text boxes
                // keep the new results. The new calibration therefore takes effect only when those
                // text boxes are read back, as the save handler above does for channel B.
                RestoreParam(OldSignalOutput, OldSignalInput, oBytAGain, oBytBGain, OldDisplayMode, OldTriggerMode, intGainVolt0Posi, intGainCurr0Posi, fPosiVoltSlope,
    fNegaVoltSlope, fPosiCurrSlope, fNegaCurrSlope, "A", false);
                k2400.OutputControl(false);
                BtnAutoCaliA.Enabled = true;
                if (ShrLanguage == 0)
                {
                    LblAInfo.Text = "通道A校准完成";
                }
                else
                {
                    LblAInfo.Text = "Channel A calibration completed";
                }
                StrInfo[0] = "通道A校准完成";
                StrInfo[1] = "Channel A calibration completed";
            }
            catch (Exception)
            {
                // Any exception during the run ends here. The restore uses true, so both the
                // fields and the text boxes return to the pre-run calibration.
                StopSample();
                RestoreParam(OldSignalOutput, OldSignalInput, oBytAGain, oBytBGain, OldDisplayMode, OldTriggerMode, intGainVolt0Posi, intGainCurr0Posi, fPosiVoltSlope,
                    fNegaVoltSlope, fPosiCurrSlope, fNegaCurrSlope, "A", true);
                k2400.OutputControl(false);
                BtnAutoCaliA.Enabled = true;
                if (ShrLanguage == 0)
                {
                    LblAInfo.Text = "通道A校准已强制退出";
                }
                else
                {
                    LblAInfo.Text = "Channel A calibration has been forced out";
                }
                StrInfo[0] = "通道A校准已强制退出";
                StrInfo[1] = "Channel A calibration has been forced out";
            }
        }


        /// <summary>
        /// Puts back the display, output and trigger modes, both gain-list entries (14 and 15) and
        /// one channel's input setting and calibration tables, then calls DownParam. Each array
        /// argument must hold at least 8 elements. With bChange true the channel's text boxes are
        /// refreshed from the restored values; with false they keep whatever they showed.
        /// </summary>
        private void RestoreParam(short sSignalOutput, short sSignalInput, byte bAGainList, byte bBGainList,
                                  short SDisplayMode, short sTriggerMode, int[] iGainVolt0Posi, int[] iGainCurr0Posi, float[] fPosiVoltSlope,
                                  float[] fNegaVoltSlope, float[] fPosiCurrSlope, float[] fNegaCurrSlope, string sChannel, bool bChange)
        {
            short i;
            ShrSignalOutput = sSignalOutput;
            ShrDisplayMode = SDisplayMode;
            ShrTriggerMode = sTriggerMode;
            BytGainList[14] = bAGainList;
            BytGainList[15] = bBGainList;
            // Any channel string other than "A" restores input slot 1 and the B tables.
            if (sChannel == "A")
            {
                ShrSignalInput[0] = sSignalInput;
            }
            else
            {
                ShrSignalInput[1] = sSignalInput;
            }

            if (sChannel == "A")
            {
                for (i = 0; i < 8; ++i)
                {
                    IntAGainVolt0Posi[i] = iGainVolt0Posi[i];
                    IntAGainCurr0Posi[i] = iGainCurr0Posi[i];
                    FlaAPosiVoltSlope[i] = fPosiVoltSlope[i];
                    FlaANegaVoltSlope[i] = fNegaVoltSlope[i];
                    FlaAPosiCurrSlope[i] = fPosiCurrSlope[i];
                    FlaANegaCurrSlope[i] = fNegaCurrSlope[i];
                    if (bChange)
                    {
                        // On an int, the format "0.#######" prints just the integer, so 2000 shows
                        // as "2000".
                        TxtAGainVolt0Posi[i].Text = IntAGainVolt0Posi[i].ToString("0.#######");
                        TxtAGainCurr0Posi[i].Text = IntAGainCurr0Posi[i].ToString("0.#######");
                        TxtAPosiVoltSlope[i].Text = FlaAPosiVoltSlope[i].ToString("0.#######");
                        TxtANegaVoltSlope[i].Text = FlaANegaVoltSlope[i].ToString("0.#######");
                        TxtAPosiCurrSlope[i].Text = FlaAPosiCurrSlope[i].ToString("0.#######");
                        TxtANegaCurrSlope[i].Text = FlaANegaCurrSlope[i].ToString("0.#######");
                    }
                }
            }
            else
            {
                for (i = 0; i < 8; ++i)
                {
                    IntBGainVolt0Posi[i] = iGainVolt0Posi[i];
                    IntBGainCurr0Posi[i] = iGainCurr0Posi[i];
                    FlaBPosiVoltSlope[i] = fPosiVoltSlope[i];
                    FlaBNegaVoltSlope[i] = fNegaVoltSlope[i];
                    FlaBPosiCurrSlope[i] = fPosiCurrSlope[i];
                    FlaBNegaCurrSlope[i] = fNegaCurrSlope[i];
                    if (bChange)
                    {
                        TxtBGainVolt0Posi[i].Text = IntBGainVolt0Posi[i].ToString("0.#######");
                        TxtBGainCurr0Posi[i].Text = IntBGainCurr0Posi[i].ToString("0.#######");
                        TxtBPosiVoltSlope[i].Text = FlaBPosiVoltSlope[i].ToString("0.#######");
                        TxtBNegaVoltSlope[i].Text = FlaBNegaVoltSlope[i].ToString("0.#######");
                        TxtBPosiCurrSlope[i].Text = FlaBPosiCurrSlope[i].ToString("0.#######");
                        TxtBNegaCurrSlope[i].Text = FlaBNegaCurrSlope[i].ToString("0.#######");
                    }
                }
            }
            // DownParam runs last, after every setting and table has been restored.
            DownParam();
        }
    }
}
