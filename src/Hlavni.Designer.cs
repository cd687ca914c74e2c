namespace DirectDisplayDriving
{
    partial class Hlavni
    {
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel ssWarning;
        private System.Windows.Forms.Panel pnl;
        private System.Windows.Forms.Timer control_timer_port_open;
        private System.Windows.Forms.ToolStripStatusLabel StLabel1;
        private System.Windows.Forms.Timer Date;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_send;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txb_manual_command;
        private System.Windows.Forms.TextBox txb_log_viewer;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RichTextBox h_popis;
        private System.Windows.Forms.RichTextBox c_popis;
        private System.Windows.Forms.RichTextBox h_vstup;
        private System.Windows.Forms.RichTextBox c_vstup;
        private System.Windows.Forms.RichTextBox h_kod;
        private System.Windows.Forms.RichTextBox c_kod;
        private System.Windows.Forms.RichTextBox h_prikaz;
        private System.Windows.Forms.RichTextBox c_prikaz;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RichTextBox h_kod_barvy;
        private System.Windows.Forms.RichTextBox c_kod_barvy;
        private System.Windows.Forms.RichTextBox h_barva;
        private System.Windows.Forms.RichTextBox c_barva;
        private System.Windows.Forms.Label label3;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Hlavni));
            this.Port = new System.IO.Ports.SerialPort(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.ssWarning = new System.Windows.Forms.ToolStripStatusLabel();
            this.StLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnl = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.h_kod_barvy = new System.Windows.Forms.RichTextBox();
            this.c_kod_barvy = new System.Windows.Forms.RichTextBox();
            this.h_barva = new System.Windows.Forms.RichTextBox();
            this.c_barva = new System.Windows.Forms.RichTextBox();
            this.txb_manual_command = new System.Windows.Forms.TextBox();
            this.btn_send = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.h_popis = new System.Windows.Forms.RichTextBox();
            this.c_popis = new System.Windows.Forms.RichTextBox();
            this.h_vstup = new System.Windows.Forms.RichTextBox();
            this.c_vstup = new System.Windows.Forms.RichTextBox();
            this.h_kod = new System.Windows.Forms.RichTextBox();
            this.c_kod = new System.Windows.Forms.RichTextBox();
            this.h_prikaz = new System.Windows.Forms.RichTextBox();
            this.c_prikaz = new System.Windows.Forms.RichTextBox();
            this.txb_log_viewer = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.control_timer_port_open = new System.Windows.Forms.Timer(this.components);
            this.Date = new System.Windows.Forms.Timer(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.statusStrip1.SuspendLayout();
            this.pnl.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // Port
            // 
            this.Port.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.Port_DataReceived);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ssWarning,
            this.StLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 534);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(619, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // ssWarning
            // 
            this.ssWarning.BackColor = System.Drawing.SystemColors.Control;
            this.ssWarning.Name = "ssWarning";
            this.ssWarning.Size = new System.Drawing.Size(0, 17);
            // 
            // StLabel1
            // 
            this.StLabel1.BackColor = System.Drawing.Color.Transparent;
            this.StLabel1.Name = "StLabel1";
            this.StLabel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.StLabel1.Size = new System.Drawing.Size(62, 17);
            this.StLabel1.Text = "Date / Time";
            // 
            // pnl
            // 
            this.pnl.BackColor = System.Drawing.Color.Azure;
            this.pnl.Controls.Add(this.panel3);
            this.pnl.Controls.Add(this.txb_manual_command);
            this.pnl.Controls.Add(this.btn_send);
            this.pnl.Controls.Add(this.label1);
            this.pnl.Controls.Add(this.panel1);
            this.pnl.Controls.Add(this.panel2);
            this.pnl.Controls.Add(this.txb_log_viewer);
            this.pnl.Location = new System.Drawing.Point(0, 33);
            this.pnl.Name = "pnl";
            this.pnl.Size = new System.Drawing.Size(616, 498);
            this.pnl.TabIndex = 12;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Info;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.h_kod_barvy);
            this.panel3.Controls.Add(this.c_kod_barvy);
            this.panel3.Controls.Add(this.h_barva);
            this.panel3.Controls.Add(this.c_barva);
            this.panel3.Location = new System.Drawing.Point(11, 36);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(595, 334);
            this.panel3.TabIndex = 14;
            this.panel3.Visible = false;
            // 
            // h_kod_barvy
            // 
            this.h_kod_barvy.BackColor = System.Drawing.SystemColors.Info;
            this.h_kod_barvy.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.h_kod_barvy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.h_kod_barvy.Location = new System.Drawing.Point(116, 20);
            this.h_kod_barvy.Name = "h_kod_barvy";
            this.h_kod_barvy.Size = new System.Drawing.Size(87, 22);
            this.h_kod_barvy.TabIndex = 8;
            this.h_kod_barvy.Text = "Color code :";
            // 
            // c_kod_barvy
            // 
            this.c_kod_barvy.BackColor = System.Drawing.SystemColors.Info;
            this.c_kod_barvy.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.c_kod_barvy.Location = new System.Drawing.Point(121, 55);
            this.c_kod_barvy.Name = "c_kod_barvy";
            this.c_kod_barvy.Size = new System.Drawing.Size(41, 229);
            this.c_kod_barvy.TabIndex = 7;
            this.c_kod_barvy.Text = "00\n01\n02\n03\n04\n05\n06\n07\n08\n09\n10\n11\n12\n13\n14\n15";
            // 
            // h_barva
            // 
            this.h_barva.BackColor = System.Drawing.SystemColors.Info;
            this.h_barva.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.h_barva.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.h_barva.Location = new System.Drawing.Point(16, 20);
            this.h_barva.Name = "h_barva";
            this.h_barva.Size = new System.Drawing.Size(138, 22);
            this.h_barva.TabIndex = 6;
            this.h_barva.Text = "Color :";
            this.h_barva.TextChanged += new System.EventHandler(this.h_color_TextChanged);
            // 
            // c_barva
            // 
            this.c_barva.BackColor = System.Drawing.SystemColors.Info;
            this.c_barva.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.c_barva.Location = new System.Drawing.Point(24, 55);
            this.c_barva.Name = "c_barva";
            this.c_barva.Size = new System.Drawing.Size(100, 231);
            this.c_barva.TabIndex = 5;
            this.c_barva.Text = "Black\nDim green\nMedium green\nGreen\nDim red\nDim yellow\nGreenish yellow\nReddish green\nMedium red\nReddish yellow\nMedium yellow\nYellowish green\nRed\nGreenish red\nYellowish red\nYellow";
            // 
            // txb_manual_command
            // 
            this.txb_manual_command.Enabled = false;
            this.txb_manual_command.Location = new System.Drawing.Point(28, 376);
            this.txb_manual_command.Name = "txb_manual_command";
            this.txb_manual_command.Size = new System.Drawing.Size(563, 20);
            this.txb_manual_command.TabIndex = 4;
            this.txb_manual_command.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txb_manual_command_KeyDown);
            // 
            // btn_send
            // 
            this.btn_send.BackColor = System.Drawing.SystemColors.Control;
            this.btn_send.Enabled = false;
            this.btn_send.Location = new System.Drawing.Point(28, 411);
            this.btn_send.Name = "btn_send";
            this.btn_send.Size = new System.Drawing.Size(75, 23);
            this.btn_send.TabIndex = 2;
            this.btn_send.Text = "Send";
            this.btn_send.UseVisualStyleBackColor = false;
            this.btn_send.Click += new System.EventHandler(this.btn_send_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(148, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Connected to Display module:";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Red;
            this.panel1.Location = new System.Drawing.Point(179, 17);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(18, 13);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Info;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.richTextBox1);
            this.panel2.Controls.Add(this.h_popis);
            this.panel2.Controls.Add(this.c_popis);
            this.panel2.Controls.Add(this.h_vstup);
            this.panel2.Controls.Add(this.c_vstup);
            this.panel2.Controls.Add(this.h_kod);
            this.panel2.Controls.Add(this.c_kod);
            this.panel2.Controls.Add(this.h_prikaz);
            this.panel2.Controls.Add(this.c_prikaz);
            this.panel2.Location = new System.Drawing.Point(11, 36);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(595, 334);
            this.panel2.TabIndex = 13;
            this.panel2.Visible = false;
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Info;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox1.Location = new System.Drawing.Point(26, 303);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(369, 26);
            this.richTextBox1.TabIndex = 13;
            this.richTextBox1.Text = "Code example:     09,\"Hello World\",2,080,120,03";
            // 
            // h_popis
            // 
            this.h_popis.BackColor = System.Drawing.SystemColors.Info;
            this.h_popis.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.h_popis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.h_popis.Location = new System.Drawing.Point(389, 20);
            this.h_popis.Name = "h_popis";
            this.h_popis.Size = new System.Drawing.Size(176, 22);
            this.h_popis.TabIndex = 12;
            this.h_popis.Text = "Definition :";
            // 
            // c_popis
            // 
            this.c_popis.BackColor = System.Drawing.SystemColors.Info;
            this.c_popis.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.c_popis.Location = new System.Drawing.Point(394, 55);
            this.c_popis.Name = "c_popis";
            this.c_popis.Size = new System.Drawing.Size(176, 255);
            this.c_popis.TabIndex = 11;
            this.c_popis.Text = resources.GetString("c_popis.Text");
            // 
            // h_vstup
            // 
            this.h_vstup.BackColor = System.Drawing.SystemColors.Info;
            this.h_vstup.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.h_vstup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.h_vstup.Location = new System.Drawing.Point(235, 20);
            this.h_vstup.Name = "h_vstup";
            this.h_vstup.Size = new System.Drawing.Size(156, 22);
            this.h_vstup.TabIndex = 10;
            this.h_vstup.Text = "Input arguments :";
            // 
            // c_vstup
            // 
            this.c_vstup.BackColor = System.Drawing.SystemColors.Info;
            this.c_vstup.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.c_vstup.Location = new System.Drawing.Point(239, 55);
            this.c_vstup.Name = "c_vstup";
            this.c_vstup.Size = new System.Drawing.Size(156, 229);
            this.c_vstup.TabIndex = 9;
            this.c_vstup.Text = "\n\nColor\n\nX1,X2,Color\n\nX1,X2,Y,Color\n\nX1,Y1,X2,Y2,Color\n\nX1,Y1,X2,Y2,Color\n\nX1,Y1,X2,Y2,Color\n\n\"Text\",Zoom,Color\n\n\"Text\",Zoom,X1,Y1,Color";
            // 
            // h_kod
            // 
            this.h_kod.BackColor = System.Drawing.SystemColors.Info;
            this.h_kod.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.h_kod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.h_kod.Location = new System.Drawing.Point(122, 20);
            this.h_kod.Name = "h_kod";
            this.h_kod.Size = new System.Drawing.Size(115, 22);
            this.h_kod.TabIndex = 8;
            this.h_kod.Text = "Command code :";
            // 
            // c_kod
            // 
            this.c_kod.BackColor = System.Drawing.SystemColors.Info;
            this.c_kod.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.c_kod.Location = new System.Drawing.Point(152, 55);
            this.c_kod.Name = "c_kod";
            this.c_kod.Size = new System.Drawing.Size(87, 229);
            this.c_kod.TabIndex = 7;
            this.c_kod.Text = "01\n\n02\n\n03\n\n04\n\n05\n\n06\n\n07\n\n08\n\n09";
            // 
            // h_prikaz
            // 
            this.h_prikaz.BackColor = System.Drawing.SystemColors.Info;
            this.h_prikaz.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.h_prikaz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.h_prikaz.Location = new System.Drawing.Point(16, 20);
            this.h_prikaz.Name = "h_prikaz";
            this.h_prikaz.Size = new System.Drawing.Size(138, 22);
            this.h_prikaz.TabIndex = 6;
            this.h_prikaz.Text = " Command :";
            // 
            // c_prikaz
            // 
            this.c_prikaz.BackColor = System.Drawing.SystemColors.Info;
            this.c_prikaz.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.c_prikaz.Location = new System.Drawing.Point(24, 55);
            this.c_prikaz.Name = "c_prikaz";
            this.c_prikaz.Size = new System.Drawing.Size(138, 231);
            this.c_prikaz.TabIndex = 5;
            this.c_prikaz.Text = "delete_display()\n\ncolor_display()\n\nset_pixel()\n\nhorizontal_line()\n\ndraw_line()\n\ndraw_rectangle()\n\nfill_rectangle()\n\nwrite_string_center()\n\nwrite_string()";
            // 
            // txb_log_viewer
            // 
            this.txb_log_viewer.Cursor = System.Windows.Forms.Cursors.Default;
            this.txb_log_viewer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txb_log_viewer.Location = new System.Drawing.Point(28, 71);
            this.txb_log_viewer.Multiline = true;
            this.txb_log_viewer.Name = "txb_log_viewer";
            this.txb_log_viewer.ReadOnly = true;
            this.txb_log_viewer.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txb_log_viewer.Size = new System.Drawing.Size(563, 286);
            this.txb_log_viewer.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(512, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Command table ?";
            this.label2.MouseLeave += new System.EventHandler(this.label2_MouseLeave);
            this.label2.MouseHover += new System.EventHandler(this.label2_MouseHover);
            // 
            // control_timer_port_open
            // 
            this.control_timer_port_open.Interval = 1000;
            this.control_timer_port_open.Tick += new System.EventHandler(this.control_timer_port_open_tick);
            // 
            // Date
            // 
            this.Date.Enabled = true;
            this.Date.Tick += new System.EventHandler(this.Date_Tick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(403, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Color table ?";
            this.label3.MouseLeave += new System.EventHandler(this.label3_MouseLeave);
            this.label3.MouseHover += new System.EventHandler(this.label3_MouseHover);
            // 
            // Hlavni
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Azure;
            this.ClientSize = new System.Drawing.Size(619, 556);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pnl);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.statusStrip1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "Hlavni";
            this.Text = "Direct Display Driving";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Hlavni_FormClosing);
            this.Load += new System.EventHandler(this.Hlavni_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Hlavni_KeyDown);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.pnl.ResumeLayout(false);
            this.pnl.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
