// Stand-in (not part of the product) for FTD2XX_NET, the FTDI chip vendor's .NET wrapper of its D2XX
// driver, with only the members the program calls. Its devices are the pseudo-terminals linked as
// FTDI0, FTDI1, ... in the working directory; each is opened as a serial port and used as a byte pipe.
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Text;

namespace FTD2XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK = 0,
            FT_DEVICE_NOT_FOUND = 2,
            FT_DEVICE_NOT_OPENED = 3,
            FT_IO_ERROR = 4,
        }

        /// <summary>One entry of the device list.</summary>
        public class FT_DEVICE_INFO_NODE
        {
        }

        public class FT_DATA_BITS
        {
            public const byte FT_BITS_8 = 8;
        }

        public class FT_STOP_BITS
        {
            public const byte FT_STOP_BITS_1 = 0;
        }

        public class FT_PARITY
        {
            public const byte FT_PARITY_NONE = 0;
        }

        public class FT_FLOW_CONTROL
        {
            public const ushort FT_FLOW_RTS_CTS = 0x0100;
        }

        private const string LinkPrefix = "FTDI";
        private SerialPort port;
        private uint readTimeout = 3000;

        /// <summary>Counts the links FTDI0, FTDI1, ... present in the working directory, up to the first gap.</summary>
        public FT_STATUS GetNumberOfDevices(ref uint devcount)
        {
            devcount = 0;
            while (File.Exists(LinkPrefix + devcount))
                devcount++;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist)
        {
            uint count = 0;
            GetNumberOfDevices(ref count);
            if (count == 0)
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            for (int i = 0; i < devicelist.Length && i < count; i++)
                devicelist[i] = new FT_DEVICE_INFO_NODE();
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenByIndex(uint index)
        {
            Close();
            uint count = 0;
            GetNumberOfDevices(ref count);
            if (index >= count)
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            var opened = new SerialPort(LinkPrefix + index);
            try
            {
                opened.Open();
            }
            catch (Exception)
            {
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            }
            port = opened;
            readTimeout = 3000;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS ResetDevice()
        {
            return Apply(() => { });
        }

        public FT_STATUS SetBaudRate(uint BaudRate)
        {
            return Apply(() => port.BaudRate = (int)BaudRate);
        }

        public FT_STATUS SetDataCharacteristics(byte DataBits, byte StopBits, byte Parity)
        {
            // D2XX codes: stop bits 0 = one, 2 = two; parity 0..4 = none, odd, even, mark, space (as System.IO.Ports.Parity).
            return Apply(() =>
            {
                port.DataBits = DataBits;
                port.StopBits = StopBits == 0 ? System.IO.Ports.StopBits.One : System.IO.Ports.StopBits.Two;
                port.Parity = (System.IO.Ports.Parity)Parity;
            });
        }

        public FT_STATUS SetFlowControl(ushort FlowControl, byte Xon, byte Xoff)
        {
            return Apply(() => port.Handshake = FlowControl == FT_FLOW_CONTROL.FT_FLOW_RTS_CTS ? Handshake.RequestToSend : Handshake.None);
        }

        public FT_STATUS SetTimeouts(uint ReadTimeout, uint WriteTimeout)
        {
            return Apply(() =>
            {
                readTimeout = ReadTimeout;
                port.WriteTimeout = WriteTimeout == 0 ? SerialPort.InfiniteTimeout : (int)WriteTimeout;
            });
        }

        /// <summary>Discards what was received (bit 1) and what waits to be sent (bit 2).</summary>
        public FT_STATUS Purge(uint purgemask)
        {
            return Apply(() =>
            {
                if ((purgemask & 1) != 0) port.DiscardInBuffer();
                if ((purgemask & 2) != 0) port.DiscardOutBuffer();
            });
        }

        /// <summary>Sends numBytesToWrite bytes from dataBuffer; as the driver reads them from the buffer's memory, bytes past its end go as zeros.</summary>
        public FT_STATUS Write(byte[] dataBuffer, int numBytesToWrite, ref uint numBytesWritten)
        {
            numBytesWritten = 0;
            var data = new byte[Math.Max(numBytesToWrite, 0)];
            Array.Copy(dataBuffer, data, Math.Min(data.Length, dataBuffer.Length));
            FT_STATUS status = Apply(() => port.Write(data, 0, data.Length));
            if (status == FT_STATUS.FT_OK)
                numBytesWritten = (uint)data.Length;
            return status;
        }

        public FT_STATUS Write(string dataBuffer, int numBytesToWrite, ref uint numBytesWritten)
        {
            return Write(Encoding.ASCII.GetBytes(dataBuffer), numBytesToWrite, ref numBytesWritten);
        }

        /// <summary>Waits until numBytesToRead bytes have arrived or the read timeout has passed, and returns those that arrived.</summary>
        public FT_STATUS Read(byte[] dataBuffer, uint numBytesToRead, ref uint numBytesRead)
        {
            uint got = 0;
            FT_STATUS status = Apply(() =>
            {
                var clock = Stopwatch.StartNew();
                while (got < numBytesToRead)
                {
                    long left = readTimeout == 0 ? SerialPort.InfiniteTimeout : readTimeout - clock.ElapsedMilliseconds;
                    if (readTimeout != 0 && left <= 0)
                        break;
                    port.ReadTimeout = (int)left;
                    try { got += (uint)port.Read(dataBuffer, (int)got, (int)(numBytesToRead - got)); }
                    catch (TimeoutException) { break; }
                }
            });
            numBytesRead = got;
            return status;
        }

        public FT_STATUS Close()
        {
            if (port == null)
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            SerialPort closing = port;
            port = null;
            return Run(closing.Close);
        }

        private FT_STATUS Apply(Action action)
        {
            return port == null ? FT_STATUS.FT_DEVICE_NOT_OPENED : Run(action);
        }

        private static FT_STATUS Run(Action action)
        {
            try
            {
                action();
                return FT_STATUS.FT_OK;
            }
            catch (Exception ex) when (ex is IOException || ex is InvalidOperationException || ex is UnauthorizedAccessException || ex is TimeoutException)
            {
                return FT_STATUS.FT_IO_ERROR;
            }
        }
    }
}
