/*
 * Provides a Windows Forms user control that talks to an instrument over a serial port. It
 * identifies the instrument as the "830" or "810" type from its reply to "*IDN?", then reads or
 * writes single settings using short text commands that end in a carriage return. ConnectPort has
 * to succeed first: it opens the shared static port, checks the identity reply and sets BlnConnect
 * and StrSRType, and until then every getter and setter returns -1. Each getter clears
 * StrReceiver, sends a query, waits, drops the reply's last character and parses the rest. Each
 * setter checks its range, sends the value and then calls its getter to compare the read-back.
 * Results are 1 for success and -1 for any failure, including caught exceptions.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.Globalization;
namespace SR830810s 
{
    public partial class SR830810 : UserControl
    {
        /// <summary>
        /// Becomes true only after ConnectPort receives an identity reply containing "SR830" or
        /// "SR810". Every public getter and setter returns -1 while it is false, and ClosePort
        /// clears it.
        /// </summary>
        bool BlnConnect = false;
        /// <summary>
        /// One port object is shared by all instances. ConnectPort closes and reconfigures it on
        /// every call, so connecting from a second instance also reopens the port under the first.
        /// </summary>
        static SerialPort SRPort;
        /// <summary>
        /// Instances not yet finalized; the last one to go closes the shared port.
        /// </summary>
        static int IntInstances = 0;
        /// <summary>
        /// Holds the reply text for the current exchange. Each method clears it before sending and
        /// reads it after the wait that follows, so a reply that is still in it from an earlier
        /// command is discarded.
        /// </summary>
        string StrReceiver;
        /// <summary>
        /// Set true around each send-and-wait sequence. It is cleared again on every path out of
        /// the methods below, including each catch block.
        /// </summary>
        bool BlnBusy = false;
        bool BlnReadCom = false;
        bool BlnStopCommand = false;

        /// <summary>
        /// Port number that the last successful ConnectPort used, without the "COM" prefix.
        /// </summary>
        short ShrPort = 0;
        short ShrLanguage = 0;
        /// <summary>
        /// Radio buttons grouped into arrays, in the order the constructor fills them. Most lengths
        /// match the code ranges their setters accept: five displays for 0 to 4, two outputs for 0
        /// or 1, three ratios for 0 to 2.
        /// </summary>
        RadioButton[] RadCh1Display = new RadioButton[5];
        RadioButton[] RadCh1Output = new RadioButton[2];
        RadioButton[] RadCh1Expand = new RadioButton[3];
        RadioButton[] RadCh1Ratio = new RadioButton[3];
        RadioButton[] RadCh2Display = new RadioButton[5];
        RadioButton[] RadCh2Output = new RadioButton[2];
        RadioButton[] RadCh2Expand = new RadioButton[3];
        RadioButton[] RadCh2Ratio = new RadioButton[3];
        RadioButton[] RadSlope = new RadioButton[4];
        RadioButton[] RadSynxFilter = new RadioButton[2];
        RadioButton[] RadSignalInput = new RadioButton[4];
        RadioButton[] RadCouple = new RadioButton[2];
        RadioButton[] RadGround = new RadioButton[2];
        RadioButton[] RadFilters = new RadioButton[4];
        RadioButton[] RadReserve = new RadioButton[3];
        RadioButton[] RadSource = new RadioButton[2];
        RadioButton[] RadTrig = new RadioButton[3];
        /// <summary>
        /// Holds aux output buttons 1 to 4 at indexes 0 to 3, so index is the aux number that
        /// SetAuxOutput takes, minus one.
        /// </summary>
        Button[] BtnSetupAuxOut = new Button[4];
        /// <summary>
        /// Holds the four aux output labels at indexes 0 to 3, then the phase, frequency, amplitude
        /// and harmonic labels at 4 to 7.
        /// </summary>
        Label[] LblRefeInfo = new Label[8];
        /// <summary>
        /// Is "830" or "810" after a successful ConnectPort and null before it. When it is "810",
        /// the channel-based commands are sent without a channel number.
        /// </summary>
        string StrSRType;
        /// <summary>
        /// Cached setting codes and values, each starting at zero.
        /// </summary>
        short ShrTimeConstant = 0;
        bool BlnRealTimeRefresh = false;
        bool BlnLoad = false;

        short ShrSensitivity = 0;
        short ShrSlope = 0;
        short ShrReserve = 0;
        short ShrSynxFilter = 0;
        short ShrInputType = 0;
        short ShrCouple = 0;
        short ShrGround = 0;
        short ShrFilter = 0;
        double DblPhase = 0;
        short ShrRefFace = 0;//0:int  1:ext
        short ShrSource = 0;//0:sine  1:TTLrise  2:TTLfall
        short ShrTrig = 0;//0:unlock  1:lock   FYI:Always locked above 2Hz.

        short ShrCh1DisIndex = 0;
        short ShrCh2DisIndex = 0;
        short ShrCh1Ratio = 0;
        short ShrCh2Ratio = 0;
        short ShrCh1Output = 0;
        short ShrCh2Output = 0;

        double DblXOffset = 0.0;
        double DblYOffset = 0.0;
        double DblROffset = 0.0;
        short ShrXExpand = 0;
        short ShrYExpand = 0;
        short ShrRExpand = 0;

        /// <summary>
        /// Form controls. The constructor copies them into the arrays above after
        /// InitializeComponent runs.
        /// </summary>
        IContainer components;
        GroupBox GrpCh1;
        Panel panel1;
        Label LblCh1Expand;
        Label LblCh1Ratio;
        Label LblSYNC;
        Label LblCh1OffSet;
        Label LblCh1Unit;
        Label LblCh1Display;
        GroupBox groupBox6;
        Button BtnCh1OffsetModify;
        Button BtnCh1OffsetAuto;
        Button BtnCh1OffsetOnOff;
        GroupBox groupBox5;
        RadioButton RadCh1RatioIN1;
        RadioButton RadCh1RatioNo;
        RadioButton RadCh1RatioIN2;
        GroupBox groupBox4;
        RadioButton RadCh1Expand10;
        Button BtnCh1Expand;
        RadioButton RadCh1Expand1;
        RadioButton RadCh1Expand100;
        GroupBox groupBox3;
        RadioButton RadCh1OutputX;
        RadioButton RadCh1OutputDisplay;
        GroupBox groupBox2;
        Button BtnCh1Display;
        RadioButton RadCh1DisplayIN2;
        RadioButton RadCh1DisplayIN1;
        RadioButton RadCh1DisplayXNoise;
        RadioButton RadCh1DisplayR;
        RadioButton RadCh1DisplayX;
        GroupBox GrpCh2;
        GroupBox groupBox8;
        Button BtnCh2OffsetModify;
        Button BtnCh2OffsetAuto;
        Button BtnCh2OffsetOnOff;
        GroupBox groupBox9;
        RadioButton RadCh2RatioIN3;
        RadioButton RadCh2RatioNo;
        RadioButton RadCh2RatioIN4;
        GroupBox groupBox10;
        RadioButton RadCh2Expand10;
        Button BtnCh2Expand;
        RadioButton RadCh2Expand1;
        RadioButton RadCh2Expand100;
        GroupBox groupBox11;
        RadioButton RadCh2OutputY;
        RadioButton RadCh2OutputDisplay;
        GroupBox groupBox12;
        Button BtnCh2Display;
        RadioButton RadCh2DisplayIN4;
        RadioButton RadCh2DisplayIN3;
        RadioButton RadCh2DisplayYNoise;
        RadioButton RadCh2Displayθ;
        RadioButton RadCh2DisplayY;
        Panel panel2;
        Label LblCh2Expand;
        Label LblCh2Ratio;
        Label label9;
        Label LblCh2OffSet;
        Label LblCh2Unit;
        Label LblCh2Display;
        GroupBox GrpTime;
        ComboBox CboTimeConstant;
        GroupBox groupBox16;
        RadioButton RadSlope24dB;
        RadioButton RadSlope12dB;
        RadioButton RadSlope6dB;
        RadioButton RadSlope18dB;
        GroupBox groupBox17;
        RadioButton RadSynxFilterOn;
        RadioButton RadSynxFilterOff;
        GroupBox GrpInput;
        GroupBox groupBox15;
        RadioButton RadGroundG;
        RadioButton RadGroundF;
        RadioButton RadSignalInput10E8;
        GroupBox groupBox18;
        RadioButton RadCoupleDC;
        RadioButton RadCoupleAC;
        RadioButton RadSignalInputAB;
        RadioButton RadSignalInput10E6;
        RadioButton RadSignalInputA;
        GroupBox GrpSensitivity;
        ComboBox CboSensitivity;
        GroupBox GrpReserve;
        RadioButton RadReserveLow;
        RadioButton RadReserveHigh;
        RadioButton RadReserveNormal;
        GroupBox GrpFilters;
        RadioButton RadFiltersBoth;
        RadioButton RadFilters2X;
        RadioButton RadFiltersNo;
        RadioButton RadFiltersLine;
        GroupBox GrpSetup;
        Button BtnSetupAuxOut1;
        Button BtnSetupRecall;
        Button BtnSetupSave;
        Button BtnSetupAuxOut4;
        Button BtnSetupAuxOut3;
        Button BtnSetupAuxOut2;
        GroupBox GrpAuto;
        Button BtnAutoReserve;
        Button BtnAutoGain;
        Button BtnAutoPhase;
        GroupBox groupBox1;
        Button BtnSub90;
        Button BtnAdd90;
        Button BtnHarm;
        Button BtnAmpl;
        Button BtnFreq;
        GroupBox groupBox7;
        TextBox TxtNumInput;
        Button BtnOK;
        Button BtnPhase;
        GroupBox groupBox14;
        RadioButton RadTrigPos;
        RadioButton RadTrigSine;
        RadioButton RadTrigNeg;
        GroupBox groupBox19;
        RadioButton RadSourceInternal;
        RadioButton RadSourceExternal;
        Panel panel3;
        Label LblHarm;
        Label LblAmpl;
        Label LblFreq;
        Label LblPhase;
        Label LblAxOut4;
        Label LblAxOut3;
        Label LblAxOut2;
        Label LblAxOut1;
        Label LblRefeUnit;
        Label LblReference;
        Timer timer1;

        /// <summary>
        /// Builds the controls and groups them into arrays. It then creates the shared port if no
        /// instance has yet, and counts this instance.
        /// </summary>
        public SR830810()
        {
            // Runs before the array assignments, which copy the control fields and would store
            // nulls if those fields were still unset.
            InitializeComponent();

            // Channel 1 display choices in order X, R, X noise, IN1, IN2, matching display codes 0
            // to 4 in count.
            RadCh1Display[0] = RadCh1DisplayX;
            RadCh1Display[1] = RadCh1DisplayR;
            RadCh1Display[2] = RadCh1DisplayXNoise;
            RadCh1Display[3] = RadCh1DisplayIN1;
            RadCh1Display[4] = RadCh1DisplayIN2;

            RadCh1Output[0] = RadCh1OutputDisplay;
            RadCh1Output[1] = RadCh1OutputX;

            RadCh1Expand[0] = RadCh1Expand1;
            RadCh1Expand[1] = RadCh1Expand10;
            RadCh1Expand[2] = RadCh1Expand100;

            // Index 0 is the no-ratio option for channel 1, followed by IN1 and IN2.
            RadCh1Ratio[0] = RadCh1RatioNo;
            RadCh1Ratio[1] = RadCh1RatioIN1;
            RadCh1Ratio[2] = RadCh1RatioIN2;

            // Channel 2 puts Y, θ, Y noise, IN3 and IN4 in the same five slots that channel 1 uses
            // for X, R, X noise, IN1 and IN2.
            RadCh2Display[0] = RadCh2DisplayY;
            RadCh2Display[1] = RadCh2Displayθ;
            RadCh2Display[2] = RadCh2DisplayYNoise;
            RadCh2Display[3] = RadCh2DisplayIN3;
            RadCh2Display[4] = RadCh2DisplayIN4;

            RadCh2Output[0] = RadCh2OutputDisplay;
            RadCh2Output[1] = RadCh2OutputY;

            RadCh2Expand[0] = RadCh2Expand1;
            RadCh2Expand[1] = RadCh2Expand10;
            RadCh2Expand[2] = RadCh2Expand100;

            RadCh2Ratio[0] = RadCh2RatioNo;
            // Channel 2's ratio buttons are the controls named RadCh2RatioIN3 and RadCh2RatioIN4.
            RadCh2Ratio[1] = RadCh2RatioIN3;
            RadCh2Ratio[2] = RadCh2RatioIN4;

            // Four slope buttons, ordered from 6 dB to 24 dB, the same count as SetSlope's codes 0
            // to 3.
            RadSlope[0] = RadSlope6dB;
            RadSlope[1] = RadSlope12dB;
            RadSlope[2] = RadSlope18dB;
            RadSlope[3] = RadSlope24dB;

            // Off is index 0 and On is index 1, the same as SetSynxFilter's codes 0 and 1.
            RadSynxFilter[0] = RadSynxFilterOff;
            RadSynxFilter[1] = RadSynxFilterOn;

            RadSignalInput[0] = RadSignalInputA;
            RadSignalInput[1] = RadSignalInputAB;
            RadSignalInput[2] = RadSignalInput10E6;
            RadSignalInput[3] = RadSignalInput10E8;

            // AC at index 0 and DC at index 1, the two codes that SetCoupling accepts.
            RadCouple[0] = RadCoupleAC;
            RadCouple[1] = RadCoupleDC;

            RadGround[0] = RadGroundF;
            RadGround[1] = RadGroundG;

            // Four notch filter choices from none to both, the same count as SetNotchFilter's
            // codes 0 to 3.
            RadFilters[0] = RadFiltersNo;
            RadFilters[1] = RadFiltersLine;
            RadFilters[2] = RadFilters2X;
            RadFilters[3] = RadFiltersBoth;

            // Reserve buttons run High, Normal, Low, so index 0 is the highest setting.
            RadReserve[0] = RadReserveHigh;
            RadReserve[1] = RadReserveNormal;
            RadReserve[2] = RadReserveLow;

            // External is index 0 and Internal index 1.
            RadSource[0] = RadSourceExternal;
            RadSource[1] = RadSourceInternal;

            // Trigger buttons in order sine, positive, negative.
            RadTrig[0] = RadTrigSine;
            RadTrig[1] = RadTrigPos;
            RadTrig[2] = RadTrigNeg;

            BtnSetupAuxOut[0] = BtnSetupAuxOut1;
            BtnSetupAuxOut[1] = BtnSetupAuxOut2;
            BtnSetupAuxOut[2] = BtnSetupAuxOut3;
            BtnSetupAuxOut[3] = BtnSetupAuxOut4;

            LblRefeInfo[0] = LblAxOut1;
            LblRefeInfo[1] = LblAxOut2;
            LblRefeInfo[2] = LblAxOut3;
            LblRefeInfo[3] = LblAxOut4;
            LblRefeInfo[4] = LblPhase;
            LblRefeInfo[5] = LblFreq;
            LblRefeInfo[6] = LblAmpl;
            LblRefeInfo[7] = LblHarm;

            // Turns off the Windows Forms check that throws when a control is touched from a
            // thread other than the one that created it.
            CheckForIllegalCrossThreadCalls = false;
            // SRPort is static and shared by every instance of the control, so only the first
            // instance creates it; a later one leaves an open port to the instance using it.
            if (SRPort == null)
                SRPort = new SerialPort();            
            // Counted with Interlocked so that the finalizer's matching decrement can tell exactly
            // when the last instance is gone.
            System.Threading.Interlocked.Increment(ref IntInstances);
        }

        /// <summary>
        /// Runs when the garbage collector finalizes an instance, so the moment the shared port
        /// closes depends on collection rather than on the form closing.
        /// </summary>
        ~SR830810()
        {
            BlnStopCommand = true;
            // Other instances may still use the shared port.
            if (System.Threading.Interlocked.Decrement(ref IntInstances) == 0)
                ClosePort();
        }

        /// <summary>
        /// Closes the shared port and reconfigures it for "COM" plus sPort, then asks the
        /// instrument to identify itself; for example, sPort 3 gives the name "COM3". The method
        /// returns nothing, so callers learn the outcome only through BlnConnect. Any exception
        /// leaves BlnConnect false.
        /// </summary>
        public void ConnectPort(short sPort)
        {
            short Flag = 0;
            try
            {
                // SerialPort rejects a new PortName while open, so an open port is closed before
                // it is renamed.
                if(SRPort.IsOpen)
                {
                    SRPort.Close();
                }
                SRPort.PortName = "COM" + sPort.ToString();
                // Line settings are 9600 baud, 8 data bits, one stop bit, no parity and no
                // handshake, with DTR raised.
                SRPort.BaudRate = 9600;
                SRPort.DataBits = 8;
                SRPort.StopBits = StopBits.One;
                SRPort.Parity = Parity.None;
                SRPort.ReadBufferSize = 2048;
                SRPort.WriteBufferSize = 1024;
                SRPort.DtrEnable = true;
                SRPort.Handshake = Handshake.None;
                if (Type.GetType("Mono.Runtime") == null) SRPort.ReceivedBytesThreshold = 1; // Mono does not implement it
                Flag++;//1
                // Removing the handler before adding it keeps repeated ConnectPort calls from
                // attaching it a second time through this instance.
                SRPort.DataReceived -= new System.IO.Ports.SerialDataReceivedEventHandler(SRPort_DataReceived);
                SRPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(SRPort_DataReceived);
                SRPort.Open();
                if(SRPort.IsOpen)
                {
                    // Emptied before the query so the identity check sees only this reply.
                    StrReceiver = "";
                    BlnBusy = true;
                    SendCommand("*IDN?\r");
                    // Waits 5000 before reading the reply, longer than the 2000 that the getters
                    // use.
                    Delay(5000);
                    BlnBusy = false;
                    // A reply containing either text is accepted. If both appear, the first test
                    // wins and the type becomes "830".
                    if (StrReceiver.Contains("SR830")||StrReceiver.Contains("SR810"))
                    {
                        if (StrReceiver.Contains("SR830"))
                        {
                            StrSRType = "830";
                            // Channel 2 controls are enabled only for the "830" type and disabled
                            // for "810".
                            GrpCh2.Enabled = true;
                        }
                        else if (StrReceiver.Contains("SR810"))
                        {
                            StrSRType = "810";
                            GrpCh2.Enabled = false;
                        }
                        // Set before RefreshParam runs, so that any getter it calls is not refused
                        // for being disconnected.
                        BlnConnect = true;
                        ShrPort = sPort;                      
                        RefreshParam();
                        // Set only after RefreshParam has returned.
                        BlnLoad = true;
                    }
                    else
                    {
                        // The port stays open on this path even though BlnConnect is false.
                        // ClosePort still closes it, because it tests IsOpen and not BlnConnect.
                        BlnBusy = false;
                        BlnConnect = false;
                    }
                }
            }
            catch(Exception)
            {
                // Reached when, for example, Open fails because the port name does not exist.
                // BlnBusy is cleared and the instance is marked disconnected.
                BlnBusy = false; 
                BlnConnect = false;                
            }
        }  

        /// <summary>
        /// Closes the one shared port, which affects every instance. Only this instance's
        /// BlnConnect is cleared, and only if the port was open.
        /// </summary>
        public void ClosePort()
        {
            if (SRPort.IsOpen)
            {
                SRPort.Close();
                BlnConnect = false;
            }
        }

        /// <summary>
        /// Reads the time constant code into sTimeConstant. Returns -1 when not connected, when no
        /// reply arrives or when the reply cannot be parsed, otherwise 1.
        /// </summary>
        public short GetTimeConstant(ref short sTimeConstant)
        {
            try
            {
                if (!BlnConnect)
                {
                    return -1;
                }
                // Clears any earlier text so that the length test below sees only the reply to
                // this query.
                StrReceiver = "";
                BlnBusy = true;
                SendCommand("OFLT?\r");
                // The reply is read once, after Delay(2000) returns. Nothing is retried.
                Delay(2000);
                // A reply must be longer than one character because its last character is dropped.
                // With no reply the ref value keeps whatever the caller passed in, and the method
                // returns -1.
                if (StrReceiver.Length > 1)
                {
                    // Drops the reply's final character. For "8" followed by one end character,
                    // Length is 2 and Buff is "8", so sTimeConstant becomes 8. Text such as "1.5"
                    // makes Convert.ToInt16 throw, and the catch returns -1.
                    string Buff = StrReceiver.Substring(0, StrReceiver.Length - 1);
                    if (Buff != "")
                    {
                        sTimeConstant = Convert.ToInt16(Buff);
                    }
                }               
                BlnBusy = false;
                // Reaching this line means any reply longer than one character has parsed, so the
                // length test alone decides the result.
                return (short)(StrReceiver.Length > 1 ? 1 : -1);
            }
            catch (Exception)
            {
                BlnBusy = false;
                return -1;
            }
        }

        /// <summary>
        /// Accepts codes 0 to 19 and sends "OFLT" with the code; for example, 10 gives "OFLT10\r".
        /// It then reads the value back through GetTimeConstant and returns 1 only if the read-back
        /// equals the request.
        /// </summary>
        public short SetTimeConstant(short sTimeConstant)
        {
            // Starts at -1, outside the accepted range, so a read-back that leaves it untouched
            // can never match a valid request.
            short ShrReceiver = -1;
            try
            {
                if (!BlnConnect)
                {
                    return -1;
                }
                if ((sTimeConstant > 19) || (sTimeConstant < 0))
                {
                    return -1;
                }
                StrReceiver = "";
                BlnBusy = true;
                SendCommand("OFLT" + sTimeConstant.ToString() + "\r");
                // Only a short wait of 20 follows, because no reply is read here. The read-back
                // query clears StrReceiver again before its own wait.
                Delay(20);
                BlnBusy = false;

                // GetTimeConstant's own return value is ignored. A failed read shows up only as
                // ShrReceiver still being -1.
                GetTimeConstant(ref ShrReceiver);
                // Both operands are shorts, so the 0.000010 tolerance amounts to an exact equality
                // test.
                if (Math.Abs(ShrReceiver - sTimeConstant) < 0.000010)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception)
            {
                BlnBusy = false;
                return -1;
            }
        }

        /// <summary>
        /// Same pattern as GetTimeConstant: returns -1 when no reply arrives, leaving
        /// sSensitivity unchanged.
        /// </summary>
        public short GetSensitivity(ref short sSensitivity) 
        {
            try
            {
                if (!BlnConnect)
                {
                    return -1;
                }
                StrReceiver = "";
                BlnBusy = true;
                // Sends "SENS?" and parses the reply exactly as GetTimeConstant does.
                SendCommand("SENS?\r");
                Delay(2000);
                if (StrReceiver.Length > 1)
                {
                    string Buff = StrReceiver.Substring(0, StrReceiver.Length - 1);
                    if(Buff != "")
                    { 
                        sSensitivity = Convert.ToInt16(Buff); 
                    }
                }               
                BlnBusy = false;
                return (short)(StrReceiver.Length > 1 ? 1 : -1);
            }
            catch (Exception)
            {
                BlnBusy = false;
                return -1;
            }
        }

        /// <summary>
        /// Accepts codes 0 to 26, sends "SENS" with the code (for example "SENS5\r" for 5), then
        /// confirms the value through GetSensitivity.
        /// </summary>
        public short SetSensitivity(short sSensitivity) 
        {
            // The -1 start value lies outside 0 to 26, so a failed read-back returns -1 rather
            // than a false success.
            short ShrReceiver = -1;
            try
            {
                if (!BlnConnect)
                {
                    return -1;
                }
                if ((sSensitivity > 26) || (sSensitivity < 0)) //sensitivity should below 1V/uA
                {
                    return -1;
                }
                StrReceiver = "";
                BlnBusy = true;
                SendCommand("SENS" + sSensitivity.ToString() + "\r");
                Delay(20);
                BlnBusy = false;

                GetSensitivity(ref ShrReceiver);
                if (Math.Abs(ShrReceiver - sSensitivity) < 0.000010)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception)
            {
                BlnBusy = false;
                return -1;
            }
        }

        /// <summary>
        /// Sends "OFSL?" and parses the reply as a short. Without a reply longer than one character
        /// it returns -1 and leaves sSlope as the caller passed it.
        /// </summary>
        public short GetSlope(ref short sSlope)
        {
            try
            {
                if (!BlnConnect)
                {
                    return -1;
                }
                StrReceiver = "";
                BlnBusy = true;
                SendCommand("OFSL?\r");
                Delay(2000);
                if (StrReceiver.Length > 1)
                {
                    string Buff = StrReceiver.Substring(0, StrReceiver.Length - 1);
                    if(Buff != "")
                    {
                        sSlope = Convert.ToInt16(Buff);
                    }
                }               
                BlnBusy = false;
                return (short)(StrReceiver.Length > 1 ? 1 : -1);
            }
            catch (Exception)
            {
                BlnBusy = false;
                return -1;
            }
        }

        /// <summary>
        /// Accepts codes 0 to 3, the four slopes held in RadSlope, and confirms the value through
        /// GetSlope. For example, 2 sends "OFSL2\r".
        /// </summary>
        public short SetSlope(short sSlope)
        {
            short ShrReceiver = -1;
            try
            {
                if (!BlnConnect)
                {
                    return -1;
                }
                if ((sSlope > 3) || (sSlope < 0)) 
                {
                    return -1;
                }
                StrReceiver = "";
                BlnBusy = true;
                SendCommand("OFSL" + sSlope.ToString() + "\r");
                Delay(20);
                BlnBusy = false;

                // Read-back through GetSlope. A failure leaves ShrReceiver at -1, which never
                // equals a code from 0 to 3.
                GetSlope(ref ShrReceiver);
                if (Math.Abs(ShrReceiver - sSlope) < 0.000010)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception)
            {
                BlnBusy = false;
                return -1;
            }
        }

        /// <summary>
        /// Sends "SYNC?" and parses the reply as a short, following the same pattern as the other
        /// getters.
        /// </summary>
        public short GetSynxFilter(ref short sSynxFilter)
        {
            try
            {
                if (!BlnConnect)
                {
                    return -1;
                }
                StrReceiver = "";
                BlnBusy = true;
                SendCommand("SYNC?\r");
                Delay(2000);
                if (StrReceiver.Length > 1)
                {
                    string Buff = StrReceiver.Substring(0, StrReceiver.Length - 1);
                    if(Buff  != "")
                    sSynxFilter = Convert.ToInt16(Buff);
                }               
                BlnBusy = false;
                return (short)(StrReceiver.Length > 1 ? 1 : -1);
            }
            catch (Exception)
            {
                BlnBusy = false;
                return -1;
            }
        }

        /// <summary>
        /// Accepts only 0 or 1, sends "SYNC0\r" or "SYNC1\r", and confirms the value through
        /// GetSynxFilter.
        /// </summary>
        public short SetSynxFilter(short sSynxFilter)
        {
            short ShrReceiver = -1;
            try
            {
                if (!BlnConnect)
                {
                    return -1;
                }
                if ((sSynxFilter > 1) || (sSynxFilter < 0))
                {
                    return -1;
                }
                StrReceiver = "";
                BlnBusy = true;
                SendCommand("SYNC" + sSynxFilter.ToString() + "\r");
                Delay(20);
                BlnBusy = false;

                GetSynxFilter(ref ShrReceiver);
                if (Math.Abs(ShrReceiver - sSynxFilter) < 0.000010)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception)
            {
                BlnBusy = false;
                return -1;
            }
        }

        /// <summary>
        /// Sends "ILIN?" and parses the reply as a short. No reply leaves sNotchFilter unchanged
        /// and returns -1.
        /// </summary>
        public short GetNotchFilter(ref short sNotchFilter)
        {
            try
            {
                if (!BlnConnect)
                {
                    return -1;
                }
                StrReceiver = "";
                BlnBusy = true;
                SendCommand("ILIN?\r");
                Delay(2000);
                if (StrReceiver.Length > 1)
                {
                    string Buff = StrReceiver.Substring(0, StrReceiver.Length - 1);
                    if(Buff != "")
                    {
                        sNotchFilter = Convert.ToInt16(Buff);
                    }
                }
                BlnBusy = false;
                return (short)(StrReceiver.Length > 1 ? 1 : -1);
            }
            catch (Exception)
            {
                BlnBusy = false;
                return -1;
            }
        }

        /// <summary>
        /// Accepts codes 0 to 3, the four RadFilters choices. For example, 3 sends "ILIN3\r", and
        /// the value is then confirmed through GetNotchFilter.
        /// </summary>
        public short SetNotchFilter(short sNotchFilter)
        {
            short ShrReceiver = -1;
            try
            {
                if (!BlnConnect)
                {
                    return -1;
                }
                if ((sNotchFilter > 3) || (sNotchFilter < 0))
                {
                    return -1;
                }
                StrReceiver = "";
                BlnBusy = true;
                SendCommand("ILIN" + sNotchFilter.ToString() + "\r");
                Delay(20);
                BlnBusy = false;

                GetNotchFilter(ref ShrReceiver);
                if (Math.Abs(ShrReceiver - sNotchFilter) < 0.000010)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception)
            {
                BlnBusy = false;
                return -1;
            }
        }

        /// <summary>
        /// Parses the reply as a double with the invariant culture, so a reply of "0.5" plus one
        /// end character gives 0.5 even where the machine's locale writes decimals with a comma.
        /// </summary>
        public short GetAmplitude(ref double sAmplitude)
        {
            try
            {
                if (!BlnConnect)
                {
                    return -1;
                }
                StrReceiver = "";
                BlnBusy = true;
                SendCommand("SLVL?\r");
                Delay(2000);
                if (StrReceiver.Length > 1)
                {
                    string Buff = StrReceiver.Substring(0, StrReceiver.Length - 1);
                    if (Buff != "")
                    { 
                        sAmplitude = Convert.ToDouble(Buff, CultureInfo.InvariantCulture);
                    }
                }
                BlnBusy = false;
                return (short)(StrReceiver.Length > 1 ? 1 : -1);
            }
            catch (Exception)
            {
                BlnBusy = false;
                return -1;
            }
        }

        /// <summary>
        /// Accepts 0.004 to 5 inclusive. The value is formatted with the invariant culture, so 0.5
        /// is sent as "SLVL0.5\r" whatever the locale.
        /// </summary>
        public short SetAmplitude(double sAmplitude)
        {
            // The -1.0 start value is below the accepted minimum of 0.004, so a read-back that
            // never arrives cannot match.
            double DblReceiver = -1.0;
            try
            {
                if (!BlnConnect)
                {
                    return -1;
                }
                if ((sAmplitude > 5) || (sAmplitude < 0.004))
                {
                    return -1;
                }
                StrReceiver = "";
                BlnBusy = true;
                SendCommand("SLVL" + sAmplitude.ToString(CultureInfo.InvariantCulture) + "\r");
                Delay(20);
                BlnBusy = false;

                GetAmplitude(ref DblReceiver);
                // The read-back must agree to within 0.00001. A request of 1.2345 read back as
                // 1.235 differs by 0.0005 and returns -1.
                if (Math.Abs(DblReceiver - sAmplitude) < 0.000010)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception)
            {
                BlnBusy = false;
                return -1;
            }
        }

        /// <summary>
        /// Accepts aux numbers 1 to 4 and puts the number straight into the query; for example, 2
        /// sends "AUXV?2\r". The reply is parsed as an invariant-culture double.
        /// </summary>
        public short GetAuxOutput(short sWhichAux,ref double dOutVoltage)
        {
            try
            {
                if (!BlnConnect)
                {
                    return -1;
                }
                if ((sWhichAux > 4) || (sWhichAux < 1))
                {
                    return -1;
                }
                StrReceiver = "";
                BlnBusy = true;
                SendCommand("AUXV?" + sWhichAux.ToString() + "\r");
                Delay(2000);
                if (StrReceiver.Length > 1)
                {
                    string Buff = StrReceiver.Substring(0, StrReceiver.Length - 1);
                    if (Buff != "")
                        dOutVoltage = Convert.ToDouble(Buff, CultureInfo.InvariantCulture);
                }
                BlnBusy = false;
                return (short)(StrReceiver.Length > 1 ? 1 : -1);
            }
            catch (Exception)
            {
                BlnBusy = false;
                return -1;
            }
        }

        /// <summary>
        /// Accepts aux numbers 1 to 4 and voltages from -10.5 to 10.5 inclusive. For example, (1,
        /// 2.5) sends "AUXV1,2.5\r", and the value is then read back through GetAuxOutput.
        /// </summary>
        public short SetAuxOutput(short sWhichAux, double dOutVoltage)
        {
            double DblReceiver = -1.0;
            try
            {
                if (!BlnConnect)
                {
                    return -1;
                }
                if ((sWhichAux > 4) || (sWhichAux < 1))
                {
                    return -1;
                }
                if ((dOutVoltage > 10.500) || (dOutVoltage < -10.500))
                {
                    return -1;
                }
                StrReceiver = "";
                BlnBusy = true;
                SendCommand("AUXV" + sWhichAux.ToString() + "," + dOutVoltage.ToString(CultureInfo.InvariantCulture) + "\r");
                Delay(20);
                BlnBusy = false;

                GetAuxOutput(sWhichAux, ref DblReceiver);
                // This check uses a looser 0.002 tolerance than the other setters. A request of
                // 2.5 read back as 2.501 differs by 0.001 and returns 1, while 2.503 returns -1.
                if (Math.Abs(DblReceiver - dOutVoltage) < 0.002)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception)
            {
                BlnBusy = false;
                return -1;
            }
        }

        /// <summary>
        /// Channel must be 1 or 2, even for the "810" type, whose query carries no channel number,
        /// so both channel values send the same "FPOP?\r" there.
        /// </summary>
        public short GetChOutput(short sChannel,ref short sOutput) 
        {
            try
            {
                if (!BlnConnect)
                {
                    return -1;
                }
                if ((sChannel > 2) || (sChannel < 1))
                {
                    return -1;
                }
                StrReceiver = "";
                BlnBusy = true;
                if (StrSRType == "810")
                {
                    SendCommand("FPOP?\r");
                }
                else
                {
                    SendCommand("FPOP?" + sChannel.ToString() + "\r");
                }
                Delay(2000);
                if (StrReceiver.Length > 1)
                {
                    string Buff = StrReceiver.Substring(0, StrReceiver.Length - 1);
                    if (Buff != "")
                    {
                        sOutput = Convert.ToInt16(Buff);
                    }
                }
                BlnBusy = false;
                return (short)(StrReceiver.Length > 1 ? 1 : -1);
            }
            catch (Exception)
            {
                BlnBusy = false;
                return -1;
            }
        }

        /// <summary>
        /// Channel must be 1 or 2 and output 0 or 1. On "830", channel 1 with output 1 sends
        /// "FPOP1,1\r". On "810", only the output is sent, as "FPOP1\r".
        /// </summary>
        public short SetChOutput(short sChannel, short sOutput) 
        {
            short ShrReceiver = -1;
            try
            {
                if (!BlnConnect)
                {
                    return -1;
                }
                if ((sChannel > 2) || (sChannel < 1))
                {
                    return -1;
                }
                if ((sOutput > 1) || (sOutput < 0))
                {
                    return -1;
                }
                StrReceiver = "";
                BlnBusy = true;
                if (StrSRType == "810")
                {
                    SendCommand("FPOP" + sOutput.ToString() + "\r");
                }
                else
                {
                    SendCommand("FPOP" + sChannel.ToString() + "," + sOutput.ToString() + "\r");
                }
                Delay(20);
                BlnBusy = false;
                // The read-back uses the same channel, so on "810" it queries without a channel
                // number, just as the set did.
                GetChOutput(sChannel, ref ShrReceiver);
                if (Math.Abs(ShrReceiver - sOutput) < 0.000010)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception)
            {
                BlnBusy = false;
                return -1;
            }
        }

        /// <summary>
        /// Sends "ICPL?" and parses the reply as a short. Without a usable reply it returns -1 and
        /// leaves sCoupling as passed.
        /// </summary>
        public short GetCoupling(ref short sCoupling) 
        {
            try
            {
                if (!BlnConnect)
                {
                    return -1;
                }
                StrReceiver = "";
                BlnBusy = true;
                SendCommand("ICPL?\r");
                Delay(2000);
                if (StrReceiver.Length > 1)
                {
                    string Buff = StrReceiver.Substring(0, StrReceiver.Length - 1);
                    if (Buff != "")
                    {
                        sCoupling = Convert.ToInt16(Buff);
                    }
                }
                BlnBusy = false;
                return (short)(StrReceiver.Length > 1 ? 1 : -1);
            }
            catch (Exception)
            {
                BlnBusy = false;
                return -1;
            }
        }

        /// <summary>
        /// Accepts 0 or 1, the two RadCouple choices, sends "ICPL" with the code, and confirms the
        /// value through GetCoupling.
        /// </summary>
        public short SetCoupling(short sCoupling) 
        {
            short ShrReceiver = -1;
            try
            {
                if (!BlnConnect)
                {
                    return -1;
                }
                if ((sCoupling > 1) || (sCoupling < 0))
                {
                    return -1;
                }
                StrReceiver = "";
                BlnBusy = true;
                SendCommand("ICPL" + sCoupling.ToString() + "\r");
                Delay(20);
                BlnBusy = false;
                GetCoupling(ref ShrReceiver);
                if (Math.Abs(ShrReceiver - sCoupling) < 0.000010)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception)
            {
                BlnBusy = false;
                return -1;
            }
        }

        /// <summary>
        /// Returns the reply text without parsing it, minus its last character. A reply holding
        /// several comma-separated values therefore reaches the caller as one string. sChannel is
        /// inserted into the query as given, and it is left out for "810".
        /// </summary>
        public short GetDisplay(short sChannel, ref string sValue)
        {
            try
            {
                if (!BlnConnect)
                {
                    return -1;
                }
                StrReceiver = "";
                BlnBusy = true;
                if (StrSRType == "810")
                {
                    SendCommand("DDEF?\r");
                }
                else
                {
                    SendCommand("DDEF?" + sChannel.ToString() + "\r");
                }
                Delay(2000);
                if (StrReceiver.Length > 1)
                {
                    // sValue is assigned only when a reply longer than one character arrived.
                    // Otherwise it keeps the caller's value.
                    sValue = StrReceiver.Substring(0, StrReceiver.Length - 1);
                }
                BlnBusy = false;                 
                return (short)(StrReceiver.Length > 1 ? 1 : -1); 
            }
            catch (Exception)
            {
                BlnBusy = false;
                return -1;
            }
        }

        /// <summary>
        /// Checks channel 1 or 2 and display code 0 to 4. For example, (2, 1, 0) sends
        /// "DDEF2,1,0\r" on "830" and "DDEF1,0\r" on "810".
        /// </summary>
        public short SetDisplay(short sChannel, short sDisplay, short sRatio)
        {
            try
            {
                if (!BlnConnect)
                {
                    return -1;
                }
                if ((sChannel > 2) || (sChannel < 1))
                {
                    return -1;
                }
                if ((sDisplay > 4) || (sDisplay < 0))
                {
                    return -1;
                }
                // Ratio codes 0 to 2, the same count as the three buttons in RadCh1Ratio and
                // RadCh2Ratio.
                if ((sRatio > 2) || (sRatio < 0))
                {
                    return -1;
                }
                StrReceiver = "";
                BlnBusy = true;
                if (StrSRType == "810")
                {
                    SendCommand("DDEF" + sDisplay.ToString() + "," + sRatio.ToString() + "\r");
                }
                else
                {
                    SendCommand("DDEF" + sChannel.ToString() + "," + sDisplay.ToString() + "," + sRatio.ToString() + "\r");
                }
                Delay(20);
                BlnBusy = false;
                // Unlike the other setters, this one does not read the value back. A result of 1
                // means only that the command was sent and the wait finished.
                return 1;
            }
            catch (Exception)
            {
                BlnBusy = false;
                return -1;
            }
        }

        /// <summary>
        /// Sends "SEND?" and parses the reply as a short, following the same length and parse rules
        /// as GetTimeConstant.
        /// </summary>
        public short GetDataScanMode(ref short sDataScanMode) 
        {
            try
            {
                if (!BlnConnect)
                {
                    return -1;
                }
                StrReceiver = "";
                BlnBusy = true;
                SendCommand("SEND?\r");
                Delay(2000);
                if (StrReceiver.Length > 1)
                {
                    string Buff = StrReceiver.Substring(0, StrReceiver.Length - 1);
                    if(Buff != "")
                    {
                        sDataScanMode = Convert.ToInt16(Buff);
                    }
                }
                BlnBusy = false;
                return (short)(StrReceiver.Length > 1 ? 1 : -1);
            }
            catch (Exception)
            {
                BlnBusy = false;
                return -1;
            }
        }

        /// <summary>
        /// Accepts 0 or 1, sends "SEND0\r" or "SEND1\r", and confirms the value through
        /// GetDataScanMode.
        /// </summary>
        public short SetDataScanMode(short sDataScanMode) 
        {
            short ShrReceiver = -1;
            try
            {
                if (!BlnConnect)
                {
                    return -1;
                }
                if ((sDataScanMode > 1) || (sDataScanMode < 0))
                {
                    return -1;
                }
                StrReceiver = "";
                BlnBusy = true;
                SendCommand("SEND" + sDataScanMode.ToString() + "\r");
                Delay(20);
                BlnBusy = false;
                GetDataScanMode(ref ShrReceiver);
                // Both operands are shorts, so this is an exact comparison. A failed read-back
                // leaves ShrReceiver at -1, which never equals 0 or 1.
                if (Math.Abs(ShrReceiver - sDataScanMode) < 0.000010)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception)
            {
                BlnBusy = false;
                return -1;
            }
        }
    }
}
