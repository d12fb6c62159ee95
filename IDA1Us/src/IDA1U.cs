/*
 * Windows Forms user control that configures and reads a two-channel data collector over one
 * static serial port shared by all instances. ConnectPort opens the port and sends "q"; if the
 * reply is exactly "OK\r", ReadParam fetches the settings into the fields and ShowParam copies
 * them into the controls. Every exchange follows the same order: clear StrReceiver, send with
 * SendCommand, then call Delay. Delay pumps the message loop until the DataReceived handler sets
 * BlnReadCom or the time runs out, leaving the reply in StrReceiver. BtnOk_Click validates the
 * controls, copies them into the fields, and calls WriteParam, which sends them and reconnects.
 * Sampling sends "I" and decodes the 7-bit byte groups that come back.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
namespace IDA1Us
{
    public partial class IDA1U : UserControl
    {
        /// <summary>
        /// Becomes true only after the "q" handshake returns exactly "OK\r". A failed handshake or
        /// ClosePort clears it, and each public command path checks it before touching the port.
        /// </summary>
        private bool BlnConnect; //true表示连接成功；否则表示为连接成功
        /// <summary>
        /// Static, so every instance of the control shares one port. The first constructor creates
        /// it, and later instances use the same SerialPort.
        /// </summary>
        private static SerialPort IDA1Port; //串口通讯对象，公共的
        
        /// <summary>
        /// Holds the most recent reply text read by the DataReceived handler. Each exchange empties
        /// it before sending, so a reply left over from an earlier command is not decoded as the
        /// new one.
        /// </summary>
        private string StrReceiver; //数据采集器，向DSP发送的命令

        /// <summary>
        /// Set just before a command is sent and cleared after its wait ends. Inside this class it
        /// is read only by the Busy property; no call is blocked by it.
        /// </summary>
        private bool BlnBusy; //表示DSP是否处于忙的状态
        /// <summary>
        /// Written by the DataReceived handler, which SerialPort raises on a thread-pool thread,
        /// and polled by Delay on the UI thread. Delay clears it when it starts and again when it
        /// ends the wait early.
        /// </summary>
        private bool BlnReadCom; //读一次串口缓冲区中的数据

        /// <summary>
        /// Stored only after a successful handshake, so DelayAndOpen reconnects to the last port
        /// that answered.
        /// </summary>
        private short ShrPort; //串口号
        /// <summary>
        /// True when the first line of the "a" reply is exactly "1"; any other first line sets it
        /// to false.
        /// </summary>
        private bool BlnParaSetStatus; //参数设置状态

        /// <summary>
        /// Number of integrations per sample. CheckData accepts 1 to 32 from the combo box, and the
        /// value is sent unchanged as the second A1 line.
        /// </summary>
        private short ShrIntegral; //积分次数
        /// <summary>
        /// Kept in the units shown on screen. ReadParam multiplies the device's count by 5 to get
        /// it, and WriteEROM divides by 5 again; for example, a device count of 200 is shown as
        /// 1000.
        /// </summary>
        private long LngDelayTime; //采样稳定时间, 5us为单位
        /// <summary>
        /// Index into OptBateFrq: 0 = off, 1 = 60 Hz, 2 = 50 Hz.
        /// </summary>
        private short ShrWorkFreq; //工频抑制方式
        /// <summary>
        /// Index into OptTriggerMode: 0 = command trigger, 1 = external signal.
        /// </summary>
        private short ShrTriggerMode; //触发方式
        /// <summary>
        /// Sent as the third digit of the mode string. BtnOk_Click always sets it to 1.
        /// </summary>
        private short ShrReturnChannel; //通道返回方式
        /// <summary>
        /// Element 0 is channel A and element 1 is channel B. In each, 0 selects voltage and 1
        /// selects current.
        /// </summary>
        private short[] ShrSignalInput = new short[2]; //输入模式
        /// <summary>
        /// Index into OptOutputMode: 0 = A only, 1 = B only, 2 = A then B, 3 = B then A. Sampling
        /// uses the same code to decide how many reply bytes to decode and in what order.
        /// </summary>
        private short ShrSignalOutput; //输出模式
        /// <summary>
        /// Volts in 0..10 for channel I (element 0) and channel II (element 1). The device
        /// exchanges a raw count in 0..4095 instead.
        /// </summary>
        private double[] DblDcOutput = new double[2]; //直流输出
        /// <summary>
        /// The actual gain, 1..256. The device exchanges the base-2 exponent, so ReadParam raises 2
        /// to that power and WriteGain takes the log.
        /// </summary>
        private short[] ShrGain = new short[2]; //增益值

        /// <summary>
        /// Defaults to 0, so messages appear in Chinese until Language is set.
        /// </summary>
        private short ShrLanguage; //语言：0表示简体中文，1表示英文

        //IDA1采样器参数设置的各个单元
        private System.Windows.Forms.RadioButton[] OptBateFrq = new System.Windows.Forms.RadioButton[3]; //工频抑制
        /// <summary>
        /// Like OptBateFrq, these arrays are filled in the constructor so that a numeric code
        /// stored in a field can check its radio button by index, and the checked index can be read
        /// back as a code.
        /// </summary>
        private System.Windows.Forms.RadioButton[] OptTriggerMode = new System.Windows.Forms.RadioButton[2]; //触发方式
        private System.Windows.Forms.RadioButton[] OptInputModA = new System.Windows.Forms.RadioButton[2]; //输入A模式
        private System.Windows.Forms.RadioButton[] OptInputModB = new System.Windows.Forms.RadioButton[2]; //输入B模式
        private System.Windows.Forms.RadioButton[] OptOutputMode = new System.Windows.Forms.RadioButton[4]; //通道选择

        /// <summary>
        /// InitializeComponent must run first, because the arrays copy designer fields that are
        /// null before it runs. Only the first instance ever creates the shared SerialPort.
        /// </summary>
        public IDA1U()
        {
            //调用自动生成的代码       
            this.InitializeComponent();

            //调用自定义功能对象
            this.OptBateFrq[0] = this.OptBateFrqClose;
            // Indexes follow the left-to-right order of the buttons on screen. The codes read from
            // and written to the device use the same numbering, so 1 means 60 Hz and 2 means 50
            // Hz.
            this.OptBateFrq[1] = this.OptBateFrq60Hz;
            this.OptBateFrq[2] = this.OptBateFrq50Hz;

            this.OptTriggerMode[0] = this.OptTriggerModeComm;
            this.OptTriggerMode[1] = this.OptTriggerModeSignal;

            this.OptInputModA[0] = this.OptInputModAVolt;
            this.OptInputModA[1] = this.OptInputModACurr;

            this.OptInputModB[0] = this.OptInputModBVolt;
            this.OptInputModB[1] = this.OptInputModBCurr;

            // The index equals the ShrSignalOutput code that Sampling decodes.
            this.OptOutputMode[0] = this.OptOutputModeA;
            this.OptOutputMode[1] = this.OptOutputModeB;
            this.OptOutputMode[2] = this.OptOutputModeAB;
            this.OptOutputMode[3] = this.OptOutputModeBA;

            //初始化只有通过构造函数才能完成的全局变量
            if (IDA1Port == null) IDA1Port = new SerialPort(); //串口通信
        }

        /// <summary>
        /// ClosePort clears only this instance's BlnConnect. Other instances keep their own flag
        /// even though the shared port is now closed.
        /// </summary>
        ~IDA1U()
        { 
            // The port is shared: only an instance that holds the connection closes it.
            if (BlnConnect) ClosePort();
        }

        //打开串口
        //保存串口号、波特率、数据位、停止位、校验位、接收字符门槛
        //接收中断事件、控制信号
        //向数据采集器发送命令“q”，如返回OK，则连接成功，再读取其参数
        public void ConnectPort(short sPort)
        {
            // Any exception, such as a port name that does not exist or a port already in use, is
            // swallowed here. The caller then sees the outcome only through ConnectStatus, and the
            // failure message box appears only when the port opened but the handshake reply did
            // not match.
            try //在使用try…catch时，例如要调用一个方法
            {   //但发现调用这个方法时，有可能出异常
                // Closing first allows ConnectPort to be called again with a different port
                // number, since SerialPort refuses to change PortName while the port is open.
                if (IDA1Port.IsOpen) IDA1Port.Close();
                //0、串口号
                IDA1Port.PortName = "COM" + sPort.ToString();

                //1、波特率：9600bps 
                IDA1Port.BaudRate = 9600;
                //2、数据位：8
                IDA1Port.DataBits = 8;
                //3、停止位：1位
                IDA1Port.StopBits = StopBits.One;
                //4、校验位：无
                IDA1Port.Parity = Parity.None;
                //5、通讯设备的输入接收缓冲区的大小
                IDA1Port.ReadBufferSize = 2048;
                //6、通讯设备的输出发送缓冲区的大小
                IDA1Port.WriteBufferSize = 1024;
                //7、启用数据终端准备好 (DTR) 信号，以在初始化期间予以发送
                IDA1Port.DtrEnable = true;
                //8、选择一种握手协议以用于控制串行端口之间数据的交换 //无
                IDA1Port.Handshake = Handshake.None;
                //9、接收字符门槛，连续接收一个字符，则触发接收中断事件
                if (Type.GetType("Mono.Runtime") == null) IDA1Port.ReceivedBytesThreshold = 1; // Mono does not implement it
                //10、确认是否启用请求发送 (RTS) 信号，以在初始化期间予以发送
                IDA1Port.RtsEnable = false;
                //11、接收中断事件
                IDA1Port.DataReceived -= new SerialDataReceivedEventHandler(IDA1Port_DataReceived);
                // Removing the handler before adding it keeps exactly one subscription for this
                // instance, even though ConnectPort runs again on every DelayAndOpen. Removing a
                // handler that is not attached has no effect.
                IDA1Port.DataReceived += new SerialDataReceivedEventHandler(IDA1Port_DataReceived);

                //串口打开，并检验其折返值
                IDA1Port.Open();
                if (IDA1Port.IsOpen)
                {
                    //向数据采集器发送命令“q”，检验连接
                    this.StrReceiver = "";
                    // The handshake follows the usual exchange order: StrReceiver was just
                    // cleared, the command is sent, and Delay waits for the reply.
                    BlnBusy = true;
                    this.SendCommand("q\r");

                    // Waits up to 5000 ms. The handler ends the wait early as soon as it sees
                    // exactly "OK\r".
                    this.Delay(5000);
                    BlnBusy = false;
                    // The comparison is exact, so "OK\r" with any extra leading characters counts
                    // as a failed connection.
                    if (this.StrReceiver == "OK\r")
                    {
                        BlnConnect = true;
                        // ReadParam runs only after ShrPort is stored, so a reconnect from
                        // DelayAndOpen reuses this port.
                        this.ShrPort = sPort;
                        //读取参数
                        this.ReadParam();
                    }
                    else
                    { 
                        BlnConnect = false;
                        // Every message in this class picks Chinese when ShrLanguage is 0 and
                        // English for any other value.
                        if (ShrLanguage == 0)
                            MessageBox.Show("7IDA1数据采集器连接失败，请重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        else MessageBox.Show("7IDA1 data collector connection failed, please try again!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch(Exception)
            {
            }
        }

        //关闭串口
        public void ClosePort()
        {
            // BlnConnect is cleared only when the port was open; if the port is already closed,
            // the flag keeps its value.
            if (IDA1Port.IsOpen)
            {
                IDA1Port.Close();
                BlnConnect = false;
            }
        }

        //设置并保存采样器参数，由以下函数组成：
        //1、WriteEROM() /2、WriteGain（）/ 3、WriteDcOutput()
        public short WriteParam()
        {
            // Stops at the first step that returns -1, so later steps are skipped while earlier
            // ones stay applied. After all three succeed, DelayAndOpen reconnects, which re-reads
            // the parameters, so the fields and controls end up showing what the device reports.
            if(WriteEROM()==-1) return -1;
            if(WriteGain()==-1) return -1;
            if(WriteDcOutput()==-1) return -1;
            DelayAndOpen();
            return 1;
        }

        //发送“I”命令，执行采样后读取3个或6个字节的数据（每个通道3个字节）
        public short Sampling(ref long lDataA, ref long lDataB)
        {
            // Six slots hold at most two channels of three bytes each.
            long[] lData = new long[6];
            try
            {
                if (!BlnConnect)
                {
                    if (ShrLanguage == 0)
                        MessageBox.Show("7IDA1数据采集器未连接，请连接后重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else MessageBox.Show("7IDA1 data collector is not connected, please try again after connecting!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return -1;
                }
                // Clears the reply before sending "I" and waits up to 10000 ms for the answer.
                this.StrReceiver = "";
                BlnBusy = true;
                this.SendCommand("I\r");
                this.Delay(10000); 
                BlnBusy = false;
                // A reply shorter than 7 characters triggers one more "I" exchange, and the second
                // reply replaces the first; there is no third try.
                if (this.StrReceiver.Length < 7)
                {
                    this.StrReceiver = "";
                    BlnBusy = true;
                    this.SendCommand("I\r");
                    this.Delay(10000); 
                    BlnBusy = false;
                }
                // ASCII GetBytes turns each character back into one byte. Any character above 127
                // becomes '?', that is 63.
                System.Text.Encoding ec = System.Text.Encoding.ASCII;
                byte[] byteReceive = ec.GetBytes(this.StrReceiver);
                long lData0,lData3;
                short i;

                // Mode 0 decodes only the first three bytes into lDataA and leaves lDataB as the
                // caller passed it.
                if (ShrSignalOutput == 0)
                {
                    for (i = 0; i < 3; i++)
                        lData[i] = byteReceive[i];
                    // Each byte carries a 7-bit group, least significant first. Bytes 127, 127, 3
                    // give 127 + 16256 + 49152 = 65535, which is above 32767 and so becomes -1.
                    // Bytes 1, 2, 0 give 257, which is kept as is.
                    lDataA = lData[0] + lData[1] * 128 + lData[2]*16384;
                    if (lDataA > 32767) lDataA = lDataA - 65536;
                }//只有A
                else if (ShrSignalOutput == 1)
                {
                    // Mode 1 decodes the same three bytes, this time into lDataB, and leaves
                    // lDataA untouched.
                    for (i = 0; i < 3; i++)
                        lData[i] = byteReceive[i];
                    lDataB = lData[0] + lData[1] * 128 + lData[2] * 16384;
                    if (lDataB > 32767) lDataB = lDataB - 65536;
                }//只有B
                else 
                {
                    // Two-channel modes decode bytes 0..2 as the first value and bytes 3..5 as the
                    // second. Mode 2 gives the first value to A, and mode 3 gives it to B.
                    for (i = 0; i < 6; i++)
                        lData[i] = byteReceive[i];
                    lData0 = lData[0] + lData[1] * 128 + lData[2] * 16384;
                    if (lData0 > 32767) lData0 = lData0 - 65536;
                    lData3 = lData[3] + lData[4] * 128 + lData[5] * 16384;
                    if (lData3> 32767) lData3 = lData3 - 65536;
                    if (ShrSignalOutput == 2)
                    {
                        lDataA = lData0;
                        lDataB = lData3;
                    }//先A后B
                    else if (ShrSignalOutput == 3)
                    {
                        lDataA = lData3;
                        lDataB = lData0;
                    }//先B后A
                }

                return 1;
            }
            catch(Exception)
            {
                // If the reply has fewer bytes than the loop reads, indexing throws before any ref
                // is assigned. The caller's values are then unchanged and -1 is returned.
                return -1;
            }
        }

        //发送命令-对应于C语言函数SendCommand
        private void SendCommand(string CommandString)
        {
            // Nothing is written when the port is closed. The caller's Delay then simply runs its
            // full time, because no reply arrives.
            if(IDA1Port.IsOpen)
            {
                IDA1Port.Write(CommandString);
                IDA1Port.DiscardOutBuffer();
            }
        }

        //延时-对应于C语言函数Delay
        private void Delay(long milliSecond = 500) //缺省延时为500ms
        {
            // Busy-waits on TickCount instead of sleeping. Application.DoEvents keeps the UI
            // painting, but it also lets clicks and other events run during the wait, which is why
            // BtnOk_Click disables the controls first.
            int i = System.Environment.TickCount;
            BlnReadCom = false;
            while (Math.Abs(System.Environment.TickCount - i) < milliSecond)
            {
                // Mono never raises DataReceived: the wait reads the port itself.
                if (Type.GetType("Mono.Runtime") != null && IDA1Port.IsOpen && IDA1Port.BytesToRead > 0) IDA1Port_DataReceived(IDA1Port, null);
                // The wait ends early once the handler marks a complete reply, and the flag is
                // reset for the next call.
                if (BlnReadCom)
                {
                    BlnReadCom = false;
                    break;
                }                
                Application.DoEvents();
            }
        }

        //接收事件-对应于C语言（MicroSoft AFS）的消息映射
        private void IDA1Port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Any exception is caught and shown as a message box from whatever thread raised the
            // event.
            try
            {
                string SBuffer = "";
                // The 100 ms sleep gives the rest of a reply time to arrive. Each non-empty read
                // replaces StrReceiver instead of appending to it, so a reply split across two
                // reads keeps only its last part.
                System.Threading.Thread.Sleep(100);
                if (!IDA1Port.IsOpen) return;
                SBuffer = IDA1Port.ReadExisting();
                if (SBuffer != "") StrReceiver = SBuffer;                
                // A three-character reply counts as complete only if it is exactly "OK\r". A
                // three-byte sample reply leaves the flag clear, so the wait runs its full time.
                if (StrReceiver.Length == 3)
                {
                        if (StrReceiver.Substring(StrReceiver.Length - 3) == "OK\r")
                            BlnReadCom = true;
                }
                else //以3位数为单位读取数据
                {
                        // For four characters, the last three being "OK\r" is enough; for example,
                        // "xOK\r" passes. "E01\r" through "E08\r" also end the wait.
                        if (StrReceiver.Length == 4)
                        {
                            if (StrReceiver.Substring(StrReceiver.Length - 3) == "OK\r" | StrReceiver.Substring(StrReceiver.Length - 4) == "E01\r" | StrReceiver.Substring(StrReceiver.Length - 4) == "E02\r" | StrReceiver.Substring(StrReceiver.Length - 4) == "E03\r" | StrReceiver.Substring(StrReceiver.Length - 4) == "E04\r"
                                |StrReceiver.Substring(StrReceiver.Length - 4) == "E05\r" | StrReceiver.Substring(StrReceiver.Length - 4) == "E06\r" | StrReceiver.Substring(StrReceiver.Length - 4) == "E07\r" | StrReceiver.Substring(StrReceiver.Length - 4) == "E08\r")
                                BlnReadCom = true;
                        }
                        else if (StrReceiver.Length>4)
                        {
                            // Longer replies end the wait only when they finish with "OK\r", so a
                            // six-byte sample reply or a longer error text runs the wait to its
                            // timeout.
                            if (StrReceiver.Substring(StrReceiver.Length - 3) == "OK\r")
                                BlnReadCom = true;
                        }
                }
            }
            catch(Exception)
            {
                if (ShrLanguage == 0)
                    MessageBox.Show("本次接收数据出错！", "提示", MessageBoxButtons.OK);
                else MessageBox.Show("Error receiving data this time!", "Prompt", MessageBoxButtons.OK);
            }
        }

        //根据返回的参数，将其分解：
        //a)、参数设置状态、积分次数、采样稳定时间
        //b)、工频抑制方式、触发方式、通道返回方式、输入模式、输出模式、
        //c)、直流输出值、增益值
        private void ReadParam()
        {
            // Sends "a" and waits up to 100000 ms. An "OK\r"-terminated reply ends the wait early.
            this.StrReceiver = "";
            BlnBusy = true;
            this.SendCommand("a\r");
            this.Delay(100000);
            BlnBusy = false;
            string[] SubStr = this.StrReceiver.Split('\r'); //以回车符做为字符串分割符
            // A first line starting with "E" is treated as an error code; anything else is parsed.
            if (SubStr[0].Substring(0, 1) != "E")
            {
                if (SubStr[0] == "1") BlnParaSetStatus = true; else BlnParaSetStatus = false;
                this.ShrIntegral = Convert.ToInt16(SubStr[2]);
                // The device count is multiplied by 5; for example, "200" gives 1000.
                this.LngDelayTime = 5 * Convert.ToInt64(SubStr[3]);
                this.ShrWorkFreq = Convert.ToInt16(SubStr[4].Substring(0, 1));
                this.ShrTriggerMode = Convert.ToInt16(SubStr[4].Substring(1, 1));
                this.ShrReturnChannel = Convert.ToInt16(SubStr[4].Substring(2, 1));
                this.ShrSignalInput[0] = Convert.ToInt16(SubStr[4].Substring(3, 1));
                this.ShrSignalInput[1] = Convert.ToInt16(SubStr[4].Substring(4, 1));
                // Mode-string digits 6 and 7 combine as digit6 × 2 + digit7. For example, "1" and
                // "0" give 2 (A then B), the reverse of the /2 and %2 split in WriteEROM.
                this.ShrSignalOutput = Convert.ToInt16(Convert.ToInt16(SubStr[4].Substring(5, 1)) * 2 + Convert.ToInt16(SubStr[4].Substring(6, 1)));
                // Converts the raw count 0..4095 to 0..10 V. For example, 2047 × 10 / 4095 =
                // 4.9988, which rounds to 5.00; the value is then formatted and parsed back.
                this.DblDcOutput[0] = Convert.ToDouble(Math.Round(Convert.ToDouble(SubStr[7]) * 10 / 4095, 2).ToString("#.00"));
                this.DblDcOutput[1] = Convert.ToDouble(Math.Round(Convert.ToDouble(SubStr[8]) * 10 / 4095, 2).ToString("#.00"));
                // The exponent is raised to a power of two; for example, "3" gives gain 8.
                this.ShrGain[0] = Convert.ToInt16(Math.Pow(2, Convert.ToInt16(SubStr[9])));
                this.ShrGain[1] = Convert.ToInt16(Math.Pow(2,Convert.ToInt16(SubStr[10])));
            }
            else
            {
                if (ShrLanguage == 0)
                {
                    if (SubStr[0] == "E01") MessageBox.Show("E01：通讯未建立!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (SubStr[0] == "E02") MessageBox.Show("E02：发送了非法的控制命令或者通讯超时!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (SubStr[0] == "E03") MessageBox.Show("E03：未设置采样次数!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (SubStr[0] == "E04") MessageBox.Show("E04：采样存储器溢出!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (SubStr[0] == "E05") MessageBox.Show("E05：非外信号触发方式!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (SubStr[0] == "E06") MessageBox.Show("E06：非命令触发方式!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (SubStr[0] == "E07") MessageBox.Show("E07：选择了未设置的参数组!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (SubStr[0] == "E08") MessageBox.Show("E08：数据采集器系统故障!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    if (SubStr[0] == "E01") MessageBox.Show("E01：Communication has not been established!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (SubStr[0] == "E02") MessageBox.Show("E02：Send the illegal control command or communication timeout!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (SubStr[0] == "E03") MessageBox.Show("E03：Not set sampling frequency!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (SubStr[0] == "E04") MessageBox.Show("E04：Sampling memory overflow!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (SubStr[0] == "E05") MessageBox.Show("E05：The way the signal trigger!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (SubStr[0] == "E06") MessageBox.Show("E06：The command trigger mode!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (SubStr[0] == "E07") MessageBox.Show("E07：Choose not set parameters of the group!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (SubStr[0] == "E08") MessageBox.Show("E08：Data acquisition system failure!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            // ShowParam runs after both branches, so after an error reply the controls show the
            // fields' previous values.
            ShowParam();
        }

        //将采样器参数显示在相应单元上
        private void ShowParam()
        {
            // Each code is used directly as an index, so it must lie within its array: 0..2 for
            // OptBateFrq, 0..1 for the trigger and input modes, and 0..3 for OptOutputMode.
            CboIntegral.Text = Convert.ToString(this.ShrIntegral);
            CboDelayTime.Text = Convert.ToString(this.LngDelayTime);
            this.OptBateFrq[ShrWorkFreq].Checked = true;
            this.OptTriggerMode[ShrTriggerMode].Checked = true;
            this.OptInputModA[ShrSignalInput[0]].Checked = true;
            this.OptInputModB[ShrSignalInput[1]].Checked = true;
            this.OptOutputMode[ShrSignalOutput].Checked = true;
            // The "0.##" format drops trailing zeros, so 5.00 is shown as "5" and 4.50 as "4.5".
            TxtDcOutA.Text = DblDcOutput[0].ToString("0.##");
            TxtDcOutB.Text = DblDcOutput[1].ToString("0.##");
            CboGainA.Text = Convert.ToString(this.ShrGain[0]);
            CboGainB.Text = Convert.ToString(this.ShrGain[1]);
        }

        //设置采样器参数
        //提取1、积分次数 2、延时时间 3、命令参数
        private short WriteEROM()
        {
            // Builds the six lines of the "A1" write sequence and sends them in order.
            string[] StrText = new string[6];
            if (!BlnConnect)
            {
                if (ShrLanguage == 0)
                    MessageBox.Show("7IDA1数据采集器未连接，请连接后重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else MessageBox.Show("7IDA1 data collector is not connected, please try again after connecting!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return -1;
            }
            //a)、设置采样次数和延时时间        
            StrText[0] = "A1\r";
            StrText[1] = this.ShrIntegral.ToString() + '\r';
            // Integer division back to device units: 1000 gives 200, and 1003 also gives 200
            // because the remainder is dropped.
            StrText[2] = (this.LngDelayTime / 5).ToString() + '\r';
            // Seven digits in the order ReadParam parses them. For example, work frequency 0,
            // trigger 0, return channel 1, inputs 0 and 1, and output 2 give "0010110\r".
            StrText[3] = this.ShrWorkFreq.ToString()+this.ShrTriggerMode.ToString()+this.ShrReturnChannel.ToString()+
                this.ShrSignalInput[0].ToString()+this.ShrSignalInput[1].ToString()+(this.ShrSignalOutput / 2).ToString()+(this.ShrSignalOutput % 2).ToString()+'\r';
            StrText[4] = "+1\r";
            StrText[5] = "+1\r";

            // Each line waits up to 10000 ms. Replies are not inspected, so 1 is returned once all
            // six lines are sent.
            for (short i = 0; i < 6; i++)
            {
                this.StrReceiver = "";
                BlnBusy = true;
                this.SendCommand(StrText[i]);
                this.Delay(10000); 
                BlnBusy = false;
            }
            return 1;
        }

        //设置增益
        private short WriteGain()
        {
            // The range is checked before the connection, so an out-of-range gain returns -1
            // without showing any message.
            if (this.ShrGain[0] < 0 || this.ShrGain[0] > 256) return -1;
            if (this.ShrGain[1] < 0 || this.ShrGain[1] > 256) return -1;
            if (!BlnConnect)
            {
                if (ShrLanguage == 0)
                    MessageBox.Show("7IDA1数据采集器未连接，请连接后重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else MessageBox.Show("7IDA1 data collector is not connected, please try again after connecting!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return -1;
            }
            this.StrReceiver = "";
            BlnBusy = true;
            this.SendCommand("X0\r");
            this.Delay(10000); 
            // Sends the base-2 exponent, rounded to the nearest integer. Gain 8 sends 3, while
            // gain 100 gives 6.64, which sends 7 and therefore sets gain 128.
            this.SendCommand(Convert.ToInt16(Math.Log(Convert.ToDouble(this.ShrGain[0])) / Math.Log(2)) + "\r");
            this.Delay(10000); 
            this.SendCommand("X1\r");
            this.Delay(10000); 
            this.SendCommand(Convert.ToInt16(Math.Log(Convert.ToDouble(this.ShrGain[1])) / Math.Log(2)) + "\r");
            this.Delay(10000); 
            // Unlike WriteEROM, StrReceiver is cleared only once, before all four sends.
            BlnBusy = false;
            return 1;
        }

        //直流输出通道1和通道2
        private short WriteDcOutput()
        {
            // Out-of-range volts return -1 before any message or command.
            if (this.DblDcOutput[0] < 0 || this.DblDcOutput[0] > 10) return -1;
            if (this.DblDcOutput[1] < 0 || this.DblDcOutput[1] > 10) return -1;
            if (!BlnConnect)
            {
                if (ShrLanguage == 0)
                    MessageBox.Show("7IDA1数据采集器未连接，请连接后重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else MessageBox.Show("7IDA1 data collector is not connected, please try again after connecting!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return -1;
            }
            this.StrReceiver = "";
            BlnBusy = true;
            this.SendCommand("O0\r");
            this.Delay(10000); 
            // Converts volts to a count, and Convert.ToInt64 rounds halves to even. For example,
            // 5.0 gives 2047.5, which sends 2048, and 10 gives 4095.
            this.SendCommand(Convert.ToInt64(this.DblDcOutput[0] * 4095 / 10)+"\r");
            this.Delay(10000); 
            this.SendCommand("O1\r");
            this.Delay(10000); 
            this.SendCommand(Convert.ToInt64(this.DblDcOutput[1] * 4095 / 10) + "\r");

            this.Delay(10000); 
            BlnBusy = false;
            return 1;
        }

        //延时并重新打开串口
        private void DelayAndOpen()
        {
            // Closes the port, pumps messages for 500 ms, then reconnects with ShrPort.
            // ConnectPort repeats the "q" handshake and ReadParam, so failures there show the
            // connect message, not a write error.
            long milliSecond = 500;
            int i = System.Environment.TickCount;
            ClosePort();

            while (Math.Abs(System.Environment.TickCount - i) < milliSecond)
                Application.DoEvents();
            ConnectPort(ShrPort);
        }

        //读取并保存用户对IDA1采集器参数的修改，并保存
        private void BtnOk_Click(object sender, EventArgs e)
        {
            //判断是否连接
            if (!BlnConnect)
            {
                // Checked first so that no control value is read or converted while disconnected.
                if (ShrLanguage == 0)
                    MessageBox.Show("7IDA1数据采集器未连接，请连接后重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else MessageBox.Show("7IDA1 data collector is not connected, please try again after connecting!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // CheckData runs before any Convert call below, so the text it accepted will convert
            // without throwing.
            if (this.CheckData() == -1) return;
            // Disables the inputs and OK during the write, because every wait calls DoEvents and
            // would otherwise accept another click or edit.
            RunningLimit(false);
            //获取IDA1数据采集器参数的修改
            this.ShrIntegral = Convert.ToInt16(CboIntegral.Text);
            this.LngDelayTime = Convert.ToInt64(CboDelayTime.Text);

            // The checked radio button's position in its array becomes the stored code.
            if (this.OptBateFrq[0].Checked) this.ShrWorkFreq = 0;
            else if (this.OptBateFrq[1].Checked) this.ShrWorkFreq = 1;
            else this.ShrWorkFreq = 2;

            if (this.OptTriggerMode[0].Checked) this.ShrTriggerMode = 0;
            else this.ShrTriggerMode = 1;

            // The return-channel digit is fixed at 1 here, whatever ReadParam last read.
            this.ShrReturnChannel = 1;

            if (this.OptInputModA[0].Checked) this.ShrSignalInput[0] = 0;
            else this.ShrSignalInput[0] = 1;

            if (this.OptInputModB[0].Checked) this.ShrSignalInput[1] = 0;
            else this.ShrSignalInput[1] = 1;

            if (this.OptOutputMode[0].Checked) this.ShrSignalOutput = 0;
            else if (this.OptOutputMode[1].Checked) this.ShrSignalOutput = 1;
            else if (this.OptOutputMode[2].Checked) this.ShrSignalOutput = 2;
            else this.ShrSignalOutput = 3;

            // These values are checked only by IsNumber and the 0..10 range; WriteDcOutput checks
            // the range again.
            this.DblDcOutput[0] = Convert.ToDouble(TxtDcOutA.Text);
            this.DblDcOutput[1] = Convert.ToDouble(TxtDcOutB.Text);

            this.ShrGain[0] = Convert.ToInt16(CboGainA.Text);
            this.ShrGain[1] = Convert.ToInt16(CboGainB.Text);

            //----------IDA1采集器参数的设置和保存--------
            if(WriteParam()==-1) 
            {
                // Controls are re-enabled on the failure path as well as after success.
                RunningLimit(true);
                return;
            } 
            RunningLimit(true);
            if (ShrLanguage == 0)
                MessageBox.Show("参数保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else MessageBox.Show("Parameter saved successfully!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Toggles all seven group boxes and the OK button together.
        /// </summary>
        private void RunningLimit(bool iEnabled)
        {
            this.groupBox1.Enabled = iEnabled;
            this.groupBox2.Enabled = iEnabled;
            this.groupBox3.Enabled = iEnabled;
            this.groupBox4.Enabled = iEnabled;
            this.groupBox5.Enabled = iEnabled;
            this.groupBox6.Enabled = iEnabled;
            this.groupBox7.Enabled = iEnabled;
            this.BtnOk.Enabled = iEnabled;
        }

        //检验数据的正确性
        private short CheckData()
        {
            // The regex alone accepts "1.5" and "+40000", but short.TryParse rejects both. Without
            // it, Convert.ToInt16 below could throw. Checks stop at the first failure and show its
            // message.
            if (!IsNumber(CboIntegral.Text) || !short.TryParse(CboIntegral.Text, out _))
            {
                if (ShrLanguage == 0)
                    MessageBox.Show("积分次数只能是1到32之间的整数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else MessageBox.Show("Integral number can only be an integer between 1 to 32!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return -1;
            }
            // Any integer from 1 to 32 is accepted, not only the values listed in the combo box.
            if ((Convert.ToInt16(CboIntegral.Text) < 1) | (Convert.ToInt16(CboIntegral.Text) > 32))
            {
                if (ShrLanguage == 0)
                    MessageBox.Show("积分次数只能是1到32之间的整数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else MessageBox.Show("Integral number can only be an integer between 1 to 32!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return -1;
            }
            // int.TryParse is used here, because the 0..327675 range does not fit in a short.
            if (!IsNumber(CboDelayTime.Text) || !int.TryParse(CboDelayTime.Text, out _))
            {
                if (ShrLanguage == 0)
                    MessageBox.Show("采样稳定时间只能是0到327675之间的整数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else MessageBox.Show("Sampling delay time can be an integer between 0 to 327675!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return -1;
            }
            // 327675 is 5 × 65535, so after WriteEROM divides by 5, the count sent is at most
            // 65535.
            if ((Convert.ToInt32(CboDelayTime.Text) < 0) | (Convert.ToInt32(CboDelayTime.Text)>327675) )
            {
                if (ShrLanguage == 0)
                    MessageBox.Show("采样稳定时间只能是0到327675之间的整数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else MessageBox.Show("Sampling delay time can be an integer between 0 to 327675!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return -1;
            }
            if (!IsNumber(CboGainA.Text) || !short.TryParse(CboGainA.Text, out _))
            {
                if (ShrLanguage == 0)
                    MessageBox.Show("输入增益只能是1到256之间的整数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else MessageBox.Show("The input gain can only be an integer between 1 to 256!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return -1;
            }
            // Any integer from 1 to 256 passes, not only powers of two. WriteGain rounds the log,
            // so 100 becomes 128.
            if ((Convert.ToInt16(CboGainA.Text) <1) | (Convert.ToInt16(CboGainA.Text) > 256))
            {
                if (ShrLanguage == 0)
                    MessageBox.Show("输入增益只能是1到256之间的整数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else MessageBox.Show("The input gain can only be an integer between 1 to 256!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return -1;
            }
            if (!IsNumber(CboGainB.Text) || !short.TryParse(CboGainB.Text, out _))
            {
                if (ShrLanguage == 0)
                    MessageBox.Show("输入增益只能是1到256之间的整数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else MessageBox.Show("The input gain can only be an integer between 1 to 256!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return -1;
            }
            if ((Convert.ToInt16(CboGainB.Text) < 1) | (Convert.ToInt16(CboGainB.Text) > 256))
            {
                if (ShrLanguage == 0)
                    MessageBox.Show("输入增益只能是1到256之间的整数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else MessageBox.Show("The input gain can only be an integer between 1 to 256!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return -1;
            }

            // Only IsNumber guards the DC text, so forms such as ".5" or "5." are rejected before
            // conversion.
            if (!IsNumber(TxtDcOutA.Text))
            {
                if (ShrLanguage == 0)
                    MessageBox.Show("直流输出只能是0.00到10.00之间的小数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else MessageBox.Show("Dc output can only is between 0.00 to 10.00, the decimal!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return -1;
            }
            // The check converts to Single, while BtnOk_Click stores the same text as a Double.
            if ((Convert.ToSingle(TxtDcOutA.Text) < 0) | (Convert.ToSingle(TxtDcOutA.Text) > 10))
            {
                if (ShrLanguage == 0)
                    MessageBox.Show("直流输出只能是0.00到10.00之间的小数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else MessageBox.Show("Dc output can only is between 0.00 to 10.00, the decimal!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return -1;
            }
            if (!IsNumber(TxtDcOutB.Text))
            {
                if (ShrLanguage == 0)
                    MessageBox.Show("直流输出只能是0.00到10.00之间的小数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else MessageBox.Show("Dc output can only is between 0.00 to 10.00, the decimal!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return -1;
            }
            if ((Convert.ToSingle(TxtDcOutB.Text) < 0) | (Convert.ToSingle(TxtDcOutB.Text) > 10))
            {
                if (ShrLanguage == 0)
                    MessageBox.Show("直流输出只能是0.00到10.00之间的小数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else MessageBox.Show("Dc output can only is between 0.00 to 10.00, the decimal!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return -1;
            }
            return 1;
        }

        /// <summary>
        /// Accepts an optional sign, one or more digits, and an optional fraction that has at least
        /// one digit.
        /// </summary>
        private static bool IsNumber(string s)
        {
            // Null, empty and all-whitespace strings return false before the regex runs.
            if (string.IsNullOrWhiteSpace(s)) return false;
            // For example, "+5" and "-2.75" match; ".5", "5." and "1e3" do not.
            System.Text.RegularExpressions.Regex reg1 = new System.Text.RegularExpressions.Regex(@"^[-+]?[0-9]+(\.[0-9]+)?$");
            return reg1.IsMatch(s);
        }

        //积分次数为32时才能设置工频抑制方式，因为要和采样器初设界面保持一致，所以要作此限定
        private void CboIntegral_SelectedValueChanged(object sender, EventArgs e)
        {
            // Only the exact text "32" enables the three buttons; any other text, including " 32",
            // disables them.
            if (CboIntegral.Text == "32")
            {
                this.OptBateFrq[0].Enabled = true;
                this.OptBateFrq[1].Enabled = true;
                this.OptBateFrq[2].Enabled = true;
            }
            else
            {
                // Off is checked before the buttons are disabled, so the next OK stores
                // ShrWorkFreq as 0.
                this.OptBateFrq[0].Checked = true; //将其恢复到关闭状态
                this.OptBateFrq[0].Enabled = false;
                this.OptBateFrq[1].Enabled = false;
                this.OptBateFrq[2].Enabled = false;
            }
            
        }

        /// <summary>
        /// Rewrites every caption that differs between the languages. Texts that read the same in
        /// both, such as "50 Hz", "60 Hz", "us" and "V", keep their designer values.
        /// </summary>
        private void ChangeLanguage()
        {
             if (ShrLanguage == 0)
             {
                 label1.Text = "积  分  次  数："; label4.Text = "次";
                 label2.Text = "采样 稳定 时间："; 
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

                 groupBox1.Text = "工频抑制方式";
                 this.OptBateFrqClose.Text = "关 闭";
                 label13.Text = "积分次数是32时有效";
                 groupBox4.Text = "采样触发方式";
                 OptTriggerModeComm.Text = "命 令 触 发";
                 OptTriggerModeSignal.Text = "外 信 号 触 发";

                 groupBox5.Text = "采样通道选择";
                 OptOutputModeA.Text = "通  道  A";
                 OptOutputModeB.Text = "通  道  B";
                 OptOutputModeAB.Text = "先  A  后  B";
                 OptOutputModeBA.Text = "先  B  后  A";

                 groupBox6.Text = "直流输出设置";
                 label10.Text = "通  道  I：";
                 label12.Text = "通  道  II：";

                 BtnOk.Text = "确  定";
             }
             else
             {
                 label1.Text = "Sampling Count:"; label4.Text = "times";
                 label2.Text = "Delay Time:";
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

                 groupBox1.Text = "Power Frequency:";
                 this.OptBateFrqClose.Text = "Close";
                 label13.Text = "Valid when Sampling Count is 32";
                 groupBox4.Text = "Trigger Mode";
                 OptTriggerModeComm.Text = "Command Trigger";
                 OptTriggerModeSignal.Text = "External Trigger Signal";

                 groupBox5.Text = "Sampling channel selection";
                 OptOutputModeA.Text = "Channel A";
                 OptOutputModeB.Text = "Channel B";
                 OptOutputModeAB.Text = "First A then  B";
                 OptOutputModeBA.Text = "First B then  A";

                 groupBox6.Text = "Dc output settings";
                 label10.Text = "Channel I：";
                 label12.Text = "Channel II：";

                 BtnOk.Text = "Ok";
             }         
        }

        //属性操作
        public short Port
        {
            // Read-only; gives the port number of the last successful connection.
            [System.ComponentModel.Browsable(true)]
            get { return ShrPort; }
        }

        public bool ConnectStatus
        {
            [System.ComponentModel.Browsable(true)]
            get { return BlnConnect; }
        }

        /// <summary>
        /// True only while a command's wait is in progress.
        /// </summary>
        public bool Busy
        {
            [System.ComponentModel.Browsable(true)]
            get { return BlnBusy;}
        }

        /// <summary>
        /// Setting the language relabels the controls immediately and selects the language for
        /// later messages.
        /// </summary>
        public short Language
        {
            [System.ComponentModel.Browsable(true)]
            set { ShrLanguage = value; ChangeLanguage(); }
            get { return ShrLanguage; }
        }

        /// <summary>
        /// The setters from here to GainB only store values. They reach the device only through
        /// WriteParam, and BtnOk_Click overwrites them from the controls before writing.
        /// </summary>
        public short Integral
        {
            [System.ComponentModel.Browsable(true)]
            set { ShrIntegral = value; }
            get { return ShrIntegral; }
        }

        /// <summary>
        /// Uses the on-screen units; WriteEROM divides the value by 5 before sending it.
        /// </summary>
        public long DelayTime
        {
            [System.ComponentModel.Browsable(true)]
            set { LngDelayTime = value; }
            get { return LngDelayTime; }
        }

        public short WorkFreq
        {
            [System.ComponentModel.Browsable(true)]
            set { ShrWorkFreq = value; }
            get { return ShrWorkFreq; }
        }

        public short TriggerMode
        {
            [System.ComponentModel.Browsable(true)]
            set { ShrTriggerMode = value; }
            get { return ShrTriggerMode; }
        }

        public short SignalInputA
        {
            [System.ComponentModel.Browsable(true)]
            set { ShrSignalInput[0] = value; }
            get { return ShrSignalInput[0]; }
        }

        public short SignalInputB
        {
            [System.ComponentModel.Browsable(true)]
            set { ShrSignalInput[1] = value; }
            get { return ShrSignalInput[1]; }
        }

        /// <summary>
        /// A value of 0..3 selects both the mode written to the device and how Sampling decodes the
        /// reply.
        /// </summary>
        public short SignalOutput
        {
            [System.ComponentModel.Browsable(true)]
            set { ShrSignalOutput = value; }
            get { return ShrSignalOutput; }
        }

        /// <summary>
        /// Must lie within 0..10, or WriteDcOutput returns -1 and the chain in WriteParam stops.
        /// </summary>
        public double DcOutputI
        {
            [System.ComponentModel.Browsable(true)]
            set { DblDcOutput[0] = value; }
            get { return DblDcOutput[0]; }
        }

        public double DcOutputII
        {
            [System.ComponentModel.Browsable(true)]
            set { DblDcOutput[1] = value; }
            get { return DblDcOutput[1]; }
        }

        /// <summary>
        /// WriteGain rejects values below 0 or above 256.
        /// </summary>
        public short GainA
        {
            [System.ComponentModel.Browsable(true)]
            set { ShrGain[0] = value; }
            get { return ShrGain[0]; }
        }

        public short GainB
        {
            [System.ComponentModel.Browsable(true)]
            set { ShrGain[1] = value; }
            get { return ShrGain[1]; }
        }

        /// <summary>
        /// Each read runs a full "I" exchange of up to two 10000 ms waits. Both a disconnected
        /// state and a failed exchange return 0, the same as a real reading of 0.
        /// </summary>
        public long SamplingA
        {
            [System.ComponentModel.Browsable(true)]
            get
            {
                long lDataA = 0, lDataB = 0;
                if (!BlnConnect) return 0;
                // The A result lands in the local lDataA, and that local is what is returned.
                if (Sampling(ref lDataA, ref lDataB) == -1) return 0;
                return lDataA;
            }
        }

        /// <summary>
        /// Runs its own separate exchange, so reading SamplingA and then SamplingB gives values
        /// from two different samples.
        /// </summary>
        public long SamplingB
        {
            [System.ComponentModel.Browsable(true)]
            get
            {
                long lDataA = 0, lDataB = 0;
                if (!BlnConnect) return 0;
                if (Sampling(ref lDataA, ref lDataB) == -1) return 0;
                return lDataB;
            }
        }
    }
}
