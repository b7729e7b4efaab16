namespace R101_UHFDemo
{
    partial class TCPConnectDevicesForm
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.rdbTCP_IP = new System.Windows.Forms.RadioButton();
            this.lblCurrentDevice = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.btnSelect = new System.Windows.Forms.Button();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.btnClearDevices = new System.Windows.Forms.Button();
            this.txtReaderPort = new System.Windows.Forms.TextBox();
            this.txtStartNum = new System.Windows.Forms.TextBox();
            this.txtEndNum = new System.Windows.Forms.TextBox();
            this.btnRefreshIP = new System.Windows.Forms.Button();
            this.cmbSearchIP = new System.Windows.Forms.ComboBox();
            this.lblIDSplit = new System.Windows.Forms.Label();
            this.btnAddDevices = new System.Windows.Forms.Button();
            this.label53 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.lblID = new System.Windows.Forms.Label();
            this.dataGridView_details = new System.Windows.Forms.DataGridView();
            this.label18 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.txtHostIP = new System.Windows.Forms.TextBox();
            this.btnDisConnectReader = new System.Windows.Forms.Button();
            this.btnConnectReader = new System.Windows.Forms.Button();
            this.rdbTCP_IP_ToCan = new System.Windows.Forms.RadioButton();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.tabControl1.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_details)).BeginInit();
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
            this.tabPage5.Controls.Add(this.rdbTCP_IP);
            this.tabPage5.Controls.Add(this.lblCurrentDevice);
            this.tabPage5.Controls.Add(this.label17);
            this.tabPage5.Controls.Add(this.btnSelect);
            this.tabPage5.Controls.Add(this.groupBox23);
            this.tabPage5.Controls.Add(this.dataGridView_details);
            this.tabPage5.Controls.Add(this.label18);
            this.tabPage5.Controls.Add(this.label43);
            this.tabPage5.Controls.Add(this.txtHostIP);
            this.tabPage5.Controls.Add(this.btnDisConnectReader);
            this.tabPage5.Controls.Add(this.btnConnectReader);
            this.tabPage5.Controls.Add(this.rdbTCP_IP_ToCan);
            this.tabPage5.Location = new System.Drawing.Point(4, 25);
            this.tabPage5.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(1175, 855);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "读写器连接";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // rdbTCP_IP
            // 
            this.rdbTCP_IP.AutoSize = true;
            this.rdbTCP_IP.Location = new System.Drawing.Point(589, 18);
            this.rdbTCP_IP.Margin = new System.Windows.Forms.Padding(4);
            this.rdbTCP_IP.Name = "rdbTCP_IP";
            this.rdbTCP_IP.Size = new System.Drawing.Size(114, 19);
            this.rdbTCP_IP.TabIndex = 106;
            this.rdbTCP_IP.Text = "TCP/IP 网口";
            this.rdbTCP_IP.UseVisualStyleBackColor = true;
            // 
            // lblCurrentDevice
            // 
            this.lblCurrentDevice.AutoSize = true;
            this.lblCurrentDevice.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCurrentDevice.ForeColor = System.Drawing.Color.Red;
            this.lblCurrentDevice.Location = new System.Drawing.Point(478, 820);
            this.lblCurrentDevice.Name = "lblCurrentDevice";
            this.lblCurrentDevice.Size = new System.Drawing.Size(187, 25);
            this.lblCurrentDevice.TabIndex = 104;
            this.lblCurrentDevice.Text = "当前选中设备：";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.ForeColor = System.Drawing.Color.Blue;
            this.label17.Location = new System.Drawing.Point(13, 186);
            this.label17.MaximumSize = new System.Drawing.Size(1133, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(1112, 50);
            this.label17.TabIndex = 103;
            this.label17.Text = "先添加设备到下面的列表，再点击“连接所有设备”。然后选中一个已连接的设备，双击或点击“确定”后，进入参数设置、EPC读写测试。";
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.Color.PaleGreen;
            this.btnSelect.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSelect.Location = new System.Drawing.Point(491, 767);
            this.btnSelect.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(193, 44);
            this.btnSelect.TabIndex = 102;
            this.btnSelect.Text = "确定";
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // groupBox23
            // 
            this.groupBox23.Controls.Add(this.btnClearDevices);
            this.groupBox23.Controls.Add(this.txtReaderPort);
            this.groupBox23.Controls.Add(this.txtStartNum);
            this.groupBox23.Controls.Add(this.txtEndNum);
            this.groupBox23.Controls.Add(this.btnRefreshIP);
            this.groupBox23.Controls.Add(this.cmbSearchIP);
            this.groupBox23.Controls.Add(this.lblIDSplit);
            this.groupBox23.Controls.Add(this.btnAddDevices);
            this.groupBox23.Controls.Add(this.label53);
            this.groupBox23.Controls.Add(this.label42);
            this.groupBox23.Controls.Add(this.lblID);
            this.groupBox23.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox23.Location = new System.Drawing.Point(25, 50);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(1123, 131);
            this.groupBox23.TabIndex = 101;
            this.groupBox23.TabStop = false;
            this.groupBox23.Text = "添加设备：请选择IP和其对应的设备ID范围";
            // 
            // btnClearDevices
            // 
            this.btnClearDevices.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClearDevices.ForeColor = System.Drawing.Color.Red;
            this.btnClearDevices.Location = new System.Drawing.Point(843, 70);
            this.btnClearDevices.Margin = new System.Windows.Forms.Padding(4);
            this.btnClearDevices.Name = "btnClearDevices";
            this.btnClearDevices.Size = new System.Drawing.Size(185, 41);
            this.btnClearDevices.TabIndex = 100;
            this.btnClearDevices.Text = "清空设备";
            this.btnClearDevices.UseVisualStyleBackColor = true;
            this.btnClearDevices.Click += new System.EventHandler(this.btnClearDevices_Click);
            // 
            // txtReaderPort
            // 
            this.txtReaderPort.Location = new System.Drawing.Point(899, 27);
            this.txtReaderPort.Margin = new System.Windows.Forms.Padding(4);
            this.txtReaderPort.Name = "txtReaderPort";
            this.txtReaderPort.Size = new System.Drawing.Size(129, 30);
            this.txtReaderPort.TabIndex = 5;
            this.txtReaderPort.Text = "8088";
            // 
            // txtStartNum
            // 
            this.txtStartNum.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtStartNum.ForeColor = System.Drawing.Color.Blue;
            this.txtStartNum.Location = new System.Drawing.Point(231, 78);
            this.txtStartNum.Name = "txtStartNum";
            this.txtStartNum.Size = new System.Drawing.Size(100, 36);
            this.txtStartNum.TabIndex = 93;
            this.txtStartNum.Text = "1";
            this.txtStartNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtEndNum
            // 
            this.txtEndNum.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtEndNum.ForeColor = System.Drawing.Color.Blue;
            this.txtEndNum.Location = new System.Drawing.Point(437, 78);
            this.txtEndNum.Name = "txtEndNum";
            this.txtEndNum.Size = new System.Drawing.Size(100, 36);
            this.txtEndNum.TabIndex = 95;
            this.txtEndNum.Text = "2";
            this.txtEndNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnRefreshIP
            // 
            this.btnRefreshIP.BackColor = System.Drawing.Color.LightSkyBlue;
            this.btnRefreshIP.Location = new System.Drawing.Point(437, 26);
            this.btnRefreshIP.Margin = new System.Windows.Forms.Padding(4);
            this.btnRefreshIP.Name = "btnRefreshIP";
            this.btnRefreshIP.Size = new System.Drawing.Size(100, 34);
            this.btnRefreshIP.TabIndex = 99;
            this.btnRefreshIP.Text = "刷新";
            this.btnRefreshIP.UseVisualStyleBackColor = false;
            this.btnRefreshIP.Click += new System.EventHandler(this.btnRefreshIP_Click);
            // 
            // cmbSearchIP
            // 
            this.cmbSearchIP.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbSearchIP.ForeColor = System.Drawing.Color.Blue;
            this.cmbSearchIP.FormattingEnabled = true;
            this.cmbSearchIP.Location = new System.Drawing.Point(231, 29);
            this.cmbSearchIP.Margin = new System.Windows.Forms.Padding(4);
            this.cmbSearchIP.Name = "cmbSearchIP";
            this.cmbSearchIP.Size = new System.Drawing.Size(198, 28);
            this.cmbSearchIP.TabIndex = 96;
            // 
            // lblIDSplit
            // 
            this.lblIDSplit.AutoSize = true;
            this.lblIDSplit.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblIDSplit.Location = new System.Drawing.Point(369, 91);
            this.lblIDSplit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblIDSplit.Name = "lblIDSplit";
            this.lblIDSplit.Size = new System.Drawing.Size(25, 25);
            this.lblIDSplit.TabIndex = 94;
            this.lblIDSplit.Text = "~";
            // 
            // btnAddDevices
            // 
            this.btnAddDevices.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAddDevices.ForeColor = System.Drawing.Color.Blue;
            this.btnAddDevices.Location = new System.Drawing.Point(618, 70);
            this.btnAddDevices.Margin = new System.Windows.Forms.Padding(4);
            this.btnAddDevices.Name = "btnAddDevices";
            this.btnAddDevices.Size = new System.Drawing.Size(185, 41);
            this.btnAddDevices.TabIndex = 98;
            this.btnAddDevices.Text = "添加设备";
            this.btnAddDevices.UseVisualStyleBackColor = true;
            this.btnAddDevices.Click += new System.EventHandler(this.btnAddDevices_Click);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label53.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label53.Location = new System.Drawing.Point(12, 28);
            this.label53.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(113, 25);
            this.label53.TabIndex = 97;
            this.label53.Text = "选择IP：";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("宋体", 15F);
            this.label42.Location = new System.Drawing.Point(613, 28);
            this.label42.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(162, 25);
            this.label42.TabIndex = 9;
            this.label42.Text = "读写器端口：";
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblID.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblID.Location = new System.Drawing.Point(12, 82);
            this.lblID.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(163, 25);
            this.lblID.TabIndex = 92;
            this.lblID.Text = "设备ID范围：";
            // 
            // dataGridView_details
            // 
            this.dataGridView_details.AllowUserToAddRows = false;
            this.dataGridView_details.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView_details.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.RaisedHorizontal;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.PowderBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_details.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_details.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_details.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_details.Location = new System.Drawing.Point(11, 280);
            this.dataGridView_details.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridView_details.Name = "dataGridView_details";
            this.dataGridView_details.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_details.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView_details.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGridView_details.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView_details.RowTemplate.Height = 23;
            this.dataGridView_details.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_details.Size = new System.Drawing.Size(1155, 472);
            this.dataGridView_details.TabIndex = 90;
            this.dataGridView_details.SelectionChanged += new System.EventHandler(this.dataGridView_details_SelectionChanged);
            this.dataGridView_details.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView_details_MouseDoubleClick);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(22, 20);
            this.label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(67, 15);
            this.label18.TabIndex = 20;
            this.label18.Text = "连接模式";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(832, 22);
            this.label43.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(82, 15);
            this.label43.TabIndex = 10;
            this.label43.Text = "本机地址：";
            // 
            // txtHostIP
            // 
            this.txtHostIP.Location = new System.Drawing.Point(970, 17);
            this.txtHostIP.Margin = new System.Windows.Forms.Padding(4);
            this.txtHostIP.Name = "txtHostIP";
            this.txtHostIP.Size = new System.Drawing.Size(176, 25);
            this.txtHostIP.TabIndex = 6;
            // 
            // btnDisConnectReader
            // 
            this.btnDisConnectReader.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDisConnectReader.Location = new System.Drawing.Point(779, 767);
            this.btnDisConnectReader.Margin = new System.Windows.Forms.Padding(4);
            this.btnDisConnectReader.Name = "btnDisConnectReader";
            this.btnDisConnectReader.Size = new System.Drawing.Size(387, 44);
            this.btnDisConnectReader.TabIndex = 3;
            this.btnDisConnectReader.Text = "断开所有设备";
            this.btnDisConnectReader.UseVisualStyleBackColor = true;
            this.btnDisConnectReader.Click += new System.EventHandler(this.button27_Click);
            // 
            // btnConnectReader
            // 
            this.btnConnectReader.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConnectReader.Location = new System.Drawing.Point(11, 767);
            this.btnConnectReader.Margin = new System.Windows.Forms.Padding(4);
            this.btnConnectReader.Name = "btnConnectReader";
            this.btnConnectReader.Size = new System.Drawing.Size(387, 44);
            this.btnConnectReader.TabIndex = 2;
            this.btnConnectReader.Text = "连接所有设备";
            this.btnConnectReader.UseVisualStyleBackColor = true;
            this.btnConnectReader.Click += new System.EventHandler(this.button26_Click);
            // 
            // rdbTCP_IP_ToCan
            // 
            this.rdbTCP_IP_ToCan.AutoSize = true;
            this.rdbTCP_IP_ToCan.Checked = true;
            this.rdbTCP_IP_ToCan.Location = new System.Drawing.Point(191, 18);
            this.rdbTCP_IP_ToCan.Margin = new System.Windows.Forms.Padding(4);
            this.rdbTCP_IP_ToCan.Name = "rdbTCP_IP_ToCan";
            this.rdbTCP_IP_ToCan.Size = new System.Drawing.Size(168, 19);
            this.rdbTCP_IP_ToCan.TabIndex = 0;
            this.rdbTCP_IP_ToCan.TabStop = true;
            this.rdbTCP_IP_ToCan.Text = "TCP/IP 网口转CAN口";
            this.rdbTCP_IP_ToCan.UseVisualStyleBackColor = true;
            this.rdbTCP_IP_ToCan.CheckedChanged += new System.EventHandler(this.radioButton42_CheckedChanged);
            // 
            // TCPConnectDevicesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1183, 884);
            this.Controls.Add(this.tabControl1);
            this.Name = "TCPConnectDevicesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "R101_UHF_";
            this.Activated += new System.EventHandler(this.TCPConnectDevicesForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TCPConnectDevicesForm_FormClosing);
            this.Load += new System.EventHandler(this.TCPConnectDevicesForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.groupBox23.ResumeLayout(false);
            this.groupBox23.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_details)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.RadioButton rdbTCP_IP_ToCan;
        private System.Windows.Forms.Button btnDisConnectReader;
        private System.Windows.Forms.Button btnConnectReader;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox txtHostIP;
        private System.Windows.Forms.TextBox txtReaderPort;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.DataGridView dataGridView_details;
        private System.Windows.Forms.TextBox txtStartNum;
        private System.Windows.Forms.Label lblIDSplit;
        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.TextBox txtEndNum;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.ComboBox cmbSearchIP;
        private System.Windows.Forms.Button btnAddDevices;
        private System.Windows.Forms.Button btnRefreshIP;
        private System.Windows.Forms.GroupBox groupBox23;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblCurrentDevice;
        private System.Windows.Forms.Button btnClearDevices;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.RadioButton rdbTCP_IP;
    }
}
