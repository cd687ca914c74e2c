/*
 * Drives the window against a pseudo-terminal module on COM3 to check the handshake, the frame
 * each valid command becomes, the log message for each rejected command, and closing with Escape.
 * xUnit builds a new instance for each test, so every test starts with a fresh link and window.
 * Connect has to run before anything is sent, since the send button and the command box stay
 * disabled until the link is up.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using Xunit;

namespace DirectDisplayDriving.Tests
{
    /// <summary>
    /// The link to the display module, sending and rejecting commands, and the close, through the
    /// window with the module played on COM3.
    /// </summary>
    public class SerialTests : IDisposable
    {
        /// <summary>
        /// Every log entry checked below ends with this line and nothing after it, so EndsWith on
        /// it pins down the newest entry.
        /// </summary>
        private const string Separator = "-----------------------------------------------------------\r\n";
        /// <summary>
        /// Declared before hlavni because field initialisers run in order: the COM3 link has to
        /// exist before the window is shown and opens the port.
        /// </summary>
        private Module module = new Module();
        private Hlavni hlavni = new Hlavni();

        public SerialTests()
        {
            hlavni.Show();
        }

        public void Dispose()
        {
            hlavni.Dispose();
            module.Dispose();
        }

        private void Tick()
        {
            Window.Raise(Window.Field<Timer>(hlavni, "control_timer_port_open"), "OnTick", EventArgs.Empty);
        }

        // The module's 'S' is answered with 'P', its '$' is echoed, and the next tick connects.
        private void Connect()
        {
            module.Send(hlavni, "S");
            Assert.Equal("P", module.Read(1));
            module.Send(hlavni, "$");
            Assert.Equal("$", module.Read(1));
            Tick();
        }

        private string Send_command(string command)
        {
            Window.Field<TextBox>(hlavni, "txb_manual_command").Text = command;
            Window.Field<Button>(hlavni, "btn_send").PerformClick();
            // 62 is the whole frame: 59 padded characters, ';' and two checksum digits.
            return module.Read(62);
        }

        // IDw, the command, '\0' up to index 58, ';' and the two checksum digits.
        private static string Frame(string command, string checksum)
        {
            return ("P" + command).PadRight(59, '\0') + ";" + checksum;
        }

        [Fact]
        public void Link_needs_S_first_and_a_dollar_every_tick()
        {
            Panel panel1 = Window.Field<Panel>(hlavni, "panel1");
            TextBox box = Window.Field<TextBox>(hlavni, "txb_manual_command");

            // A '$' with no 'S' before it must not connect, and the module gets no reply; Read
            // returns empty only after waiting its full second.
            module.Send(hlavni, "$");
            Tick();
            Assert.Equal(Color.Red, panel1.BackColor);
            Assert.Equal("", module.Read(1));

            // Focus elsewhere, so the change to connected has to move it to the box.
            hlavni.ActiveControl = Window.Field<TextBox>(hlavni, "txb_log_viewer");
            Connect();
            Assert.Equal(Color.Green, panel1.BackColor);
            Assert.Equal("Connected.", Window.Field<ToolStripStatusLabel>(hlavni, "ssWarning").Text);
            Assert.True(Window.Field<Button>(hlavni, "btn_send").Enabled);
            Assert.True(box.Enabled);
            Assert.Same(box, hlavni.ActiveControl);

            // A second tick with no fresh '$' from the module drops the link again, so each tick
            // needs its own '$'.
            Tick();
            Assert.Equal(Color.Red, panel1.BackColor);
            Assert.Equal("Connection problem.", Window.Field<ToolStripStatusLabel>(hlavni, "ssWarning").Text);
            Assert.False(Window.Field<Button>(hlavni, "btn_send").Enabled);
            Assert.False(box.Enabled);
        }

        [Fact]
        public void Send_and_Enter_log_the_call_and_write_the_frame()
        {
            TextBox log = Window.Field<TextBox>(hlavni, "txb_log_viewer");
            TextBox box = Window.Field<TextBox>(hlavni, "txb_manual_command");
            Connect();

            Assert.Equal(Frame("09,\"Hello World\",2,080,120,03", "3F"), Send_command("09,\"Hello World\",2,080,120,03"));
            // The log turns the command into a call: leading zeros go, so 080 becomes 80, and
            // colour code 03 shows as GREEN.
            Assert.StartsWith("write_string ('Hello World", log.Text);
            Assert.EndsWith("', 2, 80, 120,GREEN);\r\n" + Separator, log.Text);

            box.Text = "05,010,020,300,200,12";
            Window.Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Assert.Equal(Frame("05,010,020,300,200,12", "28"), module.Read(62));
            // Colour 12 is logged as RED, and the separator before the call shows the previous
            // entry closed with its own.
            Assert.EndsWith(Separator + "draw_line (10, 20, 300, 200, RED);\r\n" + Separator, log.Text);
        }

        [Fact]
        public void Checksum_below_0x10_still_has_two_digits()
        {
            Connect();

            Assert.Equal(Frame("08,\"ax\",2,03", "0C"), Send_command("08,\"ax\",2,03"));
            // Both frames must keep two hex digits, with a leading zero when the sum is below
            // 0x10.
            Assert.Equal(Frame("08,\"at\",2,03", "00"), Send_command("08,\"at\",2,03"));
        }

        [Fact]
        public void Malformed_commands_are_logged_and_not_sent()
        {
            TextBox log = Window.Field<TextBox>(hlavni, "txb_log_viewer");
            // Each row pairs a command with the message the log must end with; the unclosed quote
            // and missing field cases all fail at the comma check.
            string[,] rejected = {
                { "", "Command code wrong! (Must be 2 digits)" },
                { "10", "Command code wrong! (Must be 1 - 9)" },
                { "03,400,100,03", "X1 out of bounds! (Must be 0 - 319)" },
                { "02;03", "Command code wrong! (',')" },
                { "08,\"Hi\",0,03", "Zoom number is out of bounds! (Must be 1 -9)" },
                { "02,16", "Color code wrong! (Must be 0 - 15)" },
                { "08,\"Hi there", "Command code wrong! (',')" },
                { "08,\"Hi there\",2", "Command code wrong! (',')" },
                { "09,\"Hello World again", "Command code wrong! (',')" },
                { "09,\"Hello World\",2,080,120", "Command code wrong! (',')" } };
            Connect();

            for (int i = 0; i < rejected.GetLength(0); i++)
            {
                Window.Field<TextBox>(hlavni, "txb_manual_command").Text = rejected[i, 0];
                Window.Field<Button>(hlavni, "btn_send").PerformClick();
                Assert.EndsWith(rejected[i, 1] + "\r\n" + Separator, log.Text);
            }
            // Nothing reached the module for any row; this waits the full second before giving up.
            Assert.Equal("", module.Read(1));
        }

        [Fact]
        public void Esc_tells_the_module_and_closes_the_port()
        {
            Connect();

            Window.Raise(hlavni, "OnKeyDown", new KeyEventArgs(Keys.Escape));
            // The module gets 'P', 'E', CR, LF and a trailing NUL, five characters in all.
            Assert.Equal("PE\r\n\0", module.Read(5));
            Assert.False(Window.Field<SerialPort>(hlavni, "Port").IsOpen);
        }
    }
}
