using System;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace DirectDisplayDriving.Tests
{
    /// <summary>
    /// Plays the display module for a test: a pseudo-terminal pair whose tool end is linked as COM3
    /// in the working folder, where Hlavni_Load opens it. DataReceived is raised here the way the
    /// serial event launcher in stubs/ does, since Mono never raises it.
    /// </summary>
    class Module : IDisposable
    {
        [DllImport("libc")] private static extern int posix_openpt(int flags);
        [DllImport("libc")] private static extern int grantpt(int fd);
        [DllImport("libc")] private static extern int unlockpt(int fd);
        [DllImport("libc")] private static extern IntPtr ptsname(int fd);
        [DllImport("libc")] private static extern int symlink(string target, string path);
        [DllImport("libc")] private static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")] private static extern IntPtr write(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")] private static extern int close(int fd);

        private const int O_RDWR = 0x2, O_NOCTTY = 0x100, O_NONBLOCK = 0x800;
        private int master;

        public Module()
        {
            master = posix_openpt(O_RDWR | O_NOCTTY | O_NONBLOCK);
            grantpt(master);
            unlockpt(master);
            symlink(Marshal.PtrToStringAnsi(ptsname(master)), "COM3");
        }

        public void Dispose()
        {
            File.Delete("COM3");
            close(master);
        }

        /// <summary>
        /// Sends data to the tool and raises the Port's DataReceived until the tool has read it all.
        /// </summary>
        public void Send(Hlavni hlavni, string data)
        {
            SerialPort port = Window.Field<SerialPort>(hlavni, "Port");
            MethodInfo on_data_received = typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(SerialDataReceivedEventArgs) }, null);
            object[] chars = { Activator.CreateInstance(typeof(SerialDataReceivedEventArgs), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { SerialData.Chars }, null) };

            write(master, Encoding.ASCII.GetBytes(data), (IntPtr)data.Length);
            for (int i = 0; (i < 100) && (port.BytesToRead == 0); i++)
            { Thread.Sleep(10); }

            while (port.BytesToRead > 0)
            { on_data_received.Invoke(port, chars); }
        }

        /// <summary>
        /// What the tool wrote, up to count characters or what came within a second.
        /// </summary>
        public string Read(int count)
        {
            StringBuilder received = new StringBuilder();
            byte[] one = new byte[1];

            for (int i = 0; (i < 100) && (received.Length < count); )
            {
                if ((long)read(master, one, (IntPtr)1) == 1) { received.Append((char)one[0]); }
                else { Thread.Sleep(10); i++; }
            }
            return received.ToString();
        }
    }
}
