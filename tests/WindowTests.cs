/*
 * Checks the window with no module on COM3: after a tick it reports the lost link and keeps
 * sending disabled, its clock timer shows the current time, and the two hover tables and their
 * code and definition columns behave. Each test gets its own window from xUnit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace DirectDisplayDriving.Tests
{
    /// <summary>
    /// The start with nothing on COM3, and the command and colour tables.
    /// </summary>
    public class WindowTests : IDisposable
    {
        private Hlavni hlavni = new Hlavni();

        public WindowTests()
        {
            hlavni.Show();
        }

        public void Dispose()
        {
            hlavni.Dispose();
        }

        [Fact]
        public void Start_without_module_shows_connection_problem_and_clock()
        {
            // Nothing answers on COM3 here, so one tick is enough to reach the disconnected state.
            Window.Raise(Window.Field<Timer>(hlavni, "control_timer_port_open"), "OnTick", EventArgs.Empty);

            Assert.Equal("Direct Display Driving", hlavni.Text);
            Assert.Equal(Color.Red, Window.Field<Panel>(hlavni, "panel1").BackColor);
            Assert.Equal("Connection problem.", Window.Field<ToolStripStatusLabel>(hlavni, "ssWarning").Text);
            Assert.False(Window.Field<Button>(hlavni, "btn_send").Enabled);
            Assert.False(Window.Field<TextBox>(hlavni, "txb_manual_command").Enabled);

            Window.Raise(Window.Field<Timer>(hlavni, "Date"), "OnTick", EventArgs.Empty);
            DateTime shown = DateTime.Parse(Window.Field<ToolStripStatusLabel>(hlavni, "StLabel1").Text);
            // The shown time must parse and lie no more than five seconds before now; a time ahead
            // of now fails too.
            Assert.InRange((DateTime.Now - shown).TotalSeconds, 0, 5);
        }

        [Fact]
        public void Tables_show_while_hovered_and_definitions_line_up()
        {
            foreach (string[] table in new[] { new[] { "label2", "panel2" }, new[] { "label3", "panel3" } })
            {
                Label label = Window.Field<Label>(hlavni, table[0]);
                Panel panel = Window.Field<Panel>(hlavni, table[1]);

                // Hovering shows the table and leaving hides it again; both label and panel pairs
                // must behave the same.
                Window.Raise(label, "OnMouseHover", EventArgs.Empty);
                Assert.True(panel.Visible);
                Window.Raise(label, "OnMouseLeave", EventArgs.Empty);
                Assert.False(panel.Visible);
            }

            // Each definition stands on the line of its command code, blank lines between.
            string[] kod = Window.Field<RichTextBox>(hlavni, "c_kod").Lines;
            string[] popis = Window.Field<RichTextBox>(hlavni, "c_popis").Lines;
            Assert.Equal(kod.Length, popis.Length);
            for (int i = 0; i < kod.Length; i++)
            {
                // The lines at each index are either both blank or both hold text.
                Assert.Equal(kod[i] == "", popis[i] == "");
            }
        }
    }
}
