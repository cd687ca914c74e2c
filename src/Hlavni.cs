/*
 * Drives a display module over a serial line from one WinForms window. Port_DataReceived runs on
 * the serial port's event thread: it answers an 'S' with 'P' and echoes each '$', setting
 * Display_connected, which control_timer_port_open_tick reads and clears once a second to colour
 * the status panel and enable or disable command entry. btn_send_Click checks a typed command such
 * as 03,010,020,12 field by field, logs it as a function call, and sends it as a 62-character
 * frame starting with 'P' and ending in ';' and an XOR checksum in hex. PORT_FREE, changed under a
 * lock on Port, keeps the echo out of a frame being sent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;

namespace DirectDisplayDriving
{
    public partial class Hlavni : Form
    {
        /// <summary>
        /// Container that owns Port and both timers created in InitializeComponent; Dispose
        /// releases it, so the serial port and timers are disposed together with the form.
        /// </summary>
        private IContainer components = null;

        // Definice pro komunikaci
        private const char IDw = 'P';  // Master
        /// <summary>
        /// Byte the module sends to start the handshake; Port_DataReceived answers each one with
        /// IDw and from then on accepts Connected bytes.
        /// </summary>
        private const char IDr = 'S';  // Doska
        /// <summary>
        /// Link-alive byte: each one received after the handshake marks the display connected for
        /// the current one-second timer period and, when no frame is being written, is echoed back
        /// to the module.
        /// </summary>
        private const char Connected = '$';
        private const char IDerr = 'E';
        /// <summary>
        /// Set by the serial thread on each Connected byte and cleared by
        /// control_timer_port_open_tick when it finds it set, so at a tick it tells whether a
        /// Connected byte arrived since it was last cleared.
        /// </summary>
        private bool Display_connected = false;
        /// <summary>
        /// False only while btn_send_Click is writing a frame; Port_DataReceived skips its echo
        /// while it is false.
        /// </summary>
        private bool PORT_FREE = true;
        private byte[] buff = new byte[30];
        /// <summary>
        /// Assigned only in the IDr branch of Port_DataReceived; until then Connected bytes are
        /// read and ignored, and once set it stays set, so later Connected bytes alone keep the
        /// link marked up.
        /// </summary>
        private bool Comm_init = false;
        private bool first_connect = false;
        /// <summary>
        /// Actual_state and Last_state together detect the step from disconnected to connected: the
        /// serial thread sets Actual_state on each Connected byte, the timer copies it into
        /// Last_state and clears both when the link drops, so the command box gets focus once per
        /// connection.
        /// </summary>
        private bool Actual_state = false;
        private bool Last_state = false;

        //definice portu       
        private const string ComPort = "COM3";
        /// <summary>
        /// Created and given its DataReceived handler in InitializeComponent; Hlavni_Load sets its
        /// line parameters and opens it.
        /// </summary>
        private System.IO.Ports.SerialPort Port;

        /// <summary>
        /// Only builds the controls, the port object and the timers; the port is configured and
        /// opened when the form loads.
        /// </summary>
        public Hlavni()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handles bytes from the module on the serial port's event thread, not the UI thread,
        /// which is why the status text is changed through BeginInvoke. Each call reads one byte;
        /// only IDr and Connected have an effect, and both discard whatever else is waiting in the
        /// input buffer, so a burst of repeated handshake bytes is answered once.
        /// </summary>
        private void Port_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            int RecieveCharInt = 0;

            // Ctecka UART dat
            try
            {
                // The byte comes back as an int and is compared with the char constants by their
                // code values, e.g. 'S' is 83 and '$' is 36.
                RecieveCharInt = Port.ReadByte();

                // Each IDr received is answered, not only the first, and each one sets Comm_init
                // again.
                if (RecieveCharInt == IDr)
                {
                    Port.DiscardInBuffer();
                    first_connect = true;
                    // Opens the gate for the Connected branch below; the handshake reply goes out
                    // right after.
                    Comm_init = true;

                    if (first_connect == true)
                    {
                        // Port.Write takes a string here, so the char is turned into a
                        // one-character string; with ASCII encoding set in Hlavni_Load it goes out
                        // as one byte.
                        Port.Write(IDw.ToString());
                        first_connect = false;
                    }
                }

                // A '$' counts only after a handshake; before Comm_init is set it is read and
                // dropped.
                if ((RecieveCharInt == Connected) && (Comm_init == true))
                {
                    Port.DiscardInBuffer();
                    // Read and cleared by the one-second timer, so a module that stops sending '$'
                    // turns the indicator red one or two ticks later.
                    Display_connected = true;

                    // The echo is skipped while btn_send_Click is writing a frame, so the two
                    // writers never interleave on the line. The flag is checked and the echo
                    // written under the lock that btn_send_Click takes to clear it.
                    lock (Port)
                    {
                        if (PORT_FREE)
                        {
                            Port.Write(Connected.ToString());           // Spojeni OK - ECHO
                            // This blocks the serial event thread. A send started meanwhile
                            // waits for the lock, at most these 50 ms.
                            Thread.Sleep(50);                           // Doba na odezvu
                        }
                    }

                    // Marks the link as up for the focus logic in control_timer_port_open_tick;
                    // unlike Display_connected, the timer does not clear it while the link stays
                    // up.
                    Actual_state = true;
                }
            }

            catch (Exception ex)
            {
                // The status label belongs to the UI thread, so the message is posted there with
                // BeginInvoke instead of being set from the serial thread; BeginInvoke returns
                // without waiting for it to be shown.
                this.BeginInvoke(new MethodInvoker(delegate()
                {
                    ssWarning.Text = ex.Message;               // Error hlasky
                }));

                return;
            }
        }
        
        /// <summary>
        /// Turns a non-negative integer into upper-case hex characters in a 50-element array,
        /// leading digit first, with '\0' in the entries after the last digit. Values of 256 and
        /// more give three or more digits; btn_send_Click reads only the first two entries.
        /// </summary>
        private char[] dec_hex(int num)
        {
            // Digits in reverse order; 50 entries is more than an int can need, since its largest
            // value has eight hex digits.
            int[] ary = new int[50];
            // i indexes ary while digits are collected, a counts them, and j is the next free
            // position in hex.
            int i = 0, a = 0, j = 0;
            char[] hex = new char[50];

            // A leading '0' is added for values 0 to 15, which are single hex digits. Example:
            // 12 becomes "0C".
            if (num < 16)
            { hex[j] = '0'; j++; }

            // The digits are collected least significant first, then read back in reverse below.
            // Example: 44 gives ary = {12, 2}, which is output as "2C". The loop runs at least
            // once, so 0 gives the digit '0' and is output as "00".
            do
            {
                ary[i] = num % 16;
                num /= 16;
                i++; a++;
            } while (num > 0);

            // Start from the most significant digit, the last one stored.
            i = a - 1;

            while (i >= 0)
            {
                // Digits 10 to 15 map to 'A' to 'F'; the default case turns 0 to 9 into '0' to '9'
                // by adding 48, the code of '0'. Example: 7 becomes 55, which is '7'.
                switch (ary[i])
                {
                    case 10: hex[j] = 'A'; j++; break;
                    case 11: hex[j] = 'B'; j++; break;
                    case 12: hex[j] = 'C'; j++; break;
                    case 13: hex[j] = 'D'; j++; break;
                    case 14: hex[j] = 'E'; j++; break;
                    case 15: hex[j] = 'F'; j++; break;
                    default: hex[j] = (char)(ary[i] + 48); j++; break;
                }
                i--;
            }
            // For 12 this holds '0','C' followed by '\0'; for 200 it holds 'C','8', since 200 is
            // 12 times 16 plus 8.
            return hex;
        }


        // Functions *****************************************************************
        private void Hlavni_Load(object sender, EventArgs e)
        {
            this.MaximizeBox = false;                                                   // Zablokovat maximalizaci okna

            // The first element is the program itself, so only later elements can match "-f".
            string[] args = Environment.GetCommandLineArgs();
            foreach (string arg in args)                                                // Argument pro start automaticky v pozici
            {
                if (arg == "-f")                                                        // Center position start application
                {
                    // Centres the window on the primary screen: for a 1920 by 1080 screen and a
                    // 640 by 600 window, the top-left corner goes to 960 - 320 = 640 and 540 - 300
                    // = 240.
                    this.Location = new Point((Screen.PrimaryScreen.Bounds.Size.Width / 2) - (this.Size.Width / 2), (Screen.PrimaryScreen.Bounds.Size.Height / 2) - (this.Size.Height) / 2);
                    // Puts the mouse pointer at the screen centre, which places it over the
                    // centred window.
                    Cursor.Position = new Point(Screen.PrimaryScreen.Bounds.Size.Width / 2, Screen.PrimaryScreen.Bounds.Size.Height / 2);
                }
            }

            // Focus target at start; the box stays disabled until the first connected tick, which
            // sets focus here again.
            this.ActiveControl = txb_manual_command;
            // Starts the one-second connection check; its first tick comes after Load returns, so
            // it already reflects whether Open below succeeded.
            control_timer_port_open.Enabled = true;

            // Nastaveni COM portu
            Port.BaudRate = 9600;
            // The port name comes from the ComPort constant; to reach a module on another port,
            // that constant has to change.
            Port.PortName = ComPort;
            Port.Parity = Parity.None;
            Port.StopBits = StopBits.One;
            Port.DataBits = 8;
            // ASCII encoding makes each char written through Port.Write(string) a single byte on
            // the line.
            Port.Encoding = Encoding.ASCII;
            Port.Handshake = Handshake.None;
            
            if (Port.IsOpen)
            {
                ssWarning.Text = "Already connected.";
            }
            else
            {
                try
                {
                    // If Open throws, e.g. because the port is absent or held by another program,
                    // the error is dropped and the status then shows "Connection problem." from
                    // the next timer tick. Open is called only here, so there is no later attempt
                    // while the form stays open.
                    Port.Open();
                    // Only a status text; the link counts as up once the module completes the
                    // handshake and sends '$'.
                    ssWarning.Text = "Checking connection.";
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Sends a closing sequence and closes the port when the window closes, whether from the
        /// title bar or by Escape through Hlavni_KeyDown.
        /// </summary>
        private void Hlavni_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Five entries for four characters: frame[4] keeps its default '\0', so the module
            // receives 'P', 'E', CR, LF and then a zero byte.
            char[] frame = new char[5];

            // Starts with the same characters as IDw and IDerr, followed by CR LF.
            string resstr = "PE\r\n";

            if (Port.IsOpen)
            {
                for (int i = 0; i < 4; i++)
                { frame[i] = resstr[i]; }

                // With the module unplugged the write fails. The window closes all the same.
                try
                {
                    for (int i = 0; i < 5; i++)
                    { Port.Write(frame[i].ToString()); }
                }
                catch (Exception) { }

            }
            // Closes the port after the last write, so it is released before the form goes away.
            if (Port.IsOpen) Port.Close();
        }

        /// <summary>
        /// Runs every 100 ms, the Timer default, since InitializeComponent sets only Enabled; the
        /// label shows local date and time in the current culture's format.
        /// </summary>
        private void Date_Tick(object sender, EventArgs e)
        {
            DateTime date = DateTime.Now;
            StLabel1.Text = date.ToString();
        }

        /// <summary>
        /// Runs once a second on the UI thread. The link counts as up only if the port is open and
        /// Display_connected is set, meaning a '$' arrived since it was last cleared; clearing it
        /// here means a module that stops sending turns the panel red on a following tick and
        /// disables the Send button and the command box.
        /// </summary>
        private void control_timer_port_open_tick(object sender, EventArgs e)
        {
            if (Port.IsOpen && Display_connected)
            {
                panel1.BackColor = Color.Green;
                ssWarning.Text = "Connected.";
                btn_send.Enabled = true;
                txb_manual_command.Enabled = true;

                // Focuses the command box only on the first tick after the link comes up, when
                // Actual_state is true and Last_state is still false from the else branch or from
                // start. Example: ticks red, green, green give focus on the first green only.
                if (Actual_state && !Last_state) { this.ActiveControl = txb_manual_command; }
                // Consumed here so that the next tick needs a fresh '$'; the serial thread sets it
                // again on each one.
                Display_connected = false;
                Last_state = Actual_state;

            }

            else
            {
                panel1.BackColor = Color.Red;
                ssWarning.Text = "Connection problem.";
                btn_send.Enabled = false;
                txb_manual_command.Enabled = false;
                // Clearing both lets the next connected tick see a rising edge again and refocus
                // the box; the serial thread sets Actual_state again on the next '$'.
                Actual_state = false;
                Last_state = Actual_state;
            }
        }

        /// <summary>
        /// Reaches the form before the focused control because KeyPreview is set in
        /// InitializeComponent, so Escape closes the window even while typing in the command box;
        /// closing runs Hlavni_FormClosing.
        /// </summary>
        private void Hlavni_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();               // Close application
            }
        }

        /// <summary>
        /// Checks the command typed into txb_manual_command, writes a readable log line and sends
        /// the command as a frame. The entry is two digits of command code followed by
        /// comma-separated fields at fixed positions, read straight from the text with each digit
        /// turned into its value by subtracting 48. Every broken rule appends a message to the log;
        /// nothing is sent unless function is still true at the end, and a separator line is logged
        /// either way.
        /// </summary>
        private void btn_send_Click(object sender, EventArgs e)
        {
            // Room for 40 text characters and a terminating '\0'; the copy loops below stop at the
            // 41st slot.
            int TEXT_SIZE = 40 + 1;
            // 62 characters: the longest accepted command, code 9 with 40 characters of text, is
            // 58 characters long, so with the leading 'P' it fills positions 0 to 58 and leaves
            // the last three for ';' and the two checksum digits.
            int BUFF_SIZE = TEXT_SIZE + 21;
            char[] frame = new char[BUFF_SIZE];
            string resstr = null;
            int command_code = 0;
            int color_code = 0;
            string color_meaning = null;
            // Parsed coordinates; X values 0 to 319 and Y values 0 to 239 are the only ones
            // accepted.
            int X1 = 0;
            int X2 = 0;
            int Y1 = 0;
            int Y2 = 0;
            int zoom = 0;
            char[] Text = new char[TEXT_SIZE];
            // text_error is set when the length or a separator is wrong, after which later fields
            // of the same command are not read, since their positions no longer hold. function is
            // cleared by any error, including values out of range, which do not stop the remaining
            // checks, so one entry can log several messages.
            bool text_error = false;
            // Besides indexing the copied text, it ends as the text length minus one for codes 8
            // and 9 and stays 0 for the others; the fields after the text and Text_temp are placed
            // from it.
            int err_index_text = 0;
            int index_checksum = 0;
            // Replaced by the array from dec_hex; only its first two entries go into the frame.
            char[] checksum_hex = new char[2];
            bool function = false;
               
            if (txb_manual_command.Text.Length < 2)                                                                         // Vstup je nutne 2 -> urcuje funkci
            {
                txb_log_viewer.Text += "Command code wrong! (Must be 2 digits)\r\n";
            }

            else
            {
                // Example: "09" gives (48 - 48) * 10 + (57 - 48) = 9, and "12" gives 12, which the
                // range check below rejects.
                command_code = (((txb_manual_command.Text[0] - 48) * 10) + (txb_manual_command.Text[1] - 48));              // Cislo funkce

                // Codes 1 to 9 match the nine commands in the command table; any other code skips
                // all argument checks and sends nothing.
                if ((command_code >= 1) && (command_code <= 9))
                {
                    function = true;
                }

                else
                {
                    txb_log_viewer.Text += "Command code wrong! (Must be 1 - 9)\r\n";
                    function = false;
                }

                if (function)
                {
                    switch (command_code)
                    {
                        case 1:
                            {
                                // Code 1 takes no arguments, so the entry must be exactly the two
                                // digits "01".
                                if ((txb_manual_command.Text.Length < 2) || (txb_manual_command.Text.Length > 2))            // Musi byt '-> index char 0-9'(2)
                                {
                                    txb_log_viewer.Text += "Command code wrong! (Wrong number of characters)\r\n";
                                    function = false;
                                }
                                break;
                            }

                        case 2:
                            {
                                // Exactly "02,CC": the comma at position 2 and two colour digits
                                // at 3 and 4.
                                if ((txb_manual_command.Text.Length < 5) || (txb_manual_command.Text.Length > 5))            // Musi byt '-> index char 0-9,COLOR'(5)
                                {
                                    txb_log_viewer.Text += "Command code wrong! (Wrong number of characters)\r\n";
                                    function = false;
                                    text_error = true;
                                }

                                // A wrong length means positions 2 to 4 may not exist, so they are
                                // not read.
                                if (!text_error)
                                {
                                    if (txb_manual_command.Text[2] != ',')
                                    {
                                        txb_log_viewer.Text += "Command code wrong! (',')\r\n";               // Kontrola spravnosti formatu
                                        function = false;
                                        text_error = true;
                                    }

                                    if (!text_error)
                                    {
                                        // Example: "02,12" gives (49 - 48) * 10 + (50 - 48) = 12,
                                        // the code for red.
                                        color_code = ((txb_manual_command.Text[3] - 48) * 10 + (txb_manual_command.Text[4] - 48));
                                        if ((color_code < 0) || (color_code > 15))
                                        {
                                            txb_log_viewer.Text += "Color code wrong! (Must be 0 - 15)\r\n";
                                            function = false;
                                        }
                                    }
                                }
                                break;
                            }

                        case 3:
                            {
                                // Layout "03,XXX,YYY,CC": X1 at 3 to 5, Y1 at 7 to 9 and the
                                // colour at 11 and 12, each number with leading zeros, e.g.
                                // "03,010,200,12".
                                if ((txb_manual_command.Text.Length < 13) || (txb_manual_command.Text.Length > 13))          // Musi byt '-> index char 0-9,X1(3),0-9,Y1(3),0-9,COLOR'(13)
                                {
                                    txb_log_viewer.Text += "Command code wrong! (Wrong number of characters)\r\n";
                                    function = false;
                                    text_error = true;
                                }

                                if (!text_error)
                                {
                                    if (txb_manual_command.Text[2] != ',')
                                    {
                                        txb_log_viewer.Text += "Command code wrong! (',')\r\n";                       // Kontrola spravnosti formatu
                                        function = false;
                                        text_error = true;
                                    }

                                    if (!text_error)
                                    {
                                        // Three digits with place values 100, 10 and 1: "319"
                                        // gives 300 + 10 + 9 = 319, the largest x accepted.
                                        X1 = ((txb_manual_command.Text[3] - 48) * 100) + ((txb_manual_command.Text[4] - 48) * 10) + ((txb_manual_command.Text[5] - 48));
                                        if ((X1 < 0) || (X1 > 319))
                                        {
                                            txb_log_viewer.Text += "X1 out of bounds! (Must be 0 - 319)\r\n";
                                            function = false;
                                        }

                                        // This separator is checked even when X1 was out of range,
                                        // so a bad X1 still lets Y1 and the colour be checked and
                                        // logged.
                                        if (txb_manual_command.Text[6] != ',')
                                        {
                                            txb_log_viewer.Text += "Command code wrong! (',')\r\n";               // Kontrola spravnosti formatu
                                            function = false;
                                            text_error = true;
                                        }

                                        if (!text_error)
                                        {
                                            Y1 = ((txb_manual_command.Text[7] - 48) * 100) + ((txb_manual_command.Text[8] - 48) * 10) + ((txb_manual_command.Text[9] - 48));
                                            if ((Y1 < 0) || (Y1 > 239))
                                            {
                                                txb_log_viewer.Text += "Y1 out of bounds! (Must be 0 - 239)\r\n";
                                                function = false;
                                            }

                                            if (txb_manual_command.Text[10] != ',')
                                            {
                                                txb_log_viewer.Text += "Command code wrong! (',')\r\n";               // Kontrola spravnosti formatu
                                                function = false;
                                                text_error = true;
                                            }

                                            if (!text_error)
                                            {
                                                color_code = ((txb_manual_command.Text[11] - 48) * 10 + (txb_manual_command.Text[12] - 48));
                                                if ((color_code < 0) || (color_code > 15))
                                                {
                                                    txb_log_viewer.Text += "Color code wrong! (Must be 0 - 15)\r\n";
                                                    function = false;
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                            }

                        case 4:
                            {
                                // Layout "04,XXX,XXX,YYY,CC": X1, X2, then one Y shared by both
                                // ends and stored in Y1, e.g. "04,000,319,120,03".
                                if ((txb_manual_command.Text.Length < 17) || (txb_manual_command.Text.Length > 17))          // Musi byt '-> index char 0-9,X1(3),0-9,X2(3),0-9,Y(3),0-9,COLOR'(17)
                                {
                                    txb_log_viewer.Text += "Command code wrong! (Wrong number of characters)\r\n";
                                    function = false;
                                    text_error = true;
                                }

                                if (!text_error)
                                {
                                    if (txb_manual_command.Text[2] != ',')
                                    {
                                        txb_log_viewer.Text += "Command code wrong! (',')\r\n";                       // Kontrola spravnosti formatu
                                        function = false;
                                        text_error = true;
                                    }

                                    if (!text_error)
                                    {
                                        X1 = ((txb_manual_command.Text[3] - 48) * 100) + ((txb_manual_command.Text[4] - 48) * 10) + ((txb_manual_command.Text[5] - 48));
                                        if ((X1 < 0) || (X1 > 319))
                                        {
                                            txb_log_viewer.Text += "X1 out of bounds! (Must be 0 - 319)\r\n";
                                            function = false;
                                        }

                                        if (txb_manual_command.Text[6] != ',')
                                        {
                                            txb_log_viewer.Text += "Command code wrong! (',')\r\n";               // Kontrola spravnosti formatu
                                            function = false;
                                            text_error = true;
                                        }

                                        if (!text_error)
                                        {
                                            X2 = ((txb_manual_command.Text[7] - 48) * 100) + ((txb_manual_command.Text[8] - 48) * 10) + ((txb_manual_command.Text[9] - 48));
                                            if ((X2 < 0) || (X2 > 319))
                                            {
                                                txb_log_viewer.Text += "X2 out of bounds! (Must be 0 - 319)\r\n";
                                                function = false;
                                            }

                                            if (txb_manual_command.Text[10] != ',')
                                            {
                                                txb_log_viewer.Text += "Command code wrong! (',')\r\n";               // Kontrola spravnosti formatu
                                                function = false;
                                                text_error = true;
                                            }

                                            if (!text_error)
                                            {
                                                Y1 = ((txb_manual_command.Text[11] - 48) * 100) + ((txb_manual_command.Text[12] - 48) * 10) + ((txb_manual_command.Text[13] - 48));
                                                if ((Y1 < 0) || (Y1 > 239))
                                                {
                                                    txb_log_viewer.Text += "Y1 out of bounds! (Must be 0 - 239)\r\n";
                                                    function = false;
                                                }

                                                if (txb_manual_command.Text[14] != ',')
                                                {
                                                    txb_log_viewer.Text += "Command code wrong! (',')\r\n";          // Kontrola spravnosti formatu
                                                    function = false;
                                                    text_error = true;
                                                }

                                                if (!text_error)
                                                {
                                                    color_code = ((txb_manual_command.Text[15] - 48) * 10 + (txb_manual_command.Text[16] - 48));
                                                    if ((color_code < 0) || (color_code > 15))
                                                    {
                                                        txb_log_viewer.Text += "Color code wrong! (Must be 0 - 15)\r\n";
                                                        function = false;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                            }

                        case 5:
                            {
                                // Codes 5, 6 and 7 share the 21-character layout
                                // "0N,XXX,YYY,XXX,YYY,CC", with the corners as X1,Y1 and X2,Y2;
                                // the three cases differ only in the log line written later.
                                if ((txb_manual_command.Text.Length < 21) || (txb_manual_command.Text.Length > 21))          // Musi byt '-> index char 0-9,X1(3),0-9,Y1(3),0-9,X2(3),0-9,Y2(3),0-9,COLOR'(21)
                                {
                                    txb_log_viewer.Text += "Command code wrong! (Wrong number of characters)\r\n";
                                    function = false;
                                    text_error = true;
                                }

                                if (!text_error)
                                {
                                    if (txb_manual_command.Text[2] != ',')
                                    {
                                        txb_log_viewer.Text += "Command code wrong! (',')\r\n";                       // Kontrola spravnosti formatu
                                        function = false;
                                        text_error = true;
                                    }

                                    if (!text_error)
                                    {
                                        X1 = ((txb_manual_command.Text[3] - 48) * 100) + ((txb_manual_command.Text[4] - 48) * 10) + ((txb_manual_command.Text[5] - 48));
                                        if ((X1 < 0) || (X1 > 319))
                                        {
                                            txb_log_viewer.Text += "X1 out of bounds! (Must be 0 - 319)\r\n";
                                            function = false;
                                        }

                                        if (txb_manual_command.Text[6] != ',')
                                        {
                                            txb_log_viewer.Text += "Command code wrong! (',')\r\n";               // Kontrola spravnosti formatu
                                            function = false;
                                            text_error = true;
                                        }

                                        if (!text_error)
                                        {
                                            Y1 = ((txb_manual_command.Text[7] - 48) * 100) + ((txb_manual_command.Text[8] - 48) * 10) + ((txb_manual_command.Text[9] - 48));
                                            if ((Y1 < 0) || (Y1 > 239))
                                            {
                                                txb_log_viewer.Text += "Y1 out of bounds! (Must be 0 - 239)\r\n";
                                                function = false;
                                            }

                                            if (txb_manual_command.Text[10] != ',')
                                            {
                                                txb_log_viewer.Text += "Command code wrong! (',')\r\n";               // Kontrola spravnosti formatu
                                                function = false;
                                                text_error = true;
                                            }

                                            if (!text_error)
                                            {
                                                X2 = ((txb_manual_command.Text[11] - 48) * 100) + ((txb_manual_command.Text[12] - 48) * 10) + ((txb_manual_command.Text[13] - 48));
                                                if ((X2 < 0) || (X2 > 319))
                                                {
                                                    txb_log_viewer.Text += "X2 out of bounds! (Must be 0 - 319)\r\n";
                                                    function = false;
                                                }

                                                if (txb_manual_command.Text[14] != ',')
                                                {
                                                    txb_log_viewer.Text += "Command code wrong! (',')\r\n";          // Kontrola spravnosti formatu
                                                    function = false;
                                                    text_error = true;
                                                }

                                                if (!text_error)
                                                {
                                                    Y2 = ((txb_manual_command.Text[15] - 48) * 100) + ((txb_manual_command.Text[16] - 48) * 10) + ((txb_manual_command.Text[17] - 48));
                                                    if ((Y2 < 0) || (Y2 > 239))
                                                    {
                                                        txb_log_viewer.Text += "Y2 out of bounds! (Must be 0 - 239)\r\n";
                                                        function = false;
                                                    }

                                                    if (txb_manual_command.Text[18] != ',')
                                                    {
                                                        txb_log_viewer.Text += "Command code wrong! (',')\r\n";      // Kontrola spravnosti formatu
                                                        function = false;
                                                        text_error = true;
                                                    }

                                                    if (!text_error)
                                                    {
                                                        color_code = ((txb_manual_command.Text[19] - 48) * 10 + (txb_manual_command.Text[20] - 48));
                                                        if ((color_code < 0) || (color_code > 15))
                                                        {
                                                            txb_log_viewer.Text += "Color code wrong! (Must be 0 - 15)\r\n";
                                                            function = false;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                            }

                        case 6:
                            {
                                // Same layout and checks as code 5.
                                if ((txb_manual_command.Text.Length < 21) || (txb_manual_command.Text.Length > 21))          // Musi byt '-> index char 0-9,X1(3),0-9,Y1(3),0-9,X2(3),0-9,Y2(3),0-9,COLOR'(21)
                                {
                                    txb_log_viewer.Text += "Command code wrong! (Wrong number of characters)\r\n";
                                    function = false;
                                    text_error = true;
                                }

                                if (!text_error)
                                {
                                    if (txb_manual_command.Text[2] != ',')
                                    {
                                        txb_log_viewer.Text += "Command code wrong! (',')\r\n";                       // Kontrola spravnosti formatu
                                        function = false;
                                        text_error = true;
                                    }

                                    if (!text_error)
                                    {
                                        X1 = ((txb_manual_command.Text[3] - 48) * 100) + ((txb_manual_command.Text[4] - 48) * 10) + ((txb_manual_command.Text[5] - 48));
                                        if ((X1 < 0) || (X1 > 319))
                                        {
                                            txb_log_viewer.Text += "X1 out of bounds! (Must be 0 - 319)\r\n";
                                            function = false;
                                        }

                                        if (txb_manual_command.Text[6] != ',')
                                        {
                                            txb_log_viewer.Text += "Command code wrong! (',')\r\n";               // Kontrola spravnosti formatu
                                            function = false;
                                            text_error = true;
                                        }

                                        if (!text_error)
                                        {
                                            Y1 = ((txb_manual_command.Text[7] - 48) * 100) + ((txb_manual_command.Text[8] - 48) * 10) + ((txb_manual_command.Text[9] - 48));
                                            if ((Y1 < 0) || (Y1 > 239))
                                            {
                                                txb_log_viewer.Text += "Y1 out of bounds! (Must be 0 - 239)\r\n";
                                                function = false;
                                            }

                                            if (txb_manual_command.Text[10] != ',')
                                            {
                                                txb_log_viewer.Text += "Command code wrong! (',')\r\n";               // Kontrola spravnosti formatu
                                                function = false;
                                                text_error = true;
                                            }

                                            if (!text_error)
                                            {
                                                X2 = ((txb_manual_command.Text[11] - 48) * 100) + ((txb_manual_command.Text[12] - 48) * 10) + ((txb_manual_command.Text[13] - 48));
                                                if ((X2 < 0) || (X2 > 319))
                                                {
                                                    txb_log_viewer.Text += "X2 out of bounds! (Must be 0 - 319)\r\n";
                                                    function = false;
                                                }

                                                if (txb_manual_command.Text[14] != ',')
                                                {
                                                    txb_log_viewer.Text += "Command code wrong! (',')\r\n";         // Kontrola spravnosti formatu
                                                    function = false;
                                                    text_error = true;
                                                }

                                                if (!text_error)
                                                {
                                                    Y2 = ((txb_manual_command.Text[15] - 48) * 100) + ((txb_manual_command.Text[16] - 48) * 10) + ((txb_manual_command.Text[17] - 48));
                                                    if ((Y2 < 0) || (Y2 > 239))
                                                    {
                                                        txb_log_viewer.Text += "Y2 out of bounds! (Must be 0 - 239)\r\n";
                                                        function = false;
                                                    }

                                                    if (txb_manual_command.Text[18] != ',')
                                                    {
                                                        txb_log_viewer.Text += "Command code wrong! (',')\r\n";      // Kontrola spravnosti formatu
                                                        function = false;
                                                        text_error = true;
                                                    }

                                                    if (!text_error)
                                                    {
                                                        color_code = ((txb_manual_command.Text[19] - 48) * 10 + (txb_manual_command.Text[20] - 48));
                                                        if ((color_code < 0) || (color_code > 15))
                                                        {
                                                            txb_log_viewer.Text += "Color code wrong! (Must be 0 - 15)\r\n";
                                                            function = false;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                            }

                        case 7:
                            {
                                // Same layout and checks as code 5.
                                if ((txb_manual_command.Text.Length < 21) || (txb_manual_command.Text.Length > 21))          // Musi byt '-> index char 0-9,X1(3),0-9,Y1(3),0-9,X2(3),0-9,Y2(3),0-9,COLOR'(21)
                                {
                                    txb_log_viewer.Text += "Command code wrong! (Wrong number of characters)\r\n";
                                    function = false;
                                    text_error = true;
                                }

                                if (!text_error)
                                {
                                    if (txb_manual_command.Text[2] != ',')
                                    {
                                        txb_log_viewer.Text += "Command code wrong! (',')\r\n";                       // Kontrola spravnosti formatu
                                        function = false;
                                        text_error = true;
                                    }

                                    if (!text_error)
                                    {
                                        X1 = ((txb_manual_command.Text[3] - 48) * 100) + ((txb_manual_command.Text[4] - 48) * 10) + ((txb_manual_command.Text[5] - 48));
                                        if ((X1 < 0) || (X1 > 319))
                                        {
                                            txb_log_viewer.Text += "X1 out of bounds! (Must be 0 - 319)\r\n";
                                            function = false;
                                        }

                                        if (txb_manual_command.Text[6] != ',')
                                        {
                                            txb_log_viewer.Text += "Command code wrong! (',')\r\n";               // Kontrola spravnosti formatu
                                            function = false;
                                            text_error = true;
                                        }

                                        if (!text_error)
                                        {
                                            Y1 = ((txb_manual_command.Text[7] - 48) * 100) + ((txb_manual_command.Text[8] - 48) * 10) + ((txb_manual_command.Text[9] - 48));
                                            if ((Y1 < 0) || (Y1 > 239))
                                            {
                                                txb_log_viewer.Text += "Y1 out of bounds! (Must be 0 - 239)\r\n";
                                                function = false;
                                            }

                                            if (txb_manual_command.Text[10] != ',')
                                            {
                                                txb_log_viewer.Text += "Command code wrong! (',')\r\n";               // Kontrola spravnosti formatu
                                                function = false;
                                                text_error = true;
                                            }

                                            if (!text_error)
                                            {
                                                X2 = ((txb_manual_command.Text[11] - 48) * 100) + ((txb_manual_command.Text[12] - 48) * 10) + ((txb_manual_command.Text[13] - 48));
                                                if ((X2 < 0) || (X2 > 319))
                                                {
                                                    txb_log_viewer.Text += "X2 out of bounds! (Must be 0 - 319)\r\n";
                                                    function = false;
                                                }

                                                if (txb_manual_command.Text[14] != ',')
                                                {
                                                    txb_log_viewer.Text += "Command code wrong! (',')\r\n";         // Kontrola spravnosti formatu
                                                    function = false;
                                                    text_error = true;
                                                }

                                                if (!text_error)
                                                {
                                                    Y2 = ((txb_manual_command.Text[15] - 48) * 100) + ((txb_manual_command.Text[16] - 48) * 10) + ((txb_manual_command.Text[17] - 48));
                                                    if ((Y2 < 0) || (Y2 > 239))
                                                    {
                                                        txb_log_viewer.Text += "Y2 out of bounds! (Must be 0 - 239)\r\n";
                                                        function = false;
                                                    }

                                                    if (txb_manual_command.Text[18] != ',')
                                                    {
                                                        txb_log_viewer.Text += "Command code wrong! (',')\r\n";      // Kontrola spravnosti formatu
                                                        function = false;
                                                        text_error = true;
                                                    }

                                                    if (!text_error)
                                                    {
                                                        color_code = ((txb_manual_command.Text[19] - 48) * 10 + (txb_manual_command.Text[20] - 48));
                                                        if ((color_code < 0) || (color_code > 15))
                                                        {
                                                            txb_log_viewer.Text += "Color code wrong! (Must be 0 - 15)\r\n";
                                                            function = false;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                            }

                        case 8:
                            {
                                // Code 8 is "08," then the quoted text, then ",Z,CC": the fixed
                                // parts take 10 characters, so the entry is 11 long with one text
                                // character and 50 with the 40-character maximum, e.g.
                                // 08,"x",1,03.
                                if ((txb_manual_command.Text.Length < 11) || (txb_manual_command.Text.Length > 50))          // Musi byt '-> TEXT = od 1 znaku az MAX.'
                                {
                                    txb_log_viewer.Text += "Command code wrong! (Wrong number of characters)\r\n";
                                    function = false;
                                    text_error = true;
                                }

                                if (!text_error)
                                {
                                    if (txb_manual_command.Text[2] != ',')
                                    {
                                        txb_log_viewer.Text += "Command code wrong! (',')\r\n";               // Kontrola spravnosti formatu
                                        function = false;
                                        text_error = true;
                                    }

                                    if (!text_error)
                                    {
                                        // The text must open with a double quote right after the
                                        // comma, at position 3.
                                        if (txb_manual_command.Text[3] != '"')
                                        {
                                            txb_log_viewer.Text += "Command code wrong! (''')\r\n";               // Kontrola spravnosti formatu
                                            function = false;
                                            text_error = true;
                                        }

                                        if (!text_error)
                                        {
                                            // The text starts at position 4, right after the
                                            // opening quote, and is copied up to the closing
                                            // quote. When the loop ends, err_index_text equals the
                                            // text length minus one. Example: for "Hi" it stops at
                                            // 1. The copy also stops at the end of the input, so a
                                            // text without its closing quote is rejected below.
                                            for (err_index_text = 0; (err_index_text < TEXT_SIZE) && ((err_index_text + 4) < txb_manual_command.Text.Length); err_index_text++)        // Kopirovani retezce
                                            {
                                                Text[err_index_text] = txb_manual_command.Text[err_index_text + 4];

                                                // On the closing quote its slot in Text becomes '\0'
                                                // and the index steps back one. Example: for "Hi"
                                                // the quote is met at index 2 and Text then holds
                                                // 'H','i','\0'.
                                                if (txb_manual_command.Text[err_index_text + 4] == '"')                   // Ukonceni
                                                {
                                                    Text[err_index_text] = '\0';
                                                    err_index_text--;
                                                    break;
                                                }

                                                // A text with no quote by its 41st character is cut
                                                // at 40: slot 40 becomes '\0' and err_index_text
                                                // ends at 39, as for a 40-character text, so the
                                                // checks below then expect the comma at position 45.
                                                if (err_index_text == (TEXT_SIZE-1))                                // Pokud neni ukonceni dole
                                                {
                                                    Text[err_index_text] = '\0';
                                                    err_index_text--;
                                                    break;
                                                }
                                            }
                                            
                                            // With text length L, the closing quote sits at 4 + L
                                            // and the comma at 5 + L, which is err_index_text + 6.
                                            // Example: in 08,"Hi",2,03 the comma is at position 7,
                                            // the zoom digit at 8, the next comma at 9 and the
                                            // colour at 10 and 11. A command shorter than
                                            // err_index_text + 11 lacks some of these fields and
                                            // is rejected before any of them is read.
                                            if ((txb_manual_command.Text.Length < (err_index_text + 11)) || (txb_manual_command.Text[(err_index_text + 6)] != ','))               // Kontrola spravnosti formatu
                                            {
                                                txb_log_viewer.Text += "Command code wrong! (',')\r\n";
                                                function = false;
                                                text_error = true;
                                            }

                                            if (!text_error)
                                            {
                                                // One digit, e.g. '2' gives 2; '0' and non-digits
                                                // fall outside 1 to 9. The comma check after it
                                                // still runs.
                                                zoom = (txb_manual_command.Text[(err_index_text + 6) + 1] - 48);        //Kontrola zoomu
                                                if ((zoom < 1) || (zoom > 9))
                                                {
                                                    txb_log_viewer.Text += "Zoom number is out of bounds! (Must be 1 -9)\r\n";
                                                    function = false;
                                                }

                                                if (txb_manual_command.Text[(err_index_text + 6) + 2] != ',')           // Kontrola spravnosti formatu
                                                {
                                                    txb_log_viewer.Text += "Command code wrong! (',')\r\n";
                                                    function = false;
                                                    text_error = true;
                                                }

                                                if (!text_error)
                                                {
                                                    // The colour is the two characters after the second
                                                    // comma, at err_index_text + 9 and + 10; in
                                                    // 08,"Hi",2,03 these are positions 10 and 11, giving
                                                    // 3.
                                                    color_code = ((txb_manual_command.Text[(err_index_text + 6) + 3] - 48) * 10 + (txb_manual_command.Text[(err_index_text + 6) + 4] - 48));
                                                    if ((color_code < 0) || (color_code > 15))
                                                    {
                                                        txb_log_viewer.Text += "Color code wrong! (Must be 0 - 15)\r\n";
                                                        function = false;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                break;
                            }

                        case 9:
                            {
                                // Code 9 adds X1 and Y1 after the zoom, so the fixed parts take 18
                                // characters: 19 with one text character and 58 with 40. The table
                                // example 09,"Hello World",2,080,120,03 is 29 long.
                                if ((txb_manual_command.Text.Length < 19) || (txb_manual_command.Text.Length > 58))          // Musi byt '-> TEXT = od 1 znaku az MAX.'
                                {
                                    txb_log_viewer.Text += "Command code wrong! (Wrong number of characters)\r\n";
                                    function = false;
                                    text_error = true;
                                }

                                if (!text_error)
                                {
                                    if (txb_manual_command.Text[2] != ',')
                                    {
                                        txb_log_viewer.Text += "Command code wrong! (',')\r\n";               // Kontrola spravnosti formatu
                                        function = false;
                                        text_error = true;
                                    }

                                    if (!text_error)
                                    {
                                        if (txb_manual_command.Text[3] != '"')
                                        {
                                            txb_log_viewer.Text += "Command code wrong! (''')\r\n";               // Kontrola spravnosti formatu
                                            function = false;
                                            text_error = true;
                                        }

                                        if (!text_error)
                                        {
                                            // Same copy as for code 8, leaving err_index_text at
                                            // the text length minus one.
                                            for (err_index_text = 0; (err_index_text < TEXT_SIZE) && ((err_index_text + 4) < txb_manual_command.Text.Length); err_index_text++)        // Kopirovani retezce
                                            {
                                                Text[err_index_text] = txb_manual_command.Text[err_index_text + 4];

                                                if (txb_manual_command.Text[err_index_text + 4] == '"')                   // Ukonceni
                                                {
                                                    Text[err_index_text] = '\0';
                                                    err_index_text--;
                                                    break;
                                                }

                                                if (err_index_text == (TEXT_SIZE - 1))                                // Pokud neni ukonceni dole
                                                {
                                                    Text[err_index_text] = '\0';
                                                    err_index_text--;
                                                    break;
                                                }
                                            }

                                            // The last field ends at err_index_text + 18, so the
                                            // entry must be at least err_index_text + 19 long. For
                                            // the "Hello World" example err_index_text is 10, the
                                            // comma sits at 16, zoom at 17, X1 at 19 to 21, Y1 at
                                            // 23 to 25 and the colour at 27 and 28.
                                            if ((txb_manual_command.Text.Length < (err_index_text + 19)) || (txb_manual_command.Text[(err_index_text + 6)] != ','))               // Kontrola spravnosti formatu
                                            {
                                                txb_log_viewer.Text += "Command code wrong! (',')\r\n";
                                                function = false;
                                                text_error = true;
                                            }

                                            if (!text_error)
                                            {
                                                zoom = (txb_manual_command.Text[(err_index_text + 6) + 1] - 48);        //Kontrola zoomu
                                                if ((zoom < 1) || (zoom > 9))
                                                {
                                                    txb_log_viewer.Text += "Zoom number is out of bounds! (Must be 1 -9)\r\n";
                                                    function = false;
                                                }

                                                if (txb_manual_command.Text[(err_index_text + 6) + 2] != ',')               // Kontrola spravnosti formatu
                                                {                                                                           // Kontrola spravnosti parametru
                                                    txb_log_viewer.Text += "Command code wrong! (',')\r\n";
                                                    function = false;
                                                    text_error = true;
                                                }

                                                if (!text_error)
                                                {
                                                    // X1 follows the second comma, at err_index_text + 9
                                                    // to + 11; "080" gives 80.
                                                    X1 = ((txb_manual_command.Text[(err_index_text + 6) + 3] - 48) * 100) + ((txb_manual_command.Text[(err_index_text + 6) + 4] - 48) * 10) + ((txb_manual_command.Text[(err_index_text + 6) + 5] - 48));
                                                    if ((X1 < 0) || (X1 > 319))
                                                    {
                                                        txb_log_viewer.Text += "X1 out of bounds! (Must be 0 - 319)\r\n";
                                                        function = false;
                                                    }

                                                    if (txb_manual_command.Text[(err_index_text + 6) + 6] != ',')               // Kontrola spravnosti formatu
                                                    {                                                                           // Kontrola spravnosti parametru
                                                        txb_log_viewer.Text += "Command code wrong! (',')\r\n";
                                                        function = false;
                                                        text_error = true;
                                                    }

                                                    if (!text_error)
                                                    {
                                                        // Y1 follows the third comma, at err_index_text + 13
                                                        // to + 15; "120" gives 120.
                                                        Y1 = ((txb_manual_command.Text[(err_index_text + 6) + 7] - 48) * 100) + ((txb_manual_command.Text[(err_index_text + 6) + 8] - 48) * 10) + ((txb_manual_command.Text[(err_index_text + 6) + 9] - 48));
                                                        if ((Y1 < 0) || (Y1 > 239))
                                                        {
                                                            txb_log_viewer.Text += "Y1 out of bounds! (Must be 0 - 239)\r\n";
                                                            function = false;
                                                        }

                                                        if (txb_manual_command.Text[(err_index_text + 6) + 10] != ',')               // Kontrola spravnosti formatu
                                                        {                                                                            // Kontrola spravnosti parametru
                                                            txb_log_viewer.Text += "Command code wrong! (',')\r\n";
                                                            function = false;
                                                            text_error = true;
                                                        }

                                                        if (!text_error)
                                                        {
                                                            color_code = ((txb_manual_command.Text[(err_index_text + 6) + 11] - 48) * 10 + (txb_manual_command.Text[(err_index_text + 6) + 12] - 48));
                                                            if ((color_code < 0) || (color_code > 15))
                                                            {
                                                                txb_log_viewer.Text += "Color code wrong! (Must be 0 - 15)\r\n";
                                                                function = false;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                    }
                }

                if (function)                                                                                               // Kontrola probehla v poradku
                {
                    // IDw plus the entry exactly as typed, e.g. "P03,010,020,12"; the frame
                    // carries the command text, not the parsed numbers.
                    resstr = IDw + txb_manual_command.Text;

                    // Maps the colour code to the name used in the log, in the order of the colour
                    // table shown by label3. For code 1 color_code is still 0, so this gives
                    // BLACK, which the code 1 log line does not use.
                    switch (color_code)
                    {
                        case 0:
                            {
                                color_meaning = "BLACK";
                                break;
                            }

                        case 1:
                            {
                                color_meaning = "DIM_GREEN";
                                break;
                            }

                        case 2:
                            {
                                color_meaning = "MEDIUM_GREEN";
                                break;
                            }

                        case 3:
                            {
                                color_meaning = "GREEN";
                                break;
                            }

                        case 4:
                            {
                                color_meaning = "DIM_RED";
                                break;
                            }

                        case 5:
                            {
                                color_meaning = "DIM_YELLOW";
                                break;
                            }

                        case 6:
                            {
                                color_meaning = "GREENISH_YELLOW";
                                break;
                            }

                        case 7:
                            {
                                color_meaning = "REDDISH_GREEN";
                                break;
                            }

                        case 8:
                            {
                                color_meaning = "MEDIUM_RED";
                                break;
                            }

                        case 9:
                            {
                                color_meaning = "REDDISH_YELLOW";
                                break;
                            }

                        case 10:
                            {
                                color_meaning = "MEDIUM_YELLOW";
                                break;
                            }

                        case 11:
                            {
                                color_meaning = "YELLOWISH_GREEN";
                                break;
                            }

                        case 12:
                            {
                                color_meaning = "RED";
                                break;
                            }

                        case 13:
                            {
                                color_meaning = "GREENISH_RED";
                                break;
                            }

                        case 14:
                            {
                                color_meaning = "YELLOWISH_RED";
                                break;
                            }

                        case 15:
                            {
                                color_meaning = "YELLOW";
                                break;
                            }
                    }

                    // Copies the text plus its terminating '\0' into a string for the log: for
                    // "Hi", err_index_text is 1, so Text_temp holds 'H','i','\0'. For codes 1 to
                    // 7, err_index_text is 0 and both copied entries are '\0'; s is then not used.
                    char[] Text_temp = new char[(err_index_text + 2)];

                    for (int i = 0; i < (err_index_text + 2); i++)
                    {
                        Text_temp[i] = Text[i];
                    }

                    String s = new String(Text_temp);

               
                    // The log line has the form of a function call with the parsed values, e.g.
                    // 03,010,020,12 is logged as set_pixel (10, 20, RED);.
                    switch (command_code)
                    {
                        case 1:
                            {
                                txb_log_viewer.Text += "delete_display ();\r\n";
                                break;
                            }

                        case 2:
                            {
                                txb_log_viewer.Text += "color_display (" + color_meaning.ToString() + ");\r\n";
                                break;
                            }

                        case 3:
                            {
                                txb_log_viewer.Text += "set_pixel (" + X1.ToString() + ", " + Y1.ToString() + ", " + color_meaning.ToString() + ");\r\n";
                                break;
                            }

                        case 4:
                            {
                                txb_log_viewer.Text += "horizontal_line (" + X1.ToString() + ", " + X2.ToString() + ", " + Y1.ToString() + ", " + color_meaning.ToString() + ");\r\n";
                                break;
                            }

                        case 5:
                            {
                                txb_log_viewer.Text += "draw_line (" + X1.ToString() + ", " + Y1.ToString() + ", " + X2.ToString() + ", " + Y2.ToString() + ", " + color_meaning.ToString() + ");\r\n";
                                break;
                            }

                        case 6:
                            {
                                txb_log_viewer.Text += "draw_rectangle (" + X1.ToString() + ", " + Y1.ToString() + ", " + X2.ToString() + ", " + Y2.ToString() + ", " + color_meaning.ToString() + ");\r\n";
                                break;
                            }

                        case 7:
                            {
                                txb_log_viewer.Text += "fill_rectangle (" + X1.ToString() + ", " + Y1.ToString() + ", " + X2.ToString() + ", " + Y2.ToString() + ", " + color_meaning.ToString() + ");\r\n";
                                break;
                            }

                        case 8:
                            {
                                // The text is written through s, which ends with the '\0' copied
                                // from Text.
                                txb_log_viewer.Text += "write_string_center ('" + s.ToString();
                                txb_log_viewer.Text += "', " + zoom.ToString() + ", " + color_meaning.ToString() + ");\r\n";
                                break;
                            }

                        case 9:
                            {
                                txb_log_viewer.Text += "write_string ('" + s.ToString();
                                txb_log_viewer.Text += "', " + zoom.ToString() + ", " + X1.ToString() + ", " + Y1.ToString() + "," + color_meaning.ToString() + ");\r\n";
                                break;
                            }
                    }
                    
                    // Copies "P" and the command to the start of frame; the rest stays '\0' as
                    // created. The longest command makes resstr 59 characters, ending just before
                    // the ';' at position 59.
                    for (int i = 0; i < resstr.Length; i++)
                    {
                        frame[i] = resstr[i];
                    }

                    // XOR of positions 1 to 58, the command without the leading 'P'; the '\0'
                    // padding leaves the result unchanged. Example: for "P01", '0' (0x30) XOR '1'
                    // (0x31) gives 0x01, sent as ";01".
                    for (int i = 1; i < (BUFF_SIZE - 3); i++)
                    {
                        index_checksum = index_checksum ^ frame[i];                      // Checksum
                    }

                    // The checksum is written as hex after ';' in the last three frame positions.
                    // dec_hex adds a leading '0' for values below 16, so 0x0C (12) becomes "0C". A
                    // value of 0x2C (44) becomes "2C".
                    checksum_hex = dec_hex(index_checksum);
                    frame[BUFF_SIZE - 3] = ';';
                    frame[BUFF_SIZE - 2] = checksum_hex[0];
                    frame[BUFF_SIZE - 1] = checksum_hex[1];

                    // PORT_FREE must be cleared before the first write and set again only after
                    // the last one. The receive handler checks it before it echoes, under the
                    // same lock, so an echo already begun ends before the frame starts.
                    lock (Port) { PORT_FREE = false; }
                    
                    // The whole 62-character frame goes out one character at a time, trailing '\0'
                    // padding included. While this runs, PORT_FREE is false, so Port_DataReceived
                    // does not write its '$' echo into the middle of the frame. A failed write,
                    // e.g. with the module unplugged, is shown in the status bar.
                    try
                    {
                        for (int i = 0; i < BUFF_SIZE; i++)
                        { Port.Write(frame[i].ToString()); }    //Odeslani dat do displeje
                    }
                    catch (Exception ex)
                    {
                        // Runs on the UI thread, so the status label is set directly here, unlike
                        // in Port_DataReceived.
                        ssWarning.Text = ex.Message;               // Error hlasky
                    }
                    
                    PORT_FREE = true;

                }
            }
            // Appended after every attempt, sent or rejected, so each press of Send or Enter forms
            // one block in the log.
            txb_log_viewer.Text += "-----------------------------------------------------------\r\n";
            // The caret goes to the end so that ScrollToCaret brings the newest entries into view;
            // the log box is read-only and is only appended to.
            txb_log_viewer.SelectionStart = txb_log_viewer.Text.Length;
            txb_log_viewer.ScrollToCaret();     // Automaticke skrolovani na konec
        }

        /// <summary>
        /// Enter sends the current entry the same way as the Send button; the box is disabled while
        /// the link is down, so this runs only while command entry is enabled.
        /// </summary>
        private void txb_manual_command_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The KeyEventArgs is passed on as the EventArgs; btn_send_Click reads neither
                // argument.
                btn_send_Click(sender, e);
            }

            // ModifierKeys must equal Control alone, so Ctrl+Shift+A does not select all.
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.A)            // Select all
            {
                txb_manual_command.SelectAll();
            }
        }

        /// <summary>
        /// panel2 holds the command table and lies over the log at the same place and size as
        /// panel3; it shows while the pointer rests on label2 and hides when the pointer leaves.
        /// </summary>
        private void label2_MouseHover(object sender, EventArgs e)
        {
            panel2.Visible = true;
        }

        private void label2_MouseLeave(object sender, EventArgs e)
        {
            panel2.Visible = false;
        }

        private void richTextBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void h_color_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// panel3 holds the colour table, shown the same way as panel2 but from label3.
        /// </summary>
        private void label3_MouseHover(object sender, EventArgs e)
        {
            panel3.Visible = true;
        }

        private void label3_MouseLeave(object sender, EventArgs e)
        {
            panel3.Visible = false;
        }

    }
}
