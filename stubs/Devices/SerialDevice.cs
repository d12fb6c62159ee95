// Stand-in (not part of the product): the serial line of an instrument stand-in.
// A pseudo-terminal whose slave side is linked as COMn (or FTDIn) in the working directory, so that
// Mono's SerialPort("COMn") opens it; the device reads the commands on the master side and answers there.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace StandIns
{
    public abstract class SerialDevice : IDisposable
    {
        [DllImport("libc", SetLastError = true)] private static extern int posix_openpt(int flags);
        [DllImport("libc")] private static extern int grantpt(int fd);
        [DllImport("libc")] private static extern int unlockpt(int fd);
        [DllImport("libc")] private static extern IntPtr ptsname(int fd);
        [DllImport("libc", SetLastError = true)] private static extern int open(string path, int flags);
        [DllImport("libc")] private static extern int close(int fd);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] private static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] private static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] private static extern int tcsetattr(int fd, int action, byte[] termios);
        [DllImport("libc")] private static extern int symlink(string target, string link);
        [DllImport("libc")] private static extern int poll(short[] fds, uint count, int timeout);

        private const int O_RDWR = 2, O_NOCTTY = 0x100;
        private int master = -1, slave = -1;
        private volatile bool running;
        private Thread reader;
        private readonly StringBuilder line = new StringBuilder();
        private readonly object writeLock = new object();

        /// <summary>Path of the link in the working directory, e.g. "./COM3".</summary>
        public string LinkPath { get; private set; }

        /// <summary>Creates the pty, links its slave side as <paramref name="linkName"/> in the working directory and starts answering.</summary>
        public void Start(string linkName)
        {
            master = posix_openpt(O_RDWR | O_NOCTTY);
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
                throw new IOException("no pseudo-terminal");
            string slaveName = Marshal.PtrToStringAnsi(ptsname(master));
            // The slave stays open here, so the master never reads EIO while the program has the port closed.
            slave = open(slaveName, O_RDWR | O_NOCTTY);
            var termios = new byte[256];
            tcgetattr(slave, termios);
            cfmakeraw(termios);
            tcsetattr(slave, 0, termios);
            LinkPath = Path.Combine(Environment.CurrentDirectory, linkName);
            if (File.Exists(LinkPath) || Directory.Exists(LinkPath) || IsLink(LinkPath))
                File.Delete(LinkPath);
            symlink(slaveName, LinkPath);
            running = true;
            reader = new Thread(ReadLoop) { IsBackground = true, Name = GetType().Name };
            reader.Start();
        }

        private static bool IsLink(string path)
        {
            try { return (File.GetAttributes(path) & FileAttributes.ReparsePoint) != 0; }
            catch (IOException) { return false; }
        }

        private void ReadLoop()
        {
            var buf = new byte[4096];
            var fds = new short[4];
            while (running)
            {
                fds[0] = (short)(master & 0xFFFF); fds[1] = (short)(master >> 16); fds[2] = 1; fds[3] = 0;
                if (poll(fds, 1, 100) <= 0 || !running)
                    continue;
                int n = (int)read(master, buf, (IntPtr)buf.Length);
                if (n <= 0)
                    continue;
                try { OnBytes(buf, n); }
                catch (Exception ex) { Console.Error.WriteLine(GetType().Name + ": " + ex.Message); }
            }
        }

        /// <summary>Bytes from the program. By default they are gathered into commands ended by '\r' (a '\n' is ignored).</summary>
        protected virtual void OnBytes(byte[] data, int count)
        {
            for (int i = 0; i < count; i++)
            {
                char c = (char)data[i];
                if (c == '\r')
                {
                    string command = line.ToString();
                    line.Length = 0;
                    OnCommand(command);
                }
                else if (c != '\n')
                    line.Append(c);
            }
        }

        /// <summary>One command, without its '\r'.</summary>
        protected abstract void OnCommand(string command);

        /// <summary>Sends bytes to the program in one write.</summary>
        protected void Send(byte[] data)
        {
            lock (writeLock)
            {
                int done = 0;
                while (done < data.Length)
                {
                    var part = new byte[data.Length - done];
                    Array.Copy(data, done, part, 0, part.Length);
                    int n = (int)write(master, part, (IntPtr)part.Length);
                    if (n <= 0) { Thread.Sleep(1); continue; }
                    done += n;
                }
            }
        }

        /// <summary>Sends ASCII text to the program in one write.</summary>
        protected void Send(string text)
        {
            Send(Encoding.ASCII.GetBytes(text));
        }

        public virtual void Dispose()
        {
            running = false;
            if (reader != null) reader.Join(1000);
            if (LinkPath != null && IsLink(LinkPath)) File.Delete(LinkPath);
            if (slave >= 0) close(slave);
            if (master >= 0) close(master);
            master = slave = -1;
        }
    }
}
