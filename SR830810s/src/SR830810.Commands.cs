/*
 * Drives an instrument over a serial port with short text commands that end in a carriage return,
 * and mirrors its settings on the control's radio buttons, lists and labels. Each getter clears
 * StrReceiver, writes a query with SendCommand and waits in Delay until SRPort_DataReceived has
 * appended a reply ending in "\r". It then strips that terminator and parses the rest. Each
 * checked setter sends its command, pauses 20 ms and calls the matching getter, and returns 1 only
 * if the value read back equals the one sent; the Auto, offset and memory commands return 1
 * without reading anything back. BlnBusy marks a running exchange, BlnReadCom and BlnStopCommand
 * end a wait, and every public command method returns -1 at once while BlnConnect is false.
 * RefreshParam chains many queries to redraw the whole interface, and the button handlers cycle
 * radio selections or change the X and R offsets.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Windows.Forms;


namespace SR830810s
{
    public partial class SR830810 : UserControl
    {
        #region 通用功能
        /// <summary>
        /// 发送命令至串口
        /// </summary>
        /// <param name="CommandString"></param>
        private void SendCommand(string CommandString)
        {
            // A command is sent only while the port is open. Otherwise it is dropped without
            // error, and the caller's Delay then runs to its full timeout. The output buffer is
            // cleared before the write, so the bytes of this command are never purged unsent.
            if (SRPort.IsOpen == true)
            {
                SRPort.DiscardOutBuffer();      //清空输出缓冲区
                // Write sends the string exactly as given, encoded with the port's Encoding, so
                // the caller must add the "\r" terminator itself, as in "FREQ?\r".
                SRPort.Write(CommandString);       //将数据发送出去
            }
        }

        /// <summary>
        /// 允许串口通信期间执行其它程序语句
        /// </summary>
        /// <param name="milliSecond">延时毫秒数</param>
        private void Delay(long milliSecond = 500)
        {
            // Environment.TickCount counts milliseconds, and the elapsed time is the absolute
            // difference from this start. For example, start 1000 and now 2999 gives 1999, which
            // is still below 2000, so the loop goes on for one more pass.
            int start = Environment.TickCount;
            // Both flags are cleared on entry, so only a reply terminator or a stop request that
            // arrives during this wait ends it early.
            BlnReadCom = false;
            BlnStopCommand = false;
            while (Math.Abs(Environment.TickCount - start) < milliSecond)
            {
                // Mono never raises DataReceived: the wait reads the port itself.
                if (Type.GetType("Mono.Runtime") != null && SRPort.IsOpen && SRPort.BytesToRead > 0) SRPort_DataReceived(SRPort, null);
                // SRPort_DataReceived sets BlnReadCom once the collected text ends in "\r". The
                // flag is reset before the break so it does not stay true after this reply is
                // used.
                if (BlnReadCom == true)
                {
                    BlnReadCom = false;
                    break;
                }
                // A stop request ends the wait without a complete reply. The caller then parses
                // whatever StrReceiver holds at that moment, which may be empty or partial.
                if (BlnStopCommand)
                    break;

                // DoEvents processes pending window messages, so the interface keeps responding.
                // It also means other handlers of this control, including WinForms timer ticks,
                // can run inside the wait and start an exchange of their own.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// 延时毫秒数
        /// </summary>
        /// <param name="milliSecond">延时毫秒数</param>
        private void WaitTime(long milliSecond = 500)
        {
            // A fixed pause built on the same loop as Delay. It never ends early on a reply or a
            // stop request, yet it still clears both flags, so it cancels any pending reply
            // signal.
            int start = Environment.TickCount;
            BlnReadCom = false;
            BlnStopCommand = false;
            while (Math.Abs(Environment.TickCount - start) < milliSecond)
            {
                // Window messages keep being processed for the whole pause, as they are in Delay.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// 串口接收事件服务程序
        /// </summary>
        private void SRPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Runs on the port's event thread, or on the UI thread when Delay calls it directly
            // under Mono.
            try
            {
                string inputData = "";
                string strBefore;
                // ReadExisting returns only the characters buffered so far, so one reply can come
                // in over several events. For example, "12" and then "5\r" build "125\r", and only
                // the second event sets BlnReadCom.
                inputData = SRPort.ReadExisting();   //读取缓冲区数据
                // The UI thread may clear StrReceiver for a new command meanwhile, so the text is
                // appended only to what StrReceiver still holds when it is written.
                if (inputData != "")
                    do strBefore = StrReceiver;
                    while ((object)System.Threading.Interlocked.CompareExchange(ref StrReceiver, strBefore + inputData, strBefore) != (object)strBefore);

                //只以“\r”为结束符，收全了数据，才转换为十进制
                if (StrReceiver.Substring(StrReceiver.Length - 1, 1) == "\r")
                    BlnReadCom = true;
            }
            catch (Exception ex)
            {
                // Any failure here, for example Substring on an empty StrReceiver, also marks the
                // reply as done. The waiting Delay then stops at once instead of running to its
                // timeout, and a getter left with an empty reply returns -1.
                BlnReadCom = true;
            }
        }
        #endregion

        #region 对外接口部分


        #region 参考设置命令
        /// <summary>
        /// 获取锁相放大器的参考模式：单次触发、正反转触发、正弦触发
        /// </summary>
        /// <param name="sRefeTrigger">有效值：0、1、2</param>
        /// <returns>1,成功;-1,失败</returns>
        public short GetRefeTrigger(ref Int16 sRefeTrigger)
        {
            // The same query pattern is used by every getter below, and only the command text and
            // the parse differ.
            string tempStrInput;
            try
            {
                if (BlnConnect == false)
                    return -1;

                // StrReceiver is emptied before the query so the reply parsed below holds only
                // this command's answer.
                StrReceiver = "";
                // BlnBusy stays true for the exchange. BusyStatus reports it, and ReadOneValue
                // checks it before it starts.
                BlnBusy = true;
                // Queries end in "?", as in "RSLP?\r". The matching setter sends the same keyword
                // followed by a value.
                SendCommand("RSLP?" + "\r");
                // Waits up to 2000 ms. The wait ends as soon as a chunk ending in "\r" arrives.
                Delay(2000);
                // Needs at least one character besides the terminator. On a timeout or empty
                // reply, the ref argument keeps its old value and the method returns -1.
                if (StrReceiver.Length > 1)
                {
                    // Removes the trailing "\r", so "1\r" becomes "1", which Convert.ToInt16 turns
                    // into 1. A reply that is not an integer throws, and the catch then returns
                    // -1.
                    tempStrInput = StrReceiver.Substring(0, StrReceiver.Length - 1);
                    if (tempStrInput != "")
                        sRefeTrigger = Convert.ToInt16(tempStrInput);
                }
                BlnBusy = false;
                // The result depends only on the reply length. The parse above either succeeded or
                // threw into the catch.
                return (short)(StrReceiver.Length > 1 ? 1 : -1);
            }
            catch (Exception ex)
            {
                BlnBusy = false;
                return -1;
            }
        }


        /// <summary>
        /// 设置锁相放大器的参考模式：单次触发、正反转触发、正弦触发
        /// </summary>
        /// <param name="sRefeTrigger">有效值：0、1、2</param>
        /// <returns>1,成功;-1,失败</returns>
        public short SetRefeTrigger(short sRefeTrigger)
        {
            // sRefe starts at -1, which lies outside 0 to 2. If the read-back fails, it cannot
            // match the request and the method returns -1.
            short sRefe = -1;
            try
            {
                if (BlnConnect == false)
                    return -1;

                // Only 0, 1 and 2 are sent. Anything else returns -1 before the port is touched.
                if (sRefeTrigger > 2 || sRefeTrigger < 0)
                    return -1;

                StrReceiver = "";
                BlnBusy = true;
                // For example, 2 is sent as "RSLP2\r".
                SendCommand("RSLP" + sRefeTrigger.ToString() + "\r");
                // A 20 ms pause before the read-back. This method reads no reply of its own, so
                // the pause normally runs to its end.
                Delay(20);
                // BlnBusy is cleared here and set again by the getter below for the read-back
                // exchange.
                BlnBusy = false;

                // The getter's own return value is not used. Only the compared value decides the
                // result.
                GetRefeTrigger(ref sRefe);
                // Both operands are shorts, so a difference below 0.00001 means exact equality.
                // For example, a request of 1 with a read-back of 1 returns 1, and a read-back of
                // 0 returns -1.
                if (Math.Abs(sRefe - sRefeTrigger) < 0.00001)
                    return 1;
                else
                    return -1;
            }
            catch (Exception ex)
            {
                BlnBusy = false;
                return -1;
            }
        }


        /// <summary>
        /// 获取锁相放大器内部振荡源的频率振幅参考测量模式甚较正参考频率源。
        /// </summary>
        /// <param name="sRefeSource">有效值：0、1</param>
        /// <returns>1,成功;-1,失败</returns>
        public short GetRefeSource(ref Int16 sRefeSource)
        {
            string tempStrInput;
            try
            {
                if (BlnConnect == false)
                    return -1;

                StrReceiver = "";
                BlnBusy = true;
                // Same exchange as GetRefeTrigger with the "FMOD?" query. For example, a reply of
                // "0\r" stores 0 in sRefeSource.
                SendCommand("FMOD?" + "\r");
                Delay(2000);
                if (StrReceiver.Length > 1)
                {
                    tempStrInput = StrReceiver.Substring(0, StrReceiver.Length - 1);
                    if (tempStrInput != "")
                        sRefeSource = Convert.ToInt16(tempStrInput);
                }

                BlnBusy = false;
                return (short)(StrReceiver.Length > 1 ? 1 : -1);
            }
            catch (Exception ex)
            {
                BlnBusy = false;
                return -1;
            }
        }

        /// <summary>
        /// 设置锁相放大器内部振荡源的频率振幅参考测量模式甚较正参考频率源。
        /// </summary>
        /// <param name="sRefeSource">有效值：0、1</param>
        /// <returns>1,成功;-1,失败</returns>
        public short SetRefeSource(short sRefeSource)
        {
            // sSource starts at -1, outside the accepted 0 and 1, so an unanswered read-back is
            // reported as -1.
            short sSource = -1;
            try
            {
                if (BlnConnect == false)
                    return -1;

                // Only 0 and 1 are accepted.
                if (sRefeSource > 1 || sRefeSource < 0)
                    return -1;

                StrReceiver = "";
                BlnBusy = true;
                SendCommand("FMOD" + sRefeSource.ToString() + "\r");
                Delay(20);
                BlnBusy = false;

                GetRefeSource(ref sSource);
                // As in SetRefeTrigger, the read-back must equal the requested value exactly.
                if (Math.Abs(sSource - sRefeSource) < 0.00001)
                    return 1;
                else
                    return -1;
            }
            catch (Exception ex)
            {
                BlnBusy = false;
                return -1;
            }
        }


        /// <summary>
        /// 获取锁相放大器参考频率的数值。
        /// </summary>
        /// <param name="dFreq">有效值：0 ~ 102e3，注意：当参考信号源是锁定正弦输入锁定的作用状态将决定有效频率范围。</param>
        /// <returns>1,成功;-1,失败</returns>
        public short GetFreq(ref double dFreq)
        {
            string tempStrInput;
            try
            {
                if (BlnConnect == false)
                    return -1;

                StrReceiver = "";
                BlnBusy = true;
                // The reply is parsed as a double, not as a short like the mode getters.
                SendCommand("FREQ?" + "\r");
                Delay(2000);
                if (StrReceiver.Length > 1)
                {
                    tempStrInput = StrReceiver.Substring(0, StrReceiver.Length - 1);
                    if (tempStrInput != "")
                        dFreq = Convert.ToDouble(tempStrInput, CultureInfo.InvariantCulture);
                }

                BlnBusy = false;
                return (short)(StrReceiver.Length > 1 ? 1 : -1);
            }
            catch (Exception ex)
            {
                BlnBusy = false;
                return -1;
            }
        }

        /// <summary>
        /// 设置锁相放大器参考频率的数值。
        /// </summary>
        /// <param name="dFreq">有效值：0 ~ 102e3，注意：当参考信号源是锁定正弦输入锁定的作用状态将决定有效频率范围。</param>
        /// <returns>1,成功;-1,失败</returns>
        public short SetFreq(double dFreq)
        {
            // dTemp starts at -1, below the accepted minimum of 0.001, so a failed read-back never
            // matches.
            double dTemp = -1;
            try
            {
                if (BlnConnect == false)
                    return -1;

                // The accepted range is 0.001 to 102000 inclusive. For example, 0 and 102000.5 are
                // both rejected with -1.
                if (dFreq > 102000 || dFreq < 0.001)
                    return -1;

                StrReceiver = "";
                BlnBusy = true;
                // The number is written with a decimal point, as the instrument reads it, whatever
                // the culture.
                SendCommand("FREQ" + dFreq.ToString(CultureInfo.InvariantCulture) + "\r");
                Delay(20);
                BlnBusy = false;

                GetFreq(ref dTemp);
                // The read-back must agree to within 0.00001 absolute. For example, a request of
                // 1000.5 passes only if the reply parses to a value between 1000.49999 and
                // 1000.50001.
                if (Math.Abs(dTemp - dFreq) < 0.00001)
                    return 1;
                else
                    return -1;
            }
            catch (Exception ex)
            {
                BlnBusy = false;
                return -1;
            }
        }


        /// <summary>
        /// 获取锁相放大器参考输出的相位。
        /// </summary>
        /// <param name="dPhase">有效值：-360.00 ~ 730.00。</param>
        /// <returns>1,成功;-1,失败</returns>
        public short GetPhase(ref double dPhase)
        {
            string tempStrInput;
            try
            {
                if (BlnConnect == false)
                    return -1;

                StrReceiver = "";
                BlnBusy = true;
                // The reply is parsed as a double in invariant culture, in the same way as
                // GetFreq.
                SendCommand("PHAS?" + "\r");
                Delay(2000);
                if (StrReceiver.Length > 1)
                {
                    tempStrInput = StrReceiver.Substring(0, StrReceiver.Length - 1);
                    if (tempStrInput != "")
                        dPhase = Convert.ToDouble(tempStrInput, CultureInfo.InvariantCulture);
                }

                BlnBusy = false;
                return (short)(StrReceiver.Length > 1 ? 1 : -1);
            }
            catch (Exception ex)
            {
                BlnBusy = false;
                return -1;
            }
        }


        /// <summary>
        /// 设置锁相放大器参考输出的相位。
        /// </summary>
        /// <param name="dPhase">有效值：-360 ~ 730。注意到，如果已经发出自动相位命令，超过范围的输入值将被翻译，盖进去-180.00 ~ +180.00。</param>
        /// <returns>1,成功;-1,失败</returns>
        public short SetPhase(double dPhase)
        {
            // The start value is NaN, which matches no request, so an unanswered read-back
            // returns -1.
            double dTemp = double.NaN;
            try
            {
                if (BlnConnect == false)
                    return -1;

                // The accepted range is -360 to 730 inclusive. For example, 730 is sent and 730.01
                // returns -1.
                if (dPhase > 730 || dPhase < -360)
                    return -1;

                StrReceiver = "";
                BlnBusy = true;
                SendCommand("PHAS" + dPhase.ToString(CultureInfo.InvariantCulture) + "\r");
                Delay(20);
                BlnBusy = false;

                GetPhase(ref dTemp);
                // Any read-back that differs from the request by 0.00001 or more returns -1, even
                // when the command itself was accepted.
                if (Math.Abs(dTemp - dPhase) < 0.00001)
                    return 1;
                else
                    return -1;
            }
            catch (Exception ex)
            {
                BlnBusy = false;
                return -1;
            }
        }
        #endregion

        #region Signal Input设置命令
        /// <summary>
        /// 获取信号输入类型。
        /// </summary>
        /// <param name="sInputType">有效值：0 ~ 3。</param>
        /// <returns>1,成功;-1,失败</returns>
        public short GetInputType(ref Int16 sInputType)
        {
            string tempStrInput;
            try
            {
                if (BlnConnect == false)
                    return -1;

                StrReceiver = "";
                BlnBusy = true;
                // The reply is parsed as a short. A reply that is not an integer throws, and the
                // catch returns -1.
                SendCommand("ISRC?" + "\r");
                Delay(2000);
                if (StrReceiver.Length > 1)
                {
                    tempStrInput = StrReceiver.Substring(0, StrReceiver.Length - 1);
                    if (tempStrInput != "")
                        sInputType = Convert.ToInt16(tempStrInput);
                }

                BlnBusy = false;
                return (short)(StrReceiver.Length > 1 ? 1 : -1);
            }
            catch (Exception ex)
            {
                BlnBusy = false;
                return -1;
            }
        }

        /// <summary>
        /// 设置信号输入类型。
        /// </summary>
        /// <param name="sInputType">有效值：0 ~ 3。</param>
        /// <returns>1,成功;-1,失败</returns>
        public short SetInputType(short sInputType)
        {
            // sTemp starts at -1, outside 0 to 3, so a failed read-back cannot match.
            short sTemp = -1;
            try
            {
                if (BlnConnect == false)
                    return -1;

                // Input types 0 to 3 are accepted, and RefreshParam later uses this value as an
                // index into RadSignalInput.
                if (sInputType > 3 || sInputType < 0)
                    return -1;

                StrReceiver = "";
                BlnBusy = true;
                SendCommand("ISRC" + sInputType.ToString() + "\r");
                Delay(20);
                BlnBusy = false;

                GetInputType(ref sTemp);
                if (Math.Abs(sTemp - sInputType) < 0.00001)
                    return 1;
                else
                    return -1;
            }
            catch (Exception ex)
            {
                BlnBusy = false;
                return -1;
            }
        }


        /// <summary>
        /// 获取红外系统的人口导存连接器保护。在悬浮的状况下，连接器壳体电连接地面SR830，0通过0欧姆电阻。
        /// </summary>
        /// <param name="sGround">有效值： 0（悬浮）、1（接地）。</param>
        /// <returns>1,成功;-1,失败</returns>
        public short GetGrounding(ref Int16 sGround)
        {
            string tempStrInput;
            try
            {
                if (BlnConnect == false)
                    return -1;

                StrReceiver = "";
                BlnBusy = true;
                SendCommand("IGND?" + "\r");
                Delay(2000);
                // This getter has no length check. With no reply, Substring(0, -1) throws and the
                // method returns -1, as the other getters do with the value unchanged.
                tempStrInput = StrReceiver.Substring(0, StrReceiver.Length - 1);
                if (tempStrInput != "")
                    sGround = Convert.ToInt16(tempStrInput);

                BlnBusy = false;
                return (short)(StrReceiver.Length > 1 ? 1 : -1);
            }
            catch (Exception ex)
            {
                BlnBusy = false;
                return -1;
            }
        }

        /// <summary>
        /// 设置红外系统的人口导存连接器保护。在悬浮的状况下，连接器壳体电连接地面SR830，0通过1兆欧电阻；在接地的状况下，连接器壳体电被连接到地面0欧姆电阻。
        /// </summary>
        /// <param name="sGround">有效值： 0（悬浮）、1（接地）。</param>
        /// <returns>1,成功;-1,失败</returns>
        public short SetGrounding(short sGround)
        {
            // sTemp starts at -1, outside 0 and 1. If GetGrounding throws on an empty reply, sTemp
            // keeps -1 and this method returns -1.
            short sTemp = -1;
            try
            {
                if (BlnConnect == false)
                    return -1;

                // Only 0 and 1 are accepted.
                if (sGround > 1 || sGround < 0)
                    return -1;

                StrReceiver = "";
                BlnBusy = true;
                SendCommand("IGND" + sGround.ToString() + "\r");
                Delay(20);
                BlnBusy = false;

                GetGrounding(ref sTemp);
                if (Math.Abs(sTemp - sGround) < 0.00001)
                    return 1;
                else
                    return -1;
            }
            catch (Exception ex)
            {
                BlnBusy = false;
                return -1;
            }
        }


        /// <summary>
        /// 读取参考频率的谐波整数因子X（乘以参考频率产生正弦波参考信号输出X）
        /// </summary>
        /// <param name="sHarmonic">X值有效输入范围是：1 ~ 19999。</param>
        /// <returns>1,成功;-1,失败</returns>
        public short GetHarmonic(ref Int16 sHarmonic)
        {
            string tempStrInput;
            try
            {
                if (BlnConnect == false)
                    return -1;

                StrReceiver = "";
                BlnBusy = true;
                // Convert.ToInt16 accepts values up to 32767, so every harmonic in the 1 to 19999
                // range fits.
                SendCommand("HARM?" + "\r");
                Delay(2000);
                if (StrReceiver.Length > 1)
                {
                    tempStrInput = StrReceiver.Substring(0, StrReceiver.Length - 1);
                    if (tempStrInput != "")
                        sHarmonic = Convert.ToInt16(tempStrInput);
                }

                BlnBusy = false;
                return (short)(StrReceiver.Length > 1 ? 1 : -1);
            }
            catch (Exception ex)
            {
                BlnBusy = false;
                return -1;
            }
        }

        /// <summary>
        /// 设置参考频率的谐波整数因子X（乘以参考频率产生正弦波参考信号输出X）
        /// </summary>
        /// <param name="sHarmonic"> X值有效输入范围是：1 ~ 19999。</param>
        /// <returns>1,成功;-1,失败</returns>
        public short SetHarmonic(short sHarmonic)
        {
            // sGet starts at -1, and zero or negative requests are refused below, so a failed
            // read-back cannot match.
            short sGet = -1;
            try
            {
                if (BlnConnect == false)
                    return -1;

                // Zero is rejected by the "<= 0" test, so the accepted range is 1 to 19999. For
                // example, 19999 is sent as "HARM19999\r".
                if (sHarmonic > 19999 || sHarmonic <= 0)
                    return -1;

                StrReceiver = "";
                BlnBusy = true;
                SendCommand("HARM" + sHarmonic.ToString() + "\r");
                Delay(20);
                BlnBusy = false;

                GetHarmonic(ref sGet);
                if (Math.Abs(sGet - sHarmonic) < 0.00001)
                    return 1;
                else
                    return -1;
            }
            catch (Exception ex)
            {
                BlnBusy = false;
                return -1;
            }
        }



        /// <summary>
        /// 获取动态储备的滤波测量模式：高储备、正常和低噪声。当获得信噪比的滤波动态储备为必要的。
        /// </summary>
        /// <param name="sReserve">有效值： 0（高储备）、1（正常储备）、2（低噪声）。</param>
        /// <returns>1,成功;-1,失败</returns>
        public short GetReserve(ref Int16 sReserve)
        {
            string tempStrInput;
            try
            {
                if (BlnConnect == false)
                    return -1;

                StrReceiver = "";
                BlnBusy = true;
                // The reply is a reserve mode that RefreshParam uses as an index into RadReserve.
                SendCommand("RMOD?" + "\r");
                Delay(2000);
                if (StrReceiver.Length > 1)
                {
                    tempStrInput = StrReceiver.Substring(0, StrReceiver.Length - 1);
                    if (tempStrInput != "")
                        sReserve = Convert.ToInt16(tempStrInput);
                }

                BlnBusy = false;
                return (short)(StrReceiver.Length > 1 ? 1 : -1);
            }
            catch (Exception ex)
            {
                BlnBusy = false;
                return -1;
            }
        }

        /// <summary>
        /// 设置动态储备的滤波测量模式：高储备、正常和低噪声。当获得信噪比的滤波动态储备为必要的。
        /// </summary>
        /// <param name="sReserve">有效值： 0（高储备）、1（正常储备）、2（低噪声）。</param>
        /// <returns>1,成功;-1,失败</returns>
        public short SetReserve(short sReserve)
        {
            // sTemp starts at -1, outside 0 to 2.
            short sTemp = -1;
            try
            {
                if (BlnConnect == false)
                    return -1;

                // Modes 0 to 2 are accepted.
                if (sReserve > 2 || sReserve < 0)
                    return -1;

                StrReceiver = "";
                BlnBusy = true;
                SendCommand("RMOD" + sReserve.ToString() + "\r");
                Delay(20);
                BlnBusy = false;

                GetReserve(ref sTemp);
                if (Math.Abs(sTemp - sReserve) < 0.00001)
                    return 1;
                else
                    return -1;
            }
            catch (Exception ex)
            {
                BlnBusy = false;
                return -1;
            }
        }


        #endregion

        #region 采样命令
        /// <summary>
        /// 获得缓冲数据采样器的采样速率常数。采样数据率是SRATε2(-5)Hz：0ε2^(-5)Hz=0，1ε2(-5)Hz=1/32Hz，2ε2(-5) Hz=1/16Hz，***，13ε2(-5)Hz=512Hz，14Hz=Trigger。
        /// </summary>
        /// <param name="sSampleRate">有效值：0 ~ 14。</param>
        /// <returns>1,成功;-1,失败</returns>
        public short GetSampleRate(ref Int16 sSampleRate)
        {
            string tempStrInput;
            try
            {
                if (BlnConnect == false)
                    return -1;

                StrReceiver = "";
                BlnBusy = true;
                // The reply is a rate code that the setter limits to 0 to 14.
                SendCommand("SRAT?" + "\r");
                Delay(2000);
                if (StrReceiver.Length > 1)
                {
                    tempStrInput = StrReceiver.Substring(0, StrReceiver.Length - 1);
                    if (tempStrInput != "")
                        sSampleRate = Convert.ToInt16(tempStrInput);
                }

                BlnBusy = false;
                return (short)(StrReceiver.Length > 1 ? 1 : -1);
            }
            catch (Exception ex)
            {
                BlnBusy = false;
                return -1;
            }
        }

        /// <summary>
        /// 设置缓冲数据采样器的采样速率常数。采样数据率是SRATε2(-5)Hz：0ε2^(-5)Hz=0，1ε2(-5)Hz=1/32Hz，2ε2(-5) Hz=1/16Hz，***，13ε2(-5)Hz=512Hz，14Hz=Trigger。
        /// </summary>
        /// <param name="sSampleRate">有效值：0 ~ 14。</param>
        /// <returns>1,成功;-1,失败</returns>
        public short SetSampleRate(short sSampleRate)
        {
            // sTemp starts at -1, outside 0 to 14, so a failed read-back returns -1.
            short sTemp = -1;

            try
            {
                if (BlnConnect == false)
                    return -1;

                // Codes 0 to 14 inclusive are accepted. For example, 14 is sent as "SRAT14\r".
                if (sSampleRate > 14 || sSampleRate < 0)
                    return -1;

                StrReceiver = "";
                BlnBusy = true;
                SendCommand("SRAT" + sSampleRate.ToString() + "\r");
                Delay(20);
                BlnBusy = false;

                GetSampleRate(ref sTemp);
                if (Math.Abs(sTemp - sSampleRate) < 0.00001)
                    return 1;
                else
                    return -1;
            }
            catch (Exception ex)
            {
                BlnBusy = false;
                return -1;
            }
        }
        #endregion

        #region 自动功能
        /// <summary>
        /// 自动决定增益设置。
        /// </summary>
        /// <returns></returns>
        public short AutoGain()
        {
            try
            {
                if (BlnConnect == false)
                    return -1;

                StrReceiver = "";
                BlnBusy = true;
                // The command is written and the method waits 20 ms. Nothing is read back, so 1
                // means only that the port write did not throw.
                SendCommand("AGAN" + "\r");
                Delay(20);

                BlnBusy = false;
                // The result is 1 whenever the connection flag is set and no exception occurred.
                // The instrument's own outcome is not checked.
                return 1;
            }
            catch (Exception ex)
            {
                BlnBusy = false;
                return -1;
            }
        }

        /// <summary>
        /// 自动偏移有关量的输入量XY或RSLP0。
        /// </summary>
        /// <param name="sIndex">1：X；2：Y；3：R。</param>
        /// <returns></returns>
        public short AutoOffSet(short sIndex)
        {
            try
            {
                if (BlnConnect == false)
                    return -1;

                // Only 1, 2 and 3 are accepted. For example, 1 sends "AOFF1\r".
                if (sIndex < 1 || sIndex > 3)
                    return -1;

                StrReceiver = "";
                BlnBusy = true;
                // Callers that need the new offset must query it afterwards, as
                // BtnCh1OffsetAuto_Click does with GetOffsetExpand.
                SendCommand("AOFF" + sIndex.ToString() + "\r");
                Delay(20);

                BlnBusy = false;
                return 1;
            }
            catch (Exception ex)
            {
                BlnBusy = false;
                return -1;
            }
        }

        /// <summary>
        /// 固定参考为零度对齐到内部输入信号。
        /// </summary>
        /// <returns></returns>
        public short AutoPhase()
        {
            try
            {
                if (BlnConnect == false)
                    return -1;

                StrReceiver = "";
                BlnBusy = true;
                // Like AutoGain, the method returns 1 after a 20 ms pause without confirming
                // anything.
                SendCommand("APHS" + "\r");
                Delay(20);

                BlnBusy = false;
                return 1;
            }
            catch (Exception ex)
            {
                BlnBusy = false;
                return -1;
            }
        }

        /// <summary>
        /// 自动选择动态储备扩展储备的范围是必要的。
        /// </summary>
        /// <returns></returns>
        public short AutoReserve()
        {
            try
            {
                if (BlnConnect == false)
                    return -1;

                StrReceiver = "";
                BlnBusy = true;
                // The reserve chosen by this command can be read afterwards with GetReserve.
                SendCommand("ARSV" + "\r");
                Delay(20);

                BlnBusy = false;
                return 1;
            }
            catch (Exception ex)
            {
                BlnBusy = false;
                return -1;
            }
        }

        #endregion

        #region 一次读多个值命令
        /// <summary>
        /// 返回SR830内部显示的参数（两个参数，通道1的参数和通道2的参数）。两个参数都是单精度浮点数（机器字节）。这程序允许显示的数据以高的速率被送到一台计算机。
        /// </summary>
        /// <param name="sWhickValue">1, X；2, Y；3, R；4, h0。</param>
        /// <param name="dValue">返回的值</param>
        /// <returns></returns>
        public short ReadOneValue(short sWhickValue, ref double dValue)
        {
            string tempStrInput;
            try
            {
                if (BlnConnect == false)
                    return -1;

                // If another exchange is marked busy, the method waits 10 ms once and then goes on
                // whether or not that exchange has finished. WaitTime also clears BlnReadCom and
                // BlnStopCommand.
                if (BlnBusy == true)
                    WaitTime(10);

                // The range is checked after the busy pause, so an out-of-range request still
                // costs that 10 ms when BlnBusy is set.
                if (sWhickValue > 4 || sWhickValue < 1)
                    return -1;

                StrReceiver = "";
                BlnBusy = true;
                // For example, 3 sends "OUTP?3\r". The reply is parsed as a double in invariant
                // culture.
                SendCommand("OUTP?" + sWhickValue.ToString() + "\r");
                Delay(2000);
                if (StrReceiver.Length > 1)
                {
                    tempStrInput = StrReceiver.Substring(0, StrReceiver.Length - 1);
                    // With no reply, dValue keeps its previous value and the method returns -1.
                    if (tempStrInput != "")
                        dValue = Convert.ToDouble(tempStrInput, CultureInfo.InvariantCulture);
                }
                BlnBusy = false;
                return (short)(StrReceiver.Length > 1 ? 1 : -1);
            }
            catch (Exception ex)
            {
                BlnBusy = false;
                return -1;
            }
        }
        #endregion

        #region 增益&时间常数
        /// <summary>
        /// 返回3各通道的偏移扩展参数
        /// </summary>
        /// <param name="sWhich"></param>
        /// <param name="sOffsetExpand"></param>
        /// <returns></returns>
        public short GetOffsetExpand(short sWhich, ref string sOffsetExpand)
        {
            try
            {
                if (BlnConnect == false)
                    return -1;

                StrReceiver = "";
                BlnBusy = true;
                // sWhich is placed in the query as given, as in "OEXP?2\r".
                SendCommand("OEXP?" + sWhich.ToString() + "\r");
                Delay(2000);
                // With no reply, sOffsetExpand is left as the caller passed it and -1 is returned.
                if (StrReceiver.Length > 1)
                    sOffsetExpand = StrReceiver.Substring(0, StrReceiver.Length - 1);                                      

                BlnBusy = false;
                return (short)(StrReceiver.Length > 1 ? 1 : -1);
            }
            catch (Exception ex)
            {
                BlnBusy = false;
                return -1;
            }
        }

        /// <summary>
        /// 设置3各通道的偏移扩展参数
        /// </summary>
        /// <param name="sWhich">1：X，2：Y，3：R。</param>
        /// <param name="dOffset">0.00 ~ 105.00 %。</param>
        /// <param name="sExpand">0：offset%扩展*1，1：offset%扩展*10；2：offset%扩展*100。</param>
        /// <returns></returns>
        public short SetOffsetExpand(short sWhich, double dOffset, short sExpand)
        {
            try
            {
                if (BlnConnect == false)
                    return -1;

                if (sWhich > 3 || sWhich < 1)
                    return -1;

                // Offsets from -105 to 105 inclusive are accepted, and the expand factor must be
                // 0, 1 or 2.
                if (dOffset > 105 || dOffset < -105)
                    return -1;

                if (sExpand > 2 || sExpand < 0)
                    return -1;

                StrReceiver = "";
                BlnBusy = true;
                // For example, sWhich 1, offset 10.5 and expand 0 give "OEXP1,10.5,0\r". The
                // offset uses invariant culture, so its decimal point never turns into a comma
                // that would look like another field separator.
                SendCommand("OEXP" + sWhich.ToString() + "," + dOffset.ToString(CultureInfo.InvariantCulture) + "," + sExpand.ToString () + "\r");
                Delay(20);

                BlnBusy = false;
                // Returns 1 without a read-back. A caller that needs the stored value must query
                // it with GetOffsetExpand.
                return 1;
            }
            catch (Exception ex)
            {
                BlnBusy = false;
                return -1;
            }
        }
        #endregion

        #region 内存存储功能
        /// <summary>
        /// 将当前设置存储到内存中。
        /// </summary>
        /// <param name="sIndex">范围：1 ~ 9。</param>
        /// <returns></returns>
        public short SaveParameter(short sIndex)
        {
            try
            {
                if (BlnConnect == false)
                    return -1;

                // Memory slots 1 to 9 are accepted.
                if (sIndex > 9 || sIndex < 1)
                    return -1;

                StrReceiver = "";
                BlnBusy = true;
                // For example, 3 sends "SSET3\r". The method returns 1 without any confirmation.
                SendCommand("SSET" + sIndex.ToString() + "\r");
                Delay(20);

                BlnBusy = false;
                return 1;
            }
            catch (Exception ex)
            {
                BlnBusy = false;
                return -1;
            }
        }

        /// <summary>
        /// 从内存中读取出存储的参数。
        /// </summary>
        /// <param name="sIndex">范围：1 ~ 9。</param>
        /// <returns></returns>
        public short RecallParameter(short sIndex)
        {
            try
            {
                if (BlnConnect == false)
                    return -1;

                // The same slot range as SaveParameter applies.
                if (sIndex > 9 || sIndex < 1)
                    return -1;

                StrReceiver = "";
                BlnBusy = true;
                // For example, 3 sends "RSET3\r". After a recall, the interface shows old values
                // until RefreshParam reads them again.
                SendCommand("RSET" + sIndex.ToString() + "\r");
                Delay(20);

                BlnBusy = false;
                return 1;
            }
            catch (Exception ex)
            {
                BlnBusy = false;
                return -1;
            }
        }
        #endregion

        #region 通用专用命令
        /// <summary>
        /// 读取屏幕上显示的值
        /// </summary>
        /// <param name="sChannel">1：显示通道1；2：显示通道2</param>
        /// <param name="dValue">显示的值</param>
        /// <returns></returns>
        public short ReadDisplayValue(short sChannel, ref double dValue)
        {
            // dTemp starts at 0, so a missing reply gives dValue = 0 while the method returns
            // -1.
            double dTemp = 0;
            try
            {
                if (BlnConnect == false)
                    return -1;

                if (sChannel > 2 || sChannel < 1)
                    return -1;

                BlnBusy = true;
                StrReceiver = "";
                // When StrSRType is "810", the query carries no channel number, so sChannel only
                // has to pass the range check. Otherwise a channel of 2, for example, sends
                // "OUTR?2\r".
                if (StrSRType == "810")
                    SendCommand("OUTR?" + "\r");
                else
                    SendCommand("OUTR?" + sChannel.ToString() + "\r");
                
                Delay(2000);
                if (StrReceiver.Length > 1)
                    dTemp = dTemp + Microsoft.VisualBasic.Conversion.Val(StrReceiver.Substring(0, StrReceiver.Length - 1));  
                // dValue is always overwritten here, unlike the getters that leave their ref
                // argument unchanged.
                dValue = dTemp;
                BlnBusy = false;
                return (short)(StrReceiver.Length > 1 ? 1 : -1);
            }
            catch (Exception ex)
            {
                BlnBusy = false;
                return -1;
            }
        }
        #endregion


        /// <summary>
        /// 端口号
        /// </summary>
        [Browsable(true)]
        public short Port
        {
            get
            {
                return ShrPort;
            }
        }

        /// <summary>
        /// 连接状态
        /// </summary>
        [Browsable(true)]
        public bool ConnectStatus
        {
            get
            {
                return BlnConnect;
            }
        }

        /// <summary>
        /// 任务状态
        /// </summary>
        [Browsable(true)]
        public bool BusyStatus
        {
            get
            {
                // This is true only between the start and end of a command method's exchange.
                // Catch blocks throughout the file also reset it.
                return BlnBusy;
            }
        }

        /// <summary>
        /// 锁相放大器型号
        /// </summary>
        [Browsable(true)]
        public string SRType
        {
            get
            {
                return StrSRType;
            }
        }

        /// <summary>
        /// 实时刷新
        /// </summary>
        [Browsable(true)]
        public bool RealTimeRefresh
        {
            get
            {
                // The getter reports the timer's Enabled state, not BlnRealTimeRefresh. The setter
                // keeps the two equal.
                return timer1.Enabled;
            }
            set
            {
                // BlnRealTimeRefresh is the flag the offset buttons check. While it is true, they
                // ignore clicks.
                BlnRealTimeRefresh = value;
                timer1.Enabled = value;
            }
        }
        #endregion

        #region 界面操作命令
        /// <summary>
        /// 手工刷新整个人机界面
        /// </summary>
        private void RefreshParam()
        {
            string[] re;
            string tempStr = "";
            double dValue = 0;
            try
            {
                // Each step below is a separate serial exchange. The shown queries alone (three
                // GetOffsetExpand calls plus the input type, grounding, reserve, phase, reference
                // source, trigger and frequency queries) can each wait up to 2000 ms, so a silent
                // instrument can hold this method for about 20 seconds.
                RefreshDisplayValue();

                //显示设置
                GetDisplay(1, ref tempStr);
                if (tempStr != "")
                {
                    // The display reply holds two fields separated by a comma. For example, "1,0"
                    // sets ShrCh1DisIndex to 1 and ShrCh1Ratio to 0 and checks RadCh1Display[1]
                    // and RadCh1Ratio[0].
                    re = tempStr.Split(',');
                    ShrCh1DisIndex = Convert.ToInt16(re[0]);
                    ShrCh1Ratio = Convert.ToInt16(re[1]);

                    // A field outside the bounds of the radio button arrays throws, and the catch
                    // then ends the whole refresh, leaving every later control unchanged.
                    RadCh1Display[ShrCh1DisIndex].Checked = true;
                    RadCh1Ratio[ShrCh1Ratio].Checked = true;
                }

                //通道1输出源设置
                GetChOutput(1, ref ShrCh1Output);
                // ShrCh1Output is used directly as an index, so its value after the query must fit
                // RadCh1Output.
                RadCh1Output[ShrCh1Output].Checked = true;
                //X输出的偏移量和扩展倍数
                // tempStr is cleared before each query, so a query without reply leaves it empty
                // instead of holding the previous query's text.
                tempStr = "";
                GetOffsetExpand(1, ref tempStr);
                if (tempStr != "")
                {
                    re = tempStr.Split(',');
                    // For example, "10.00,1" gives DblXOffset 10 and ShrXExpand 1. The offset is
                    // read in invariant culture and the expand factor as a short.
                    DblXOffset = Convert.ToDouble(re[0], CultureInfo.InvariantCulture);
                    ShrXExpand = Convert.ToInt16(re[1]);
                }

                //Y输出的偏移量和扩展倍数
                tempStr = "";
                GetOffsetExpand(2, ref tempStr);
                if (tempStr != "")
                {
                    re = tempStr.Split(',');
                    DblYOffset = Convert.ToDouble(re[0], CultureInfo.InvariantCulture);
                    ShrYExpand = Convert.ToInt16(re[1]);
                }

                //R输出的偏移量和扩展倍数
                tempStr = "";
                GetOffsetExpand(3, ref tempStr);
                if (tempStr != "")
                {
                    re = tempStr.Split(',');
                    DblROffset = Convert.ToDouble(re[0], CultureInfo.InvariantCulture);
                    ShrRExpand = Convert.ToInt16(re[1]);
                }

                //通道1的扩展状态显示
                if (ShrCh1DisIndex == 0 || ShrCh1DisIndex == 2)                //X，offset
                    RadCh1Expand[ShrXExpand].Checked = true;
                else if (ShrCh1DisIndex == 1)                                       //R
                    RadCh1Expand[ShrRExpand].Checked = true;
                else
                    RadCh1Expand[0].Checked = true;

                // tempStr is cleared before the channel 2 query, so a missing reply does not reuse
                // the text left over from the R offset query.
                tempStr = "";
                GetDisplay(2, ref tempStr);
                if (tempStr != "")
                {
                    re = tempStr.Split(',');
                    ShrCh2DisIndex = Convert.ToInt16(re[0]);
                    ShrCh2Ratio = Convert.ToInt16(re[1]);

                    // Channel 2 uses its own arrays, and the same bounds rule as channel 1
                    // applies.
                    RadCh2Display[ShrCh2DisIndex].Checked = true;
                    RadCh2Ratio[ShrCh2Ratio].Checked = true;
                }

                //通道2输出源设置
                GetChOutput(2, ref ShrCh2Output);
                RadCh2Output[ShrCh2Output].Checked = true;

                //通道2的扩展状态显示
                if (ShrCh2DisIndex == 0 || ShrCh2DisIndex == 2)                //Y，RLSP0
                    RadCh2Expand[ShrYExpand].Checked = true;
                else
                    RadCh2Expand[0].Checked = true;

                //滤波常数
                GetTimeConstant(ref ShrTimeConstant);
                // Setting SelectedIndex to a value outside the list's items throws, which ends the
                // refresh in the catch.
                CboTimeConstant.SelectedIndex = ShrTimeConstant;

                //斜率            0（6dB/oct)  1（12dB/oct)  2（18dB/oct)  3（24dB/oct)
                GetSlope(ref ShrSlope);
                RadSlope[ShrSlope].Checked = true;

                //同步滤波         0（off)  1（on)
                GetSynxFilter(ref ShrSynxFilter);
                RadSynxFilter[ShrSynxFilter].Checked = true;

                //信号输入
                GetInputType(ref ShrInputType);
                RadSignalInput[ShrInputType].Checked = true;

                //交直流耦合
                GetCoupling(ref ShrCouple);
                RadCouple[ShrCouple].Checked = true;

                //人口导接地线
                GetGrounding(ref ShrGround);
                RadGround[ShrGround].Checked = true;

                //增益（灵敏度）
                GetSensitivity(ref ShrSensitivity);
                CboSensitivity.SelectedIndex = ShrSensitivity;

                //滤波器
                GetNotchFilter(ref ShrFilter);
                RadFilters[ShrFilter].Checked = true;

                //动态储备
                GetReserve(ref ShrReserve);
                RadReserve[ShrReserve].Checked = true;

                //参考输出的相位
                GetPhase(ref DblPhase);
                // The phase is shown with the current culture's number format, while it is sent to
                // the instrument with invariant culture.
                LblReference.Text = DblPhase.ToString();
                TxtNumInput.Text = DblPhase.ToString();

                //参考模式：内部（0，自带的锁相放大器倍频程产生参考信号）；外部（1，外部触发信号产生参考信号）
                GetRefeSource(ref ShrSource);
                RadSource[ShrSource].Checked = true;

                //参考的类型：正弦（1，能锁定到任何频率）；正反转（2）；单次（0）
                GetRefeTrigger(ref ShrTrig);
                RadTrig[ShrTrig].Checked = true;

                //同时显示屏幕上的两个参考的单位
                if (ShrCh1DisIndex <= 2)                //X,Y,RSLP0                 
                {
                    // With display index 0 to 2, input types 0 and 1 show "V" and types 2 and 3
                    // show "A", and a nonzero ratio shows "%" instead. For example, index 1 with
                    // input type 2 and ratio 0 gives "A". Indexes above 2 show "V" or "%".
                    if (ShrInputType <= 1)              //A，A-B
                    {
                        if (ShrCh1Ratio == 0)           //V
                            LblCh1Unit.Text = "V";
                        else                                    //%
                            LblCh1Unit.Text = "%";
                    }
                    else
                    {
                        if (ShrCh1Ratio == 0)           //A
                            LblCh1Unit.Text = "A";
                        else                                        //%
                            LblCh1Unit.Text = "%";
                    }
                }
                else                                                             //回转换算没有单位输出
                {
                    if (ShrCh1Ratio == 0)           //V
                        LblCh1Unit.Text = "V";
                    else                                    //%
                        LblCh1Unit.Text = "%";
                }

                // Channel 2 splits differently from channel 1. Index 0 or 2 follows the input
                // type, index 1 shows "Deg", and any other index shows "V", while a nonzero ratio
                // gives "%" in every case.
                if (ShrCh2DisIndex == 0 || ShrCh2DisIndex == 2)                //X,Y,RSLP0  
                {
                    if (ShrInputType <= 1)              //A，A-B
                    {
                        if (ShrCh2Ratio == 0)           //V
                            LblCh2Unit.Text = "V";
                        else                                    //%
                            LblCh2Unit.Text = "%";
                    }
                    else
                    {
                        if (ShrCh2Ratio == 0)           //A
                            LblCh2Unit.Text = "A";
                        else                                        //%
                            LblCh2Unit.Text = "%";
                    }
                }
                else if(ShrCh2DisIndex==1)                                                   //R
                {
                    // Only channel 2 has a degree unit. Channel 1's index 1 falls under the first
                    // branch above and shows "V" or "A".
                    if (ShrCh2Ratio == 0)           //deg
                        LblCh2Unit.Text = "Deg";
                    else                                    //%
                        LblCh2Unit.Text = "%";
                }
                else                                                             //回转换算没有单位输出
                {
                    if (ShrCh2Ratio == 0)           //V
                        LblCh2Unit.Text = "V";
                    else                                    //%
                        LblCh2Unit.Text = "%";
                }

                //通道1：偏移或者扩展不为零，则图标变黄
                if (ShrCh1DisIndex == 0 || ShrCh1DisIndex == 2)                //X，RLSP0
                {
                    // Offsets within 0.001 of zero count as off and are shown white. For example,
                    // 0.0005 is shown white and 0.01 yellow.
                    if (Math.Abs(DblXOffset) <= 0.001)
                        LblCh1OffSet.ForeColor = Color.White;
                    else
                        LblCh1OffSet.ForeColor = Color.Yellow;

                    // Any expand factor other than 0 marks the label yellow.
                    if (ShrXExpand == 0)
                        LblCh1Expand.ForeColor = Color.White;
                    else
                        LblCh1Expand.ForeColor = Color.Yellow;
                }
                else if (ShrCh1DisIndex == 1)                                       //R
                {
                    // For display index 1, the R offset and R expand decide the colors instead of
                    // X.
                    if (Math.Abs(DblROffset) <= 0.001)
                        LblCh1OffSet.ForeColor = Color.White;
                    else
                        LblCh1OffSet.ForeColor = Color.Yellow;

                    if (ShrRExpand == 0)
                        LblCh1Expand.ForeColor = Color.White;
                    else
                        LblCh1Expand.ForeColor = Color.Yellow;
                }
                else
                {
                    // For display indexes above 2, the offset and expand markers are always white.
                    LblCh1OffSet.ForeColor = Color.White;
                    LblCh1Expand.ForeColor = Color.White;
                }

                //通道2：偏移或者扩展不为零，则图标变黄
                if (ShrCh2DisIndex == 0 || ShrCh2DisIndex == 2)                //Y，RLSP0
                {
                    // Channel 2 checks the Y values for display index 0 or 2, with the same 0.001
                    // threshold as channel 1.
                    if (Math.Abs(DblYOffset) <= 0.001)
                        LblCh2OffSet.ForeColor = Color.White;
                    else
                        LblCh2OffSet.ForeColor = Color.Yellow;

                    if (ShrYExpand == 0)
                        LblCh2Expand.ForeColor = Color.White;
                    else
                        LblCh2Expand.ForeColor = Color.Yellow;
                }
                else                                                                     
                {
                    // For channel 2, index 1 and any other index leave both markers white.
                    LblCh2OffSet.ForeColor = Color.White;
                    LblCh2Expand.ForeColor = Color.White;
                }

                //Input通道1：偏移或者扩展不为零，则图标变黄
                if (ShrCh1Ratio == 0)                //1
                    LblCh1Ratio.ForeColor = Color.White;
                else                                        //2
                    LblCh1Ratio.ForeColor = Color.Yellow;

                //Input通道2：偏移或者扩展不为零，则图标变黄
                if (ShrCh2Ratio == 0)                //1
                    LblCh2Ratio.ForeColor = Color.White;
                else                                        //2
                    LblCh2Ratio.ForeColor = Color.Yellow;

                //同步图标显示
                GetFreq(ref dValue);
                // SYNC is yellow only when the sync filter is on and the frequency is below 200 Hz.
                // dValue starts at 0, so a failed frequency read counts as below 200.
                if (ShrSynxFilter == 1 && dValue < 200)                   //on
                    LblSYNC.ForeColor = Color.Yellow;
                else                                    //off
                    LblSYNC.ForeColor = Color.White;


            }
            catch (Exception ex)
            {
                // Reached on a parse error or an index out of range. The steps that had already
                // run keep their changes, the later steps are skipped, and BlnBusy is reset.
                BlnBusy = false;
            }
        }


        /// <summary>
        /// 对应通道1，选择不同的X、Y、R、θ输出显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCh1Display_Click(object sender, EventArgs e)
        {
            try
            {
                // The selection cycles through the five buttons 0, 1, 2, 3, 4 and back to 0. If
                // none is checked, the else branch checks button 0.
                if (RadCh1Display[0].Checked == true)           //X
                    RadCh1Display[1].Checked = true;
                else if (RadCh1Display[1].Checked == true)      //R
                    RadCh1Display[2].Checked = true;
                else if (RadCh1Display[2].Checked == true)      //RSLP0
                    RadCh1Display[3].Checked = true;
                else if (RadCh1Display[3].Checked == true)      //RSLP。
                    RadCh1Display[4].Checked = true;
                else
                    RadCh1Display[0].Checked = true;

            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }



        /// <summary>
        /// （开关量）当输出X与RSLP0时，显示改变时，若打开，图标变黄；相反则变白。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCh1Expand_Click(object sender, EventArgs e)
        {
            try
            {
                // The expand selection cycles 0, 1, 2 and back to 0. With no button checked, no
                // branch matches and nothing changes.
                if (RadCh1Expand[0].Checked == true)
                    RadCh1Expand[1].Checked = true;
                else if (RadCh1Expand[1].Checked == true)
                    RadCh1Expand[2].Checked = true;
                else if (RadCh1Expand[2].Checked == true)
                    RadCh1Expand[0].Checked = true;

            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        /// <summary>
        /// （开关量）偏移按键切换，0和10两个值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCh1OffsetOnOff_Click(object sender, EventArgs e)
        {
            try
            {
                // While real-time refresh is on, the click is ignored and no command is sent.
                if (BlnRealTimeRefresh == true)
                    return;


                // Only display index 0 (X) and 1 (R) switch an offset. For any other index, the
                // click does nothing.
                if (ShrCh1DisIndex == 0)                    //X
                {
                    if (Math.Abs(DblXOffset) <= 0.0001)
                    {
                        // The offset switches between 0 and 10 percent, keeping the cached expand
                        // factor. The cached offset and the label change whatever SetOffsetExpand
                        // returns.
                        SetOffsetExpand(1, 10, ShrXExpand);
                        LblCh1OffSet.ForeColor = Color.Yellow;
                        DblXOffset = 10;
                    }
                    else
                    {
                        SetOffsetExpand(1, 0, ShrXExpand);
                        LblCh1OffSet.ForeColor = Color.White;
                        DblXOffset = 0;
                    }

                }
                else if (ShrCh1DisIndex == 1)               //R
                {
                    // The R offset is sent as sWhich 3 and compared with the same 0.0001 threshold
                    // as X.
                    if (Math.Abs(DblROffset) <= 0.0001)
                    {
                        SetOffsetExpand(3, 10, ShrRExpand);
                        LblCh1OffSet.ForeColor = Color.Yellow;
                        DblROffset = 10;
                    }
                    else
                    {
                        SetOffsetExpand(3, 0, ShrRExpand);
                        LblCh1OffSet.ForeColor = Color.White;
                        DblROffset = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }


        /// <summary>
        /// （开关量）自动偏移功能，
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCh1OffsetAuto_Click(object sender, EventArgs e)
        {
            string tempStr = "";
            try
            {
                if (BlnRealTimeRefresh == true)
                    return;

                string[] re;
                if (ShrCh1DisIndex == 0)                    //X
                {
                    AutoOffSet(1);
                    LblCh1OffSet.ForeColor = Color.Yellow;
                    GetOffsetExpand(1, ref tempStr);
                    re = tempStr.Split(',');
                    // Only the offset field is taken from the reply. The cached expand factor is
                    // not refreshed here.
                    DblXOffset = Convert.ToDouble(re[0], CultureInfo.InvariantCulture);
                }
                else if (ShrCh1DisIndex == 1)               //R
                {
                    // The R case sends AOFF3 and reads back channel 3.
                    AutoOffSet(3);
                    LblCh1OffSet.ForeColor = Color.Yellow;
                    GetOffsetExpand(3, ref tempStr);
                    re = tempStr.Split(',');
                    DblROffset = Convert.ToDouble(re[0], CultureInfo.InvariantCulture);
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        /// <summary>
        /// （模拟量）偏移设置，指定值设置，从-105.00到105.00
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCh1OffsetModify_Click(object sender, EventArgs e)
        {
            try
            {
                if (BlnRealTimeRefresh == true)
                    return;

                double tempDbl;
                string tempStr;
                if (ShrCh1DisIndex == 0)                    //X
                {
                    // InputBox returns an empty string when cancelled, so Cancel changes nothing.
                    // The default text is the cached offset formatted with the current culture.
                    tempStr = Microsoft.VisualBasic.Interaction.InputBox("Please input value from -105.00 to 105.00", "Set X's output Offsets", DblXOffset.ToString());
                    if (tempStr !="")
                    {
                        // The typed text is parsed with the current culture, matching the default
                        // shown in the box. Text that is not a number throws FormatException,
                        // which ends the click in the catch.
                        tempDbl = Convert.ToDouble(tempStr);
                        // The cached offset and the label follow the typed value only when
                        // SetOffsetExpand returns 1.
                        if (SetOffsetExpand(1, tempDbl, ShrXExpand) != 1) return;
                        DblXOffset = tempDbl;
                        // The label uses a 0.0001 zero threshold, the same as the on/off button.
                        if (Math.Abs(DblXOffset) <= 0.0001)
                            LblCh1OffSet.ForeColor = Color.White;
                        else
                            LblCh1OffSet.ForeColor = Color.Yellow;
                    }
                }
                else if (ShrCh1DisIndex == 1)               //R
                {
                    tempStr = Microsoft.VisualBasic.Interaction.InputBox("Please input value from -105.00 to 105.00", "Set R's output Offsets", DblROffset.ToString());
                    if (tempStr != "")
                    {
                        // For example, typing 150 fails the range check in SetOffsetExpand, and
                        // the cached R offset stays as it was.
                        tempDbl = Convert.ToDouble(tempStr);
                        if (SetOffsetExpand(3, tempDbl, ShrRExpand) != 1) return;
                        DblROffset = tempDbl;
                        if (Math.Abs(DblROffset) <= 0.0001)
                            LblCh1OffSet.ForeColor = Color.White;
                        else
                            LblCh1OffSet.ForeColor = Color.Yellow;
                    }
                }
            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        /// <summary>
        /// Channel 2's display selection cycles through the five buttons 0 to 4 in the same way as
        /// channel 1's. With no button checked, button 0 is chosen.
        /// </summary>
        private void BtnCh2Display_Click(object sender, EventArgs e)
        {
            try
            {
                if (RadCh2Display[0].Checked == true)           //Y
                    RadCh2Display[1].Checked = true;
                else if (RadCh2Display[1].Checked == true)      //θ
                    RadCh2Display[2].Checked = true;
                else if (RadCh2Display[2].Checked == true)      //RSLP0
                    RadCh2Display[3].Checked = true;
                else if (RadCh2Display[3].Checked == true)      //RSLP。
                    RadCh2Display[4].Checked = true;
                else
                    RadCh2Display[0].Checked = true;

            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        private void BtnCh2Expand_Click(object sender, EventArgs e)
        {
            try
            {
                // The expand selection cycles 0, 1, 2 and back to 0. As on channel 1, nothing
                // happens if no button is checked.
                if (RadCh2Expand[0].Checked == true)
                    RadCh2Expand[1].Checked = true;
                else if (RadCh2Expand[1].Checked == true)
                    RadCh2Expand[2].Checked = true;
                else if (RadCh2Expand[2].Checked == true)
                    RadCh2Expand[0].Checked = true;

            }
            catch (Exception ex)
            {
                BlnBusy = false;
            }
        }

        #endregion
    }

}
