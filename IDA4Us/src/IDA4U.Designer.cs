namespace IDA4Us
{
    partial class IDA4U
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used; the card is closed with the control.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (BlnConnect)
            {
                usb1603DLL.XCDotNETAPI_usb1603.CloseDevice(g_hDevice);
                BlnConnect = false;
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TextBox TxtSampPacket;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox CboStabilizationTime;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox TxtSampFreq;
        private System.Windows.Forms.ComboBox CboPowerFrequency;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox CboGainA;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton OptInputModACurr;
        private System.Windows.Forms.RadioButton OptInputModAVolt;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TxtDcOutB;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox TxtDcOutA;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox CboDisplayMode;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox TxtTrigOutpVolt;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton OptTriggerModeComm;
        private System.Windows.Forms.RadioButton OptTriggerModeSignal;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton OptOutputModeB;
        private System.Windows.Forms.RadioButton OptOutputModeA;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox CboGainB;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RadioButton OptInputModBCurr;
        private System.Windows.Forms.RadioButton OptInputModBVolt;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox13;
        private K2400s.K2400 k2400;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.TextBox TxtA16NegaCurrSlope;
        private System.Windows.Forms.TextBox TxtA32NegaCurrSlope;
        private System.Windows.Forms.TextBox TxtA4NegaCurrSlope;
        private System.Windows.Forms.TextBox TxtA8NegaCurrSlope;
        private System.Windows.Forms.TextBox TxtA1NegaCurrSlope;
        private System.Windows.Forms.TextBox TxtA2NegaCurrSlope;
        private System.Windows.Forms.TextBox TxtA64NegaCurrSlope;
        private System.Windows.Forms.TextBox TxtA128NegaCurrSlope;
        private System.Windows.Forms.Label LblAGain128Volt0Posi;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.TextBox TxtA16NegaVoltSlope;
        private System.Windows.Forms.TextBox TxtA32NegaVoltSlope;
        private System.Windows.Forms.TextBox TxtA4NegaVoltSlope;
        private System.Windows.Forms.TextBox TxtA8NegaVoltSlope;
        private System.Windows.Forms.TextBox TxtA1NegaVoltSlope;
        private System.Windows.Forms.TextBox TxtA2NegaVoltSlope;
        private System.Windows.Forms.TextBox TxtA64NegaVoltSlope;
        private System.Windows.Forms.TextBox TxtA128NegaVoltSlope;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.TextBox TxtA16PosiCurrSlope;
        private System.Windows.Forms.TextBox TxtA32PosiCurrSlope;
        private System.Windows.Forms.TextBox TxtA4PosiCurrSlope;
        private System.Windows.Forms.TextBox TxtA8PosiCurrSlope;
        private System.Windows.Forms.TextBox TxtA1PosiCurrSlope;
        private System.Windows.Forms.TextBox TxtA2PosiCurrSlope;
        private System.Windows.Forms.TextBox TxtA64PosiCurrSlope;
        private System.Windows.Forms.TextBox TxtA128PosiCurrSlope;
        private System.Windows.Forms.Label LblAGain64Volt0Posi;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.TextBox TxtA16PosiVoltSlope;
        private System.Windows.Forms.TextBox TxtA32PosiVoltSlope;
        private System.Windows.Forms.TextBox TxtA4PosiVoltSlope;
        private System.Windows.Forms.TextBox TxtA8PosiVoltSlope;
        private System.Windows.Forms.TextBox TxtA1PosiVoltSlope;
        private System.Windows.Forms.TextBox TxtA2PosiVoltSlope;
        private System.Windows.Forms.TextBox TxtA64PosiVoltSlope;
        private System.Windows.Forms.TextBox TxtA128PosiVoltSlope;
        private System.Windows.Forms.Label LblAInfo;
        private System.Windows.Forms.Label LblAGain32Volt0Posi;
        private System.Windows.Forms.Button BtnStopCaliA;
        private System.Windows.Forms.Button BtnAutoCaliA;
        private System.Windows.Forms.Label LblAGain16Volt0Posi;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button BtnSaveDataA;
        private System.Windows.Forms.Label LblAGain8Volt0Posi;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.TextBox TxtAGain128Curr0Posi;
        private System.Windows.Forms.TextBox TxtAGain64Curr0Posi;
        private System.Windows.Forms.TextBox TxtAGain32Curr0Posi;
        private System.Windows.Forms.TextBox TxtAGain16Curr0Posi;
        private System.Windows.Forms.TextBox TxtAGain8Curr0Posi;
        private System.Windows.Forms.TextBox TxtAGain4Curr0Posi;
        private System.Windows.Forms.TextBox TxtAGain2Curr0Posi;
        private System.Windows.Forms.TextBox TxtAGain1Curr0Posi;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.TextBox TxtAGain128Volt0Posi;
        private System.Windows.Forms.TextBox TxtAGain64Volt0Posi;
        private System.Windows.Forms.TextBox TxtAGain32Volt0Posi;
        private System.Windows.Forms.TextBox TxtAGain16Volt0Posi;
        private System.Windows.Forms.TextBox TxtAGain8Volt0Posi;
        private System.Windows.Forms.TextBox TxtAGain4Volt0Posi;
        private System.Windows.Forms.TextBox TxtAGain2Volt0Posi;
        private System.Windows.Forms.TextBox TxtAGain1Volt0Posi;
        private System.Windows.Forms.Label LblAGain4Volt0Posi;
        private System.Windows.Forms.Label LblAGain1Volt0Posi;
        private System.Windows.Forms.Label LblAGain2Volt0Posi;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.GroupBox groupBox20;
        private System.Windows.Forms.TextBox TxtB16NegaCurrSlope;
        private System.Windows.Forms.TextBox TxtB32NegaCurrSlope;
        private System.Windows.Forms.TextBox TxtB4NegaCurrSlope;
        private System.Windows.Forms.TextBox TxtB8NegaCurrSlope;
        private System.Windows.Forms.TextBox TxtB1NegaCurrSlope;
        private System.Windows.Forms.TextBox TxtB2NegaCurrSlope;
        private System.Windows.Forms.TextBox TxtB64NegaCurrSlope;
        private System.Windows.Forms.TextBox TxtB128NegaCurrSlope;
        private System.Windows.Forms.Label LblBGain128Volt0Posi;
        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.TextBox TxtB16NegaVoltSlope;
        private System.Windows.Forms.TextBox TxtB32NegaVoltSlope;
        private System.Windows.Forms.TextBox TxtB4NegaVoltSlope;
        private System.Windows.Forms.TextBox TxtB8NegaVoltSlope;
        private System.Windows.Forms.TextBox TxtB1NegaVoltSlope;
        private System.Windows.Forms.TextBox TxtB2NegaVoltSlope;
        private System.Windows.Forms.TextBox TxtB64NegaVoltSlope;
        private System.Windows.Forms.TextBox TxtB128NegaVoltSlope;
        private System.Windows.Forms.Label LblBGain64Volt0Posi;
        private System.Windows.Forms.Label LblBInfo;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label LblBGain32Volt0Posi;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.TextBox TxtB16PosiCurrSlope;
        private System.Windows.Forms.TextBox TxtB32PosiCurrSlope;
        private System.Windows.Forms.TextBox TxtB4PosiCurrSlope;
        private System.Windows.Forms.TextBox TxtB8PosiCurrSlope;
        private System.Windows.Forms.TextBox TxtB1PosiCurrSlope;
        private System.Windows.Forms.TextBox TxtB2PosiCurrSlope;
        private System.Windows.Forms.TextBox TxtB64PosiCurrSlope;
        private System.Windows.Forms.TextBox TxtB128PosiCurrSlope;
        private System.Windows.Forms.Button BtnStopCaliB;
        private System.Windows.Forms.Label LblBGain16Volt0Posi;
        private System.Windows.Forms.Button BtnSaveDataB;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.TextBox TxtB16PosiVoltSlope;
        private System.Windows.Forms.TextBox TxtB32PosiVoltSlope;
        private System.Windows.Forms.TextBox TxtB4PosiVoltSlope;
        private System.Windows.Forms.TextBox TxtB8PosiVoltSlope;
        private System.Windows.Forms.TextBox TxtB1PosiVoltSlope;
        private System.Windows.Forms.TextBox TxtB2PosiVoltSlope;
        private System.Windows.Forms.TextBox TxtB64PosiVoltSlope;
        private System.Windows.Forms.TextBox TxtB128PosiVoltSlope;
        private System.Windows.Forms.Label LblBGain8Volt0Posi;
        private System.Windows.Forms.Button BtnAutoCaliB;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.TextBox TxtBGain128Curr0Posi;
        private System.Windows.Forms.TextBox TxtBGain64Curr0Posi;
        private System.Windows.Forms.TextBox TxtBGain32Curr0Posi;
        private System.Windows.Forms.TextBox TxtBGain16Curr0Posi;
        private System.Windows.Forms.TextBox TxtBGain8Curr0Posi;
        private System.Windows.Forms.TextBox TxtBGain4Curr0Posi;
        private System.Windows.Forms.TextBox TxtBGain2Curr0Posi;
        private System.Windows.Forms.TextBox TxtBGain1Curr0Posi;
        private System.Windows.Forms.Label LblBGain4Volt0Posi;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.TextBox TxtBGain128Volt0Posi;
        private System.Windows.Forms.TextBox TxtBGain64Volt0Posi;
        private System.Windows.Forms.TextBox TxtBGain32Volt0Posi;
        private System.Windows.Forms.TextBox TxtBGain16Volt0Posi;
        private System.Windows.Forms.TextBox TxtBGain8Volt0Posi;
        private System.Windows.Forms.TextBox TxtBGain4Volt0Posi;
        private System.Windows.Forms.TextBox TxtBGain2Volt0Posi;
        private System.Windows.Forms.TextBox TxtBGain1Volt0Posi;
        private System.Windows.Forms.Label LblBGain1Volt0Posi;
        private System.Windows.Forms.Label LblBGain2Volt0Posi;
    }
}
