/*
 * Copies one fixed block of settings and calibration values between the class's fields and the
 * connected device's memory: LoadParam reads it in and SaveParam writes it out. Both walk the same
 * address map starting at 0x1000, one byte per device call: first a header of sampling, range,
 * trigger, output and display settings, then twelve tables of eight 4-byte entries from 0x101A,
 * then two trailing values at 0x11BA and 0x11BC. Both methods need BlnConnect set and a valid
 * g_hDevice, and both use the shared fields as their only source or destination. They return 1
 * when every call completes without an exception and -1 otherwise.
 */
using System;
using System.Windows.Forms;
using K2400s;
using usb1603DLL;


namespace IDA4Us
{
    public partial class IDA4U : UserControl
    {
        // 設定項目読込
        // 戻り値：１＝正常終了、－1＝異常終了
        private short LoadParam()
        {
            // Each device read fills only ReadByte[0], so every byte must be copied into ByteBuff
            // or ByteBuff2 before the next read overwrites it.
            byte[] ReadByte = new byte[1];
            // ByteBuff is shared by every 4-byte value (float or Int32); all four bytes are
            // refilled before each conversion, so nothing carries over from the previous field.
            byte[] ByteBuff = new byte[4];
            // ByteBuff2 is shared by every 2-byte Int16 value in the same way.
            byte[] ByteBuff2 = new byte[2];

            // The connection check sits inside the try as well, so every failure becomes -1: a
            // device call that throws, an index past the end of a field array, or a null field
            // array.
            try
            {
                // Without a connection no device memory is touched, and every field keeps whatever
                // value it already held.
                if (!BlnConnect)
                {
                    // The result is -1 both when there is no connection and when a read throws, so
                    // the return value alone cannot tell the caller which one happened.
                    return -1;
                }


                //-----------------------------
                //サンプリング周期
                //-----------------------------
                usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, (UInt16)0x1000, ReadByte);
                // Multi-byte values are stored least significant byte first at the lower address.
                // BitConverter uses the machine's byte order, which is little-endian on the
                // x86/x64 Windows hosts this runs on, so the bytes can be copied straight across.
                // Example: stored bytes 00 00 80 3F at 0x1000..0x1003 convert to 1.0f.
                ByteBuff[0] = ReadByte[0];              //LSB側

                // Each 4-byte value costs four separate device calls, so FlaSampFreq alone takes
                // four round trips for 0x1000, 0x1001, 0x1002 and 0x1003.
                usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, (UInt16)0x1001, ReadByte);
                // The buffer index is always the address minus the field's base address. Here
                // 0x1001 - 0x1000 = 1, so this byte goes to ByteBuff[1].
                ByteBuff[1] = ReadByte[0];

                usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, (UInt16)0x1002, ReadByte);
                // ByteBuff[2] receives the third byte, from 0x1002.
                ByteBuff[2] = ReadByte[0];

                usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, (UInt16)0x1003, ReadByte);
                // Only after the fourth byte is stored does ByteBuff hold a complete value for
                // this field. Converting any earlier would mix in bytes left over from the
                // previous field.
                ByteBuff[3] = ReadByte[0];              //MSB側

                // The addresses read here must match the ones SaveParam writes; moving either side
                // alone shifts every value that follows.
                FlaSampFreq = BitConverter.ToSingle(ByteBuff, 0);    //単位：[mSec]

                //-----------------------------
                //入力信号レンジ
                //-----------------------------
                usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, (UInt16)0x1004, ReadByte);
                // ToInt16 reads exactly ByteBuff2[0] and ByteBuff2[1] as a signed value. Example:
                // stored bytes 02 00 give 2, and FF FF give -1.
                ByteBuff2[0] = ReadByte[0];              //LSB側

                usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, (UInt16)0x1005, ReadByte);
                // This second byte is the high byte of ShrSignalInput[0]. Its address, 0x1005,
                // ends the first input range value.
                ByteBuff2[1] = ReadByte[0];              //MSB側

                // Addresses 0x1004..0x1005 hold ShrSignalInput[0]; ShrSignalInput[1] comes from
                // 0x1007..0x1008, so the array needs at least two elements.
                ShrSignalInput[0] = BitConverter.ToInt16(ByteBuff2, 0);        //単位：[ ]

                //-----------------------------
                //入力信号レンジ別取得
                //-----------------------------
                usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, (UInt16)0x1006, ReadByte);   //ゲインリスト
                // Only BytGainList entries 14 and 15 are loaded here, so the array must hold at
                // least 16 entries. The other entries are not touched by this method.
                BytGainList[14] = ReadByte[0];

                // These two bytes are the low and high halves of ShrSignalInput[1], taken from
                // 0x1007 and 0x1008.
                usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, (UInt16)0x1007, ReadByte);
                ByteBuff2[0] = ReadByte[0];              //LSB側

                usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, (UInt16)0x1008, ReadByte);
                // Both bytes of ByteBuff2 are replaced before the conversion, so nothing from
                // ShrSignalInput[0] carries into ShrSignalInput[1].
                ByteBuff2[1] = ReadByte[0];              //MSB側

                // This value starts at an odd address (0x1007) because the single gain-list byte
                // at 0x1006 sits between the two input range values.
                ShrSignalInput[1] = BitConverter.ToInt16(ByteBuff2, 0);        //単位：[ ]

                //-----------------------------
                //入力信号レンジ別取得
                //-----------------------------
                usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, (UInt16)0x1009, ReadByte);   //ゲインリスト
                // The single byte at 0x1009 pushes the next field to 0x100A.
                BytGainList[15] = ReadByte[0];


                //-----------------------------
                //トリガーモード
                //-----------------------------
                usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, (UInt16)0x100a, ReadByte);
                // The trigger mode is the first value after the second gain-list byte and takes
                // two bytes, 0x100A and 0x100B.
                ByteBuff2[0] = ReadByte[0];              //LSB側

                usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, (UInt16)0x100b, ReadByte);
                ByteBuff2[1] = ReadByte[0];              //MSB側

                // The stored value is assigned as read, with no check against any list of allowed
                // modes.
                ShrTriggerMode = BitConverter.ToInt16(ByteBuff2, 0);        //トリガーモード

                //-----------------------------
                //出力信号レンジ
                //-----------------------------
                usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, (UInt16)0x100c, ReadByte);
                // The output range uses the next two bytes, 0x100C and 0x100D, in the same
                // low-byte-first order.
                ByteBuff2[0] = ReadByte[0];              //LSB側

                usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, (UInt16)0x100d, ReadByte);
                ByteBuff2[1] = ReadByte[0];              //MSB側

                // ShrSignalOutput is a single Int16, unlike the input range, which has one value
                // per channel.
                ShrSignalOutput = BitConverter.ToInt16(ByteBuff2, 0);        //単位：[ ]

                //-----------------------------
                //定常値電圧出力値[V]
                //-----------------------------
                usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, (UInt16)0x100e, ReadByte);
                // FlaDcOutput[0] takes four bytes, 0x100E to 0x1011, and ByteBuff is reused for
                // it.
                ByteBuff[0] = ReadByte[0];              //LSB側

                usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, (UInt16)0x100f, ReadByte);
                ByteBuff[1] = ReadByte[0];

                usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, (UInt16)0x1010, ReadByte);
                // The third byte of the first DC output value comes from 0x1010.
                ByteBuff[2] = ReadByte[0];

                usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, (UInt16)0x1011, ReadByte);
                // The most significant byte is last, at 0x1011.
                ByteBuff[3] = ReadByte[0];              //MSB側

                // FlaDcOutput needs at least two elements; channel 2 follows at 0x1012.
                FlaDcOutput[0] = BitConverter.ToSingle(ByteBuff, 0);     //単位：[ ]

                //-----------------------------
                //ch2定常値電圧出力値[V]
                //-----------------------------
                usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, (UInt16)0x1012, ReadByte);
                // The second channel's DC output starts right after the first, four bytes later at
                // 0x1012.
                ByteBuff[0] = ReadByte[0];              //LSB側

                usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, (UInt16)0x1013, ReadByte);
                ByteBuff[1] = ReadByte[0];

                usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, (UInt16)0x1014, ReadByte);
                ByteBuff[2] = ReadByte[0];

                usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, (UInt16)0x1015, ReadByte);
                ByteBuff[3] = ReadByte[0];              //MSB側

                // ToSingle accepts any bit pattern without throwing. Example: the bytes FF FF FF
                // FF produce NaN rather than an exception, so a float field can come back as NaN.
                FlaDcOutput[1] = BitConverter.ToSingle(ByteBuff, 0);     //単位：[ ]

                //-----------------------------
                //測定時の表示切換え
                //-----------------------------
                usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, (UInt16)0x1016, ReadByte);
                // ShrDisplayMode is read from 0x1016 and 0x1017.
                ByteBuff2[0] = ReadByte[0];              //LSB側

                usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, (UInt16)0x1017, ReadByte);
                ByteBuff2[1] = ReadByte[0];              //MSB側

                // The display mode is stored as read, with no range check.
                ShrDisplayMode = BitConverter.ToInt16(ByteBuff2, 0);        //測定時の表示切換え

                //-----------------------------
                //トリガ出力電圧値
                //-----------------------------
                usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, (UInt16)0x1018, ReadByte);
                // ShrTrigOutpVolt is an Int16, so the trigger output value is held as a whole
                // number read from 0x1018 and 0x1019.
                ByteBuff2[0] = ReadByte[0];              //LSB側

                usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, (UInt16)0x1019, ReadByte);
                ByteBuff2[1] = ReadByte[0];              //MSB側

                // This value ends at 0x1019, and the calibration tables start at the very next
                // address, 0x101A, with no gap.
                ShrTrigOutpVolt = BitConverter.ToInt16(ByteBuff2, 0);        //単位：[V]


                for (int I = 0; I < 8; I++)                                //GAINは８種類(1倍/2倍/4倍/8倍)
                {
                    //-----------------------------
                    //バイアス電圧測定値（－２４Ｖ出力時[　]）
                    //-----------------------------
                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x101A + (I * 4)), ReadByte);
                    // The stride of 4 per index matches the 4-byte entry size, so neighbouring
                    // entries never overlap. Example: I = 0 uses 0x101A to 0x101D, and I = 1
                    // starts at 0x101E.
                    ByteBuff[0] = ReadByte[0];              //LSB側

                    // Convert.ToUInt16 throws OverflowException for any int above 65535. The
                    // addresses here stay far below that, with the largest in this loop being
                    // 0x117D + 28 = 0x1199.
                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x101B + (I * 4)), ReadByte);
                    ByteBuff[1] = ReadByte[0];

                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x101C + (I * 4)), ReadByte);
                    // The byte at base + 2 goes to ByteBuff[2] for the current entry.
                    ByteBuff[2] = ReadByte[0];

                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x101D + (I * 4)), ReadByte);
                    // All four bytes of the entry are now in ByteBuff and ready to convert.
                    ByteBuff[3] = ReadByte[0];              //MSB側

                    // These offsets are read as signed 32-bit integers, not floats. A type change
                    // has to be made here and in SaveParam together.
                    IntAGainVolt0Posi[I] = BitConverter.ToInt32(ByteBuff, 0);     //単位：[ ]

                    //-----------------------------
                    //バイアス電流測定値（＋６Ａ出力時[　]）
                    //-----------------------------
                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x103A + (I * 4)), ReadByte);
                    // This is table 1, at 0x101A + 0x20 = 0x103A, and it holds the current offsets
                    // for channel A.
                    ByteBuff[0] = ReadByte[0];              //LSB側

                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x103B + (I * 4)), ReadByte);
                    ByteBuff[1] = ReadByte[0];

                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x103C + (I * 4)), ReadByte);
                    ByteBuff[2] = ReadByte[0];

                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x103D + (I * 4)), ReadByte);
                    ByteBuff[3] = ReadByte[0];              //MSB側

                    // Like the voltage offsets, these current offsets are signed 32-bit integers.
                    // Example: bytes 10 00 00 00 give 16.
                    IntAGainCurr0Posi[I] = BitConverter.ToInt32(ByteBuff, 0);     //単位：[ ]

                    //-----------------------------
                    //ch2 バイアス電圧測定値（－２４Ｖ出力時[　]）
                    //-----------------------------
                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x105A + (I * 4)), ReadByte);
                    // Table 2, at 0x105A, holds the B-channel voltage offsets in the same Int32
                    // format.
                    ByteBuff[0] = ReadByte[0];              //LSB側

                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x105B + (I * 4)), ReadByte);
                    ByteBuff[1] = ReadByte[0];

                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x105C + (I * 4)), ReadByte);
                    ByteBuff[2] = ReadByte[0];

                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x105D + (I * 4)), ReadByte);
                    ByteBuff[3] = ReadByte[0];              //MSB側

                    IntBGainVolt0Posi[I] = BitConverter.ToInt32(ByteBuff, 0);     //単位：[ ]

                    //-----------------------------
                    //ch2 バイアス電流測定値（＋６Ａ出力時[　]）
                    //-----------------------------
                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x107A + (I * 4)), ReadByte);
                    // Table 3, at 0x107A, holds the B-channel current offsets and is the last
                    // integer table.
                    ByteBuff[0] = ReadByte[0];              //LSB側

                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x107B + (I * 4)), ReadByte);
                    ByteBuff[1] = ReadByte[0];

                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x107C + (I * 4)), ReadByte);
                    ByteBuff[2] = ReadByte[0];

                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x107D + (I * 4)), ReadByte);
                    ByteBuff[3] = ReadByte[0];              //MSB側

                    // After this table, the remaining eight tables in the loop are floats, not
                    // integers.
                    IntBGainCurr0Posi[I] = BitConverter.ToInt32(ByteBuff, 0);     //単位：[ ]

                    //-----------------------------
                    //バイアス出力Ａch電圧データスロープ算出値
                    //-----------------------------
                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x109A + (I * 4)), ReadByte);
                    // Table 4, at 0x109A, is the first float table and holds the positive voltage
                    // slopes for channel A.
                    ByteBuff[0] = ReadByte[0];              //LSB側

                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x109B + (I * 4)), ReadByte);
                    ByteBuff[1] = ReadByte[0];

                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x109C + (I * 4)), ReadByte);
                    ByteBuff[2] = ReadByte[0];

                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x109D + (I * 4)), ReadByte);
                    // This is the high byte of the IEEE single, which holds its sign and the top
                    // of its exponent.
                    ByteBuff[3] = ReadByte[0];              //MSB側

                    // The slope tables are IEEE single-precision values stored in the same
                    // little-endian byte order as the integer tables.
                    FlaAPosiVoltSlope[I] = BitConverter.ToSingle(ByteBuff, 0);     //単位：[ ]

                    //-----------------------------
                    //バイアス出力Ａch電圧データスロープ算出値
                    //-----------------------------
                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x10BA + (I * 4)), ReadByte);
                    // Table 5, at 0x10BA, holds the negative voltage slopes for channel A.
                    ByteBuff[0] = ReadByte[0];              //LSB側

                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x10BB + (I * 4)), ReadByte);
                    ByteBuff[1] = ReadByte[0];

                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x10BC + (I * 4)), ReadByte);
                    ByteBuff[2] = ReadByte[0];

                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x10BD + (I * 4)), ReadByte);
                    ByteBuff[3] = ReadByte[0];              //MSB側

                    // The positive and negative voltage slopes of channel A are kept in separate
                    // arrays and separate tables, 0x20 apart.
                    FlaANegaVoltSlope[I] = BitConverter.ToSingle(ByteBuff, 0);     //単位：[ ]

                    //-----------------------------
                    //バイアス出力Ａch電流データスロープ算出値
                    //-----------------------------
                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x10DA + (I * 4)), ReadByte);
                    // Table 6, at 0x10DA, holds the positive current slopes for channel A.
                    ByteBuff[0] = ReadByte[0];              //LSB側

                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x10DB + (I * 4)), ReadByte);
                    ByteBuff[1] = ReadByte[0];

                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x10DC + (I * 4)), ReadByte);
                    ByteBuff[2] = ReadByte[0];

                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x10DD + (I * 4)), ReadByte);
                    ByteBuff[3] = ReadByte[0];              //MSB側

                    // FlaAPosiCurrSlope[I] is taken from 0x10DA + 4 * I.
                    FlaAPosiCurrSlope[I] = BitConverter.ToSingle(ByteBuff, 0);     //単位：[ ]

                    //-----------------------------
                    //バイアス出力Ａch電流データスロープ算出値
                    //-----------------------------
                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x10FA + (I * 4)), ReadByte);
                    // Table 7, at 0x10FA, holds the negative current slopes for channel A and is
                    // the last channel A table.
                    ByteBuff[0] = ReadByte[0];              //LSB側

                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x10FB + (I * 4)), ReadByte);
                    ByteBuff[1] = ReadByte[0];

                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x10FC + (I * 4)), ReadByte);
                    ByteBuff[2] = ReadByte[0];

                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x10FD + (I * 4)), ReadByte);
                    ByteBuff[3] = ReadByte[0];              //MSB側

                    // With this entry, all eight channel A tables have been read for the current
                    // index.
                    FlaANegaCurrSlope[I] = BitConverter.ToSingle(ByteBuff, 0);     //単位：[ ]

                    //-----------------------------
                    //バイアス出力ｂch電圧データスロープ算出値
                    //-----------------------------
                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x111A + (I * 4)), ReadByte);
                    // Table 8, at 0x111A, starts the four channel B slope tables, which mirror the
                    // channel A layout 0x80 bytes higher.
                    ByteBuff[0] = ReadByte[0];              //LSB側

                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x111B + (I * 4)), ReadByte);
                    ByteBuff[1] = ReadByte[0];

                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x111C + (I * 4)), ReadByte);
                    ByteBuff[2] = ReadByte[0];

                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x111D + (I * 4)), ReadByte);
                    ByteBuff[3] = ReadByte[0];              //MSB側

                    // FlaBPosiVoltSlope[I] comes from 0x111A + 4 * I, exactly 0x80 above
                    // FlaAPosiVoltSlope[I].
                    FlaBPosiVoltSlope[I] = BitConverter.ToSingle(ByteBuff, 0);     //単位：[ ]

                    //-----------------------------
                    //バイアス出力ｂch電圧データスロープ算出値
                    //-----------------------------
                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x113A + (I * 4)), ReadByte);
                    // Table 9, at 0x113A, holds the negative voltage slopes for channel B.
                    ByteBuff[0] = ReadByte[0];              //LSB側

                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x113B + (I * 4)), ReadByte);
                    ByteBuff[1] = ReadByte[0];

                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x113C + (I * 4)), ReadByte);
                    ByteBuff[2] = ReadByte[0];

                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x113D + (I * 4)), ReadByte);
                    ByteBuff[3] = ReadByte[0];              //MSB側

                    // This table ends at 0x113A + 0x1F = 0x1159, which is the byte just before the
                    // next table.
                    FlaBNegaVoltSlope[I] = BitConverter.ToSingle(ByteBuff, 0);     //単位：[ ]

                    //-----------------------------
                    //バイアス出力ｂch電流データスロープ算出値
                    //-----------------------------
                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x115A + (I * 4)), ReadByte);
                    // Table 10, at 0x115A, holds the positive current slopes for channel B.
                    ByteBuff[0] = ReadByte[0];              //LSB側

                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x115B + (I * 4)), ReadByte);
                    ByteBuff[1] = ReadByte[0];

                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x115C + (I * 4)), ReadByte);
                    ByteBuff[2] = ReadByte[0];

                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x115D + (I * 4)), ReadByte);
                    ByteBuff[3] = ReadByte[0];              //MSB側

                    // FlaBPosiCurrSlope[I] is read from 0x115A + 4 * I.
                    FlaBPosiCurrSlope[I] = BitConverter.ToSingle(ByteBuff, 0);     //単位：[ ]

                    //-----------------------------
                    //バイアス出力ｂch電流データスロープ算出値
                    //-----------------------------
                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x117A + (I * 4)), ReadByte);
                    // Table 11, at 0x117A, is the last one. For I = 7 it reads 0x1196 to 0x1199.
                    ByteBuff[0] = ReadByte[0];              //LSB側

                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x117B + (I * 4)), ReadByte);
                    ByteBuff[1] = ReadByte[0];

                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x117C + (I * 4)), ReadByte);
                    ByteBuff[2] = ReadByte[0];

                    usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, Convert.ToUInt16(0x117D + (I * 4)), ReadByte);
                    ByteBuff[3] = ReadByte[0];              //MSB側

                    // The last table ends at 0x1199. Addresses 0x119A..0x11B9 are not read or
                    // written by either method.
                    FlaBNegaCurrSlope[I] = BitConverter.ToSingle(ByteBuff, 0);     //単位：[ ]

                }
                //-----------------------------
                //定常測定コマンド電圧出力から測定開始までの待ち時間[m歩]
                //-----------------------------
                usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, (UInt16)0x11BA, ReadByte);
                // The stabilization time resumes the map at 0x11BA, after the unused span, and
                // takes two bytes.
                ByteBuff2[0] = ReadByte[0];              //LSB側

                usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, (UInt16)0x11BB, ReadByte);
                ByteBuff2[1] = ReadByte[0];              //MSB側

                // Being an Int16, this value can only hold -32768 to 32767.
                ShrStabilizationTime = BitConverter.ToInt16(ByteBuff2, 0);
                
                //-----------------------------
                //サンプリングパケット数
                //-----------------------------
                usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, (UInt16)0x11BC, ReadByte);
                // The sampling packet count is the final field, at 0x11BC to 0x11BF. These are the
                // highest addresses this method touches.
                ByteBuff[0] = ReadByte[0];              //LSB側

                usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, (UInt16)0x11BD, ReadByte);
                ByteBuff[1] = ReadByte[0];

                usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, (UInt16)0x11BE, ReadByte);
                ByteBuff[2] = ReadByte[0];

                usb1603DLL.XCDotNETAPI_usb1603.REEp_B(g_hDevice, (UInt16)0x11BF, ReadByte);
                // 0x11BF is the last device read of the whole load.
                ByteBuff[3] = ReadByte[0];              //MSB側

                // The packet count is read as a signed Int32, so a stored value with the top bit
                // set comes back negative.
                IntSampPacket = BitConverter.ToInt32(ByteBuff, 0);

                // Reaching here means every read finished without throwing. The REEp_B return
                // values are not examined, so a read that fails without throwing still leaves its
                // bytes in the field.
                return 1;
            }
            catch (Exception e)
            {
                // Any exception ends the load at that point. Fields already assigned keep their
                // new values and later ones keep their old values, so the set can be partly
                // updated.
                return -1;
            }

        }

        //------------------------------------------------

        // 設定項目書込
        // 戻り値：１＝正常終了、－1＝異常終了
        //
        private short SaveParam()
        {
            // One byte is written per WEEp_B call, so each value is split into bytes and written
            // one address at a time.
            byte[] WriteByte = new byte[1];
            // Both buffer arrays are replaced by the arrays returned from BitConverter.GetBytes.
            // GetBytes gives four bytes for a float or Int32 and two for an Int16, so these first
            // allocations are never written to the device.
            byte[] ByteBuff = new byte[4];
            // ByteBuff2 receives each 2-byte result in turn, so it always matches the size of the
            // Int16 being split.
            byte[] ByteBuff2 = new byte[2];
            // Writes are not grouped into a single step. A failure partway leaves earlier
            // addresses already holding new values and later ones still holding old values.
            try
            {
                // Without a connection nothing is written and -1 is returned, the same result as a
                // failed write.
                if (!BlnConnect)
                {
                    // Nothing has been written yet at this point, so returning here leaves device
                    // memory untouched.
                    return -1;
                }


                //-----------------------------
                //サンプリング周期
                //-----------------------------
                ByteBuff = BitConverter.GetBytes(FlaSampFreq); //単位：[mSec]
                // Index 0 is the least significant byte on little-endian hosts, matching the
                // low-address-first layout that LoadParam expects. Example: 1.0f gives 00 00 80 3F
                // written to 0x1000..0x1003.
                WriteByte[0] = ByteBuff[0];                 //LSB側
                // Each WEEp_B call stores the single byte in WriteByte at one address. WriteByte
                // is refilled before every call.
                usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, (UInt16)0x1000, WriteByte);
                WriteByte[0] = ByteBuff[1];
                // The second byte of FlaSampFreq goes to 0x1001, matching where LoadParam puts
                // ByteBuff[1].
                usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, (UInt16)0x1001, WriteByte);
                WriteByte[0] = ByteBuff[2];
                usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, (UInt16)0x1002, WriteByte);
                WriteByte[0] = ByteBuff[3];                 //MSB側
                // The high byte at 0x1003 finishes the sampling period field.
                usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, (UInt16)0x1003, WriteByte);

                //-----------------------------
                //入力信号レンジ
                //-----------------------------
                ByteBuff2 = BitConverter.GetBytes(ShrSignalInput[0]);      //単位：[ ]
                // ShrSignalInput[0] is split low byte first. Example: 2 becomes 02 00, and -1
                // becomes FF FF.
                WriteByte[0] = ByteBuff2[0];              //LSB側
                usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, (UInt16)0x1004, WriteByte);
                WriteByte[0] = ByteBuff2[1];              //MSB側
                usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, (UInt16)0x1005, WriteByte);

                //-----------------------------
                //入力信号レンジ別取得
                //-----------------------------
                WriteByte[0] = BytGainList[14];              //ゲインリスト
                // The gain-list byte is written as is, with no conversion. It must stay at 0x1006
                // between the two input range values so the layout matches LoadParam.
                usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, (UInt16)0x1006, WriteByte);
                // GetBytes on an Int16 returns exactly two bytes. If this element were ever a
                // wider type, GetBytes would return more bytes, but only the first two would be
                // written.
                ByteBuff2 = BitConverter.GetBytes(ShrSignalInput[1]);      //単位：[ ]
                WriteByte[0] = ByteBuff2[0];              //LSB側
                // The low byte of ShrSignalInput[1] goes to the odd address 0x1007, right after
                // the gain-list byte.
                usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, (UInt16)0x1007, WriteByte);
                WriteByte[0] = ByteBuff2[1];              //MSB側
                // The high byte at 0x1008 ends the second input range value.
                usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, (UInt16)0x1008, WriteByte);

                //-----------------------------
                //入力信号レンジ別取得
                //-----------------------------
                WriteByte[0] = BytGainList[15];              //ゲインリスト
                // BytGainList[15] goes to the single byte at 0x1009, just before the trigger mode
                // value.
                usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, (UInt16)0x1009, WriteByte);


                //-----------------------------
                //トリガーモード
                //-----------------------------
                ByteBuff2 = BitConverter.GetBytes(ShrTriggerMode);        //トリガーモード
                // The trigger mode is split into two bytes, which go to 0x100A and 0x100B.
                WriteByte[0] = ByteBuff2[0];              //LSB側
                // Hex letters are written in upper case here and in lower case in LoadParam; the
                // addresses are the same numbers.
                usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, (UInt16)0x100A, WriteByte);
                WriteByte[0] = ByteBuff2[1];              //MSB側
                // The high byte of the trigger mode is written to 0x100B.
                usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, (UInt16)0x100B, WriteByte);

                //-----------------------------
                //出力信号レンジ
                //-----------------------------
                ByteBuff2 = BitConverter.GetBytes(ShrSignalOutput);      //単位：[ ]
                // ShrSignalOutput goes to 0x100C and 0x100D, the same addresses LoadParam reads.
                WriteByte[0] = ByteBuff2[0];              //LSB側
                usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, (UInt16)0x100C, WriteByte);
                WriteByte[0] = ByteBuff2[1];              //MSB側
                usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, (UInt16)0x100D, WriteByte);

                //-----------------------------
                //定常値電圧出力値[V]
                //-----------------------------
                ByteBuff = BitConverter.GetBytes(FlaDcOutput[0]);    //単位：[ ]
                // The first DC output float is written to 0x100E to 0x1011, low byte first.
                WriteByte[0] = ByteBuff[0];                 //LSB側
                usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, (UInt16)0x100E, WriteByte);
                WriteByte[0] = ByteBuff[1];
                usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, (UInt16)0x100F, WriteByte);
                WriteByte[0] = ByteBuff[2];
                usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, (UInt16)0x1010, WriteByte);
                // ByteBuff[3] carries the sign bit of the float into 0x1011.
                WriteByte[0] = ByteBuff[3];                  //MSB側
                usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, (UInt16)0x1011, WriteByte);

                //-----------------------------
                //ch2 定常値電圧出力値[V]
                //-----------------------------
                ByteBuff = BitConverter.GetBytes(FlaDcOutput[1]);    //単位：[ ]
                // The second DC output float follows at 0x1012 to 0x1015.
                WriteByte[0] = ByteBuff[0];                 //LSB側
                usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, (UInt16)0x1012, WriteByte);
                WriteByte[0] = ByteBuff[1];
                usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, (UInt16)0x1013, WriteByte);
                WriteByte[0] = ByteBuff[2];
                usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, (UInt16)0x1014, WriteByte);
                WriteByte[0] = ByteBuff[3];                  //MSB側
                // The high byte of FlaDcOutput[1] goes to 0x1015.
                usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, (UInt16)0x1015, WriteByte);

                //測定時の表示切換え
                ByteBuff2 = BitConverter.GetBytes(ShrDisplayMode);        //単位：[ ]
                // ShrDisplayMode is written to 0x1016 and 0x1017.
                WriteByte[0] = ByteBuff2[0];              //LSB側
                usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, (UInt16)0x1016, WriteByte);
                WriteByte[0] = ByteBuff2[1];              //MSB側
                usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, (UInt16)0x1017, WriteByte);

                //トリガ出力電圧値
                ByteBuff2 = BitConverter.GetBytes(ShrTrigOutpVolt);        //単位：[V]
                // ShrTrigOutpVolt is written as a signed 16-bit value to 0x1018 and 0x1019.
                WriteByte[0] = ByteBuff2[0];              //LSB側
                usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, (UInt16)0x1018, WriteByte);
                WriteByte[0] = ByteBuff2[1];              //MSB側
                // This finishes the header. The next address, 0x101A, starts the calibration
                // tables.
                usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, (UInt16)0x1019, WriteByte);


                // The table layout and the 0x20 spacing must match LoadParam exactly. Example: I =
                // 7 writes the last A-channel voltage offset to 0x1036..0x1039.
                for (int I = 0; I < 8; I++) //GAINは８種類(1倍/2倍/4倍/8倍)
                {
                    //-----------------------------
                    //バイアス電圧測定値（－２４Ｖ出力時[　]）
                    //-----------------------------
                    ByteBuff = BitConverter.GetBytes(IntAGainVolt0Posi[I]);    //単位：[ ]
                    // Within each entry the bytes go out lowest address first. The final stored
                    // layout does not depend on this order, but it decides which bytes are already
                    // new if a later call throws.
                    WriteByte[0] = ByteBuff[0];                 //LSB側
                    // The same Convert.ToUInt16 limit applies; the highest address written is
                    // 0x1199.
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x101A + (4 * I)), WriteByte);
                    WriteByte[0] = ByteBuff[1];
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x101B + (4 * I)), WriteByte);
                    WriteByte[0] = ByteBuff[2];
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x101C + (4 * I)), WriteByte);
                    WriteByte[0] = ByteBuff[3];                  //MSB側
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x101D + (4 * I)), WriteByte);

                    //-----------------------------
                    //バイアス電流測定値（＋６Ａ出力時[　]）
                    //-----------------------------
                    ByteBuff = BitConverter.GetBytes(IntAGainCurr0Posi[I]);    //単位：[ ]
                    // IntAGainCurr0Posi[I] goes to table 1, at 0x103A + 4 * I.
                    WriteByte[0] = ByteBuff[0];                 //LSB側
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x103A + (4 * I)), WriteByte);
                    WriteByte[0] = ByteBuff[1];
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x103B + (4 * I)), WriteByte);
                    WriteByte[0] = ByteBuff[2];
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x103C + (4 * I)), WriteByte);
                    WriteByte[0] = ByteBuff[3];                  //MSB側
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x103D + (4 * I)), WriteByte);

                    //-----------------------------
                    //バイアス電圧測定値（－２４Ｖ出力時[　]）
                    //-----------------------------
                    ByteBuff = BitConverter.GetBytes(IntBGainVolt0Posi[I]);    //単位：[ ]
                    // Although its heading matches the one above, this block writes
                    // IntBGainVolt0Posi to table 2, at 0x105A.
                    WriteByte[0] = ByteBuff[0];                 //LSB側
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x105A + (4 * I)), WriteByte);
                    WriteByte[0] = ByteBuff[1];
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x105B + (4 * I)), WriteByte);
                    WriteByte[0] = ByteBuff[2];
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x105C + (4 * I)), WriteByte);
                    WriteByte[0] = ByteBuff[3];                  //MSB側
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x105D + (4 * I)), WriteByte);

                    //-----------------------------
                    //バイアス電流測定値（＋６Ａ出力時[　]）
                    //-----------------------------
                    ByteBuff = BitConverter.GetBytes(IntBGainCurr0Posi[I]);    //単位：[ ]
                    // IntBGainCurr0Posi[I] goes to table 3, at 0x107A + 4 * I.
                    WriteByte[0] = ByteBuff[0];                 //LSB側
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x107A + (4 * I)), WriteByte);
                    WriteByte[0] = ByteBuff[1];
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x107B + (4 * I)), WriteByte);
                    WriteByte[0] = ByteBuff[2];
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x107C + (4 * I)), WriteByte);
                    WriteByte[0] = ByteBuff[3];                  //MSB側
                     // This completes the four integer tables for the current index.
                     usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x107D + (4 * I)), WriteByte);

                    //-----------------------------
                    //バイアス出力Ａch電圧データスロープ算出値
                    //-----------------------------
                    ByteBuff = BitConverter.GetBytes(FlaAPosiVoltSlope[I]);     //単位：[ ]
                    // FlaAPosiVoltSlope[I] is split into its four IEEE bytes and written to table
                    // 4, at 0x109A.
                    WriteByte[0] = ByteBuff[0];                 //LSB側
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x109A + (4 * I)), WriteByte);
                    WriteByte[0] = ByteBuff[1];
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x109B + (4 * I)), WriteByte);
                    WriteByte[0] = ByteBuff[2];
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x109C + (4 * I)), WriteByte);
                    WriteByte[0] = ByteBuff[3];                  //MSB側
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x109D + (4 * I)), WriteByte);

                    //-----------------------------
                    //バイアス出力Ａch電圧データスロープ算出値
                    //-----------------------------
                    ByteBuff = BitConverter.GetBytes(FlaANegaVoltSlope[I]);     //単位：[ ]
                    // FlaANegaVoltSlope[I] goes to table 5, at 0x10BA.
                    WriteByte[0] = ByteBuff[0];                 //LSB側
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x10BA + (4 * I)), WriteByte);
                    WriteByte[0] = ByteBuff[1];
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x10BB + (4 * I)), WriteByte);
                    WriteByte[0] = ByteBuff[2];
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x10BC + (4 * I)), WriteByte);
                    WriteByte[0] = ByteBuff[3];                  //MSB側
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x10BD + (4 * I)), WriteByte);

                    //-----------------------------
                    //バイアス出力Ａch電流データスロープ算出値
                    //-----------------------------
                    ByteBuff = BitConverter.GetBytes(FlaAPosiCurrSlope[I]);     //単位：[ ]
                    // FlaAPosiCurrSlope[I] goes to table 6, at 0x10DA.
                    WriteByte[0] = ByteBuff[0];                 //LSB側
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x10DA + (4 * I)), WriteByte);
                    WriteByte[0] = ByteBuff[1];
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x10DB + (4 * I)), WriteByte);
                    WriteByte[0] = ByteBuff[2];
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x10DC + (4 * I)), WriteByte);
                    WriteByte[0] = ByteBuff[3];                  //MSB側
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x10DD + (4 * I)), WriteByte);

                    //-----------------------------
                    //バイアス出力Ａch電流データスロープ算出値
                    //-----------------------------
                    ByteBuff = BitConverter.GetBytes(FlaANegaCurrSlope[I]);     //単位：[ ]
                    // FlaANegaCurrSlope[I] goes to table 7, at 0x10FA.
                    WriteByte[0] = ByteBuff[0];                 //LSB側
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x10FA + (4 * I)), WriteByte);
                    WriteByte[0] = ByteBuff[1];
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x10FB + (4 * I)), WriteByte);
                    WriteByte[0] = ByteBuff[2];
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x10FC + (4 * I)), WriteByte);
                    WriteByte[0] = ByteBuff[3];                  //MSB側
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x10FD + (4 * I)), WriteByte);

                    //-----------------------------
                    //バイアス出力ｂch電圧データスロープ算出値
                    //-----------------------------
                    ByteBuff = BitConverter.GetBytes(FlaBPosiVoltSlope[I]);     //単位：[ ]
                    // FlaBPosiVoltSlope[I] goes to table 8, at 0x111A, which is 0x80 above its
                    // channel A counterpart.
                    WriteByte[0] = ByteBuff[0];                 //LSB側
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x111A + (4 * I)), WriteByte);
                    WriteByte[0] = ByteBuff[1];
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x111B + (4 * I)), WriteByte);
                    WriteByte[0] = ByteBuff[2];
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x111C + (4 * I)), WriteByte);
                    WriteByte[0] = ByteBuff[3];                  //MSB側
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x111D + (4 * I)), WriteByte);

                    //-----------------------------
                    //バイアス出力ｂch電圧データスロープ算出値
                    //-----------------------------
                    ByteBuff = BitConverter.GetBytes(FlaBNegaVoltSlope[I]);     //単位：[ ]
                    // FlaBNegaVoltSlope[I] goes to table 9, at 0x113A.
                    WriteByte[0] = ByteBuff[0];                 //LSB側
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x113A + (4 * I)), WriteByte);
                    WriteByte[0] = ByteBuff[1];
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x113B + (4 * I)), WriteByte);
                    WriteByte[0] = ByteBuff[2];
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x113C + (4 * I)), WriteByte);
                    WriteByte[0] = ByteBuff[3];                  //MSB側
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x113D + (4 * I)), WriteByte);

                    //-----------------------------
                    //バイアス出力ｂch電流データスロープ算出値
                    //-----------------------------
                    ByteBuff = BitConverter.GetBytes(FlaBPosiCurrSlope[I]);     //単位：[ ]
                    // FlaBPosiCurrSlope[I] goes to table 10, at 0x115A.
                    WriteByte[0] = ByteBuff[0];                 //LSB側
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x115A + (4 * I)), WriteByte);
                    WriteByte[0] = ByteBuff[1];
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x115B + (4 * I)), WriteByte);
                    WriteByte[0] = ByteBuff[2];
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x115C + (4 * I)), WriteByte);
                    WriteByte[0] = ByteBuff[3];                  //MSB側
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x115D + (4 * I)), WriteByte);

                    //-----------------------------
                    //バイアス出力ｂch電流データスロープ算出値
                    //-----------------------------
                    ByteBuff = BitConverter.GetBytes(FlaBNegaCurrSlope[I]);     //単位：[ ]
                    // FlaBNegaCurrSlope[I] goes to table 11, at 0x117A.
                    WriteByte[0] = ByteBuff[0];                 //LSB側
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x117A + (4 * I)), WriteByte);
                    WriteByte[0] = ByteBuff[1];
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x117B + (4 * I)), WriteByte);
                    WriteByte[0] = ByteBuff[2];
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x117C + (4 * I)), WriteByte);
                    WriteByte[0] = ByteBuff[3];                  //MSB側
                    // For I = 7 this writes 0x1199, the last table byte. Because the loop works
                    // index by index, an array shorter than eight elements throws only after every
                    // table has been written for the lower indices.
                    usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, Convert.ToUInt16(0x117D + (4 * I)), WriteByte);
                }

                //-----------------------------
                //定常測定コマンド電圧出力から測定開始までの待ち時間[m歩]
                //-----------------------------
                ByteBuff2 = BitConverter.GetBytes(ShrStabilizationTime);        //単位：[msec]
                // ShrStabilizationTime is written to 0x11BA and 0x11BB, after the unused span.
                WriteByte[0] = ByteBuff2[0];              //LSB側
                usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, (UInt16)0x11BA, WriteByte);
                WriteByte[0] = ByteBuff2[1];              //MSB側
                // The high byte of the stabilization time goes to 0x11BB.
                usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, (UInt16)0x11BB, WriteByte);

                //-----------------------------
                //サンプリングパケット数
                //-----------------------------
                ByteBuff = BitConverter.GetBytes(IntSampPacket);    //単位：[ ]
                // IntSampPacket is split as a signed Int32. Example: -1 becomes FF FF FF FF, which
                // LoadParam reads back as -1.
                WriteByte[0] = ByteBuff[0];                 //LSB側
                usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, (UInt16)0x11BC, WriteByte);
                WriteByte[0] = ByteBuff[1];
                usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, (UInt16)0x11BD, WriteByte);
                WriteByte[0] = ByteBuff[2];
                usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, (UInt16)0x11BE, WriteByte);
                WriteByte[0] = ByteBuff[3];                  //MSB側
                // 0x11BF is the last address written, and it ends the block that LoadParam reads.
                usb1603DLL.XCDotNETAPI_usb1603.WEEp_B(g_hDevice, (UInt16)0x11BF, WriteByte);
                // Success means no exception was thrown. The WEEp_B return values are not checked.
                return 1;
            }
            catch (Exception e)
            {
                // On an exception, writes already made stay in device memory. Calling LoadParam
                // afterwards reads back that mixed state.
                return -1;
            }

        }
    }
}
