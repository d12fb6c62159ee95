/*
 * A Windows Forms control that drives a two-channel acquisition card through XCDotNETAPI_usb1603
 * and runs its calibration. The constructor opens device 0, groups the designer controls into
 * per-gain arrays indexed 0 to 7 for gains 1 to 128, then loads and shows the stored parameters.
 * StartSample, ReadOneData and StopSample form the measuring path: ReadOneData averages blocks
 * from ReadAllData while sampling runs. The auto-calibration handler for channel B drives the
 * k2400 source through zero, voltage and current reference points, averages readings at each
 * point, and writes offsets and slopes into the shared fields and text boxes. The BlnCurrCali flag
 * lets the stop buttons abort that run between readings.
 */
using System;
using System.Windows.Forms;
using usb1603DLL;

namespace IDA4Us
{
    public partial class IDA4U : UserControl
    {
        /// <summary>
        /// Starts at -1, the same value the constructor compares OpenDevice's result against, so a
        /// handle that was never opened reads as not connected.
        /// </summary>
        private IntPtr g_hDevice = new IntPtr(-1);      //设备句柄
        private Boolean BlnConnect;                     //设备连接状态
        private Boolean BlnBusy;                        //采集状态
        /// <summary>
        /// Set true when auto-calibration starts; the calibration loops poll it before each reading
        /// and abort when a stop button has cleared it.
        /// </summary>
        private Boolean BlnCurrCali;                    //校准进行中
        private Boolean BlnCalibration;
        private Boolean BlnK2400Visible;

        private Int16 ShrLanguage;                      //语言：0表示简体中文，1表示英文
        private float FlaSampFreq;                      //采样频率
        private Int16 ShrStabilizationTime;             //稳定时间 ms
        private Int32 IntSampPacket;                    //采样包数
        private Int16[] ShrSignalInput = new Int16[2];  //信号输入 0-电压 1-电流
        /// <summary>
        /// Indexes 0 to 7 of a gain byte map to gains 1, 2, 4 … 128, which is the same order the
        /// calibration arrays use.
        /// </summary>
        private byte[] BytGainList = new byte[16];      //增益列表 [14]-A [15]-B
        private Int16 ShrTriggerMode;                   //触发方式
        /// <summary>
        /// The calibration for channel B sets this to 15 and saves the old value so it can be put
        /// back.
        /// </summary>
        private Int16 ShrSignalOutput;                  //采样通道 14-A 15-B
        private float[] FlaDcOutput = new float[2];     //直流输出
        private Int16 ShrDisplayMode;                   //显示模式
        private Int16 ShrTrigOutpVolt;                  //触发输出电压

        //校准参数
        private Int32[] IntAGainVolt0Posi = new Int32[8];
        /// <summary>
        /// Each calibration array has one slot per gain index 0 to 7. The Gain…0Posi arrays hold
        /// the integer reading taken at zero input. The slope arrays hold reading change per volt,
        /// or per microamp for the current slopes. Channel A and channel B each have separate
        /// positive and negative slopes.
        /// </summary>
        private Int32[] IntAGainCurr0Posi = new Int32[8];
        private Int32[] IntBGainVolt0Posi = new Int32[8];
        private Int32[] IntBGainCurr0Posi = new Int32[8];
        private float[] FlaAPosiVoltSlope = new float[8];
        private float[] FlaANegaVoltSlope = new float[8];
        private float[] FlaAPosiCurrSlope = new float[8];
        private float[] FlaANegaCurrSlope = new float[8];
        private float[] FlaBPosiVoltSlope = new float[8];
        private float[] FlaBNegaVoltSlope = new float[8];
        private float[] FlaBPosiCurrSlope = new float[8];
        private float[] FlaBNegaCurrSlope = new float[8];
        //校准时的平均值
        private float[] FlaAPosiVolt = new float[8];
        /// <summary>
        /// Raw averaged readings taken at each reference point during calibration, kept with the
        /// slopes derived from them. Positive entries use the positive references and negative
        /// entries use the negative ones.
        /// </summary>
        private float[] FlaANegaVolt = new float[8];
        private float[] FlaAPosiCurr = new float[8];
        private float[] FlaANegaCurr = new float[8];
        private float[] FlaBPosiVolt = new float[8];
        private float[] FlaBNegaVolt = new float[8];
        private float[] FlaBPosiCurr = new float[8];
        private float[] FlaBNegaCurr = new float[8];
        /// <summary>
        /// Each progress message is written in both languages whatever ShrLanguage is set to: [2]
        /// takes the Chinese text and [3] the English text for channel B.
        /// </summary>
        private String[] StrInfo = new String[4];       //校准进度 [0]/[1]-A [2]/[3]-B

        //参数设置的各个单元
        private RadioButton[] OptInputModA = new RadioButton[2];
        private RadioButton[] OptInputModB = new RadioButton[2];
        private RadioButton[] OptTriggerMode = new RadioButton[2];
        private RadioButton[] OptOutputMode = new RadioButton[2];
        /// <summary>
        /// Filled in the constructor in gain order 1 to 128, so slot i of every text box and label
        /// array refers to the same gain as slot i of the matching calibration field.
        /// </summary>
        private TextBox[] TxtAGainVolt0Posi, TxtAGainCurr0Posi, TxtBGainVolt0Posi, TxtBGainCurr0Posi;
        private TextBox[] TxtAPosiVoltSlope, TxtANegaVoltSlope, TxtAPosiCurrSlope, TxtANegaCurrSlope;
        private TextBox[] TxtBPosiVoltSlope, TxtBNegaVoltSlope, TxtBPosiCurrSlope, TxtBNegaCurrSlope;
        private Label[] LblAGain, LblBGain;

        /// <summary>
        /// Only after InitializeComponent has created the designer controls can they be collected
        /// into the arrays below.
        /// </summary>
        public IDA4U()
        {
            InitializeComponent();

            // Slot 0 is the voltage choice and slot 1 the current choice, matching the 0-voltage /
            // 1-current coding of ShrSignalInput.
            OptInputModA[0] = OptInputModAVolt;
            OptInputModA[1] = OptInputModACurr;
            OptInputModB[0] = OptInputModBVolt;
            OptInputModB[1] = OptInputModBCurr;
            // 0 is the card's hardware trigger and 1 its free-running (command) mode, as SetADMode takes them.
            OptTriggerMode[0] = OptTriggerModeSignal;
            OptTriggerMode[1] = OptTriggerModeComm;
            OptOutputMode[0] = OptOutputModeA;
            OptOutputMode[1] = OptOutputModeB;

            // Gain order 1, 2, 4 … 128.
            TxtAGainVolt0Posi = new TextBox[] { TxtAGain1Volt0Posi, TxtAGain2Volt0Posi, TxtAGain4Volt0Posi, TxtAGain8Volt0Posi, TxtAGain16Volt0Posi, TxtAGain32Volt0Posi, TxtAGain64Volt0Posi, TxtAGain128Volt0Posi };
            TxtAGainCurr0Posi = new TextBox[] { TxtAGain1Curr0Posi, TxtAGain2Curr0Posi, TxtAGain4Curr0Posi, TxtAGain8Curr0Posi, TxtAGain16Curr0Posi, TxtAGain32Curr0Posi, TxtAGain64Curr0Posi, TxtAGain128Curr0Posi };
            TxtBGainVolt0Posi = new TextBox[] { TxtBGain1Volt0Posi, TxtBGain2Volt0Posi, TxtBGain4Volt0Posi, TxtBGain8Volt0Posi, TxtBGain16Volt0Posi, TxtBGain32Volt0Posi, TxtBGain64Volt0Posi, TxtBGain128Volt0Posi };
            TxtBGainCurr0Posi = new TextBox[] { TxtBGain1Curr0Posi, TxtBGain2Curr0Posi, TxtBGain4Curr0Posi, TxtBGain8Curr0Posi, TxtBGain16Curr0Posi, TxtBGain32Curr0Posi, TxtBGain64Curr0Posi, TxtBGain128Curr0Posi };
            TxtAPosiVoltSlope = new TextBox[] { TxtA1PosiVoltSlope, TxtA2PosiVoltSlope, TxtA4PosiVoltSlope, TxtA8PosiVoltSlope, TxtA16PosiVoltSlope, TxtA32PosiVoltSlope, TxtA64PosiVoltSlope, TxtA128PosiVoltSlope };
            TxtANegaVoltSlope = new TextBox[] { TxtA1NegaVoltSlope, TxtA2NegaVoltSlope, TxtA4NegaVoltSlope, TxtA8NegaVoltSlope, TxtA16NegaVoltSlope, TxtA32NegaVoltSlope, TxtA64NegaVoltSlope, TxtA128NegaVoltSlope };
            TxtAPosiCurrSlope = new TextBox[] { TxtA1PosiCurrSlope, TxtA2PosiCurrSlope, TxtA4PosiCurrSlope, TxtA8PosiCurrSlope, TxtA16PosiCurrSlope, TxtA32PosiCurrSlope, TxtA64PosiCurrSlope, TxtA128PosiCurrSlope };
            TxtANegaCurrSlope = new TextBox[] { TxtA1NegaCurrSlope, TxtA2NegaCurrSlope, TxtA4NegaCurrSlope, TxtA8NegaCurrSlope, TxtA16NegaCurrSlope, TxtA32NegaCurrSlope, TxtA64NegaCurrSlope, TxtA128NegaCurrSlope };
            TxtBPosiVoltSlope = new TextBox[] { TxtB1PosiVoltSlope, TxtB2PosiVoltSlope, TxtB4PosiVoltSlope, TxtB8PosiVoltSlope, TxtB16PosiVoltSlope, TxtB32PosiVoltSlope, TxtB64PosiVoltSlope, TxtB128PosiVoltSlope };
            TxtBNegaVoltSlope = new TextBox[] { TxtB1NegaVoltSlope, TxtB2NegaVoltSlope, TxtB4NegaVoltSlope, TxtB8NegaVoltSlope, TxtB16NegaVoltSlope, TxtB32NegaVoltSlope, TxtB64NegaVoltSlope, TxtB128NegaVoltSlope };
            TxtBPosiCurrSlope = new TextBox[] { TxtB1PosiCurrSlope, TxtB2PosiCurrSlope, TxtB4PosiCurrSlope, TxtB8PosiCurrSlope, TxtB16PosiCurrSlope, TxtB32PosiCurrSlope, TxtB64PosiCurrSlope, TxtB128PosiCurrSlope };
            TxtBNegaCurrSlope = new TextBox[] { TxtB1NegaCurrSlope, TxtB2NegaCurrSlope, TxtB4NegaCurrSlope, TxtB8NegaCurrSlope, TxtB16NegaCurrSlope, TxtB32NegaCurrSlope, TxtB64NegaCurrSlope, TxtB128NegaCurrSlope };
            LblAGain = new Label[] { LblAGain1Volt0Posi, LblAGain2Volt0Posi, LblAGain4Volt0Posi, LblAGain8Volt0Posi, LblAGain16Volt0Posi, LblAGain32Volt0Posi, LblAGain64Volt0Posi, LblAGain128Volt0Posi };
            LblBGain = new Label[] { LblBGain1Volt0Posi, LblBGain2Volt0Posi, LblBGain4Volt0Posi, LblBGain8Volt0Posi, LblBGain16Volt0Posi, LblBGain32Volt0Posi, LblBGain64Volt0Posi, LblBGain128Volt0Posi };

            //打开设备，读取并显示参数
            g_hDevice = XCDotNETAPI_usb1603.OpenDevice(0);
            // OpenDevice reports failure as a handle of -1, so any other handle counts as
            // connected.
            BlnConnect = g_hDevice != new IntPtr(-1);
            // LoadParam runs before ShowParam, and both run even when the device failed to open.
            LoadParam();
            ShowParam();
        }

        /// <summary>
        /// 启动连续采样
        /// </summary>
        public void StartSample()
        {
            // The FIFO is cleared before ADStart, so data left over from an earlier run is
            // discarded before new sampling begins.
            XCDotNETAPI_usb1603.ClearFIFO(g_hDevice);
            XCDotNETAPI_usb1603.ADStart(g_hDevice);
            BlnBusy = true;
        }

        /// <summary>
        /// 停止采样
        /// </summary>
        public void StopSample()
        {
            // Clearing BlnBusy allows calibration to start again, because BtnAutoCaliB_Click
            // refuses to run while the flag is set.
            XCDotNETAPI_usb1603.ADStop(g_hDevice);
            BlnBusy = false;
        }

        /// <summary>
        /// 读一个数据：IntSampPacket个采样的平均值（AD值或电压/电流，同ReadAllData）
        /// </summary>
        /// <returns>1：成功  -1：失败</returns>
        public Int16 ReadOneData(ref double dData)
        {
            // ReadAllData fills a 1024-value block each call, and blocks are read until
            // IntSampPacket samples have been added. For example, IntSampPacket 2500 reads three
            // blocks, using 1024 + 1024 + 452 values, and divides the sum by 2500. The rest of the
            // last block is dropped.
            double[] dSampData = new double[1024];
            double dSum = 0;
            Int32 i, iCount = 0;
            while (iCount < IntSampPacket)
            {
                // If any block read fails, the method returns -1 at once and dData keeps its
                // previous value.
                if (ReadAllData(ref dSampData) != 1)
                {
                    return -1;
                }
                // Both bounds are needed: i stops at the end of a block, and iCount stops partway
                // through the last block once enough samples are summed.
                for (i = 0; i < 1024 && iCount < IntSampPacket; i++, iCount++)
                {
                    dSum += dSampData[i];
                }
            }
            dData = dSum / IntSampPacket;
            return 1;
        }

        private void OptTriggerMode_CheckedChanged(object sender, EventArgs e)
        {
            // The trigger output level belongs to the external signal trigger (its row sits under that choice).
            TxtTrigOutpVolt.Enabled = OptTriggerMode[0].Checked;
        }

        /// <summary>
        /// Either stop button clears the same flag, so either one ends whichever calibration loop
        /// is polling it.
        /// </summary>
        private void BtnStopCaliA_Click(object sender, EventArgs e)
        {
            BlnCurrCali = false;
        }

        private void BtnStopCaliB_Click(object sender, EventArgs e)
        {
            BlnCurrCali = false;
        }

        /// <summary>
        /// Every text box for all eight gains is checked before any field is written. The first bad
        /// entry shows a message naming that gain's label and returns, which leaves every stored
        /// parameter unchanged.
        /// </summary>
        private void BtnSaveDataA_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < 8; ++i)
                {
                    // Zero-position entries must pass IsNumber and also parse as an int, because
                    // they are stored as Int32 values below.
                    if (!IsNumber(TxtAGainVolt0Posi[i].Text) || !int.TryParse(TxtAGainVolt0Posi[i].Text, out _))
                    {
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show(LblAGain[i].Text + "为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(LblAGain[i].Text + " is empty or non-digital, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        return;
                    }
                    if (!IsNumber(TxtAGainCurr0Posi[i].Text) || !int.TryParse(TxtAGainCurr0Posi[i].Text, out _))
                    {
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show(LblAGain[i].Text + "为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(LblAGain[i].Text + " is empty or non-digital, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        return;
                    }
                    // Zero positions of exactly 0 are accepted; only negative values are refused.
                    if (Convert.ToInt32(TxtAGainVolt0Posi[i].Text) < 0)
                    {
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show(LblAGain[i].Text + "不能为负数，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(LblAGain[i].Text + " cannot be negative, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        return;
                    }
                    if (Convert.ToInt32(TxtAGainCurr0Posi[i].Text) < 0)
                    {
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show(LblAGain[i].Text + "不能为负数，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(LblAGain[i].Text + " cannot be negative, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        return;
                    }
                    // Slope entries only need IsNumber and may be fractional. A value of 0 is
                    // refused by the check that follows.
                    if (!IsNumber(TxtAPosiVoltSlope[i].Text))
                    {
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show(LblAGain[i].Text + "为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(LblAGain[i].Text + " is empty or non-digital, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        return;
                    }
                    if (Convert.ToSingle(TxtAPosiVoltSlope[i].Text) == 0)
                    {
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show(LblAGain[i].Text + "不能等于0，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(LblAGain[i].Text + " cannot be equal to 0, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        return;
                    }
                    if (!IsNumber(TxtANegaVoltSlope[i].Text))
                    {
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show(LblAGain[i].Text + "为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(LblAGain[i].Text + " is empty or non-digital, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        return;
                    }
                    if (Convert.ToSingle(TxtANegaVoltSlope[i].Text) == 0)
                    {
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show(LblAGain[i].Text + "不能等于0，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(LblAGain[i].Text + " cannot be equal to 0, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        return;
                    }
                    if (!IsNumber(TxtAPosiCurrSlope[i].Text))
                    {
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show(LblAGain[i].Text + "为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(LblAGain[i].Text + " is empty or non-digital, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        return;
                    }
                    if (Convert.ToSingle(TxtAPosiCurrSlope[i].Text) == 0)
                    {
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show(LblAGain[i].Text + "不能等于0，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(LblAGain[i].Text + " cannot be equal to 0, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        return;
                    }
                    if (!IsNumber(TxtANegaCurrSlope[i].Text))
                    {
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show(LblAGain[i].Text + "为空或非数字，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(LblAGain[i].Text + " is empty or non-digital, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        return;
                    }
                    if (Convert.ToSingle(TxtANegaCurrSlope[i].Text) == 0)
                    {
                        if (ShrLanguage == 0)
                        {
                            MessageBox.Show(LblAGain[i].Text + "不能等于0，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(LblAGain[i].Text + " cannot be equal to 0, please modify!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        return;
                    }
                }
                // Only reached once all 48 entries are valid, so the channel A fields are replaced
                // together.
                for (int i = 0; i < 8; ++i)
                {
                    IntAGainVolt0Posi[i] = Convert.ToInt32(TxtAGainVolt0Posi[i].Text);
                    IntAGainCurr0Posi[i] = Convert.ToInt32(TxtAGainCurr0Posi[i].Text);
                    FlaAPosiVoltSlope[i] = Convert.ToSingle(TxtAPosiVoltSlope[i].Text);
                    FlaANegaVoltSlope[i] = Convert.ToSingle(TxtANegaVoltSlope[i].Text);
                    FlaAPosiCurrSlope[i] = Convert.ToSingle(TxtAPosiCurrSlope[i].Text);
                    FlaANegaCurrSlope[i] = Convert.ToSingle(TxtANegaCurrSlope[i].Text);
                }
                // SaveParam is called after the fields are updated, so it sees the values just
                // typed in.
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
        /// Calibrates channel B in three passes over 16 steps each: zero positions for gains 0 to 7
        /// in voltage mode and then in current mode, then voltage slopes at positive and then
        /// negative references, then current slopes the same way. Every exit path stops sampling,
        /// calls RestoreParam, turns the k2400 output off and enables the button again.
        /// </summary>
        private void BtnAutoCaliB_Click(object sender, EventArgs e)
        {
            short i, k;
            short OldSignalOutput = 0, OldSignalInput = 0;
            short OldDisplayMode = 0, OldTriggerMode = 1;
            byte oBytAGain = 0, oBytBGain = 0;
            // Index i and i+8 share gain index i. Each positive reference halves as the gain
            // doubles, from 3.6 V at gain 1 down to gain 128, and the second half gives the
            // negative references.
            double[] dbReference = new double[16] { 3.6, 1.8, 0.9, 0.45, 0.225, 0.1125, 0.0565, 0.0285,
                                                   -3.6, -1.8, -0.9, -0.45, -0.225, -0.1125, -0.0565, -0.0285 };//电压参考，单位:V
            double[] dbCurrentLimit = new double[16] { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };//源端电流设置范围，单位：A
            // The current references are the voltage references scaled by 10^-5. They are
            // converted to microamps when the slopes are computed, so 0.000036 A counts as 36.
            double[] dbRefer = new double[16] { 0.000036, 0.000018, 0.000009, 0.0000045, 0.00000225, 0.000001125, 0.000000565, 0.000000285,
                                                -0.000036, -0.000018, -0.000009, -0.0000045, -0.00000225, -0.000001125, -0.000000565, -0.000000285 };//电流参考，单位:A
            double[] dbVoltLimit = new double[16] { 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4 };//源端电压设置范围限制，单位：V

            double dbAverage;
            double[] dbDataArray = new double[100];
            int[] intGainVolt0Posi = new int[8];
            int[] intGainCurr0Posi = new int[8];
            float[] fPosiVoltSlope = new float[8];
            float[] fNegaVoltSlope = new float[8];
            float[] fPosiCurrSlope = new float[8];
            float[] fNegaCurrSlope = new float[8];

            try
            {
                // This refuses to run while StartSample's BlnBusy is set, so a running acquisition
                // is not taken over by the calibration.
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
                // A connected k2400 is required, since every calibration step sets its source and
                // output.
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

                // The modal prompt blocks until the user confirms the wiring to channel B.
                if (ShrLanguage == 0)
                {
                    MessageBox.Show("请连接到通道B后，点击确定。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Please connect to channel B and click OK.", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Disabling the button prevents a second calibration from starting while DoEvents
                // below keeps the form responsive.
                BtnAutoCaliB.Enabled = false;
                BlnCurrCali = true;
                // The current output, input mode, both gain bytes, display mode and trigger mode
                // are saved here; every exit passes them to RestoreParam.
                OldSignalOutput = ShrSignalOutput;    //信号输出
                OldSignalInput = ShrSignalInput[1];   //信号输入
                oBytAGain = BytGainList[14];  //电压/电流增益
                oBytBGain = BytGainList[15];  //电压增益
                OldDisplayMode = ShrDisplayMode;
                OldTriggerMode = ShrTriggerMode;
                // Calibration runs with display mode 0, output channel 15 (B), trigger mode 1 and
                // gain byte 14 cleared.
                ShrDisplayMode = 0;
                ShrSignalOutput = 15;
                ShrTriggerMode = 1;
                BytGainList[14] = 0;
                // The stored channel B offsets and slopes are copied into the local arrays and
                // then reset to 0 and 1 in both the fields and the text boxes. The copies are what
                // RestoreParam receives, so an aborted run can hand back the previous calibration.
                for (i = 0; i < 8; ++i)
                {
                    intGainVolt0Posi[i] = IntBGainVolt0Posi[i];
                    IntBGainVolt0Posi[i] = 0;
                    TxtBGainVolt0Posi[i].Text = "0";
                    intGainCurr0Posi[i] = IntBGainCurr0Posi[i];
                    IntBGainCurr0Posi[i] = 0;
                    TxtBGainCurr0Posi[i].Text = "0";
                    fPosiVoltSlope[i] = FlaBPosiVoltSlope[i];
                    fNegaVoltSlope[i] = FlaBNegaVoltSlope[i];
                    fPosiCurrSlope[i] = FlaBPosiCurrSlope[i];
                    fNegaCurrSlope[i] = FlaBNegaCurrSlope[i];
                    TxtBPosiVoltSlope[i].Text = "1";
                    TxtBNegaVoltSlope[i].Text = "1";
                    TxtBPosiCurrSlope[i].Text = "1";
                    TxtBNegaCurrSlope[i].Text = "1";
                    FlaBPosiVoltSlope[i] = 1;
                    FlaBNegaVoltSlope[i] = 1;
                    FlaBPosiCurrSlope[i] = 1;
                    FlaBNegaCurrSlope[i] = 1;
                }
                // First pass: the k2400 source is set to 0, in voltage mode for i below 8 and
                // current mode from 8, and the resulting readings become the zero positions.
                for (i = 0; i < 16; ++i)
                {
                    // For i 0 to 7 the gain byte is i with voltage input. For i 8 to 15 it is i-8
                    // with current input, so each of the eight gains gets both zero points.
                    if (i < 8)
                    {
                        k2400.SetSignalSource(0);   //电压源
                        k2400.SetOutputAndLimit(0, 1);    //源电压为0，限制电流为1A
                        k2400.OutputControl(true);
                        ShrSignalInput[1] = 0;
                        BytGainList[15] = Convert.ToByte(i);
                    }
                    else if (i >= 8)
                    {
                        k2400.SetSignalSource(1);   //电流源
                        k2400.SetOutputAndLimit(0, 1);    //源电流为0，限制电压为1V
                        k2400.OutputControl(true);
                        ShrSignalInput[1] = 1;
                        BytGainList[15] = Convert.ToByte(i - 8);
                    }

                    // The abort check sits before the new settings are sent, so a stop pressed
                    // during the previous step leaves no new step started.
                    if (BlnCurrCali == false)
                    {
                        StopSample();
                        RestoreParam(OldSignalOutput, OldSignalInput, oBytAGain, oBytBGain, OldDisplayMode, OldTriggerMode, intGainVolt0Posi, intGainCurr0Posi, fPosiVoltSlope,
                            fNegaVoltSlope, fPosiCurrSlope, fNegaCurrSlope, "B", true);
                        k2400.OutputControl(false);
                        BtnAutoCaliB.Enabled = true;
                        return;
                    }

                    // The new input mode and gain are sent through DownParam, twice, before
                    // sampling restarts for this step.
                    DownParam();
                    DownParam();
                    StartSample();

                    // The progress text goes to LblBInfo in the current language, and both
                    // languages go to StrInfo[2] and [3].
                    if (i < 8)
                    {
                        if (ShrLanguage == 0)
                        {
                            LblBInfo.Text = "开始计算电压模式下，" + LblBGain[i].Text + "的0V位置";
                        }
                        else
                        {
                            LblBInfo.Text = "Start calculating the 0V position of " + LblBGain[i].Text + " in voltage mode";
                        }
                        StrInfo[2] = "开始计算电压模式下，" + LblBGain[i].Text + "的0V位置";
                        StrInfo[3] = "Start calculating the 0V position of " + LblBGain[i].Text + " in voltage mode";
                    }
                    else
                    {
                        if (ShrLanguage == 0)
                        {
                            LblBInfo.Text = "开始计算电流模式下，" + LblBGain[i - 8].Text + "的0A位置";
                        }
                        else
                        {
                            LblBInfo.Text = "Start calculating the 0A position of " + LblBGain[i - 8].Text + " in current mode";
                        }
                        StrInfo[2] = "开始计算电流模式下，" + LblBGain[i - 8].Text + "的0A位置";
                        StrInfo[3] = "Start calculating the 0A position of " + LblBGain[i - 8].Text + " in current mode";
                    }
                    dbAverage = 0;
                    // Fifty ReadOneData results are averaged, and each of those is itself an
                    // average of IntSampPacket samples. Each reading's success code is not
                    // checked.
                    for (k = 0; k < 50; ++k)
                    {
                        if (BlnCurrCali == false)
                        {
                            StopSample();
                            RestoreParam(OldSignalOutput, OldSignalInput, oBytAGain, oBytBGain, OldDisplayMode, OldTriggerMode, intGainVolt0Posi, intGainCurr0Posi, fPosiVoltSlope,
                                fNegaVoltSlope, fPosiCurrSlope, fNegaCurrSlope, "B", true);
                            k2400.OutputControl(false);
                            BtnAutoCaliB.Enabled = true;
                            return;
                        }
                        ReadOneData(ref dbDataArray[k]);
                        dbAverage = dbAverage + dbDataArray[k];
                        // DoEvents lets the form process button clicks between readings, and that
                        // is how a stop button can clear BlnCurrCali in the middle of this loop.
                        Application.DoEvents();

                    }
                    // Convert.ToInt32 rounds the average to the nearest integer, and halves go to
                    // the even value. For example, 100.5 becomes 100 and 101.5 becomes 102.
                    dbAverage = dbAverage / 50;
                    if (i <= 7)
                    {
                        // Only whole-number zero positions are stored, matching the int check the
                        // save handler applies to the same text boxes.
                        IntBGainVolt0Posi[i] = Convert.ToInt32(dbAverage);
                        TxtBGainVolt0Posi[i].Text = IntBGainVolt0Posi[i].ToString();
                    }
                    else
                    {
                        IntBGainCurr0Posi[i - 8] = Convert.ToInt32(dbAverage);
                        TxtBGainCurr0Posi[i - 8].Text = IntBGainCurr0Posi[i - 8].ToString();
                    }

                }

                // Second pass: the k2400 always sources voltage here, with the channel in voltage
                // input. Steps 0 to 7 use the positive references and steps 8 to 15 the negative
                // ones on gain i-8.
                for (i = 0; i < 16; ++i)
                {
                    k2400.SetSignalSource(0);
                    k2400.SetOutputAndLimit(dbReference[i], dbCurrentLimit[i]);    //源电压为参考电压，限制电流为1A
                    k2400.OutputControl(true);
                    ShrSignalInput[1] = 0;
                    if (i < 8)
                    {
                        BytGainList[15] = Convert.ToByte(i);
                        if (ShrLanguage == 0)
                        {
                            LblBInfo.Text = "开始计算" + LblBGain[i].Text + "正电压斜率";
                        }
                        else
                        {
                            LblBInfo.Text = "Start calculating the positive voltage slope of " + LblBGain[i].Text;
                        }
                        StrInfo[2] = "开始计算" + LblBGain[i].Text + "正电压斜率";
                        StrInfo[3] = "Start calculating the positive voltage slope of " + LblBGain[i].Text;
                    }
                    else
                    {
                        BytGainList[15] = Convert.ToByte(i - 8);
                        if (ShrLanguage == 0)
                        {
                            LblBInfo.Text = "开始计算" + LblBGain[i - 8].Text + "负电压斜率";
                        }
                        else
                        {
                            LblBInfo.Text = "Start calculating the negative voltage slope of " + LblBGain[i - 8].Text;
                        }
                        StrInfo[2] = "开始计算" + LblBGain[i - 8].Text + "负电压斜率";
                        StrInfo[3] = "Start calculating the negative voltage slope of " + LblBGain[i - 8].Text;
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
                                fNegaVoltSlope, fPosiCurrSlope, fNegaCurrSlope, "B", true);
                            k2400.OutputControl(false);
                            BtnAutoCaliB.Enabled = true;
                            return;
                        }
                        ReadOneData(ref dbDataArray[k]);
                        dbAverage = dbAverage + dbDataArray[k];
                        Application.DoEvents();
                    }
                    dbAverage = dbAverage / 50;
                    if (i < 8)
                    {
                        // The slope is reading change per volt measured from the zero position.
                        // For example, a zero position of 100 and an average of 7300 at 3.6 V give
                        // (7300 - 100) / 3.6 = 2000.
                        FlaBPosiVoltSlope[i] = Convert.ToSingle((dbAverage - IntBGainVolt0Posi[i]) / dbReference[i]);
                        TxtBPosiVoltSlope[i].Text = FlaBPosiVoltSlope[i].ToString("0.######");
                        FlaBPosiVolt[i] = Convert.ToSingle(dbAverage);
                    }
                    else
                    {
                        // The divisor is a negative reference, so a reading below the zero
                        // position still gives a positive slope. For example, (-7100 - 100) / -3.6
                        // = 2000.
                        FlaBNegaVoltSlope[i - 8] = Convert.ToSingle((dbAverage - IntBGainVolt0Posi[i - 8]) / dbReference[i]);
                        TxtBNegaVoltSlope[i - 8].Text = FlaBNegaVoltSlope[i - 8].ToString("0.######");
                        FlaBNegaVolt[i - 8] = Convert.ToSingle(dbAverage);
                    }
                }

                // Third pass mirrors the voltage pass, with the k2400 sourcing current and the
                // channel in current input mode, using the current zero positions from the first
                // pass.
                for (i = 0; i < 16; ++i)
                {
                    k2400.SetSignalSource(1);
                    k2400.SetOutputAndLimit(dbRefer[i], dbVoltLimit[i]);    //源电流为参考电流，限制电压为4V
                    k2400.OutputControl(true);
                    ShrSignalInput[1] = 1;
                    if (i < 8)
                    {
                        BytGainList[15] = Convert.ToByte(i);
                        if (ShrLanguage == 0)
                        {
                            LblBInfo.Text = "开始计算" + LblBGain[i].Text + "正电流斜率";
                        }
                        else
                        {
                            LblBInfo.Text = "Start calculating the positive current slope of " + LblBGain[i].Text;
                        }
                        StrInfo[2] = "开始计算" + LblBGain[i].Text + "正电流斜率";
                        StrInfo[3] = "Start calculating the positive current slope of " + LblBGain[i].Text;
                    }
                    else
                    {
                        BytGainList[15] = Convert.ToByte(i - 8);
                        if (ShrLanguage == 0)
                        {
                            LblBInfo.Text = "开始计算" + LblBGain[i - 8].Text + "负电流斜率";
                        }
                        else
                        {
                            LblBInfo.Text = "Start calculating the negative current slope of " + LblBGain[i - 8].Text;
                        }
                        StrInfo[2] = "开始计算" + LblBGain[i - 8].Text + "负电流斜率";
                        StrInfo[3] = "Start calculating the negative current slope of " + LblBGain[i - 8].Text;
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
                                fNegaVoltSlope, fPosiCurrSlope, fNegaCurrSlope, "B", true);
                            k2400.OutputControl(false);
                            BtnAutoCaliB.Enabled = true;
                            return;
                        }
                        ReadOneData(ref dbDataArray[k]);
                        dbAverage = dbAverage + dbDataArray[k];
                        Application.DoEvents();
                    }
                    dbAverage = dbAverage / 50;
                    if (i < 8)
                    {
                        // The reference is multiplied by 10^6 so the slope is per microamp. For
                        // example, a zero position of 100 and an average of 3700 at 0.000036 A
                        // give 3600 / 36 = 100.
                        FlaBPosiCurrSlope[i] = Convert.ToSingle((dbAverage - IntBGainCurr0Posi[i]) / (dbRefer[i] * Math.Pow(10, 6)));
                        TxtBPosiCurrSlope[i].Text = FlaBPosiCurrSlope[i].ToString("0.######");
                        FlaBPosiCurr[i] = Convert.ToSingle(dbAverage);
                    }
                    else
                    {
                        FlaBNegaCurrSlope[i - 8] = Convert.ToSingle((dbAverage - IntBGainCurr0Posi[i - 8]) / (dbRefer[i] * Math.Pow(10, 6)));
                        TxtBNegaCurrSlope[i - 8].Text = FlaBNegaCurrSlope[i - 8].ToString("0.######");
                        FlaBNegaCurr[i - 8] = Convert.ToSingle(dbAverage);
                    }
                }
                // The success path passes false as RestoreParam's last argument, while every abort
                // and the exception handler pass true. The new slopes and offsets have already
                // been written to the fields and text boxes.
                StopSample();
                RestoreParam(OldSignalOutput, OldSignalInput, oBytAGain, oBytBGain, OldDisplayMode, OldTriggerMode, intGainVolt0Posi, intGainCurr0Posi, fPosiVoltSlope,
    fNegaVoltSlope, fPosiCurrSlope, fNegaCurrSlope, "B", false);
                k2400.OutputControl(false);
                BtnAutoCaliB.Enabled = true;
                if (ShrLanguage == 0)
                {
                    LblBInfo.Text = "通道B校准完成";
                }
                else
                {
                    LblBInfo.Text = "Channel B calibration completed";
                }
                StrInfo[2] = "通道B校准完成";
                StrInfo[3] = "Channel B calibration completed";
            }
            catch (Exception)
            {
                // Any exception in the run ends up here. The same restore sequence runs as for a
                // stop request, and the progress text reports a forced exit.
                StopSample();
                RestoreParam(OldSignalOutput, OldSignalInput, oBytAGain, oBytBGain, OldDisplayMode, OldTriggerMode, intGainVolt0Posi, intGainCurr0Posi, fPosiVoltSlope,
                    fNegaVoltSlope, fPosiCurrSlope, fNegaCurrSlope, "B", true);
                k2400.OutputControl(false);
                BtnAutoCaliB.Enabled = true;
                if (ShrLanguage == 0)
                {
                    LblBInfo.Text = "通道B校准已强制退出";
                }
                else
                {
                    LblBInfo.Text = "Channel B calibration has been forced out";
                }
                StrInfo[2] = "通道B校准已强制退出";
                StrInfo[3] = "Channel B calibration has been forced out";
            }
        }
    }
}
