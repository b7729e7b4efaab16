namespace R101_UHFDemo
{
    partial class TCPConnectSingleDeviceForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.rdbCAN = new System.Windows.Forms.RadioButton();
            this.comboBoxBaudRate_connect = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cmbReaderIP = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt485address = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.rdbRS485 = new System.Windows.Forms.RadioButton();
            this.comboxSerialPort = new System.Windows.Forms.ComboBox();
            this.label45 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.txtReaderPort = new System.Windows.Forms.TextBox();
            this.rdbRS232 = new System.Windows.Forms.RadioButton();
            this.rdbTCP_IP = new System.Windows.Forms.RadioButton();
            this.btnDisConnectReader = new System.Windows.Forms.Button();
            this.btnConnectReader = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.tabControl1.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1183, 884);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.rdbCAN);
            this.tabPage5.Controls.Add(this.comboBoxBaudRate_connect);
            this.tabPage5.Controls.Add(this.label24);
            this.tabPage5.Controls.Add(this.cmbReaderIP);
            this.tabPage5.Controls.Add(this.label1);
            this.tabPage5.Controls.Add(this.txt485address);
            this.tabPage5.Controls.Add(this.label17);
            this.tabPage5.Controls.Add(this.rdbRS485);
            this.tabPage5.Controls.Add(this.comboxSerialPort);
            this.tabPage5.Controls.Add(this.label45);
            this.tabPage5.Controls.Add(this.label42);
            this.tabPage5.Controls.Add(this.label41);
            this.tabPage5.Controls.Add(this.txtReaderPort);
            this.tabPage5.Controls.Add(this.rdbRS232);
            this.tabPage5.Controls.Add(this.rdbTCP_IP);
            this.tabPage5.Controls.Add(this.btnDisConnectReader);
            this.tabPage5.Controls.Add(this.btnConnectReader);
            this.tabPage5.Location = new System.Drawing.Point(4, 25);
            this.tabPage5.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(1175, 855);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "读写器连接";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // rdbCAN
            // 
            this.rdbCAN.AutoSize = true;
            this.rdbCAN.Location = new System.Drawing.Point(372, 88);
            this.rdbCAN.Margin = new System.Windows.Forms.Padding(4);
            this.rdbCAN.Name = "rdbCAN";
            this.rdbCAN.Size = new System.Drawing.Size(97, 19);
            this.rdbCAN.TabIndex = 125;
            this.rdbCAN.Text = "CAN转网口";
            this.rdbCAN.UseVisualStyleBackColor = true;
            this.rdbCAN.CheckedChanged += new System.EventHandler(this.rdbCAN_CheckedChanged);
            // 
            // comboBoxBaudRate_connect
            // 
            this.comboBoxBaudRate_connect.Enabled = false;
            this.comboBoxBaudRate_connect.FormattingEnabled = true;
            this.comboBoxBaudRate_connect.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.comboBoxBaudRate_connect.Location = new System.Drawing.Point(358, 330);
            this.comboBoxBaudRate_connect.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxBaudRate_connect.Name = "comboBoxBaudRate_connect";
            this.comboBoxBaudRate_connect.Size = new System.Drawing.Size(176, 23);
            this.comboBoxBaudRate_connect.TabIndex = 123;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(105, 332);
            this.label24.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(200, 15);
            this.label24.TabIndex = 124;
            this.label24.Text = "RS232/RS485端口的波特率：";
            // 
            // cmbReaderIP
            // 
            this.cmbReaderIP.FormattingEnabled = true;
            this.cmbReaderIP.Location = new System.Drawing.Point(358, 171);
            this.cmbReaderIP.Margin = new System.Windows.Forms.Padding(4);
            this.cmbReaderIP.Name = "cmbReaderIP";
            this.cmbReaderIP.Size = new System.Drawing.Size(176, 23);
            this.cmbReaderIP.TabIndex = 122;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(145, 55);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 15);
            this.label1.TabIndex = 121;
            this.label1.Text = "连接模式";
            // 
            // txt485address
            // 
            this.txt485address.Enabled = false;
            this.txt485address.Location = new System.Drawing.Point(358, 380);
            this.txt485address.Margin = new System.Windows.Forms.Padding(4);
            this.txt485address.Name = "txt485address";
            this.txt485address.Size = new System.Drawing.Size(176, 25);
            this.txt485address.TabIndex = 120;
            this.txt485address.Text = "1";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(178, 385);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(85, 15);
            this.label17.TabIndex = 119;
            this.label17.Text = "RS485地址:";
            // 
            // rdbRS485
            // 
            this.rdbRS485.AutoSize = true;
            this.rdbRS485.Location = new System.Drawing.Point(492, 88);
            this.rdbRS485.Margin = new System.Windows.Forms.Padding(4);
            this.rdbRS485.Name = "rdbRS485";
            this.rdbRS485.Size = new System.Drawing.Size(68, 19);
            this.rdbRS485.TabIndex = 118;
            this.rdbRS485.Text = "RS485";
            this.rdbRS485.UseVisualStyleBackColor = true;
            this.rdbRS485.CheckedChanged += new System.EventHandler(this.rdbRS485_CheckedChanged);
            // 
            // comboxSerialPort
            // 
            this.comboxSerialPort.FormattingEnabled = true;
            this.comboxSerialPort.Items.AddRange(new object[] {
            "COM1",
            "COM2",
            "COM3",
            "COM4",
            "COM5",
            "COM6"});
            this.comboxSerialPort.Location = new System.Drawing.Point(358, 279);
            this.comboxSerialPort.Margin = new System.Windows.Forms.Padding(4);
            this.comboxSerialPort.Name = "comboxSerialPort";
            this.comboxSerialPort.Size = new System.Drawing.Size(176, 23);
            this.comboxSerialPort.TabIndex = 117;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(218, 282);
            this.label45.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(52, 15);
            this.label45.TabIndex = 116;
            this.label45.Text = "串口：";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(170, 228);
            this.label42.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(97, 15);
            this.label42.TabIndex = 113;
            this.label42.Text = "读写器端口：";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(170, 174);
            this.label41.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(97, 15);
            this.label41.TabIndex = 112;
            this.label41.Text = "读写器地址：";
            // 
            // txtReaderPort
            // 
            this.txtReaderPort.Location = new System.Drawing.Point(358, 224);
            this.txtReaderPort.Margin = new System.Windows.Forms.Padding(4);
            this.txtReaderPort.Name = "txtReaderPort";
            this.txtReaderPort.Size = new System.Drawing.Size(92, 25);
            this.txtReaderPort.TabIndex = 109;
            this.txtReaderPort.Text = "8088";
            // 
            // rdbRS232
            // 
            this.rdbRS232.AutoSize = true;
            this.rdbRS232.Location = new System.Drawing.Point(281, 88);
            this.rdbRS232.Margin = new System.Windows.Forms.Padding(4);
            this.rdbRS232.Name = "rdbRS232";
            this.rdbRS232.Size = new System.Drawing.Size(68, 19);
            this.rdbRS232.TabIndex = 106;
            this.rdbRS232.Text = "RS232";
            this.rdbRS232.UseVisualStyleBackColor = true;
            this.rdbRS232.CheckedChanged += new System.EventHandler(this.rdbRS232_CheckedChanged);
            // 
            // rdbTCP_IP
            // 
            this.rdbTCP_IP.AutoSize = true;
            this.rdbTCP_IP.Location = new System.Drawing.Point(176, 88);
            this.rdbTCP_IP.Margin = new System.Windows.Forms.Padding(4);
            this.rdbTCP_IP.Name = "rdbTCP_IP";
            this.rdbTCP_IP.Size = new System.Drawing.Size(82, 19);
            this.rdbTCP_IP.TabIndex = 105;
            this.rdbTCP_IP.Text = "IP/端口";
            this.rdbTCP_IP.UseVisualStyleBackColor = true;
            this.rdbTCP_IP.CheckedChanged += new System.EventHandler(this.rdbTCP_IP_CheckedChanged);
            // 
            // btnDisConnectReader
            // 
            this.btnDisConnectReader.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDisConnectReader.Location = new System.Drawing.Point(859, 156);
            this.btnDisConnectReader.Margin = new System.Windows.Forms.Padding(4);
            this.btnDisConnectReader.Name = "btnDisConnectReader";
            this.btnDisConnectReader.Size = new System.Drawing.Size(226, 44);
            this.btnDisConnectReader.TabIndex = 3;
            this.btnDisConnectReader.Text = "断开读写器";
            this.btnDisConnectReader.UseVisualStyleBackColor = true;
            this.btnDisConnectReader.Click += new System.EventHandler(this.button27_Click);
            // 
            // btnConnectReader
            // 
            this.btnConnectReader.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConnectReader.Location = new System.Drawing.Point(589, 156);
            this.btnConnectReader.Margin = new System.Windows.Forms.Padding(4);
            this.btnConnectReader.Name = "btnConnectReader";
            this.btnConnectReader.Size = new System.Drawing.Size(226, 44);
            this.btnConnectReader.TabIndex = 2;
            this.btnConnectReader.Text = "连接读写器";
            this.btnConnectReader.UseVisualStyleBackColor = true;
            this.btnConnectReader.Click += new System.EventHandler(this.btnConnectReader_Click);
            // 
            // TCPConnectSingleDeviceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1183, 884);
            this.Controls.Add(this.tabControl1);
            this.Name = "TCPConnectSingleDeviceForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "R101_UHF_";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TCPConnectSingleDeviceForm_FormClosing);
            this.Load += new System.EventHandler(this.TCPConnectSingleDeviceForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Button btnDisConnectReader;
        private System.Windows.Forms.Button btnConnectReader;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.RadioButton rdbCAN;

        private System.Windows.Forms.ComboBox comboBoxBaudRate_connect;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox cmbReaderIP;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt485address;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.RadioButton rdbRS485;
        private System.Windows.Forms.ComboBox comboxSerialPort;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox txtReaderPort;
        private System.Windows.Forms.RadioButton rdbRS232;
        private System.Windows.Forms.RadioButton rdbTCP_IP;
    }
}
