/*
 * Handles the form's setting controls: CH2 offset buttons, display and output source, expand,
 * ratio, time constant, sensitivity, slope, sync filter, input type, coupling, grounding and notch
 * filter. Each small CheckedChanged wrapper forwards a fixed index to a shared handler, and only
 * when its own button becomes checked. A shared handler returns at once while BlnLoad is false.
 * While BlnRealTimeRefresh is set, it puts the control back to the stored Shr field. Otherwise it
 * passes the index to a Set method, where a result of 1 counts as accepted and is copied into the
 * matching Shr field, and any other result rechecks the stored control with BlnLoad cleared. Unit
 * text and label colours are then rebuilt from the stored fields: white for zero or index 0,
 * yellow otherwise. Every handler catches any exception and only clears BlnBusy.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace SR830810s
{
    public partial class SR830810
    {
        /// <summary>
        /// Toggles the Y offset between 0 and 10 while keeping the current Y expand. It is blocked
        /// during real-time refresh. Unlike the modify button, DblYOffset and the label follow the
        /// requested value, and the result of SetOffsetExpand is not read.
        /// </summary>
        private void BtnCh2OffsetOnOff_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (BlnRealTimeRefresh)
                    return;
                // Only CH2 display index 0 is handled. Any other index, including 2, leaves the
                // offset alone even though the other handlers treat 0 and 2 alike for offsets.
                if (ShrCh2DisIndex != 0) return;
                // An offset within 0.0001 of zero counts as off. For example, -0.00005 sends 10
                // and turns the label yellow, while 10 or 3.2 sends 0 and turns it white.
                if (System.Math.Abs(DblYOffset) <= 0.0001)
                {
                    SetOffsetExpand(2, 10, ShrYExpand);
                    LblCh2OffSet.ForeColor = System.Drawing.Color.Yellow;
                    DblYOffset = 10;
                }
                else
                {
                    SetOffsetExpand(2, 0, ShrYExpand);
                    LblCh2OffSet.ForeColor = System.Drawing.Color.White;
                    DblYOffset = 0;
                }
            }
            catch (Exception ex)
            {
                // An exception from SetOffsetExpand leaves DblYOffset and the label colour as they
                // were, because both are assigned after the call.
                BlnBusy = false;
            }
        }
        /// <summary>
        /// Lets AutoOffSet choose the Y offset, then reads it back so DblYOffset holds the value
        /// GetOffsetExpand reports rather than a guess.
        /// </summary>
        private void BtnCh2OffsetAuto_Click(object sender, System.EventArgs e)
        {
            string strBuffer = "";
            try
            {
                if (BlnRealTimeRefresh)
                    return;
                if (ShrCh2DisIndex != 0) return;
                AutoOffSet(2);
                // The label turns yellow before the read-back, so it stays yellow even when the
                // reply is empty, reads zero, or the parse throws.
                LblCh2OffSet.ForeColor = System.Drawing.Color.Yellow;
                GetOffsetExpand(2, ref strBuffer);

                // The reply is split on commas and only the first field is used. For "12.5,1",
                // DblYOffset becomes 12.5. An empty reply leaves DblYOffset unchanged.
                if (strBuffer != "")
                {
                    string[] splitStr = strBuffer.Split(new char[] { ',' });
                    // Invariant culture keeps a period as the decimal separator whatever the
                    // regional settings. A non-numeric first field throws and ends in the catch
                    // with DblYOffset untouched.
                    DblYOffset = System.Convert.ToDouble(splitStr[0], System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        /// <summary>
        /// Prompts for a new Y offset, prefilled with the current one, and stores it only when
        /// SetOffsetExpand accepts it together with the current Y expand.
        /// </summary>
        private void BtnCh2OffsetModify_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (BlnRealTimeRefresh)
                    return;
                if (ShrCh2DisIndex != 0) return;

                string strBuffer = null;
                double dblBuffer = 0;

                // The InputBox returns an empty string when the dialog is cancelled or left blank,
                // and the next test treats that as no change. The -105.00 to 105.00 range appears
                // only in the prompt, so acceptance rests on the result of SetOffsetExpand.
                strBuffer = Interaction.InputBox("Please input value from -105.00 to 105.00",
                    "Set Y's output Offsets", DblYOffset.ToString(), -1, -1);

                if (strBuffer != "")
                {
                    dblBuffer = System.Convert.ToDouble(strBuffer);

                    // A refused offset changes neither the stored value nor the label.
                    if (SetOffsetExpand(2, dblBuffer, ShrYExpand) != 1) return;
                    DblYOffset = dblBuffer;

                    // Colour uses the same 0.0001 threshold as the toggle. Entering 0.00005 stores
                    // that value but shows the label white.
                    if (System.Math.Abs(DblYOffset) <= 0.0001)
                    {
                        LblCh2OffSet.ForeColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        LblCh2OffSet.ForeColor = System.Drawing.Color.Yellow;
                    }
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }

        }

        /// <summary>
        /// Shared handler for the CH1 display source. The wrappers below pass 0 for X, 1 for R, 2
        /// for X noise, 3 for IN1 and 4 for IN2. After sending, it rebuilds the unit, offset colour
        /// and expand state from the stored fields.
        /// </summary>
        private void RadCh1Display_CheckedChanged(short sIndex)
        {
            try
            {

                // BlnLoad is cleared around every revert in this file, so a check made from code
                // returns here without sending a command.
                if (!BlnLoad)
                    return;
                // During real-time refresh the click is undone by rechecking the button at the
                // stored index, which requires RadCh1Display to hold its buttons in index order.
                if (BlnRealTimeRefresh)
                {
                    RadCh1Display[ShrCh1DisIndex].Checked = true;
                    return;
                }
                // SetDisplay takes channel, source and ratio, and passing ShrCh1Ratio keeps the
                // ratio as it is. On any result but 1, the previous button is rechecked with
                // BlnLoad cleared, so the revert does not send a second command.
                if (SetDisplay(1, sIndex, ShrCh1Ratio) != 1)
                {
                    BlnLoad = false;
                    RadCh1Display[ShrCh1DisIndex].Checked = true;
                    BlnLoad = true;
                }
                else
                {
                    // The stored index changes only on success, so the unit, offset and expand
                    // below follow the accepted setting rather than the click.
                    ShrCh1DisIndex = sIndex;
                }

                //CH1unit
                if (ShrCh1DisIndex <= 2)
                {
                    // X, R and X noise follow the input type: types 0 and 1 read in V, types 2 and
                    // 3 in A, and any nonzero ratio gives %. Example: type 2 with ratio 0 while
                    // showing R gives A. IN1 and IN2 take the V or % branch further down.
                    if (ShrInputType <= 1)
                    {
                        if (ShrCh1Ratio == 0)
                        {
                            LblCh1Unit.Text = "V";
                        }
                        else
                        {
                            LblCh1Unit.Text = "%";
                        }
                    }
                    else
                    {
                        if (ShrCh1Ratio == 0)
                        {
                            LblCh1Unit.Text = "A";
                        }
                        else
                        {
                            LblCh1Unit.Text = "%";
                        }
                    }
                }
                else
                {
                    if (ShrCh1Ratio == 0)
                    {
                        LblCh1Unit.Text = "V";
                    }
                    else
                    {
                        LblCh1Unit.Text = "%";
                    }
                }
                //CH1OffSet
                if ((ShrCh1DisIndex == 0) | (ShrCh1DisIndex == 2))
                {
                    // X and X noise share DblXOffset, R uses DblROffset, and IN1 and IN2 have no
                    // offset, so their label is white. The threshold here is 0.001, ten times the
                    // one the CH2 offset buttons use.
                    if (System.Math.Abs(DblXOffset) <= 0.001)
                    {
                        LblCh1OffSet.ForeColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        LblCh1OffSet.ForeColor = System.Drawing.Color.Yellow;
                    }
                }
                else if (ShrCh1DisIndex == 1)
                {
                    if (System.Math.Abs(DblROffset) <= 0.001)
                    {
                        LblCh1OffSet.ForeColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        LblCh1OffSet.ForeColor = System.Drawing.Color.Yellow;
                    }
                }
                else
                {
                    LblCh1OffSet.ForeColor = System.Drawing.Color.White;
                }
                //CH1Expand
                if ((ShrCh1DisIndex == 0) | (ShrCh1DisIndex == 2))
                {
                    // Expand follows the same split as the offset: X and X noise share ShrXExpand,
                    // and R uses ShrRExpand.
                    if (ShrXExpand == 0)
                    {
                        LblCh1Expand.ForeColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        LblCh1Expand.ForeColor = System.Drawing.Color.Yellow;
                    }

                    // The stored expand is also the RadCh1Expand slot. The expand wrappers pass 0,
                    // 1 and 2 for the 1, 10 and 100 buttons, so the value must stay within that
                    // array.
                    RadCh1Expand[ShrXExpand].Checked = true;

                }
                else if (ShrCh1DisIndex == 1)
                {
                    if (ShrRExpand == 0)
                    {
                        LblCh1Expand.ForeColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        LblCh1Expand.ForeColor = System.Drawing.Color.Yellow;
                    }
                    RadCh1Expand[ShrRExpand].Checked = true;
                }
                else
                {
                    // IN1 and IN2 have no expand of their own, so button 0 is checked and the
                    // label is left white. The expand handler also refuses any change while these
                    // are shown.
                    LblCh1Expand.ForeColor = System.Drawing.Color.White;
                    RadCh1Expand[0].Checked = true;
                }
            }
            catch (Exception ex)
            {
                // An exception partway leaves the unit and colours as far as they had got. Only
                // BlnBusy is reset.
                BlnBusy = false;
            }
        }

        /// <summary>
        /// Forwards only when the button becomes checked. CheckedChanged also fires on the button
        /// being unchecked, and forwarding that would resend the old source.
        /// </summary>
        private void RadCh1DisplayX_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (RadCh1DisplayX.Checked)
                {
                    RadCh1Display_CheckedChanged(0);
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        /// <summary>
        /// R maps to source index 1, which also selects DblROffset and ShrRExpand in the shared
        /// handler.
        /// </summary>
        private void RadCh1DisplayR_CheckedChanged(object sender, System.EventArgs e)
        {

            try
            {
                if (RadCh1DisplayR.Checked)
                {
                    RadCh1Display_CheckedChanged(1);
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        /// <summary>
        /// X noise maps to index 2 and shares the X offset and expand.
        /// </summary>
        private void RadCh1DisplayXNoise_CheckedChanged(object sender, System.EventArgs e)
        {

            try
            {
                if (RadCh1DisplayXNoise.Checked)
                {
                    RadCh1Display_CheckedChanged(2);
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        /// <summary>
        /// IN1 maps to index 3. It has no offset or expand, and its unit ignores the input type.
        /// </summary>
        private void RadCh1DisplayIN1_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (RadCh1DisplayIN1.Checked)
                {
                    RadCh1Display_CheckedChanged(3);
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        private void RadCh1DisplayIN2_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (RadCh1DisplayIN2.Checked)
                {
                    RadCh1Display_CheckedChanged(4);
                }

            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        /// <summary>
        /// Shared handler for the CH1 output source, where the wrappers pass 0 for display and 1
        /// for X. It keeps the same guard, send and revert steps as the display handler but updates
        /// no labels.
        /// </summary>
        private void RadCh1Output_CheckedChanged(short sIndex)
        {
            try
            {

                if (!BlnLoad) return;
                if (BlnRealTimeRefresh)
                {
                    RadCh1Output[ShrCh1Output].Checked = true;
                    return;
                }
                // Only a result of 1 moves ShrCh1Output. That field is also the RadCh1Output slot
                // rechecked when the change is refused or blocked.
                if (SetChOutput(1, sIndex) != 1)
                {
                    BlnLoad = false;
                    RadCh1Output[ShrCh1Output].Checked = true;
                    BlnLoad = true;
                }
                else
                {
                    ShrCh1Output = sIndex;

                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        /// <summary>
        /// Shared handler for the CH2 display source. The wrappers pass 0 for Y, 1 for θ, 2 for Y
        /// noise, 3 for IN3 and 4 for IN4, and the source is sent with the current CH2 ratio.
        /// </summary>
        private void RadCh2Display_CheckedChanged(short sIndex)
        {
            try
            {
                if (!BlnLoad)
                    return;
                if (BlnRealTimeRefresh)
                {
                    RadCh2Display[ShrCh2DisIndex].Checked = true;
                    return;
                }
                // Same refusal path as CH1. The stored index stays put and the previous button is
                // rechecked with BlnLoad cleared.
                if (SetDisplay(2, sIndex, ShrCh2Ratio) != 1)
                {
                    BlnLoad = false;
                    RadCh2Display[ShrCh2DisIndex].Checked = true;
                    BlnLoad = true;
                }
                else
                {
                    ShrCh2DisIndex = sIndex;
                }

                //CH2unit
                if ((ShrCh2DisIndex == 0) | (ShrCh2DisIndex == 2))
                {
                    // Y and Y noise follow the input type as on CH1: types 0 and 1 give V, types 2
                    // and 3 give A, and any ratio gives %.
                    if (ShrInputType <= 1)
                    {
                        if (ShrCh2Ratio == 0)
                        {
                            LblCh2Unit.Text = "V";
                        }
                        else
                        {
                            LblCh2Unit.Text = "%";
                        }
                    }
                    else
                    {
                        if (ShrCh2Ratio == 0)
                        {
                            LblCh2Unit.Text = "A";
                        }
                        else
                        {
                            LblCh2Unit.Text = "%";
                        }
                    }

                }
                else if (ShrCh2DisIndex == 1)
                {
                    // θ reads in Deg unless a ratio is active. IN3 and IN4 in the last branch
                    // always read V or %.
                    if (ShrCh2Ratio == 0)
                    {
                        LblCh2Unit.Text = "Deg";
                    }
                    else
                    {
                        LblCh2Unit.Text = "%";
                    }
                }
                else
                {

                    if (ShrCh2Ratio == 0)
                    {
                        LblCh2Unit.Text = "V";
                    }
                    else
                    {
                        LblCh2Unit.Text = "%";
                    }
                }

                //CH2OffSet
                if ((ShrCh2DisIndex == 0) | (ShrCh2DisIndex == 2))
                {
                    // Only Y and Y noise carry an offset, both taken from DblYOffset with a 0.001
                    // threshold. θ, IN3 and IN4 show white, since CH2 keeps no second offset.
                    if (System.Math.Abs(DblYOffset) <= 0.001)
                    {
                        LblCh2OffSet.ForeColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        LblCh2OffSet.ForeColor = System.Drawing.Color.Yellow;
                    }
                }
                else
                {
                    LblCh2OffSet.ForeColor = System.Drawing.Color.White;
                }
                //CH2Expand
                if ((ShrCh2DisIndex == 0) | (ShrCh2DisIndex == 2))
                {
                    // Y and Y noise share ShrYExpand, which is also the RadCh2Expand slot. Every
                    // other source forces button 0 and a white label.
                    if (ShrYExpand == 0)
                    {
                        LblCh2Expand.ForeColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        LblCh2Expand.ForeColor = System.Drawing.Color.Yellow;
                    }
                    RadCh2Expand[ShrYExpand].Checked = true;

                }
                else
                {
                    LblCh2Expand.ForeColor = System.Drawing.Color.White;
                    RadCh2Expand[0].Checked = true;
                }

            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        /// <summary>
        /// Y maps to source index 0, the only CH2 source the offset buttons act on.
        /// </summary>
        private void RadCh2DisplayY_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (RadCh2DisplayY.Checked)
                {
                    RadCh2Display_CheckedChanged(0);
                }

            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }

        }

        /// <summary>
        /// θ maps to index 1. Its unit is Deg and it has no offset or expand.
        /// </summary>
        private void RadCh2Displayθ_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (RadCh2Displayθ.Checked)
                {
                    RadCh2Display_CheckedChanged(1);
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        private void RadCh2DisplayYNoise_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (RadCh2DisplayYNoise.Checked)
                {
                    RadCh2Display_CheckedChanged(2);
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        private void RadCh2DisplayIN3_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (RadCh2DisplayIN3.Checked)
                {
                    RadCh2Display_CheckedChanged(3);
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        private void RadCh2DisplayIN4_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (RadCh2DisplayIN4.Checked)
                {
                    RadCh2Display_CheckedChanged(4);
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        /// <summary>
        /// Output source 0 is the display.
        /// </summary>
        private void RadCh1OutputDisplay_CheckedChanged(object sender, System.EventArgs e)
        {

            try
            {
                if (RadCh1OutputDisplay.Checked)
                {
                    RadCh1Output_CheckedChanged(0);
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        /// <summary>
        /// Output source 1 is X.
        /// </summary>
        private void RadCh1OutputX_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (RadCh1OutputX.Checked)
                {
                    RadCh1Output_CheckedChanged(1);
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        /// <summary>
        /// Sends the CH2 output source. Index 0 is the display and index 1 comes from
        /// RadCh2OutputY.
        /// </summary>
        private void RadCh2Output_CheckedChanged(short sIndex)
        {
            try
            {

                if (!BlnLoad) { return; }
                if (BlnRealTimeRefresh)
                {
                    RadCh2Output[ShrCh2Output].Checked = true;
                    return;
                }
                if (SetChOutput(2, sIndex) != 1)
                {
                    BlnLoad = false;
                    RadCh2Output[ShrCh2Output].Checked = true;
                    BlnLoad = true;
                }
                else
                {
                    ShrCh2Output = sIndex;

                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        private void RadCh2OutputDisplay_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {

                if (RadCh2OutputDisplay.Checked)
                {
                    RadCh2Output_CheckedChanged(0);
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }

        }

        private void RadCh2OutputY_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {

                if (RadCh2OutputY.Checked)
                {
                    RadCh2Output_CheckedChanged(1);
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        /// <summary>
        /// Shared handler for the CH1 expand. The expand is sent together with the stored offset of
        /// the quantity CH1 shows, because SetOffsetExpand sets both in one call.
        /// </summary>
        private void RadCh1Expand_CheckedChanged(short sIndex)
        {
            // Intrn starts at -1, so when CH1 shows IN1 or IN2 nothing is sent and the not-1
            // branch below puts the radios back.
            short Intrn = -1;
            try
            {

                if (!BlnLoad) { return; }
                if (BlnRealTimeRefresh)
                {
                    // This revert clears BlnLoad while rechecking and also repaints the label, so
                    // both match the stored expand of the shown quantity.
                    BlnLoad = false;
                    if ((ShrCh1DisIndex == 0) | (ShrCh1DisIndex == 2))
                    {
                        if (ShrXExpand == 0)
                        {
                            LblCh1Expand.ForeColor = System.Drawing.Color.White;
                        }
                        else
                        {
                            LblCh1Expand.ForeColor = System.Drawing.Color.Yellow;
                        }
                        RadCh1Expand[ShrXExpand].Checked = true;
                    }
                    else if (ShrCh1DisIndex == 1)
                    {
                        if (ShrRExpand == 0)
                        {
                            LblCh1Expand.ForeColor = System.Drawing.Color.White;
                        }
                        else
                        {
                            LblCh1Expand.ForeColor = System.Drawing.Color.Yellow;
                        }
                        RadCh1Expand[ShrRExpand].Checked = true;
                    }
                    else
                    {
                        LblCh1Expand.ForeColor = System.Drawing.Color.White;
                        RadCh1Expand[0].Checked = true;
                    }
                    BlnLoad = true;
                    return;
                }
                if ((ShrCh1DisIndex == 0) | (ShrCh1DisIndex == 2))
                {
                    // Channel code 1 pairs with DblXOffset and code 3 with DblROffset. Resending
                    // the stored offset means only the expand changes. Example: X shown with
                    // offset 5 and a click on the 10 button sends (1, 5, 1).
                    Intrn = SetOffsetExpand(1, DblXOffset, sIndex);
                }
                else if (ShrCh1DisIndex == 1)
                {
                    Intrn = SetOffsetExpand(3, DblROffset, sIndex);
                }
                // Any result but 1, including the -1 left for IN1 and IN2, rechecks the stored
                // expand button. For the inputs that is button 0.
                if (Intrn != 1)
                {
                    BlnLoad = false;
                    if ((ShrCh1DisIndex == 0) | (ShrCh1DisIndex == 2))
                    {
                        RadCh1Expand[ShrXExpand].Checked = true;
                    }
                    else if (ShrCh1DisIndex == 1)
                    {
                        RadCh1Expand[ShrRExpand].Checked = true;
                    }
                    else
                    {
                        RadCh1Expand[0].Checked = true;
                    }
                    BlnLoad = true;
                }
                else if ((ShrCh1DisIndex == 0) | (ShrCh1DisIndex == 2))
                {
                    // On success only the expand of the shown quantity is stored. X noise writes
                    // ShrXExpand, the same field as X.
                    ShrXExpand = sIndex;
                }
                else if (ShrCh1DisIndex == 1)
                {
                    ShrRExpand = sIndex;
                }

                // Colour is recomputed on both the accepted and refused paths. For IN1 and IN2 it
                // is not touched here and stays white as the display handler left it.
                if ((ShrCh1DisIndex == 0) | (ShrCh1DisIndex == 2))
                {
                    if (ShrXExpand == 0)
                    {
                        LblCh1Expand.ForeColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        LblCh1Expand.ForeColor = System.Drawing.Color.Yellow;
                    }
                }
                else if (ShrCh1DisIndex == 1)
                {
                    if (ShrRExpand == 0)
                    {
                        LblCh1Expand.ForeColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        LblCh1Expand.ForeColor = System.Drawing.Color.Yellow;
                    }
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        /// <summary>
        /// Button 1 sends expand index 0; the 10 and 100 buttons below send 1 and 2.
        /// </summary>
        private void RadCh1Expand1_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (RadCh1Expand1.Checked)
                {
                    RadCh1Expand_CheckedChanged(0);
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        private void RadCh1Expand10_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (RadCh1Expand10.Checked)
                {
                    RadCh1Expand_CheckedChanged(1);
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        private void RadCh1Expand100_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {

                if (RadCh1Expand100.Checked)
                {
                    RadCh1Expand_CheckedChanged(2);
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        /// <summary>
        /// Same flow as the CH1 expand handler for Y, except that Y and Y noise both use channel
        /// code 2 and no second quantity exists.
        /// </summary>
        private void RadCh2Expand_CheckedChanged(short sIndex)
        {
            try
            {
                // The -1 start makes any source other than Y or Y noise fall into the revert,
                // which rechecks button 0.
                short Intrn = -1;

                if (!BlnLoad) return;
                if (BlnRealTimeRefresh)
                {
                    BlnLoad = false;
                    if ((ShrCh2DisIndex == 0) | (ShrCh2DisIndex == 2))
                    {
                        if (ShrYExpand == 0)
                        {
                            LblCh2Expand.ForeColor = System.Drawing.Color.White;
                        }
                        else
                        {
                            LblCh2Expand.ForeColor = System.Drawing.Color.Yellow;
                        }
                        RadCh2Expand[ShrYExpand].Checked = true;
                    }
                    else
                    {
                        LblCh2Expand.ForeColor = System.Drawing.Color.White;
                        RadCh2Expand[0].Checked = true;
                    }
                    BlnLoad = true;
                    return;
                }
                if ((ShrCh2DisIndex == 0) | (ShrCh2DisIndex == 2))
                {
                    // Resends DblYOffset with the new expand. For example, offset 0 and a click on
                    // the 100 button sends (2, 0, 2).
                    Intrn = SetOffsetExpand(2, DblYOffset, sIndex);
                }
                if (Intrn != 1)
                {
                    BlnLoad = false;
                    if ((ShrCh2DisIndex == 0) | (ShrCh2DisIndex == 2))
                    {
                        RadCh2Expand[ShrYExpand].Checked = true;
                    }
                    else
                    {
                        RadCh2Expand[0].Checked = true;
                    }
                    BlnLoad = true;
                }
                else if ((ShrCh2DisIndex == 0) | (ShrCh2DisIndex == 2))
                {
                    // Only an accepted expand reaches ShrYExpand, which the offset buttons then
                    // pass on their next send.
                    ShrYExpand = sIndex;
                }

                if ((ShrCh2DisIndex == 0) | (ShrCh2DisIndex == 2))
                {
                    if (ShrYExpand == 0)
                    {
                        LblCh2Expand.ForeColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        LblCh2Expand.ForeColor = System.Drawing.Color.Yellow;
                    }
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        /// <summary>
        /// Button 1 sends Y expand index 0; the 10 and 100 buttons send 1 and 2.
        /// </summary>
        private void RadCh2Expand1_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (RadCh2Expand1.Checked)
                {
                    RadCh2Expand_CheckedChanged(0);
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        private void RadCh2Expand10_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (RadCh2Expand10.Checked)
                {
                    RadCh2Expand_CheckedChanged(1);
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        private void RadCh2Expand100_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {

                if (RadCh2Expand100.Checked)
                {
                    RadCh2Expand_CheckedChanged(2);
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        /// <summary>
        /// Shared handler for the CH1 ratio, where the wrappers pass 0 for none, 1 for IN1 and 2
        /// for IN2. The ratio goes out through SetDisplay with the current source, the same call
        /// the display handler uses.
        /// </summary>
        private void RadCh1Ratio_CheckedChanged(short sIndex)
        {
            try
            {

                if (!BlnLoad) return;
                if (BlnRealTimeRefresh)
                {
                    RadCh1Ratio[ShrCh1Ratio].Checked = true;
                    return;
                }
                // Ratio and source share one command, so a refused ratio leaves both ShrCh1Ratio
                // and the checked ratio button at their old values.
                if (SetDisplay(1, ShrCh1DisIndex, sIndex) != 1)
                {
                    BlnLoad = false;
                    RadCh1Ratio[ShrCh1Ratio].Checked = true;
                    BlnLoad = true;
                }
                else
                {
                    ShrCh1Ratio = sIndex;
                }
                // Ratio 0 yields V for input types 0 and 1, A for types 2 and 3 while X, R or X
                // noise is shown, and V otherwise. Any other ratio yields % and a yellow label,
                // matching what the display handler computes.
                if (ShrCh1Ratio == 0)
                {
                    LblCh1Ratio.ForeColor = System.Drawing.Color.White;
                    if (ShrInputType <= 1)
                    {
                        LblCh1Unit.Text = "V";
                    }
                    else if (ShrCh1DisIndex <= 2)
                    {
                        LblCh1Unit.Text = "A";
                    }
                    else
                    {
                        LblCh1Unit.Text = "V";
                    }
                }
                else
                {
                    LblCh1Ratio.ForeColor = System.Drawing.Color.Yellow;
                    LblCh1Unit.Text = "%";
                }

            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        /// <summary>
        /// No ratio is index 0, the only one that shows a unit other than %.
        /// </summary>
        private void RadCh1RatioNo_CheckedChanged(object sender, System.EventArgs e)
        {

            try
            {

                if (RadCh1RatioNo.Checked)
                {
                    RadCh1Ratio_CheckedChanged(0);
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        private void RadCh1RatioIN1_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {

                if (RadCh1RatioIN1.Checked)
                {
                    RadCh1Ratio_CheckedChanged(1);
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        private void RadCh1RatioIN2_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {

                if (RadCh1RatioIN2.Checked)
                {
                    RadCh1Ratio_CheckedChanged(2);
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }
        /// <summary>
        /// CH2 counterpart of the ratio handler, where the wrappers pass 0 for none, 1 for IN3 and
        /// 2 for IN4.
        /// </summary>
        private void RadCh2Ratio_CheckedChanged(short sIndex)
        {
            try
            {

                if (!BlnLoad) return;
                if (BlnRealTimeRefresh)
                {
                    RadCh2Ratio[ShrCh2Ratio].Checked = true;
                    return;
                }
                if (SetDisplay(2, ShrCh2DisIndex, sIndex) != 1)
                {
                    BlnLoad = false;
                    RadCh2Ratio[ShrCh2Ratio].Checked = true;
                    BlnLoad = true;
                }
                else
                {
                    ShrCh2Ratio = sIndex;
                }
                if (ShrCh2Ratio == 0)
                {
                    LblCh2Ratio.ForeColor = System.Drawing.Color.White;
                    // θ is tested first, so it reads Deg whatever the input type. After that the
                    // CH1 rule applies, which gives V for IN3 and IN4 under every input type.
                    if (ShrCh2DisIndex == 1)
                    {
                        LblCh2Unit.Text = "Deg";
                    }
                    else if (ShrInputType <= 1)
                    {
                        LblCh2Unit.Text = "V";
                    }
                    else if (ShrCh2DisIndex <= 2)
                    {
                        LblCh2Unit.Text = "A";
                    }
                    else
                    {
                        LblCh2Unit.Text = "V";
                    }
                }
                else
                {
                    LblCh2Ratio.ForeColor = System.Drawing.Color.Yellow;
                    LblCh2Unit.Text = "%";
                }

            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }
        private void RadCh2RatioNo_CheckedChanged(object sender, System.EventArgs e)
        {

            try
            {
                if (RadCh2RatioNo.Checked)
                {
                    RadCh2Ratio_CheckedChanged(0);
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }


        private void RadCh2RatioIN3_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (RadCh2RatioIN3.Checked)
                {
                    // Drives the channel 2 ratio with index 1, the same way RadCh2RatioNo drives
                    // index 0.
                    RadCh2Ratio_CheckedChanged(1);
                }

            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        /// <summary>
        /// IN4 is ratio index 2.
        /// </summary>
        private void RadCh2RatioIN4_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {

                if (RadCh2RatioIN4.Checked)
                {
                    RadCh2Ratio_CheckedChanged(2);
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        /// <summary>
        /// The combo position is both the value sent to SetTimeConstant and the value stored in
        /// ShrTimeConstant, so the list order must match the index order SetTimeConstant expects.
        /// </summary>
        private void CboTimeConstant_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {

                if (!BlnLoad) return;
                if (BlnRealTimeRefresh)
                {
                    CboTimeConstant.SelectedIndex = ShrTimeConstant;
                    return;
                }
                // On refusal SelectedIndex returns to ShrTimeConstant with BlnLoad cleared. If
                // that assignment raises this handler again, the handler returns at the first
                // test.
                if (SetTimeConstant(System.Convert.ToInt16(CboTimeConstant.SelectedIndex)) != 1)
                {
                    BlnLoad = false;
                    CboTimeConstant.SelectedIndex = ShrTimeConstant;
                    BlnLoad = true;
                }
                else
                {
                    ShrTimeConstant = System.Convert.ToInt16(CboTimeConstant.SelectedIndex);
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }

        }

        /// <summary>
        /// Same index-as-value rule as the time constant, with ShrSensitivity holding the last
        /// accepted position.
        /// </summary>
        private void CboSensitivity_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {

                if (!BlnLoad) return;
                if (BlnRealTimeRefresh)
                {
                    CboSensitivity.SelectedIndex = ShrSensitivity;
                    return;
                }
                // A refused sensitivity puts the combo back at ShrSensitivity without sending
                // again, because BlnLoad is cleared for the assignment.
                if (SetSensitivity(System.Convert.ToInt16(CboSensitivity.SelectedIndex)) != 1)
                {
                    BlnLoad = false;
                    CboSensitivity.SelectedIndex = ShrSensitivity;
                    BlnLoad = true;
                }
                else
                {
                    ShrSensitivity = System.Convert.ToInt16(CboSensitivity.SelectedIndex);
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        /// <summary>
        /// Shared slope handler. The wrappers pass 0 to 3 for the 6, 12, 18 and 24 dB buttons, and
        /// ShrSlope is also the RadSlope slot rechecked on refusal.
        /// </summary>
        private void RadSlope_CheckedChanged(short sIndex)
        {
            try
            {

                if (!BlnLoad) return;
                if (BlnRealTimeRefresh)
                {
                    RadSlope[ShrSlope].Checked = true;
                    return;
                }
                if (SetSlope(sIndex) != 1)
                {
                    BlnLoad = false;
                    RadSlope[ShrSlope].Checked = true;
                    BlnLoad = true;
                }
                else
                {
                    ShrSlope = sIndex;
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        /// <summary>
        /// The 6 dB button is slope index 0.
        /// </summary>
        private void RadSlope6dB_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {

                if (RadSlope6dB.Checked)
                {
                    RadSlope_CheckedChanged(0);
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        private void RadSlope12dB_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (RadSlope12dB.Checked)
                {
                    RadSlope_CheckedChanged(1);
                }

            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        private void RadSlope18dB_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (RadSlope18dB.Checked)
                {
                    RadSlope_CheckedChanged(2);
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        /// <summary>
        /// The 24 dB button is slope index 3, the highest RadSlope slot used here.
        /// </summary>
        private void RadSlope24dB_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (RadSlope24dB.Checked)
                {
                    RadSlope_CheckedChanged(3);
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        /// <summary>
        /// Sends the sync filter setting, 0 for off and 1 for on. On success it recolours LblSYNC
        /// from the frequency read right after.
        /// </summary>
        private void RadSynxFilter_CheckedChanged(short sIndex)
        {
            try
            {
                double dblBuffer = 0;

                if (!BlnLoad)
                    return;
                if (BlnRealTimeRefresh)
                {
                    RadSynxFilter[ShrSynxFilter].Checked = true;
                    return;
                }
                // On refusal the stored button is rechecked and LblSYNC keeps its previous colour,
                // because the frequency is read only on success.
                if (SetSynxFilter(sIndex) != 1)
                {
                    BlnLoad = false;
                    RadSynxFilter[ShrSynxFilter].Checked = true;
                    BlnLoad = true;
                }
                else
                {
                    ShrSynxFilter = sIndex;

                    // With the filter on, a frequency below 200 turns the label yellow. Example:
                    // on at 150 gives yellow, while on at 1000 or off at 150 gives white.
                    GetFreq(ref dblBuffer);
                    if ((sIndex == 1) & (dblBuffer < 200))
                    {
                        LblSYNC.ForeColor = System.Drawing.Color.Yellow;
                    }
                    else
                    {
                        LblSYNC.ForeColor = System.Drawing.Color.White;
                    }
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        private void RadSynxFilterOff_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (RadSynxFilterOff.Checked)
                {
                    RadSynxFilter_CheckedChanged(0);
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        private void RadSynxFilterOn_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {

                if (RadSynxFilterOn.Checked)
                {
                    RadSynxFilter_CheckedChanged(1);
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        /// <summary>
        /// Sends the input type (0 A, 1 A-B, 2 10E6, 3 10E8) and refreshes the CH1 and CH2 units.
        /// </summary>
        private void RadSignalInput_CheckedChanged(short sIndex)
        {
            try
            {
                if (!BlnLoad)
                    return;
                if (BlnRealTimeRefresh)
                {
                    RadSignalInput[ShrInputType].Checked = true;
                    return;
                }
                // Only the input type is sent. Display and ratio are not resent, and the labels
                // below recompute their units from the stored fields.
                if (SetInputType(sIndex) != 1)
                {
                    BlnLoad = false;
                    RadSignalInput[ShrInputType].Checked = true;
                    BlnLoad = true;
                }
                else
                {
                    // Input type decides between V and A for CH1 and for Y on CH2, so both units
                    // are recomputed from the stored values whether or not the change was accepted.
                    ShrInputType = sIndex;
                }

                //CH1unit
                if (ShrCh1DisIndex <= 2)
                {
                    // Same CH1 unit rule as the display handler, so both places must change
                    // together.
                    if (ShrInputType <= 1)
                    {
                        if (ShrCh1Ratio == 0)
                        {
                            LblCh1Unit.Text = "V";
                        }
                        else
                        {
                            LblCh1Unit.Text = "%";
                        }
                    }
                    else
                    {
                        if (ShrCh1Ratio == 0)
                        {
                            LblCh1Unit.Text = "A";
                        }
                        else
                        {
                            LblCh1Unit.Text = "%";
                        }
                    }
                }
                else
                {
                    if (ShrCh1Ratio == 0)
                    {
                        LblCh1Unit.Text = "V";
                    }
                    else
                    {
                        LblCh1Unit.Text = "%";
                    }
                }
                //CH2unit: Y and Y noise only; θ and IN3, IN4 do not depend on the input type
                if ((ShrCh2DisIndex == 0) | (ShrCh2DisIndex == 2))
                {
                    // Example: ratio 0 with type 3 gives A, ratio 0 with type 1 gives V, and any
                    // nonzero ratio gives %.
                    LblCh2Unit.Text = ShrCh2Ratio != 0 ? "%" : ShrInputType <= 1 ? "V" : "A";
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        private void RadSignalInputA_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {

                // The A button is input type 0.
                if (RadSignalInputA.Checked) RadSignalInput_CheckedChanged(0);
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        private void RadSignalInputAB_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (RadSignalInputAB.Checked)
                {
                    RadSignalInput_CheckedChanged(1);
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        private void RadSignalInput10E6_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (RadSignalInput10E6.Checked)
                {
                    RadSignalInput_CheckedChanged(2);
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        /// <summary>
        /// The 10E8 button is input type 3, the highest RadSignalInput slot.
        /// </summary>
        private void RadSignalInput10E8_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (RadSignalInput10E8.Checked)
                {
                    RadSignalInput_CheckedChanged(3);
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        /// <summary>
        /// Shared coupling handler, where the wrappers pass 0 for AC and 1 for DC. ShrCouple
        /// changes only on a result of 1 and doubles as the RadCouple slot for reverts.
        /// </summary>
        private void RadCouple_CheckedChanged(short sIndex)
        {
            try
            {

                if (!BlnLoad) return;
                if (BlnRealTimeRefresh)
                {
                    RadCouple[ShrCouple].Checked = true;
                    return;
                }
                if (SetCoupling(sIndex) != 1)
                {
                    BlnLoad = false;
                    RadCouple[ShrCouple].Checked = true;
                    BlnLoad = true;
                }
                else
                {
                    ShrCouple = sIndex;
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        private void RadCoupleAC_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (RadCoupleAC.Checked)
                {
                    RadCouple_CheckedChanged(0);
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        private void RadCoupleDC_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (RadCoupleDC.Checked)
                {
                    RadCouple_CheckedChanged(1);
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        /// <summary>
        /// Shared grounding handler for RadGroundF (0) and RadGroundG (1). A refused change
        /// rechecks RadGround at ShrGround with BlnLoad cleared.
        /// </summary>
        private void RadGround_CheckedChanged(short sIndex)
        {
            try
            {

                if (!BlnLoad) return;
                if (BlnRealTimeRefresh)
                {
                    RadGround[ShrGround].Checked = true;
                    return;
                }
                if (SetGrounding(sIndex) != 1)
                {
                    BlnLoad = false;
                    RadGround[ShrGround].Checked = true;
                    BlnLoad = true;
                }
                else
                {
                    ShrGround = sIndex;
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        private void RadGroundF_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (RadGroundF.Checked)
                {
                    RadGround_CheckedChanged(0);
                }

            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        private void RadGroundG_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {

                if (RadGroundG.Checked)
                {
                    RadGround_CheckedChanged(1);
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }

        }

        /// <summary>
        /// Shared notch filter handler. The index is sent to SetNotchFilter as is, and ShrFilter,
        /// the last accepted index, is the RadFilters slot rechecked on refusal or during real-time
        /// refresh.
        /// </summary>
        private void RadFilters_CheckedChanged(short sIndex)
        {
            try
            {

                if (!BlnLoad) return;
                if (BlnRealTimeRefresh)
                {
                    RadFilters[ShrFilter].Checked = true;
                    return;
                }
                if (SetNotchFilter(sIndex) != 1)
                {
                    BlnLoad = false;
                    RadFilters[ShrFilter].Checked = true;
                    BlnLoad = true;
                }
                else
                {
                    ShrFilter = sIndex;
                }
            }
            catch (Exception ex)
            {
                // As in every handler here, the exception is swallowed after BlnBusy is cleared,
                // and ShrFilter keeps its last accepted value.
                BlnBusy = false;
            }
        }
    }
}
