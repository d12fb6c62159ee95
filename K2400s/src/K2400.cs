/*
 * Serial-port UserControl that talks to a Keithley 24xx source meter using text commands ended by
 * '\r'. ConnectPort opens the port and sends *IDN?. It counts as connected only when the reply
 * names KEITHLEY and "MODEL 24". The DataReceived handler appends incoming text to StrReceiver and
 * sets BlnReadCom once the text ends with '\r'. Delay polls that flag until a timeout, and Query
 * wraps the clear, send and wait steps. Each public setter writes a command, reads the value back
 * and returns 1 on a match or -1 otherwise. SetSignalSource stores the source type that
 * SetOutputAndLimit later uses, so it should be called first.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Windows.Forms;

namespace K2400s
{
    /// <summary>
    /// Keithley 2400 SourceMeter on a serial line (COMn, 9600 8N1, SCPI commands ended by '\r').
    /// Setters return 1 when the read-back equals the request, otherwise -1 (also when not connected).
    /// </summary>
    public partial class K2400 : UserControl
    {
        bool BlnConnect = false;
        SerialPort K2400Port;
        string StrReceiver = "";
        bool BlnReadCom = false;
        short ShrPort = 0;
        short ShrLanguage = 0;      //语言：0表示简体中文，1表示英文
        short ShrSignalSource = 0;  //0:电压源  1:电流源
        string StrFontName;
        string StrKeithleyType;

        public K2400()
        {
            InitializeComponent();
            // This is a static property, so it turns off the cross-thread access check for every
            // control in the process, not only this one.
            CheckForIllegalCrossThreadCalls = false;
            K2400Port = new SerialPort();
            K2400Port.DataReceived += new SerialDataReceivedEventHandler(K2400Port_DataReceived);
        }

        #region 通用功能
        /// <summary>
        /// Opens COM&lt;sPort&gt; and accepts it only when *IDN? names a Keithley 24xx.
        /// </summary>
        private void ConnectPort(short sPort)
        {
            try
            {
                // The flag is cleared first so that a failed reconnect leaves the control
                // disconnected even if an earlier port had connected.
                BlnConnect = false;
                if (K2400Port.IsOpen)
                {
                    K2400Port.Close();
                }
                K2400Port.PortName = "COM" + sPort.ToString();
                K2400Port.BaudRate = 9600;
                K2400Port.DataBits = 8;
                K2400Port.StopBits = StopBits.One;
                K2400Port.Parity = Parity.None;
                K2400Port.ReadBufferSize = 2048;
                K2400Port.WriteBufferSize = 1024;
                K2400Port.DtrEnable = true;
                K2400Port.Handshake = Handshake.None;
                if (Type.GetType("Mono.Runtime") == null) K2400Port.ReceivedBytesThreshold = 1; // Mono does not implement it
                K2400Port.Open();
                if (K2400Port.IsOpen)
                {
                    // The buffer is emptied before *IDN? so that leftover bytes cannot mix into
                    // the identification reply.
                    StrReceiver = "";
                    SendCommand("*IDN?\r");
                    // The wait returns as soon as a full reply ending in '\r' has arrived, and
                    // gives up after 5 s.
                    Delay(5000);
                    // e.g. "KEITHLEY INSTRUMENTS INC.,MODEL 2400,1234567,C30 ..."
                    int iModel = StrReceiver.IndexOf("MODEL 24");
                    if (StrReceiver.ToUpper().Contains("KEITHLEY") && iModel >= 0)
                    {
                        // iModel points at "MODEL 24", and skipping 6 characters drops "MODEL ".
                        // For the example reply this leaves "2400,1234567,…", and the first
                        // comma-separated part gives "2400".
                        string[] SubStr = StrReceiver.Substring(iModel + 6).Split(',');
                        StrKeithleyType = SubStr[0].Trim();
                        ShrPort = sPort;
                        BlnConnect = true;
                    }
                }
            }
            catch (Exception)
            {
                BlnConnect = false;
            }
            ShowStatus();
        }

        private void ClosePort()
        {
            if (K2400Port.IsOpen)
            {
                K2400Port.Close();
            }
            BlnConnect = false;
        }

        private void SendCommand(string CommandString)
        {
            if (K2400Port.IsOpen)
            {
                K2400Port.Write(CommandString);
                K2400Port.DiscardOutBuffer();
            }
        }

        /// <summary>
        /// Waits up to milliSecond ms, pumping window messages, until a reply ended by '\r' is in.
        /// </summary>
        private void Delay(long milliSecond = 500)
        {
            int start = Environment.TickCount;
            // The flag is reset so that a completion left over from an earlier reply cannot end
            // this wait at once.
            BlnReadCom = false;
            while (Math.Abs(Environment.TickCount - start) < milliSecond)
            {
                // Mono never raises DataReceived: the wait reads the port itself.
                if (Type.GetType("Mono.Runtime") != null && K2400Port.IsOpen && K2400Port.BytesToRead > 0) K2400Port_DataReceived(K2400Port, null);
                if (BlnReadCom)
                {
                    BlnReadCom = false;
                    break;
                }
                // DoEvents keeps the UI responsive during the wait, but it also lets other clicks
                // and events run inside this loop.
                Application.DoEvents();
            }
        }

        private void K2400Port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // A reply can arrive in several pieces, so each event appends what is buffered
                // until the text ends with '\r'.
                string inputData = K2400Port.ReadExisting();
                if (inputData != "")
                    StrReceiver = StrReceiver + inputData;
                if (StrReceiver.EndsWith("\r"))
                    BlnReadCom = true;
            }
            catch (Exception)
            {
                // A read failure also sets the flag, so the waiting loop stops early instead of
                // running to its timeout.
                BlnReadCom = true;
            }
        }

        /// <summary>
        /// Sends a query and returns its reply without the '\r', or "" when none came.
        /// </summary>
        private string Query(string CommandString)
        {
            StrReceiver = "";
            SendCommand(CommandString);
            Delay(2000);
            // Trim removes the '\r'. When no reply arrives the result is "", which matches no
            // expected value, so the setters return -1.
            return StrReceiver.Trim();
        }

        private static string ToText(double dValue)
        {
            // "R" with the invariant culture gives a round-trip string that always uses '.',
            // whatever the locale; for example 0.001 becomes "0.001".
            return dValue.ToString("R", CultureInfo.InvariantCulture);
        }

        private static bool SameValue(string sReply, double dValue)
        {
            double d;
            if (!double.TryParse(sReply, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                return false;
            // The check uses a relative tolerance of 1e-6 plus 1e-15 absolute. A request of 5 with
            // the reply "+5.000000E+00" gives |5-5| ≤ 5e-6, so it matches. A request of 0 accepts
            // only |d| ≤ 1e-15.
            return Math.Abs(d - dValue) <= Math.Abs(dValue) * 1e-6 + 1e-15;
        }

        private void BtnConnect_Click(object sender, EventArgs e)
        {
            short sPort;
            // TryParse rejects text that is not a number and values above 32767, and the second
            // test rejects 0 and negative numbers.
            if (!short.TryParse(TxtPort.Text.Trim(), out sPort) || sPort < 1)
            {
                if (ShrLanguage == 0)
                    MessageBox.Show("串口号必须是正整数!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("The port number must be a positive integer!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The button is disabled during the wait of up to 5 s, because DoEvents would
            // otherwise let a second click start a nested connect.
            BtnConnect.Enabled = false;
            ConnectPort(sPort);
            BtnConnect.Enabled = true;
        }

        private void ShowStatus()
        {
            if (BlnConnect)
                LblInfo.Text = (ShrLanguage == 0 ? "已连接：KEITHLEY " : "Connected: KEITHLEY ") + StrKeithleyType + " (COM" + ShrPort.ToString() + ")";
            else
                LblInfo.Text = ShrLanguage == 0 ? "未连接" : "Not connected";
        }

        private void ChangeLanguage()
        {
            if (ShrLanguage == 0)
            {
                GrpConnect.Text = "串口连接";
                LblPort.Text = "串口号:COM";
                BtnConnect.Text = "连接";
            }
            else
            {
                GrpConnect.Text = "Serial port";
                LblPort.Text = "Port: COM";
                BtnConnect.Text = "Connect";
            }
            ShowStatus();
        }
        #endregion

        #region 对外接口部分
        /// <summary>
        /// 设置源类型
        /// </summary>
        /// <param name="sSource">0:电压源  1:电流源</param>
        /// <returns>1,成功;-1,失败</returns>
        public short SetSignalSource(short sSource)
        {
            try
            {
                if (!BlnConnect)
                    return -1;
                if (sSource > 1 || sSource < 0)
                    return -1;
                string sFunc = sSource == 0 ? "VOLT" : "CURR";
                SendCommand(":SOUR:FUNC " + sFunc + "\r");
                // The source type is stored before the read-back, so it changes even when this
                // method returns -1. SetOutputAndLimit picks its commands from this value.
                ShrSignalSource = sSource;
                // The reply must equal "VOLT" or "CURR" exactly after trimming.
                if (Query(":SOUR:FUNC?\r") == sFunc)
                    return 1;
                else
                    return -1;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// 设置源输出值及限制值：电压源为V与限制电流A，电流源为A与限制电压V
        /// </summary>
        /// <returns>1,成功;-1,失败</returns>
        public short SetOutputAndLimit(double dSource, double dLimit)
        {
            try
            {
                if (!BlnConnect)
                    return -1;
                // A voltage source takes its level in volts with a current limit, and a current
                // source takes amperes with a voltage limit.
                string sSour = ShrSignalSource == 0 ? ":SOUR:VOLT:LEV" : ":SOUR:CURR:LEV";
                string sProt = ShrSignalSource == 0 ? ":SENS:CURR:PROT" : ":SENS:VOLT:PROT";
                // The limit is written before the level. Both are then read back with the limit
                // checked first, and && skips the level query if the limit does not match.
                SendCommand(sProt + " " + ToText(dLimit) + "\r");
                SendCommand(sSour + " " + ToText(dSource) + "\r");
                if (SameValue(Query(sProt + "?\r"), dLimit) && SameValue(Query(sSour + "?\r"), dSource))
                    return 1;
                else
                    return -1;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// 输出开关
        /// </summary>
        /// <returns>1,成功;-1,失败</returns>
        public short OutputControl(bool bStatus)
        {
            try
            {
                if (!BlnConnect)
                    return -1;
                SendCommand(":OUTP " + (bStatus ? "ON" : "OFF") + "\r");
                // The reply is expected to be "1" for on and "0" for off.
                if (Query(":OUTP?\r") == (bStatus ? "1" : "0"))
                    return 1;
                else
                    return -1;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// 获取串口号【只读】
        /// </summary>
        public short Port { get { return ShrPort; } }

        /// <summary>
        /// 获取连接状态【只读】
        /// </summary>
        public bool ConnectStatus { get { return BlnConnect; } }

        /// <summary>
        /// 型号，连接时由*IDN?得到，如"2400"
        /// </summary>
        public string KeithleyType
        {
            get { return StrKeithleyType; }
            // Setting this overwrites the model read from *IDN?. ShowStatus is not called here, so
            // the label keeps the old text until the next status refresh.
            set { StrKeithleyType = value; }
        }

        /// <summary>
        /// 一次回复接收完毕
        /// </summary>
        public bool ReadCommFini
        {
            get { return BlnReadCom; }
            // This writes the flag that Delay polls. Setting it to true during a wait ends that
            // wait early.
            set { BlnReadCom = value; }
        }

        /// <summary>
        /// 语言：0表示简体中文，1表示英文
        /// </summary>
        public short Language
        {
            get { return ShrLanguage; }
            set
            {
                // Only 0 selects Chinese, so any other value gives the English texts.
                ShrLanguage = value;
                ChangeLanguage();
            }
        }

        /// <summary>
        /// 界面字体名称
        /// </summary>
        public string FontName
        {
            get { return StrFontName; }
            set
            {
                StrFontName = value;
                // Only the connection group changes font, and it keeps the current font size. A
                // null or empty name stores the value but leaves the font unchanged.
                if (!string.IsNullOrEmpty(value))
                    GrpConnect.Font = new Font(value, Font.Size, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            }
        }
        #endregion
    }
}
