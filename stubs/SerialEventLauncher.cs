// Stand-in for the serial event thread of .NET Framework on Windows, which Mono on Linux lacks: it
// never raises SerialPort.DataReceived. This launcher runs the tool's own entry point and, on a
// worker thread, raises DataReceived of the window's Port whenever bytes wait.
using System;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace DirectDisplayDriving
{
    static class SerialEventLauncher
    {
        [STAThread]
        static void Main()
        {
            Thread serial_events = new Thread(Raise_DataReceived);
            serial_events.IsBackground = true;
            serial_events.Start();

            // The launcher's arguments stay the process's, so Hlavni_Load still sees "-f".
            typeof(Hlavni).Assembly.EntryPoint.Invoke(null, null);
        }

        private static void Raise_DataReceived()
        {
            FieldInfo port_field = typeof(Hlavni).GetField("Port", BindingFlags.NonPublic | BindingFlags.Instance);
            MethodInfo on_data_received = typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(SerialDataReceivedEventArgs) }, null);
            object[] chars = { Activator.CreateInstance(typeof(SerialDataReceivedEventArgs), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { SerialData.Chars }, null) };

            while (true)
            {
                Thread.Sleep(10);
                try
                {
                    SerialPort port = (SerialPort)port_field.GetValue(Application.OpenForms[0]);
                    while (port.IsOpen && (port.BytesToRead > 0))
                    {
                        on_data_received.Invoke(port, chars);
                    }
                }
                // Before the window is open and after the port is closed there is nothing to read.
                catch (Exception) { }
            }
        }
    }
}
