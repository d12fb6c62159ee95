/*
 * Handles the panel's button clicks, radio-button changes and timer ticks for an instrument and
 * passes each one to device calls such as SetReserve, GetPhase or SetFreq. Each group of radios
 * passes a fixed index to a shared handler. That handler sends the index and then either stores it
 * in the matching Shr field or puts the old radio back while BlnLoad is cleared. The Read buttons
 * fetch one reference quantity into LblReference and TxtNumInput and record which one in
 * ShrRefFace (0-3 aux outputs, 4 phase, 5 frequency, 6 amplitude, 7 harmonic). BtnOK then clamps
 * the typed number and writes it to that quantity. While the timer refresh runs it sets
 * BlnRealTimeRefresh, and every user handler does nothing while that flag is set; caught
 * exceptions reset BlnBusy.
 */
using System;

namespace SR830810s
{
    public partial class SR830810 : System.Windows.Forms.UserControl
    {
        //The main class

        private void RadFiltersNo_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the radio that became checked passes its index (0 No, 1 Line, 2 2X, 3
                // Both), so unchecking the previous radio sends nothing.
                if (RadFiltersNo.Checked)
                    RadFilters_CheckedChanged(0);
            }
            catch (Exception) { BlnBusy = false; }
        }

        private void RadFiltersLine_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (RadFiltersLine.Checked)
                    RadFilters_CheckedChanged(1);
            }
            catch (Exception) { BlnBusy = false; }
        }

        private void RadFilters2X_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (RadFilters2X.Checked)
                    RadFilters_CheckedChanged(2);
            }
            catch (Exception) { BlnBusy = false; }
        }

        private void RadFiltersBoth_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (RadFiltersBoth.Checked)
                    RadFilters_CheckedChanged(3);
            }
            catch (Exception) { BlnBusy = false; }
        }

        //RadReserve checked changed event
        private void RadReserve_CheckedChanged(short sIndex)
        {
            try
            {

                // BlnLoad is false while code is changing the radios (for example the revert
                // below), so those changes send no command.
                if (!BlnLoad)
                    return;
                // A timer refresh is reading the instrument, so the stored ShrReserve radio is
                // rechecked and nothing is sent.
                if (BlnRealTimeRefresh)
                {
                    RadReserve[ShrReserve].Checked = true;
                    return;
                }
                // Any result other than 1 counts as failure. The previous radio is rechecked with
                // BlnLoad cleared so that this re-check does not come back here and send again,
                // and ShrReserve keeps the last accepted index.
                if (SetReserve(sIndex) != 1)
                {
                    BlnLoad = false;
                    RadReserve[ShrReserve].Checked = true;
                    BlnLoad = true;
                }
                else
                    ShrReserve = sIndex;
            }
            catch (Exception) { BlnBusy = false; }
        }

        /// <summary>
        /// The index sent to SetReserve is also used as the position in RadReserve, so the array
        /// order must be High, Normal, Low to match 0, 1 and 2.
        /// </summary>
        private void RadReserveHigh_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (RadReserveHigh.Checked)
                    RadReserve_CheckedChanged(0);
            }
            catch (Exception) { BlnBusy = false; }
        }

        private void RadReserveNormal_CheckedChanged(object sender, EventArgs e)
        {
            try
            { 
                if (RadReserveNormal.Checked)
                    RadReserve_CheckedChanged(1);
            }
            catch (Exception) { BlnBusy = false; }
        }

        private void RadReserveLow_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (RadReserveLow.Checked)
                    RadReserve_CheckedChanged(2);
            }
            catch (Exception) { BlnBusy = false; }
        }

        //Auto phase
        private void BtnAutoPhase_Click(object sender, EventArgs e)
        {
            try
            {
                // The Auto buttons do nothing while a timer refresh is reading the instrument.
                if (BlnRealTimeRefresh)
                    return;
                AutoPhase();
                // The new phase is stored in DblPhase, which the +90 and -90 buttons add to.
                GetPhase(ref DblPhase);
            }
            catch (Exception) { BlnBusy = false; }
        }

        //Auto gain
        private void BtnAutoGain_Click(object sender, EventArgs e)
        {
            try
            {
                if (BlnRealTimeRefresh)
                    return;
                AutoGain();
                // Pauses before reading back. The sensitivity code that comes back is used
                // directly as the CboSensitivity index, so the combo items must be in the
                // instrument's code order.
                WaitTime(2000);
                GetSensitivity(ref ShrSensitivity);
                CboSensitivity.SelectedIndex = ShrSensitivity;
            }
            catch (Exception) { BlnBusy = false; }
        }

        //Auto reserve
        private void BtnAutoReserve_Click(object sender, EventArgs e)
        {
            try
            {
                if (BlnRealTimeRefresh)
                    return;
                AutoReserve();
                WaitTime(2000);
                GetReserve(ref ShrReserve);
                // If this checks a different radio while BlnLoad is true, its CheckedChanged
                // handler sends the same reserve through SetReserve again and stores it in
                // ShrReserve.
                RadReserve[ShrReserve].Checked = true;
            }
            catch (Exception) { BlnBusy = false; }
        }

        //Save parameter(from 1 to 9)
        private void BtnSetupSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (BlnRealTimeRefresh)
                    return;
                short shrIndex, shrTemp;
                // InputBox returns an empty string on cancel or empty input and offers "1" as the
                // default. Text that is not a number makes Convert.ToInt16 throw, and the catch
                // below only resets BlnBusy, so nothing is shown. The 1 to 9 range is not checked
                // here; the number goes to SaveParameter as typed.
                string strTemp = Microsoft.VisualBasic.Interaction.InputBox("Please input value from 1 to 9", "Save current parameters",
                                                                    Convert.ToString(1), -1, -1);
                if (strTemp != "")
                {
                    shrIndex = Convert.ToInt16(strTemp);
                    shrTemp = SaveParameter(shrIndex);
                }
                else
                    shrTemp = -1;
                // Only a result of 1 shows a message. A cancel (-1) or any other result passes
                // silently.
                if (shrTemp == 1)
                    System.Windows.Forms.MessageBox.Show("Save success!",
                                                        "Prompt", System.Windows.Forms.MessageBoxButtons.OK);
            }
            catch (Exception) { BlnBusy = false; }
        }

        //Recall saved parameter(from 1 to 9)
        private void BtnSetupRecall_Click(object sender, EventArgs e)
        {
            try
            {
                if (BlnRealTimeRefresh)
                    return;
                short shrIndex, shrTemp;
                string strTemp = Microsoft.VisualBasic.Interaction.InputBox("Please input value from 1 to 9", "Recall saved parameters",
                                                                    Convert.ToString(1), -1, -1);
                if (strTemp != "")
                {
                    shrIndex = Convert.ToInt16(strTemp);
                    shrTemp = RecallParameter(shrIndex);
                }
                else
                    shrTemp = -1;
                // A successful recall changes the instrument's settings, so the panel is reloaded
                // from the device before the message appears.
                if (shrTemp == 1)
                {
                    // The panel shows the recalled settings, as after connecting.
                    RefreshParam();
                    System.Windows.Forms.MessageBox.Show("Recall success!",
                                                        "Prompt", System.Windows.Forms.MessageBoxButtons.OK);
                }
            }
            catch (Exception) { BlnBusy = false; }
        }

        private void RefreshRefeInfo(short sIndex)
        {
            try
            {
                // Each of the eight labels matches one ShrRefFace value from 0 to 7. All are reset
                // to white and then the active one is shown in yellow; an index outside 0-7 throws
                // and is caught.
                for (short i = 0; i < 8; ++i)
                    LblRefeInfo[i].ForeColor = System.Drawing.Color.White;
                LblRefeInfo[sIndex].ForeColor = System.Drawing.Color.Yellow;
            }
            catch (Exception) { BlnBusy = false; }
        }

        //Read aux output
        private void BtnSetupAuxOut_Click(short sIndex)
        {
            double dblTemp = 0;
            try
            {
                if (BlnRealTimeRefresh)
                    return;
                // The aux outputs are numbered 1-4 on the device but 0-3 here, hence the +1. A
                // result of -1 means the read failed, and the display and ShrRefFace stay as they
                // were.
                if (GetAuxOutput(Convert.ToInt16(sIndex + 1), ref dblTemp) != -1)
                {
                    LblReference.Text = dblTemp.ToString();
                    TxtNumInput.Text = dblTemp.ToString();
                    // ShrRefFace tells BtnOK which quantity the number in TxtNumInput will be
                    // written to.
                    ShrRefFace = sIndex;
                    RefreshRefeInfo(sIndex);
                    LblRefeUnit.Text = "V";
                }
            }
            catch (Exception) { BlnBusy = false; }
        }

        private void BtnSetupAuxOut1_Click(object sender, EventArgs e)
        {
            BtnSetupAuxOut_Click(0);
        }

        private void BtnSetupAuxOut2_Click(object sender, EventArgs e)
        {
            BtnSetupAuxOut_Click(1);
        }

        private void BtnSetupAuxOut3_Click(object sender, EventArgs e)
        {
            BtnSetupAuxOut_Click(2);
        }

        private void BtnSetupAuxOut4_Click(object sender, EventArgs e)
        {
            BtnSetupAuxOut_Click(3);
        }

        //Read phase
        private void BtnPhase_Click(object sender, EventArgs e)
        {
            double dblTemp = 0;
            try
            {
                if (BlnRealTimeRefresh)
                    return;
                if (GetPhase(ref dblTemp) != -1)
                {
                    LblReference.Text = dblTemp.ToString();
                    TxtNumInput.Text = dblTemp.ToString();
                    // Code 4 selects phase for BtnOK and the fifth info label.
                    ShrRefFace = 4;
                    RefreshRefeInfo(4);
                    LblRefeUnit.Text = "Deg";
                }
            }
            catch (Exception) { BlnBusy = false; }
        }

        //Read frequency
        private void BtnFreq_Click(object sender, EventArgs e)
        {
            double dblTemp = 0;
            try
            {
                if (BlnRealTimeRefresh)
                    return;
                if (GetFreq(ref dblTemp) != -1)
                {
                    LblReference.Text = dblTemp.ToString();
                    TxtNumInput.Text = dblTemp.ToString();
                    // Code 5 selects frequency.
                    ShrRefFace = 5;
                    RefreshRefeInfo(5);
                    LblRefeUnit.Text = "Hz";
                }
            }
            catch (Exception) { BlnBusy = false; }
        }

        //Read amplitude
        private void BtnAmpl_Click(object sender, EventArgs e)
        {
            double dblTemp = 0;
            try
            {
                if (BlnRealTimeRefresh)
                    return;
                if (GetAmplitude(ref dblTemp) != -1)
                {
                    LblReference.Text = dblTemp.ToString();
                    TxtNumInput.Text = dblTemp.ToString();
                    // Code 6 selects amplitude, shown in volts like the aux outputs.
                    ShrRefFace = 6;
                    RefreshRefeInfo(6);
                    LblRefeUnit.Text = "V";
                }
            }
            catch (Exception) { BlnBusy = false; }
        }

        //Read harmonic
        private void BtnHarm_Click(object sender, EventArgs e)
        {
            short shrTemp = 0;
            try
            {
                if (BlnRealTimeRefresh)
                    return;
                // The harmonic is read into a short, and its unit label is left blank.
                if (GetHarmonic(ref shrTemp) != -1)
                {
                    LblReference.Text = shrTemp.ToString();
                    TxtNumInput.Text = shrTemp.ToString();
                    ShrRefFace = 7;
                    RefreshRefeInfo(7);
                    LblRefeUnit.Text = "";
                }
            }
            catch (Exception) { BlnBusy = false; }
        }

        //Phase add 90 degree
        private void BtnAdd90_Click(object sender, EventArgs e)
        {
            try
            {
                if (BlnRealTimeRefresh)
                    return;
                // The step is relative to the last stored DblPhase, so 30 becomes 120. The phase
                // is then read back rather than taken as DblPhase+90, so the panel shows what the
                // device reports.
                if (SetPhase(DblPhase + 90) != -1)
                {
                    GetPhase(ref DblPhase);
                    LblReference.Text = DblPhase.ToString();
                    TxtNumInput.Text = DblPhase.ToString();
                    ShrRefFace = 4;
                    RefreshRefeInfo(4);
                    LblRefeUnit.Text = "Deg";
                }
            }
            catch (Exception) { BlnBusy = false; }
        }

        //Phase subtract 90 degree
        private void BtnSub90_Click(object sender, EventArgs e)
        {
            try
            {
                if (BlnRealTimeRefresh)
                    return;
                // Same as the +90 button, but the step is downward: 30 becomes -60 before the
                // read-back.
                if (SetPhase(DblPhase - 90) != -1)
                {
                    GetPhase(ref DblPhase);
                    LblReference.Text = DblPhase.ToString();
                    TxtNumInput.Text = DblPhase.ToString();
                    ShrRefFace = 4;
                    RefreshRefeInfo(4);
                    LblRefeUnit.Text = "Deg";
                }
            }
            catch (Exception) { BlnBusy = false; }
        }

        //RadTrig checked changed event
        private void RadTrig_CheckedChanged(short sIndex)
        {
            try
            {
                // Uses the same guard, send and revert pattern as the reserve radios, with ShrTrig
                // holding the last accepted trigger index.
                if (!BlnLoad)
                    return;
                if (BlnRealTimeRefresh)
                {
                    RadTrig[ShrTrig].Checked = true;
                    return;
                }
                if (SetRefeTrigger(sIndex) != 1)
                {
                    BlnLoad = false;
                    RadTrig[ShrTrig].Checked = true;
                    BlnLoad = true;
                }
                else
                    ShrTrig = sIndex;
            }
            catch (Exception) { BlnBusy = false; }
        }

        /// <summary>
        /// These trigger handlers have no try of their own; RadTrig_CheckedChanged catches
        /// exceptions itself. The indices are 0 Sine, 1 Positive, 2 Negative.
        /// </summary>
        private void RadTrigSine_CheckedChanged(object sender, EventArgs e)
        {
            if (RadTrigSine.Checked)
                RadTrig_CheckedChanged(0);
        }

        private void RadTrigPos_CheckedChanged(object sender, EventArgs e)
        {
            if (RadTrigPos.Checked)
                RadTrig_CheckedChanged(1);
        }

        private void RadTrigNeg_CheckedChanged(object sender, EventArgs e)
        {
            if (RadTrigNeg.Checked)
                RadTrig_CheckedChanged(2);
        }

        //RadSource checked changed event
        private void RadSource_CheckedChanged(short sIndex)
        {
            try
            {
                if (!BlnLoad)
                    return;
                if (BlnRealTimeRefresh)
                {
                    RadSource[ShrSource].Checked = true;
                    return;
                }
                if (SetRefeSource(sIndex) != 1)
                {
                    BlnLoad = false;
                    RadSource[ShrSource].Checked = true;
                    BlnLoad = true;
                }
                else
                    ShrSource = sIndex;
            }
            catch (Exception) { BlnBusy = false; }
        }

        private void RadSourceExternal_CheckedChanged(object sender, EventArgs e)
        {
            // The source index is 0 for External and 1 for Internal. Only the radio that became
            // checked sends it.
            if (RadSourceExternal.Checked)
                RadSource_CheckedChanged(0);
        }

        private void RadSourceInternal_CheckedChanged(object sender, EventArgs e)
        {
            if (RadSourceInternal.Checked)
                RadSource_CheckedChanged(1);
        }

        //Judging if the string is number
        private static bool IsNumber(string s)
        {
            try
            {
                // Accepts an optional sign, digits, and an optional dot followed by digits. "1.5"
                // and "-3" pass; ".5", "1.", "1e3" and "1,5" fail.
                if (string.IsNullOrWhiteSpace(s)) return false;
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"^[-+]?[0-9]+(\.[0-9]+)?$");
                return regex.IsMatch(s);
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            double dblTemp;
            short shrTemp = 0;
            try
            {
                if (BlnRealTimeRefresh)
                    return;
                if (!IsNumber(TxtNumInput.Text))
                {
                    System.Windows.Forms.MessageBox.Show("Please enter the number!",
                                         "Prompt", System.Windows.Forms.MessageBoxButtons.OK);
                    return;
                }
                // The regex only allows '.' as the decimal mark, so invariant culture is used so
                // that "1.5" parses the same way under any system locale.
                dblTemp = Convert.ToDouble(TxtNumInput.Text, System.Globalization.CultureInfo.InvariantCulture);//Convert the string to double--value params
                // Codes 0-3 are the aux outputs. The value is clamped to plus or minus 10.5, so 12
                // is sent as 10.5 and -11 as -10.5.
                if (ShrRefFace <= 3)//Output
                {
                    if (dblTemp > 10.5)
                        dblTemp = 10.5;
                    else if (dblTemp < -10.5)
                        dblTemp = -10.5;
                    if (SetAuxOutput(Convert.ToInt16(ShrRefFace + 1), dblTemp) == 1)
                    {
                        // On success dblTemp is overwritten with the value read back, so the
                        // display shows the device's value and not the typed one.
                        GetAuxOutput(Convert.ToInt16(ShrRefFace + 1), ref dblTemp);
                        LblReference.Text = dblTemp.ToString();
                        TxtNumInput.Text = dblTemp.ToString();
                    }
                }
                else
                {
                    switch (ShrRefFace)
                    {
                        // Phase is clamped to -360 to 729 before sending, so 800 becomes 729. On
                        // success DblPhase is refreshed, which keeps the +90 and -90 buttons in
                        // step.
                        case 4:
                            /*
                             * Range  -360 - 729
                             */
                            if (dblTemp > 729)
                                dblTemp = 729;
                            else if (dblTemp < -360)
                                dblTemp = -360;
                            if (SetPhase(dblTemp) == 1)
                            {
                                GetPhase(ref DblPhase);
                                LblReference.Text = DblPhase.ToString();
                                TxtNumInput.Text = DblPhase.ToString();
                            }
                            break;
                        // Frequency is clamped to 0.001 to 102000, so 0 becomes 0.001 and 200000
                        // becomes 102000.
                        case 5:
                            /*
                             * Range  0.001-102000
                             * */
                            if (dblTemp > 102000)
                                dblTemp = 102000;
                            else if (dblTemp < 0.001)
                                dblTemp = 0.001;
                            if (SetFreq(dblTemp) == 1)
                            {
                                GetFreq(ref dblTemp);
                                LblReference.Text = dblTemp.ToString();
                                TxtNumInput.Text = dblTemp.ToString();
                            }
                            break;
                        // Amplitude is clamped to 0.004 to 5, so 6 becomes 5 and 0.001 becomes
                        // 0.004.
                        case 6:
                            /*
                             * Range   0.004-5.000
                             * */
                            if (dblTemp > 5)
                                dblTemp = 5;
                            else if (dblTemp < 0.004)
                                dblTemp = 0.004;
                            if (SetAmplitude(dblTemp) == 1)
                            {
                                GetAmplitude(ref dblTemp);
                                LblReference.Text = dblTemp.ToString();
                                TxtNumInput.Text = dblTemp.ToString();
                            }
                            break;
                        // The harmonic is clamped to 1 to 9 and then rounded by Convert.ToInt16,
                        // which rounds halves to the even number: 2.5 sends 2 and 3.5 sends 4.
                        case 7:
                            /*
                             *  Range   1-9
                             * */
                            if (dblTemp > 9)
                                dblTemp = 9;
                            else if (dblTemp < 1)
                                dblTemp = 1;
                            if (SetHarmonic(Convert.ToInt16(dblTemp)) == 1)
                            {
                                GetHarmonic(ref shrTemp);
                                LblReference.Text = shrTemp.ToString();
                                TxtNumInput.Text = shrTemp.ToString();
                            }
                            break;
                    }
                }
            }
            catch (Exception) { BlnBusy = false; }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick reads both display channels through the public refresh method.
            RefreshDisplayValue();
        }

        //Public function : Refreshing channel value
        public void RefreshDisplayValue()
        {
            double dblTemp = 0;
            try
            {
                // While this flag is set, every user handler above returns early or puts its radio
                // back, so panel commands do not mix with these reads.
                BlnRealTimeRefresh = true;
                ReadDisplayValue(1, ref dblTemp);
                // A value of -1 is treated as a failed read, and the label keeps its previous
                // text.
                if (dblTemp != -1)
                    LblCh1Display.Text = dblTemp.ToString();

                // dblTemp is reused for channel 2, so the -1 test applies to whatever this second
                // call leaves in it.
                ReadDisplayValue(2, ref dblTemp);
                if (dblTemp != -1)
                    LblCh2Display.Text = dblTemp.ToString();
                BlnRealTimeRefresh = false;
            }
            catch (Exception) { BlnBusy = false; }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer's components container, then lets the base control release its
            // own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
