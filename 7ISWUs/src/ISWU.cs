/*
 * Drives the 7ISW monochromator from a WinForms UserControl over a serial link, and converts
 * between wavelengths and motor steps. Every command goes through Exchange, which writes the
 * command and then waits in Delay, pumping UI messages, until ISWPort_DataReceived flags a
 * complete reply or the timeout runs out. ReadParam fills the cached instrument parameters from
 * the "a" reply, and ReadState turns each state reply into the current grating, speed, position
 * and wavelength shown on the panel. Because the waits run Application.DoEvents, button clicks can
 * arrive in the middle of an exchange, so BlnBusy, checked by CheckReady, keeps a second command
 * sequence from starting. Public methods return 1 on success and -1 on failure, and show a message
 * box in the chosen language.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
namespace _7ISWU
{
    /// <summary>
    /// 7ISW monochromator control. Talks to the instrument over one shared serial port with text
    /// commands ended by '\r'; every reply is zero or more fields each ended by '\r', then "OK\r",
    /// or one error code "E01\r" (unknown command), "E02\r" (value out of range), "E03\r" (motor moving).
    ///   q            handshake                          -> OK
    ///   a            all stored parameters              -> type, serial no, grating count, k (rad/step),
    ///                                                      grating, speed, position, then per grating
    ///                                                      zero step, E (nm), max efficient wavelength (nm)
    ///   P            state                              -> grating, speed, position (steps), moving (0/1)
    ///   Gn           switch to grating n (1-based)      -> OK once the turret has turned
    ///   Vn           speed n (1..255)                   -> OK
    ///   Mn           start a move to step n             -> OK at once; P tells when it ends
    ///   S            stop the motor                     -> OK
    ///   Zg,n / Eg,x / Lg,x   store zero step / E / max efficient wavelength of grating g
    ///   Tx / Nx / Kx         store type / serial number / k
    /// Wavelength and steps: λ = E·sin(k·(step − zero step)), per grating.
    /// </summary>
    public partial class ISWU : UserControl
    {
        private bool BlnConnect; //true表示连接成功
        /// <summary>
        /// Static, so every ISWU instance shares one port; each constructor replaces it with a new,
        /// unopened SerialPort.
        /// </summary>
        private static SerialPort ISWPort; //串口通讯对象，公共的
        /// <summary>
        /// Filled piece by piece by ISWPort_DataReceived and cleared by Exchange before each
        /// command is sent.
        /// </summary>
        private string StrReceiver; //接收到的应答
        /// <summary>
        /// Set for the whole of each command sequence; CheckReady refuses new work while it is set.
        /// </summary>
        private bool BlnBusy; //正在通讯或运行
        /// <summary>
        /// Set by the receive handler when a full reply is in; Delay clears it on entry and again
        /// when it ends the wait early.
        /// </summary>
        private bool BlnReadCom; //收到完整应答
        private bool BlnRunning; //电机正在运行
        /// <summary>
        /// Set by StopRun during a move; the polling loop in RunToWaveLen sends "S" and clears it
        /// only after the instrument answers OK.
        /// </summary>
        private bool BlnStop; //停止运行的请求
        private short ShrPort; //串口号
        private short ShrLanguage; //语言：0表示简体中文，1表示英文

        //仪器存储的参数
        private string StrSpecType = "";
        private string StrSpecNo = "";
        private short ShrGratingCount;
        private double DblStepAngle; //每步转角 k (rad)
        /// <summary>
        /// Sized for at most three gratings; ReadParam indexes them up to the grating count the
        /// instrument reports.
        /// </summary>
        private long[] LngZeroStep = new long[3]; //零级位置
        private double[] DblEmendation = new double[3]; //修正值 E (nm)
        private double[] DblMaxEffiWaveLen = new double[3]; //最大有效波长 (nm)

        //仪器的当前状态
        private short ShrGrating = 1;
        private short ShrSpeed = 1;
        private long LngPosition;
        private double DblWaveLen;

        /// <summary>
        /// All numbers sent to the instrument or written to backups use '.' as the decimal point,
        /// whatever the PC's locale.
        /// </summary>
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public ISWU()
        {
            this.InitializeComponent();
            ISWPort = new SerialPort();
            ChangeLanguage();
        }

        //打开串口，发送“q”，如返回OK，则连接成功，再读取参数
        public void ConnectPort(short sPort)
        {
            try
            {
                // Closing first lets the same object reopen on a different COM number.
                if (ISWPort.IsOpen) ISWPort.Close();
                ISWPort.PortName = "COM" + sPort.ToString();
                ISWPort.BaudRate = 9600;
                ISWPort.DataBits = 8;
                ISWPort.StopBits = StopBits.One;
                ISWPort.Parity = Parity.None;
                ISWPort.ReadBufferSize = 2048;
                ISWPort.WriteBufferSize = 1024;
                ISWPort.DtrEnable = true;
                ISWPort.Handshake = Handshake.None;
                // The property is set only when the Mono runtime type is absent.
                if (Type.GetType("Mono.Runtime") == null) ISWPort.ReceivedBytesThreshold = 1; // Mono does not implement it
                ISWPort.RtsEnable = false;
                // Removing before adding leaves exactly one handler attached, however often
                // ConnectPort is called.
                ISWPort.DataReceived -= new SerialDataReceivedEventHandler(ISWPort_DataReceived);
                ISWPort.DataReceived += new SerialDataReceivedEventHandler(ISWPort_DataReceived);
                ISWPort.Open();
                BlnBusy = true;
                // The "q" handshake uses a 5 s timeout and shows no error box; ReadParam runs only
                // if the handshake returned OK, and the link counts as connected only if both
                // succeed.
                BlnConnect = Exchange("q", 5000, false) != null && ReadParam();
                BlnBusy = false;
                if (BlnConnect) ShrPort = sPort;
                else Msg("7ISW单色仪连接失败，请重试！", "7ISW monochromator connection failed, please try again!");
            }
            catch (Exception)
            {
                BlnBusy = false;
                BlnConnect = false;
                Msg("7ISW单色仪连接失败，请重试！", "7ISW monochromator connection failed, please try again!");
            }
            // Runs on success and failure alike, so the button text and labels always match
            // BlnConnect.
            ShowParam();
        }

        //关闭串口
        public void ClosePort()
        {
            if (ISWPort.IsOpen) ISWPort.Close();
            BlnConnect = false;
            ShowParam();
        }

        //运行到指定波长，直到运行结束或StopRun
        public short RunToWaveLen(double dWaveLen)
        {
            if (!CheckReady()) return -1;
            int g = ShrGrating - 1;
            // Asin needs |λ/E| < 1; with E = 1000 nm, a target of 1000 nm or −1000 nm is rejected
            // here.
            if (Math.Abs(dWaveLen) >= DblEmendation[g])
            {
                Msg("目标波长超出本光栅的范围！", "The target wavelength is out of this grating's range!");
                return -1;
            }
            // Inverse of λ = E·sin(k·(step − zero)). Example: E = 1000 nm, k = 0.0001 rad/step,
            // zero = 5000, λ = 500 gives asin(0.5) = 0.5236 rad, 0.5236 / 0.0001 = 5236 steps, so
            // the target is 10236.
            long lTarget = LngZeroStep[g] + (long)Math.Round(Math.Asin(dWaveLen / DblEmendation[g]) / DblStepAngle);
            BlnBusy = true;
            BlnStop = false;
            short sResult = -1;
            // "M" answers OK as soon as the move starts, so the loop below polls "P" until the
            // moving flag drops.
            if (Exchange("M" + lTarget) != null)
            {
                BlnRunning = true;
                while (true)
                {
                    // No reply is pending here, so this always waits the full 50 ms while pumping
                    // messages; that is when a Stop click can set BlnStop.
                    Delay(50); //让界面可以停止运行
                    if (BlnStop && Exchange("S") != null) BlnStop = false;
                    string[] s = Exchange("P");
                    // A failed or short state reply ends the loop with result −1; otherwise each
                    // poll updates the current grating and wavelength labels.
                    if (s == null || !ReadState(s)) break;
                    // The fourth field is the moving flag; "0" means the motor has stopped, and
                    // the result is then 1 even if the stop came from "S".
                    if (s[3] == "0")
                    {
                        sResult = 1;
                        break;
                    }
                }
                BlnRunning = false;
            }
            BlnBusy = false;
            return sResult;
        }

        //停止运行：运行中由RunToWaveLen发送“S”
        public void StopRun()
        {
            // During a move only the flag is set, so that "S" is sent from inside the polling loop
            // and not between its own exchanges.
            if (BlnRunning) { BlnStop = true; return; }
            // When not connected or already busy, the request is silently dropped.
            if (!BlnConnect || BlnBusy) return;
            BlnBusy = true;
            Exchange("S");
            BlnBusy = false;
        }

        /// <summary>
        /// Gratings are numbered from 1. On an out-of-range number the method returns −1 and leaves
        /// the ref argument unchanged; the same holds for the next two getters.
        /// </summary>
        public short GetMaxEffiWaveLen(short sGrating, ref double dWaveLen)
        {
            if (sGrating < 1 || sGrating > ShrGratingCount) return -1;
            dWaveLen = DblMaxEffiWaveLen[sGrating - 1];
            return 1;
        }

        public short GetGratingEmendation(short sGrating, ref double dEmendation)
        {
            if (sGrating < 1 || sGrating > ShrGratingCount) return -1;
            dEmendation = DblEmendation[sGrating - 1];
            return 1;
        }

        public short GetGratingZeroStep(short sGrating, ref long lStep)
        {
            if (sGrating < 1 || sGrating > ShrGratingCount) return -1;
            lStep = LngZeroStep[sGrating - 1];
            return 1;
        }

        //步数转换为波长：λ = E·sin(k·(step − zero step))
        public short StepToWaveLength(short sGrating, long lStep, ref double dWaveLen)
        {
            if (sGrating < 1 || sGrating > ShrGratingCount) return -1;
            // Example with E = 1000 nm, k = 0.0001, zero = 5000: step 10236 gives 1000·sin(0.5236)
            // ≈ 500 nm.
            dWaveLen = DblEmendation[sGrating - 1] * Math.Sin(DblStepAngle * (lStep - LngZeroStep[sGrating - 1]));
            return 1;
        }

        //零级校正：零级峰出现在波长fWaveLen处，将零级位置移到该处，使其读数为0
        public short SetSpecZeroPosition(short sGrating, float fWaveLen)
        {
            if (!CheckReady() || !CheckGrating(sGrating)) return -1;
            int g = sGrating - 1;
            // Shifts the zero step by the number of steps that fWaveLen corresponds to, so the
            // position that read fWaveLen now reads 0.
            long lZero = LngZeroStep[g] + (long)Math.Round(Math.Asin(fWaveLen / DblEmendation[g]) / DblStepAngle);
            // WriteParam reads all parameters back, so the cache holds whatever value the
            // instrument actually stored.
            return WriteParam(new string[] { "Z" + sGrating + "," + lZero });
        }

        //波长校正：标准波长fStandard的谱线出现在fMeasured处，按比例修正E
        public short SetSpecEmendation(short sGrating, float fStandard, float fMeasured)
        {
            if (!CheckReady() || !CheckGrating(sGrating)) return -1;
            if (fMeasured == 0)
            {
                Msg("测量波长不能为零！", "The measured wavelength cannot be zero!");
                return -1;
            }
            // Since λ scales linearly with E, the correction is applied to E by ratio. Example: E
            // = 1000, standard 546.07, measured 546.5 gives E ≈ 999.21.
            double dEmendation = DblEmendation[sGrating - 1] * fStandard / fMeasured;
            // The "R" format writes a double that parses back to exactly the same value.
            return WriteParam(new string[] { "E" + sGrating + "," + dEmendation.ToString("R", Inv) });
        }

        //备份全部参数（新格式，分节的“键=值”）
        public short SaveAllParameter(string sFile)
        {
            if (!CheckReady()) return -1;
            // Giving the writer the invariant culture also keeps the plain integer values
            // culture-neutral.
            var sw = new StringWriter(Inv);
            sw.WriteLine("[7ISW]");
            sw.WriteLine("Type=" + StrSpecType);
            sw.WriteLine("No=" + StrSpecNo);
            sw.WriteLine("GratingCount=" + ShrGratingCount);
            sw.WriteLine("StepAngle=" + DblStepAngle.ToString("R", Inv));
            for (int g = 0; g < ShrGratingCount; g++)
            {
                sw.WriteLine("[Grating" + (g + 1) + "]");
                sw.WriteLine("ZeroStep=" + LngZeroStep[g]);
                sw.WriteLine("Emendation=" + DblEmendation[g].ToString("R", Inv));
                sw.WriteLine("MaxEffiWaveLen=" + DblMaxEffiWaveLen[g].ToString("R", Inv));
            }
            // Only the values cached by the last ReadParam are written; the instrument is not
            // queried here.
            return SaveFile(sFile, sw.ToString());
        }

        //备份全部参数（旧格式：每行一个值，依次为型号、编号、光栅数、k，再逐个光栅为零级位置、E、最大有效波长）
        public short SaveOldAllParameter(string sFile)
        {
            if (!CheckReady()) return -1;
            var sw = new StringWriter(Inv);
            sw.WriteLine(StrSpecType);
            sw.WriteLine(StrSpecNo);
            sw.WriteLine(ShrGratingCount);
            sw.WriteLine(DblStepAngle.ToString("R", Inv));
            for (int g = 0; g < ShrGratingCount; g++)
            {
                sw.WriteLine(LngZeroStep[g]);
                sw.WriteLine(DblEmendation[g].ToString("R", Inv));
                sw.WriteLine(DblMaxEffiWaveLen[g].ToString("R", Inv));
            }
            return SaveFile(sFile, sw.ToString());
        }

        //从备份文件（新格式）恢复全部参数到仪器
        public short LoadAllParameter(string sFile)
        {
            if (!CheckReady()) return -1;
            try
            {
                var dic = new Dictionary<string, string>();
                string sSection = "";
                // A "[name]" line sets the current section, and a "key=value" line is stored as
                // "section.key". The split is at the first '=', lines whose first character is '='
                // are skipped, and a repeated key keeps its last value.
                foreach (string sLine in File.ReadAllLines(sFile))
                {
                    string s = sLine.Trim();
                    if (s.StartsWith("[") && s.EndsWith("]")) sSection = s.Substring(1, s.Length - 2);
                    else if (s.IndexOf('=') > 0) dic[sSection + "." + s.Substring(0, s.IndexOf('='))] = s.Substring(s.IndexOf('=') + 1);
                }
                // A missing key throws KeyNotFoundException, which the catch below reports as an
                // invalid file. The values are put in old-format order so that RestoreParam serves
                // both formats.
                var values = new List<string> { dic["7ISW.Type"], dic["7ISW.No"], dic["7ISW.GratingCount"], dic["7ISW.StepAngle"] };
                // The loop runs over the grating count given in the file; RestoreParam then checks
                // that count against the instrument.
                for (int g = 1; g <= Convert.ToInt16(values[2]); g++)
                {
                    values.Add(dic["Grating" + g + ".ZeroStep"]);
                    values.Add(dic["Grating" + g + ".Emendation"]);
                    values.Add(dic["Grating" + g + ".MaxEffiWaveLen"]);
                }
                return RestoreParam(values);
            }
            catch (Exception)
            {
                Msg("备份文件格式错误！", "The backup file is not valid!");
                return -1;
            }
        }

        //从备份文件（旧格式）恢复全部参数到仪器
        public short LoadOldAllParameter(string sFile)
        {
            if (!CheckReady()) return -1;
            try
            {
                var values = new List<string>();
                foreach (string sLine in File.ReadAllLines(sFile))
                    if (sLine.Trim() != "") values.Add(sLine.Trim());
                // The old format has four header values plus three per grating; two gratings give
                // 10 lines, and any other count is rejected.
                if (values.Count != 4 + 3 * Convert.ToInt16(values[2])) throw new FormatException();
                return RestoreParam(values);
            }
            catch (Exception)
            {
                Msg("备份文件格式错误！", "The backup file is not valid!");
                return -1;
            }
        }

        //将备份的值（型号、编号、光栅数、k，再逐个光栅为零级位置、E、最大有效波长）写入仪器
        private short RestoreParam(List<string> values)
        {
            // The grating count has no write command, so a backup is restored only onto an
            // instrument with the same count.
            if (Convert.ToInt16(values[2]) != ShrGratingCount)
            {
                Msg("备份文件的光栅数与仪器不符！", "The grating count of the backup file does not match the instrument!");
                return -1;
            }
            // All values are parsed and reformatted before any command is sent, so a malformed
            // number throws into the caller's catch and nothing is written; type and serial number
            // go out as they are.
            var commands = new List<string> { "T" + values[0], "N" + values[1], "K" + Convert.ToDouble(values[3], Inv).ToString("R", Inv) };
            for (int g = 1; g <= ShrGratingCount; g++)
            {
                // Grating g's values sit at indices 1+3g, 2+3g and 3+3g; for g = 1 those are 4, 5
                // and 6.
                commands.Add("Z" + g + "," + Convert.ToInt64(values[1 + 3 * g], Inv));
                commands.Add("E" + g + "," + Convert.ToDouble(values[2 + 3 * g], Inv).ToString("R", Inv));
                commands.Add("L" + g + "," + Convert.ToDouble(values[3 + 3 * g], Inv).ToString("R", Inv));
            }
            if (WriteParam(commands.ToArray()) == -1) return -1;
            Msg("参数恢复成功！", "Parameters restored successfully!");
            return 1;
        }

        private short SaveFile(string sFile, string sText)
        {
            try
            {
                File.WriteAllText(sFile, sText);
                Msg("参数备份成功！", "Parameters backed up successfully!");
                return 1;
            }
            catch (Exception)
            {
                Msg("参数备份失败！", "Failed to back up the parameters!");
                return -1;
            }
        }

        //依次发送写参数的命令，再读回仪器的参数
        private short WriteParam(string[] commands)
        {
            // Stops at the first failed command but still reads the parameters back, so the cache
            // matches the instrument even after a partial write.
            BlnBusy = true;
            short sResult = 1;
            foreach (string sCommand in commands)
                if (Exchange(sCommand) == null) { sResult = -1; break; }
            if (!ReadParam()) sResult = -1;
            BlnBusy = false;
            ShowParam();
            return sResult;
        }

        //发送“a”读取仪器存储的全部参数和当前状态
        private bool ReadParam()
        {
            // Reply layout: 0 type, 1 serial no, 2 grating count, 3 k, 4 grating, 5 speed, 6
            // position, then three fields per grating from index 7.
            string[] s = Exchange("a", 5000);
            // If per-grating fields are missing, the index error below is caught and ReadParam
            // returns false.
            if (s == null || s.Length < 7) return false;
            try
            {
                StrSpecType = s[0];
                StrSpecNo = s[1];
                ShrGratingCount = Convert.ToInt16(s[2]);
                DblStepAngle = Convert.ToDouble(s[3], Inv);
                for (int g = 0; g < ShrGratingCount; g++)
                {
                    LngZeroStep[g] = Convert.ToInt64(s[7 + 3 * g]);
                    DblEmendation[g] = Convert.ToDouble(s[8 + 3 * g], Inv);
                    DblMaxEffiWaveLen[g] = Convert.ToDouble(s[9 + 3 * g], Inv);
                }
                // The "a" reply has no moving flag, so "0" fills that slot to match ReadState's
                // four-field layout.
                return ReadState(new string[] { s[4], s[5], s[6], "0" });
            }
            catch (Exception)
            {
                return false;
            }
        }

        //由状态字段（光栅、速度、位置、运行中）更新当前状态
        private bool ReadState(string[] s)
        {
            // Only fields 0–2 are used here; RunToWaveLen reads field 3 itself.
            if (s.Length < 4) return false;
            ShrGrating = Convert.ToInt16(s[0]);
            ShrSpeed = Convert.ToInt16(s[1]);
            LngPosition = Convert.ToInt64(s[2]);
            // The return code is ignored; if the reported grating is outside 1..count, DblWaveLen
            // keeps its previous value.
            StepToWaveLength(ShrGrating, LngPosition, ref DblWaveLen);
            LblCurrGrating.Text = ShrGrating.ToString();
            LblCurrWaveLen.Text = DblWaveLen.ToString("0.###");
            return true;
        }

        //发送一条命令并等待应答；返回OK之前的各字段，出错或超时返回null
        private string[] Exchange(string sCommand, long lTimeOut = 3000, bool bShowError = true)
        {
            StrReceiver = "";
            SendCommand(sCommand + "\r");
            // Returns as soon as a complete reply has been flagged; otherwise it waits the whole
            // timeout.
            Delay(lTimeOut);
            string s = StrReceiver;
            if (s.EndsWith("OK\r"))
            {
                s = s.Substring(0, s.Length - 3);
                // Example: "1\r2\r10236\r0\rOK\r" becomes ["1","2","10236","0"]. A bare "OK\r"
                // gives an empty array, which is not null and so still means success.
                return s == "" ? new string[0] : s.TrimEnd('\r').Split('\r');
            }
            // Failures are reported to the caller as null in every case; bShowError only controls
            // the message box.
            if (!bShowError) return null;
            if (s == "E01\r") Msg("E01：命令无法识别！", "E01: Unknown command!");
            else if (s == "E02\r") Msg("E02：参数超出范围！", "E02: Parameter out of range!");
            else if (s == "E03\r") Msg("E03：单色仪正在运行！", "E03: The monochromator is moving!");
            else Msg("单色仪通讯超时！", "Monochromator communication timeout!");
            return null;
        }

        private void SendCommand(string CommandString)
        {
            if (ISWPort.IsOpen)
            {
                ISWPort.Write(CommandString);
                ISWPort.DiscardOutBuffer();
            }
        }

        //延时，期间处理界面消息，收到完整应答即结束
        private void Delay(long milliSecond = 500)
        {
            // TickCount is in milliseconds; the difference is taken as an absolute value in the
            // loop condition.
            int i = System.Environment.TickCount;
            BlnReadCom = false;
            while (Math.Abs(System.Environment.TickCount - i) < milliSecond)
            {
                // Mono never raises DataReceived: the wait reads the port itself.
                if (Type.GetType("Mono.Runtime") != null && ISWPort.IsOpen && ISWPort.BytesToRead > 0) ISWPort_DataReceived(ISWPort, null);
                if (BlnReadCom)
                {
                    BlnReadCom = false;
                    break;
                }
                // Lets the UI repaint and handle clicks during the wait, which is why callers set
                // BlnBusy first.
                Application.DoEvents();
            }
        }

        //接收事件：应答可分几次到达，累加到以“OK\r”或错误码结束
        private void ISWPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                if (!ISWPort.IsOpen) return;
                // A reply can arrive in several pieces, so each call appends to StrReceiver
                // instead of replacing it.
                StrReceiver += ISWPort.ReadExisting();
                // A reply counts as an error only when the whole buffer is exactly four
                // characters, 'E' … '\r', such as "E02\r".
                if (StrReceiver.EndsWith("OK\r") || (StrReceiver.Length == 4 && StrReceiver[0] == 'E' && StrReceiver[3] == '\r'))
                    BlnReadCom = true;
            }
            catch (Exception)
            {
            }
        }

        private bool CheckReady()
        {
            if (!BlnConnect)
            {
                Msg("7ISW单色仪未连接，请连接后重试！", "7ISW monochromator is not connected, please try again after connecting!");
                return false;
            }
            if (BlnBusy)
            {
                Msg("单色仪正忙，请稍候！", "The monochromator is busy, please wait!");
                return false;
            }
            return true;
        }

        private bool CheckGrating(short sGrating)
        {
            if (sGrating >= 1 && sGrating <= ShrGratingCount) return true;
            Msg("光栅号正确范围是1-" + ShrGratingCount + "！", "Grating number correct range is 1-" + ShrGratingCount + "!");
            return false;
        }

        private void Msg(string sChinese, string sEnglish)
        {
            if (ShrLanguage == 0) MessageBox.Show(sChinese, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else MessageBox.Show(sEnglish, "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        //将仪器状态显示在面板上
        private void ShowParam()
        {
            // ShowParam rebuilds the grating list from ShrGratingCount, so the list stays empty
            // until a successful connect.
            BtnConnect.Text = BlnConnect ? (ShrLanguage == 0 ? "断开" : "Disconnect") : (ShrLanguage == 0 ? "连接" : "Connect");
            CboGrating.Items.Clear();
            for (int g = 1; g <= ShrGratingCount; g++) CboGrating.Items.Add(g.ToString());
            CboGrating.Text = ShrGrating.ToString();
            CboSpeed.Text = ShrSpeed.ToString();
            LblCurrGrating.Text = BlnConnect ? ShrGrating.ToString() : "";
            LblCurrWaveLen.Text = BlnConnect ? DblWaveLen.ToString("0.###") : "";
        }

        private void BtnConnect_Click(object sender, EventArgs e)
        {
            // Ignored while a command sequence is running, because the waits still deliver clicks.
            if (BlnBusy) return;
            if (BlnConnect) ClosePort();
            else
            {
                short sPort;
                // Text that is not a number leaves the click without effect and shows no message.
                if (short.TryParse(CboPort.Text, out sPort)) ConnectPort(sPort);
            }
        }

        private void CboGrating_SelectionChangeCommitted(object sender, EventArgs e)
        {
            short sGrating;
            // The items are the strings added in ShowParam; the setter turns the turret only when
            // the choice differs from the current grating.
            if (short.TryParse((string)CboGrating.SelectedItem, out sGrating) && sGrating != ShrGrating) CurrentGrating = sGrating;
        }

        private void BtnRun_Click(object sender, EventArgs e)
        {
            double dWaveLen;
            short sSpeed;
            // Parsed with the current culture, unlike the invariant-culture values exchanged with
            // the instrument.
            if (!double.TryParse(TxtWaveLen.Text, out dWaveLen))
            {
                Msg("目标波长包含非数字，请修改！", "The target wavelength contains non-numbers, please modify!");
                return;
            }
            if (!short.TryParse(CboSpeed.Text, out sSpeed) || sSpeed < 1 || sSpeed > 255)
            {
                Msg("速度正确范围是1-255，请修改！", "The correct speed range is 1-255, please modify!");
                return;
            }
            // "V" is sent only when connected and the speed has changed; if not connected,
            // RunToWaveLen shows the not-connected message.
            if (BlnConnect && sSpeed != ShrSpeed) CurrentSpeed = sSpeed;
            // Disabled while RunToWaveLen pumps messages, so the same button cannot start a second
            // run.
            BtnRun.Enabled = false;
            RunToWaveLen(dWaveLen);
            BtnRun.Enabled = true;
        }

        private void BtnStop_Click(object sender, EventArgs e)
        {
            StopRun();
        }

        private void ChangeLanguage()
        {
            // ShrLanguage 0 selects the Chinese captions; any other value selects English.
            if (ShrLanguage == 0)
            {
                groupBox1.Text = "7ISW手动控制";
                label1.Text = "串  口：";
                label2.Text = "光  栅：";
                label3.Text = "速  度：";
                label4.Text = "目标波长：";
                label6.Text = "当前光栅：";
                label7.Text = "当前波长：";
                BtnRun.Text = "运 行";
                BtnStop.Text = "停 止";
                ChkCalibration.Text = "标定";
            }
            else
            {
                groupBox1.Text = "7ISW manual control";
                label1.Text = "Port:";
                label2.Text = "Grating:";
                label3.Text = "Speed:";
                label4.Text = "Target:";
                label6.Text = "Grating now:";
                label7.Text = "Wavelength:";
                BtnRun.Text = "Run";
                BtnStop.Text = "Stop";
                ChkCalibration.Text = "Calibration";
            }
            // Button text and the panel values depend on the language too, so they are refreshed
            // here.
            ShowParam();
        }

        //属性操作
        public bool ConnectStatus
        {
            get { return BlnConnect; }
        }

        public bool Busy
        {
            get { return BlnBusy; }
        }

        public bool Calibration
        {
            // Reports only the check box state; nothing else in this control reads it.
            get { return ChkCalibration.Checked; }
        }

        public short GratingCount
        {
            get { return ShrGratingCount; }
        }

        public short CurrentGrating
        {
            // The setter turns the turret and returns when it is done.
            get { return ShrGrating; }
            set
            {
                // CheckGrating shows its own range message, so callers get no return code from
                // this setter.
                if (!CheckReady() || !CheckGrating(value)) return;
                BlnBusy = true;
                // "G" answers OK only after the turret has turned, hence the 10 s timeout; "P"
                // then refreshes the position and the wavelength for the new grating.
                if (Exchange("G" + value, 10000) != null)
                {
                    string[] s = Exchange("P");
                    if (s != null) ReadState(s);
                }
                BlnBusy = false;
                ShowParam();
            }
        }

        public short CurrentSpeed
        {
            get { return ShrSpeed; }
            set
            {
                if (!CheckReady()) return;
                BlnBusy = true;
                // The cached speed changes only when the instrument accepts the command.
                if (Exchange("V" + value) != null) ShrSpeed = value;
                BlnBusy = false;
                ShowParam();
            }
        }

        public double CurrentWaveLen
        {
            get { return DblWaveLen; }
        }

        public string SpectrometerType
        {
            get { return StrSpecType; }
        }

        public string SpectrometerNo
        {
            get { return StrSpecNo; }
        }

        public short Language
        {
            // Setting the language relabels the panel at once.
            set { ShrLanguage = value; ChangeLanguage(); }
            get { return ShrLanguage; }
        }
    }
}
