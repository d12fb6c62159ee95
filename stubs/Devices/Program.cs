// Stand-in (not part of the product): starts the instrument stand-ins named on the command line,
// each as KIND=LINK, e.g. "ISW=COM1 IDA1=COM2 SR830=COM3": KIND names the class StandIns.<KIND>Device.
using System;
using System.Collections.Generic;
using System.Threading;

namespace StandIns
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var devices = new List<SerialDevice>();
            foreach (string arg in args)
            {
                string[] parts = arg.Split('=');
                Type type = parts.Length == 2 ? Type.GetType("StandIns." + parts[0] + "Device") : null;
                if (type == null)
                {
                    Console.Error.WriteLine("unknown device: " + arg);
                    return 2;
                }
                var device = (SerialDevice)Activator.CreateInstance(type);
                device.Start(parts[1]);
                devices.Add(device);
                Console.WriteLine(parts[0] + " on " + device.LinkPath);
            }
            Console.Out.Flush();
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
