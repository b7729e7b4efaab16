namespace R101_UHFDemo
{
    partial class TCPConnectDevicesDetailForm
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBox_ANT1 = new System.Windows.Forms.CheckBox();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.txtTag_Data = new System.Windows.Forms.TextBox();
            this.txtLength_Tag_Data = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAddress_Tag_Data = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnList_Tag_ID = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.comboBox_SelectTag = new System.Windows.Forms.ComboBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.txtKiller_PassWord = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnKillTag = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtWrittenData = new System.Windows.Forms.TextBox();
            this.txtAccessPassword = new System.Windows.Forms.TextBox();
            this.txtLengthTagData = new System.Windows.Forms.TextBox();
            this.txtAddress_TagData = new System.Windows.Forms.TextBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.btnWriteData = new System.Windows.Forms.Button();
            this.btnReadData = new System.Windows.Forms.Button();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.comboBox_selectTag_protect = new System.Windows.Forms.ComboBox();
            this.rdbTID_protect = new System.Windows.Forms.RadioButton();
            this.rdbEpc_protect = new System.Windows.Forms.RadioButton();
            this.rdbPassword_protect = new System.Windows.Forms.RadioButton();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.rdbUser_protect = new System.Windows.Forms.RadioButton();
            this.btnSetProtect = new System.Windows.Forms.Button();
            this.txtAccess_PassWord = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.rdbNever_writeable = new System.Windows.Forms.RadioButton();
            this.rdbWriteable_securedState = new System.Windows.Forms.RadioButton();
            this.rdbPermanently_writeable = new System.Windows.Forms.RadioButton();
            this.rdbWriteable_anyState = new System.Windows.Forms.RadioButton();
            this.groupBox46 = new System.Windows.Forms.GroupBox();
            this.groupBox44 = new System.Windows.Forms.GroupBox();
            this.groupBox45 = new System.Windows.Forms.GroupBox();
            this.groupBox43 = new System.Windows.Forms.GroupBox();
            this.groupBox42 = new System.Windows.Forms.GroupBox();
            this.groupBox40 = new System.Windows.Forms.GroupBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.txtSoftVer = new System.Windows.Forms.TextBox();
            this.txtHardVer = new System.Windows.Forms.TextBox();
            this.radioButton_workMode_cmd = new System.Windows.Forms.RadioButton();
            this.radioButton_AutoMode_trriger = new System.Windows.Forms.RadioButton();
            this.radioButton_workMode_auto = new System.Windows.Forms.RadioButton();
            this.comboBoxBaudRate = new System.Windows.Forms.ComboBox();
            this.txtIpinfo_address = new System.Windows.Forms.TextBox();
            this.txtPower = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.checkBox_Ant = new System.Windows.Forms.CheckBox();
            this.checkBox_Enablebuzzer = new System.Windows.Forms.CheckBox();
            this.txtNumofCard = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.groupBox52 = new System.Windows.Forms.GroupBox();
            this.radioButton_OutMode_simple = new System.Windows.Forms.RadioButton();
            this.radioButton_OutMode_standard = new System.Windows.Forms.RadioButton();
            this.groupBox49 = new System.Windows.Forms.GroupBox();
            this.textBox33 = new System.Windows.Forms.TextBox();
            this.textBox30 = new System.Windows.Forms.TextBox();
            this.textBox31 = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.groupBox48 = new System.Windows.Forms.GroupBox();
            this.radioButton_OutInterface_TCP_IP = new System.Windows.Forms.RadioButton();
            this.radioButton_OutInterface_RS232 = new System.Windows.Forms.RadioButton();
            this.radioButton_OutInterface_RS485 = new System.Windows.Forms.RadioButton();
            this.radioButton33 = new System.Windows.Forms.RadioButton();
            this.radioButton_OutInterface_CAN = new System.Windows.Forms.RadioButton();
            this.btnSettingstParameter = new System.Windows.Forms.Button();
            this.checkBox18 = new System.Windows.Forms.CheckBox();
            this.button25 = new System.Windows.Forms.Button();
            this.txtReader_address = new System.Windows.Forms.TextBox();
            this.checkBox_RS485_NetWork = new System.Windows.Forms.CheckBox();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.label40 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.txtReaderType = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.textBox44 = new System.Windows.Forms.TextBox();
            this.textBox43 = new System.Windows.Forms.TextBox();
            this.txtIpinfo_gateway = new System.Windows.Forms.TextBox();
            this.txtIpinfo_mask = new System.Windows.Forms.TextBox();
            this.txtIpinfo_port = new System.Windows.Forms.TextBox();
            this.comboBox18 = new System.Windows.Forms.ComboBox();
            this.label38 = new System.Windows.Forms.Label();
            this.checkBox21 = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button28 = new System.Windows.Forms.Button();
            this.textBox45 = new System.Windows.Forms.TextBox();
            this.button29 = new System.Windows.Forms.Button();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.radioButton_AutoMode_continue = new System.Windows.Forms.RadioButton();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.radioButton24 = new System.Windows.Forms.RadioButton();
            this.radioButton25 = new System.Windows.Forms.RadioButton();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.radioButton26 = new System.Windows.Forms.RadioButton();
            this.radioButton27 = new System.Windows.Forms.RadioButton();
            this.radioButton28 = new System.Windows.Forms.RadioButton();
            this.radioButton44 = new System.Windows.Forms.RadioButton();
            this.radioButton45 = new System.Windows.Forms.RadioButton();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.txtLenofList = new System.Windows.Forms.TextBox();
            this.txtPersistenceTime = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.radioButton_TagType = new System.Windows.Forms.RadioButton();
            this.checkBox_Report_Output = new System.Windows.Forms.CheckBox();
            this.radioButton48 = new System.Windows.Forms.RadioButton();
            this.radioButton47 = new System.Windows.Forms.RadioButton();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.button10 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.txtIpinfo_mac = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.btnInventory = new System.Windows.Forms.Button();
            this.btnInventoryContinue = new System.Windows.Forms.Button();
            this.btnInventoryStop = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.comboBoxRegion = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.btnClearReadWrite = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblDetailsMessage = new System.Windows.Forms.Label();
            this.btnGetParameter = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rdbQStatus1 = new System.Windows.Forms.RadioButton();
            this.rdbQStatus0 = new System.Windows.Forms.RadioButton();
            this.txtSession = new System.Windows.Forms.TextBox();
            this.txtInitQ = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.btnSetInvParam = new System.Windows.Forms.Button();
            this.btnGetInvParam = new System.Windows.Forms.Button();
            this.combReadDuration = new System.Windows.Forms.ComboBox();
            this.combReadTimes = new System.Windows.Forms.ComboBox();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.label36 = new System.Windows.Forms.Label();
            this.comGPIO = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.combGPIO_direction = new System.Windows.Forms.ComboBox();
            this.combGPIO_level = new System.Windows.Forms.ComboBox();
            this.label52 = new System.Windows.Forms.Label();
            this.btnSetGPIO = new System.Windows.Forms.Button();
            this.btnGetGPIO = new System.Windows.Forms.Button();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.groupBoxCAN = new System.Windows.Forms.GroupBox();
            this.btnSetCanID = new System.Windows.Forms.Button();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.txtCAN_ID = new System.Windows.Forms.TextBox();
            this.comboBoxCAN_BaudRate = new System.Windows.Forms.ComboBox();
            this.btngetCanID = new System.Windows.Forms.Button();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.txtFrequency = new System.Windows.Forms.TextBox();
            this.btnFrequency = new System.Windows.Forms.Button();
            this.label56 = new System.Windows.Forms.Label();
            this.tabPageAuto = new System.Windows.Forms.TabPage();
            this.btnAutoStart = new System.Windows.Forms.Button();
            this.listViewAutoOutput = new System.Windows.Forms.ListView();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.ckbReadOnly = new System.Windows.Forms.CheckBox();
            this.btnStopAuto = new System.Windows.Forms.Button();
            this.radioButton10 = new System.Windows.Forms.RadioButton();
            this.radioButton9 = new System.Windows.Forms.RadioButton();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.radioButton_UDP = new System.Windows.Forms.RadioButton();
            this.radioButton_TCP = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox46.SuspendLayout();
            this.groupBox44.SuspendLayout();
            this.groupBox45.SuspendLayout();
            this.groupBox43.SuspendLayout();
            this.groupBox42.SuspendLayout();
            this.groupBox40.SuspendLayout();
            this.groupBox52.SuspendLayout();
            this.groupBox49.SuspendLayout();
            this.groupBox48.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBoxCAN.SuspendLayout();
            this.groupBox22.SuspendLayout();
            this.tabPageAuto.SuspendLayout();
            this.groupBox23.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox24.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPageAuto);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(1183, 884);
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox40);
            this.tabPage1.Controls.Add(this.groupBox42);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox14);
            this.tabPage1.Controls.Add(this.groupBoxCAN);
            this.tabPage1.Controls.Add(this.groupBox22);
            this.tabPage1.Controls.Add(this.groupBox44);
            this.tabPage1.Controls.Add(this.groupBox21);
            this.tabPage1.Controls.Add(this.groupBox15);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.btnGetParameter);
            this.tabPage1.Controls.Add(this.btnSettingstParameter);
            this.tabPage1.Controls.Add(this.button29);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(1175, 855);
            this.tabPage1.Text = "参数设置";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.groupBox6);
            this.tabPage2.Controls.Add(this.groupBox4);
            this.tabPage2.Controls.Add(this.groupBox5);
            this.tabPage2.Controls.Add(this.groupBox12);
            this.tabPage2.Controls.Add(this.groupBox8);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(1175, 855);
            this.tabPage2.Text = "标签操作";
            // 
            // tabPageAuto
            // 
            this.tabPageAuto.Controls.Add(this.panel1);
            this.tabPageAuto.Controls.Add(this.listViewAutoOutput);
            this.tabPageAuto.Location = new System.Drawing.Point(4, 25);
            this.tabPageAuto.Name = "tabPageAuto";
            this.tabPageAuto.Size = new System.Drawing.Size(1175, 855);
            this.tabPageAuto.Text = "自动输出";
            // 
            // groupBox40
            // 
            this.groupBox40.Controls.Add(this.label25);
            this.groupBox40.Controls.Add(this.txtHardVer);
            this.groupBox40.Controls.Add(this.label26);
            this.groupBox40.Controls.Add(this.txtSoftVer);
            this.groupBox40.Controls.Add(this.label46);
            this.groupBox40.Controls.Add(this.txtReaderType);
            this.groupBox40.Location = new System.Drawing.Point(10, 5);
            this.groupBox40.Name = "groupBox40";
            this.groupBox40.Size = new System.Drawing.Size(1150, 55);
            this.groupBox40.Text = "版本信息";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(15, 25);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(80, 20);
            this.label25.Text = "硬件版本：";
            // 
            // txtHardVer
            // 
            this.txtHardVer.Location = new System.Drawing.Point(95, 20);
            this.txtHardVer.Name = "txtHardVer";
            this.txtHardVer.Size = new System.Drawing.Size(150, 25);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(270, 25);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(80, 20);
            this.label26.Text = "软件版本：";
            // 
            // txtSoftVer
            // 
            this.txtSoftVer.Location = new System.Drawing.Point(350, 20);
            this.txtSoftVer.Name = "txtSoftVer";
            this.txtSoftVer.Size = new System.Drawing.Size(150, 25);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(525, 25);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(95, 20);
            this.label46.Text = "读写器类型：";
            // 
            // txtReaderType
            // 
            this.txtReaderType.Location = new System.Drawing.Point(620, 20);
            this.txtReaderType.Name = "txtReaderType";
            this.txtReaderType.Size = new System.Drawing.Size(150, 25);
            // 
            // groupBox42
            // 
            this.groupBox42.Controls.Add(this.label27);
            this.groupBox42.Controls.Add(this.comboBoxBaudRate);
            this.groupBox42.Controls.Add(this.label30);
            this.groupBox42.Controls.Add(this.txtPower);
            this.groupBox42.Controls.Add(this.label31);
            this.groupBox42.Controls.Add(this.txtReader_address);
            this.groupBox42.Controls.Add(this.groupBox43);
            this.groupBox42.Controls.Add(this.groupBox45);
            this.groupBox42.Controls.Add(this.label19);
            this.groupBox42.Controls.Add(this.comboBoxRegion);
            this.groupBox42.Controls.Add(this.label39);
            this.groupBox42.Controls.Add(this.txtNumofCard);
            this.groupBox42.Controls.Add(this.label20);
            this.groupBox42.Controls.Add(this.combReadDuration);
            this.groupBox42.Controls.Add(this.label21);
            this.groupBox42.Controls.Add(this.combReadTimes);
            this.groupBox42.Controls.Add(this.checkBox_Enablebuzzer);
            this.groupBox42.Controls.Add(this.checkBox_RS485_NetWork);
            this.groupBox42.Controls.Add(this.label32);
            this.groupBox42.Controls.Add(this.txtIpinfo_address);
            this.groupBox42.Controls.Add(this.label49);
            this.groupBox42.Controls.Add(this.txtIpinfo_port);
            this.groupBox42.Controls.Add(this.label47);
            this.groupBox42.Controls.Add(this.txtIpinfo_mask);
            this.groupBox42.Controls.Add(this.label48);
            this.groupBox42.Controls.Add(this.txtIpinfo_gateway);
            this.groupBox42.Controls.Add(this.label16);
            this.groupBox42.Controls.Add(this.txtIpinfo_mac);
            this.groupBox42.Location = new System.Drawing.Point(10, 65);
            this.groupBox42.Name = "groupBox42";
            this.groupBox42.Size = new System.Drawing.Size(560, 330);
            this.groupBox42.Text = "基本参数";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(10, 28);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(80, 20);
            this.label27.Text = "波特率：";
            // 
            // comboBoxBaudRate
            // 
            this.comboBoxBaudRate.Location = new System.Drawing.Point(95, 25);
            this.comboBoxBaudRate.Name = "comboBoxBaudRate";
            this.comboBoxBaudRate.Size = new System.Drawing.Size(110, 23);
            this.comboBoxBaudRate.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(220, 28);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(80, 20);
            this.label30.Text = "发射功率：";
            // 
            // txtPower
            // 
            this.txtPower.Location = new System.Drawing.Point(300, 25);
            this.txtPower.Name = "txtPower";
            this.txtPower.Size = new System.Drawing.Size(60, 25);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(375, 28);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(95, 20);
            this.label31.Text = "读写器地址：";
            // 
            // txtReader_address
            // 
            this.txtReader_address.Location = new System.Drawing.Point(470, 25);
            this.txtReader_address.Name = "txtReader_address";
            this.txtReader_address.Size = new System.Drawing.Size(60, 25);
            // 
            // groupBox43
            // 
            this.groupBox43.Controls.Add(this.radioButton_workMode_auto);
            this.groupBox43.Controls.Add(this.radioButton_workMode_cmd);
            this.groupBox43.Location = new System.Drawing.Point(10, 55);
            this.groupBox43.Name = "groupBox43";
            this.groupBox43.Size = new System.Drawing.Size(260, 50);
            this.groupBox43.Text = "工作模式";
            // 
            // radioButton_workMode_auto
            // 
            this.radioButton_workMode_auto.AutoSize = true;
            this.radioButton_workMode_auto.Location = new System.Drawing.Point(10, 20);
            this.radioButton_workMode_auto.Name = "radioButton_workMode_auto";
            this.radioButton_workMode_auto.Size = new System.Drawing.Size(100, 20);
            this.radioButton_workMode_auto.Text = "自动模式";
            this.radioButton_workMode_auto.CheckedChanged += new System.EventHandler(this.radioButton_workMode_auto_CheckedChanged);
            // 
            // radioButton_workMode_cmd
            // 
            this.radioButton_workMode_cmd.AutoSize = true;
            this.radioButton_workMode_cmd.Location = new System.Drawing.Point(130, 20);
            this.radioButton_workMode_cmd.Name = "radioButton_workMode_cmd";
            this.radioButton_workMode_cmd.Size = new System.Drawing.Size(100, 20);
            this.radioButton_workMode_cmd.Text = "命令模式";
            this.radioButton_workMode_cmd.CheckedChanged += new System.EventHandler(this.radioButton_workMode_cmd_CheckedChanged);
            // 
            // groupBox45
            // 
            this.groupBox45.Controls.Add(this.radioButton_TagType);
            this.groupBox45.Controls.Add(this.radioButton4);
            this.groupBox45.Location = new System.Drawing.Point(280, 55);
            this.groupBox45.Name = "groupBox45";
            this.groupBox45.Size = new System.Drawing.Size(270, 50);
            this.groupBox45.Text = "标签类型";
            // 
            // radioButton_TagType
            // 
            this.radioButton_TagType.AutoSize = true;
            this.radioButton_TagType.Location = new System.Drawing.Point(10, 20);
            this.radioButton_TagType.Name = "radioButton_TagType";
            this.radioButton_TagType.Size = new System.Drawing.Size(110, 20);
            this.radioButton_TagType.Text = "EPC C1G2";
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(130, 20);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(120, 20);
            this.radioButton4.Text = "ISO18000-6B";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(10, 118);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(80, 20);
            this.label19.Text = "频率区域：";
            // 
            // comboBoxRegion
            // 
            this.comboBoxRegion.Location = new System.Drawing.Point(95, 115);
            this.comboBoxRegion.Name = "comboBoxRegion";
            this.comboBoxRegion.Size = new System.Drawing.Size(200, 23);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(310, 118);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(80, 20);
            this.label39.Text = "读卡数量：";
            // 
            // txtNumofCard
            // 
            this.txtNumofCard.Location = new System.Drawing.Point(395, 115);
            this.txtNumofCard.Name = "txtNumofCard";
            this.txtNumofCard.Size = new System.Drawing.Size(60, 25);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(10, 153);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(110, 20);
            this.label20.Text = "读卡持续时间：";
            // 
            // combReadDuration
            // 
            this.combReadDuration.Location = new System.Drawing.Point(120, 150);
            this.combReadDuration.Name = "combReadDuration";
            this.combReadDuration.Size = new System.Drawing.Size(80, 23);
            this.combReadDuration.Items.AddRange(new object[] {
            "10",
            "20",
            "30",
            "40",
            "50",
            "60",
            "70",
            "80",
            "90",
            "100"});
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(215, 153);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(80, 20);
            this.label21.Text = "间隔时间：";
            // 
            // combReadTimes
            // 
            this.combReadTimes.Location = new System.Drawing.Point(295, 150);
            this.combReadTimes.Name = "combReadTimes";
            this.combReadTimes.Size = new System.Drawing.Size(80, 23);
            this.combReadTimes.Items.AddRange(new object[] {
            "10",
            "20",
            "30",
            "40",
            "50"});
            // 
            // checkBox_Enablebuzzer
            // 
            this.checkBox_Enablebuzzer.AutoSize = true;
            this.checkBox_Enablebuzzer.Location = new System.Drawing.Point(10, 185);
            this.checkBox_Enablebuzzer.Name = "checkBox_Enablebuzzer";
            this.checkBox_Enablebuzzer.Size = new System.Drawing.Size(100, 20);
            this.checkBox_Enablebuzzer.Text = "蜂鸣器";
            // 
            // checkBox_RS485_NetWork
            // 
            this.checkBox_RS485_NetWork.AutoSize = true;
            this.checkBox_RS485_NetWork.Location = new System.Drawing.Point(130, 185);
            this.checkBox_RS485_NetWork.Name = "checkBox_RS485_NetWork";
            this.checkBox_RS485_NetWork.Size = new System.Drawing.Size(120, 20);
            this.checkBox_RS485_NetWork.Text = "RS485网络";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(10, 220);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(80, 20);
            this.label32.Text = "IP地址：";
            // 
            // txtIpinfo_address
            // 
            this.txtIpinfo_address.Location = new System.Drawing.Point(95, 217);
            this.txtIpinfo_address.Name = "txtIpinfo_address";
            this.txtIpinfo_address.Size = new System.Drawing.Size(150, 25);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(280, 220);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(60, 20);
            this.label49.Text = "端口：";
            // 
            // txtIpinfo_port
            // 
            this.txtIpinfo_port.Location = new System.Drawing.Point(345, 217);
            this.txtIpinfo_port.Name = "txtIpinfo_port";
            this.txtIpinfo_port.Size = new System.Drawing.Size(80, 25);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(10, 255);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(80, 20);
            this.label47.Text = "子网掩码：";
            // 
            // txtIpinfo_mask
            // 
            this.txtIpinfo_mask.Location = new System.Drawing.Point(95, 252);
            this.txtIpinfo_mask.Name = "txtIpinfo_mask";
            this.txtIpinfo_mask.Size = new System.Drawing.Size(150, 25);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(280, 255);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(60, 20);
            this.label48.Text = "网关：";
            // 
            // txtIpinfo_gateway
            // 
            this.txtIpinfo_gateway.Location = new System.Drawing.Point(345, 252);
            this.txtIpinfo_gateway.Name = "txtIpinfo_gateway";
            this.txtIpinfo_gateway.Size = new System.Drawing.Size(150, 25);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 290);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(80, 20);
            this.label16.Text = "MAC：";
            // 
            // txtIpinfo_mac
            // 
            this.txtIpinfo_mac.Location = new System.Drawing.Point(95, 287);
            this.txtIpinfo_mac.Name = "txtIpinfo_mac";
            this.txtIpinfo_mac.Size = new System.Drawing.Size(150, 25);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rdbQStatus0);
            this.groupBox3.Controls.Add(this.rdbQStatus1);
            this.groupBox3.Controls.Add(this.label29);
            this.groupBox3.Controls.Add(this.txtInitQ);
            this.groupBox3.Controls.Add(this.label35);
            this.groupBox3.Controls.Add(this.txtSession);
            this.groupBox3.Controls.Add(this.btnGetInvParam);
            this.groupBox3.Controls.Add(this.btnSetInvParam);
            this.groupBox3.Location = new System.Drawing.Point(10, 400);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(560, 90);
            this.groupBox3.Text = "多标签盘存参数";
            // 
            // rdbQStatus0
            // 
            this.rdbQStatus0.AutoSize = true;
            this.rdbQStatus0.Location = new System.Drawing.Point(10, 25);
            this.rdbQStatus0.Name = "rdbQStatus0";
            this.rdbQStatus0.Size = new System.Drawing.Size(120, 20);
            this.rdbQStatus0.Text = "固定Q值";
            this.rdbQStatus0.CheckedChanged += new System.EventHandler(this.rdbQStatus0_CheckedChanged);
            // 
            // rdbQStatus1
            // 
            this.rdbQStatus1.AutoSize = true;
            this.rdbQStatus1.Location = new System.Drawing.Point(140, 25);
            this.rdbQStatus1.Name = "rdbQStatus1";
            this.rdbQStatus1.Size = new System.Drawing.Size(120, 20);
            this.rdbQStatus1.Text = "动态Q值";
            this.rdbQStatus1.CheckedChanged += new System.EventHandler(this.rdbQStatus1_CheckedChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(10, 58);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(50, 20);
            this.label29.Text = "Q值：";
            // 
            // txtInitQ
            // 
            this.txtInitQ.Location = new System.Drawing.Point(60, 55);
            this.txtInitQ.Name = "txtInitQ";
            this.txtInitQ.Size = new System.Drawing.Size(60, 25);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(140, 58);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(80, 20);
            this.label35.Text = "Session：";
            // 
            // txtSession
            // 
            this.txtSession.Location = new System.Drawing.Point(220, 55);
            this.txtSession.Name = "txtSession";
            this.txtSession.Size = new System.Drawing.Size(60, 25);
            // 
            // btnGetInvParam
            // 
            this.btnGetInvParam.Location = new System.Drawing.Point(330, 20);
            this.btnGetInvParam.Name = "btnGetInvParam";
            this.btnGetInvParam.Size = new System.Drawing.Size(100, 30);
            this.btnGetInvParam.Text = "获取";
            this.btnGetInvParam.Click += new System.EventHandler(this.btnGetInvParam_Click);
            // 
            // btnSetInvParam
            // 
            this.btnSetInvParam.Location = new System.Drawing.Point(440, 20);
            this.btnSetInvParam.Name = "btnSetInvParam";
            this.btnSetInvParam.Size = new System.Drawing.Size(100, 30);
            this.btnSetInvParam.Text = "设置";
            this.btnSetInvParam.Click += new System.EventHandler(this.btnSetInvParam_Click);
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.label36);
            this.groupBox14.Controls.Add(this.comGPIO);
            this.groupBox14.Controls.Add(this.label37);
            this.groupBox14.Controls.Add(this.combGPIO_direction);
            this.groupBox14.Controls.Add(this.label52);
            this.groupBox14.Controls.Add(this.combGPIO_level);
            this.groupBox14.Controls.Add(this.btnGetGPIO);
            this.groupBox14.Controls.Add(this.btnSetGPIO);
            this.groupBox14.Location = new System.Drawing.Point(10, 495);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(560, 90);
            this.groupBox14.Text = "GPIO";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(10, 28);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(60, 20);
            this.label36.Text = "GPIO：";
            // 
            // comGPIO
            // 
            this.comGPIO.Location = new System.Drawing.Point(70, 25);
            this.comGPIO.Name = "comGPIO";
            this.comGPIO.Size = new System.Drawing.Size(80, 23);
            this.comGPIO.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(165, 28);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(60, 20);
            this.label37.Text = "方向：";
            // 
            // combGPIO_direction
            // 
            this.combGPIO_direction.Location = new System.Drawing.Point(225, 25);
            this.combGPIO_direction.Name = "combGPIO_direction";
            this.combGPIO_direction.Size = new System.Drawing.Size(100, 23);
            this.combGPIO_direction.SelectedIndexChanged += new System.EventHandler(this.combGPIO_direction_SelectedIndexChanged);
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(340, 28);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(60, 20);
            this.label52.Text = "电平：";
            // 
            // combGPIO_level
            // 
            this.combGPIO_level.Location = new System.Drawing.Point(400, 25);
            this.combGPIO_level.Name = "combGPIO_level";
            this.combGPIO_level.Size = new System.Drawing.Size(100, 23);
            // 
            // btnGetGPIO
            // 
            this.btnGetGPIO.Location = new System.Drawing.Point(330, 55);
            this.btnGetGPIO.Name = "btnGetGPIO";
            this.btnGetGPIO.Size = new System.Drawing.Size(100, 30);
            this.btnGetGPIO.Text = "获取";
            this.btnGetGPIO.Click += new System.EventHandler(this.btnGetGPIO_Click);
            // 
            // btnSetGPIO
            // 
            this.btnSetGPIO.Location = new System.Drawing.Point(440, 55);
            this.btnSetGPIO.Name = "btnSetGPIO";
            this.btnSetGPIO.Size = new System.Drawing.Size(100, 30);
            this.btnSetGPIO.Text = "设置";
            this.btnSetGPIO.Click += new System.EventHandler(this.btnSetGPIO_Click);
            // 
            // groupBoxCAN
            // 
            this.groupBoxCAN.Controls.Add(this.label54);
            this.groupBoxCAN.Controls.Add(this.txtCAN_ID);
            this.groupBoxCAN.Controls.Add(this.label55);
            this.groupBoxCAN.Controls.Add(this.comboBoxCAN_BaudRate);
            this.groupBoxCAN.Controls.Add(this.btngetCanID);
            this.groupBoxCAN.Controls.Add(this.btnSetCanID);
            this.groupBoxCAN.Location = new System.Drawing.Point(10, 590);
            this.groupBoxCAN.Name = "groupBoxCAN";
            this.groupBoxCAN.Size = new System.Drawing.Size(560, 90);
            this.groupBoxCAN.Text = "CAN";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(10, 28);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(70, 20);
            this.label54.Text = "CAN ID：";
            // 
            // txtCAN_ID
            // 
            this.txtCAN_ID.Location = new System.Drawing.Point(80, 25);
            this.txtCAN_ID.Name = "txtCAN_ID";
            this.txtCAN_ID.Size = new System.Drawing.Size(80, 25);
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(175, 28);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(95, 20);
            this.label55.Text = "CAN波特率：";
            // 
            // comboBoxCAN_BaudRate
            // 
            this.comboBoxCAN_BaudRate.Location = new System.Drawing.Point(270, 25);
            this.comboBoxCAN_BaudRate.Name = "comboBoxCAN_BaudRate";
            this.comboBoxCAN_BaudRate.Size = new System.Drawing.Size(110, 23);
            this.comboBoxCAN_BaudRate.Items.AddRange(new object[] {
            "20Kbps",
            "125Kbps",
            "250Kbps",
            "500Kbps"});
            // 
            // btngetCanID
            // 
            this.btngetCanID.Location = new System.Drawing.Point(330, 55);
            this.btngetCanID.Name = "btngetCanID";
            this.btngetCanID.Size = new System.Drawing.Size(100, 30);
            this.btngetCanID.Text = "获取";
            this.btngetCanID.Click += new System.EventHandler(this.btngetCanID_Click);
            // 
            // btnSetCanID
            // 
            this.btnSetCanID.Location = new System.Drawing.Point(440, 55);
            this.btnSetCanID.Name = "btnSetCanID";
            this.btnSetCanID.Size = new System.Drawing.Size(100, 30);
            this.btnSetCanID.Text = "设置";
            this.btnSetCanID.Click += new System.EventHandler(this.btnSetCanID_Click);
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.label56);
            this.groupBox22.Controls.Add(this.txtFrequency);
            this.groupBox22.Controls.Add(this.btnFrequency);
            this.groupBox22.Location = new System.Drawing.Point(10, 685);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(560, 60);
            this.groupBox22.Text = "定频";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(10, 28);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(90, 20);
            this.label56.Text = "定频频率：";
            // 
            // txtFrequency
            // 
            this.txtFrequency.Location = new System.Drawing.Point(100, 25);
            this.txtFrequency.Name = "txtFrequency";
            this.txtFrequency.Size = new System.Drawing.Size(120, 25);
            // 
            // btnFrequency
            // 
            this.btnFrequency.Location = new System.Drawing.Point(440, 20);
            this.btnFrequency.Name = "btnFrequency";
            this.btnFrequency.Size = new System.Drawing.Size(100, 30);
            this.btnFrequency.Text = "设置";
            this.btnFrequency.Click += new System.EventHandler(this.btnFrequency_Click);
            // 
            // groupBox44
            // 
            this.groupBox44.Controls.Add(this.groupBox18);
            this.groupBox44.Controls.Add(this.groupBox52);
            this.groupBox44.Controls.Add(this.groupBox48);
            this.groupBox44.Controls.Add(this.groupBox19);
            this.groupBox44.Controls.Add(this.groupBox20);
            this.groupBox44.Controls.Add(this.label50);
            this.groupBox44.Controls.Add(this.textBox43);
            this.groupBox44.Controls.Add(this.label51);
            this.groupBox44.Controls.Add(this.textBox44);
            this.groupBox44.Controls.Add(this.checkBox_Ant);
            this.groupBox44.Controls.Add(this.label10);
            this.groupBox44.Controls.Add(this.textBox12);
            this.groupBox44.Controls.Add(this.label12);
            this.groupBox44.Controls.Add(this.txtLenofList);
            this.groupBox44.Controls.Add(this.label11);
            this.groupBox44.Controls.Add(this.txtPersistenceTime);
            this.groupBox44.Controls.Add(this.checkBox_Report_Output);
            this.groupBox44.Controls.Add(this.checkBox1);
            this.groupBox44.Controls.Add(this.label17);
            this.groupBox44.Controls.Add(this.textBox1);
            this.groupBox44.Controls.Add(this.checkBox6);
            this.groupBox44.Controls.Add(this.checkBox21);
            this.groupBox44.Controls.Add(this.groupBox46);
            this.groupBox44.Controls.Add(this.groupBox49);
            this.groupBox44.Controls.Add(this.groupBox24);
            this.groupBox44.Location = new System.Drawing.Point(580, 65);
            this.groupBox44.Name = "groupBox44";
            this.groupBox44.Size = new System.Drawing.Size(580, 560);
            this.groupBox44.Text = "自动参数";
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.radioButton_AutoMode_continue);
            this.groupBox18.Controls.Add(this.radioButton_AutoMode_trriger);
            this.groupBox18.Location = new System.Drawing.Point(10, 20);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(270, 45);
            this.groupBox18.Text = "自动模式";
            // 
            // radioButton_AutoMode_continue
            // 
            this.radioButton_AutoMode_continue.AutoSize = true;
            this.radioButton_AutoMode_continue.Location = new System.Drawing.Point(10, 18);
            this.radioButton_AutoMode_continue.Name = "radioButton_AutoMode_continue";
            this.radioButton_AutoMode_continue.Size = new System.Drawing.Size(100, 20);
            this.radioButton_AutoMode_continue.Text = "连续";
            // 
            // radioButton_AutoMode_trriger
            // 
            this.radioButton_AutoMode_trriger.AutoSize = true;
            this.radioButton_AutoMode_trriger.Location = new System.Drawing.Point(130, 18);
            this.radioButton_AutoMode_trriger.Name = "radioButton_AutoMode_trriger";
            this.radioButton_AutoMode_trriger.Size = new System.Drawing.Size(100, 20);
            this.radioButton_AutoMode_trriger.Text = "触发";
            // 
            // groupBox52
            // 
            this.groupBox52.Controls.Add(this.radioButton_OutMode_simple);
            this.groupBox52.Controls.Add(this.radioButton_OutMode_standard);
            this.groupBox52.Location = new System.Drawing.Point(290, 20);
            this.groupBox52.Name = "groupBox52";
            this.groupBox52.Size = new System.Drawing.Size(280, 45);
            this.groupBox52.Text = "输出方式";
            // 
            // radioButton_OutMode_simple
            // 
            this.radioButton_OutMode_simple.AutoSize = true;
            this.radioButton_OutMode_simple.Location = new System.Drawing.Point(10, 18);
            this.radioButton_OutMode_simple.Name = "radioButton_OutMode_simple";
            this.radioButton_OutMode_simple.Size = new System.Drawing.Size(100, 20);
            this.radioButton_OutMode_simple.Text = "简单";
            // 
            // radioButton_OutMode_standard
            // 
            this.radioButton_OutMode_standard.AutoSize = true;
            this.radioButton_OutMode_standard.Location = new System.Drawing.Point(130, 18);
            this.radioButton_OutMode_standard.Name = "radioButton_OutMode_standard";
            this.radioButton_OutMode_standard.Size = new System.Drawing.Size(100, 20);
            this.radioButton_OutMode_standard.Text = "标准";
            // 
            // groupBox48
            // 
            this.groupBox48.Controls.Add(this.radioButton_OutInterface_RS232);
            this.groupBox48.Controls.Add(this.radioButton_OutInterface_RS485);
            this.groupBox48.Controls.Add(this.radioButton_OutInterface_TCP_IP);
            this.groupBox48.Controls.Add(this.radioButton_OutInterface_CAN);
            this.groupBox48.Controls.Add(this.radioButton33);
            this.groupBox48.Location = new System.Drawing.Point(10, 70);
            this.groupBox48.Name = "groupBox48";
            this.groupBox48.Size = new System.Drawing.Size(560, 45);
            this.groupBox48.Text = "输出端口";
            // 
            // radioButton_OutInterface_RS232
            // 
            this.radioButton_OutInterface_RS232.AutoSize = true;
            this.radioButton_OutInterface_RS232.Location = new System.Drawing.Point(10, 18);
            this.radioButton_OutInterface_RS232.Name = "radioButton_OutInterface_RS232";
            this.radioButton_OutInterface_RS232.Size = new System.Drawing.Size(90, 20);
            this.radioButton_OutInterface_RS232.Text = "RS232";
            this.radioButton_OutInterface_RS232.CheckedChanged += new System.EventHandler(this.radioButton_OutInterface_RS232_CheckedChanged);
            // 
            // radioButton_OutInterface_RS485
            // 
            this.radioButton_OutInterface_RS485.AutoSize = true;
            this.radioButton_OutInterface_RS485.Location = new System.Drawing.Point(110, 18);
            this.radioButton_OutInterface_RS485.Name = "radioButton_OutInterface_RS485";
            this.radioButton_OutInterface_RS485.Size = new System.Drawing.Size(90, 20);
            this.radioButton_OutInterface_RS485.Text = "RS485";
            this.radioButton_OutInterface_RS485.CheckedChanged += new System.EventHandler(this.radioButton_OutInterface_RS485_CheckedChanged);
            // 
            // radioButton_OutInterface_TCP_IP
            // 
            this.radioButton_OutInterface_TCP_IP.AutoSize = true;
            this.radioButton_OutInterface_TCP_IP.Location = new System.Drawing.Point(210, 18);
            this.radioButton_OutInterface_TCP_IP.Name = "radioButton_OutInterface_TCP_IP";
            this.radioButton_OutInterface_TCP_IP.Size = new System.Drawing.Size(90, 20);
            this.radioButton_OutInterface_TCP_IP.Text = "TCP/IP";
            this.radioButton_OutInterface_TCP_IP.CheckedChanged += new System.EventHandler(this.radioButton_OutInterface_TCP_IP_CheckedChanged);
            // 
            // radioButton_OutInterface_CAN
            // 
            this.radioButton_OutInterface_CAN.AutoSize = true;
            this.radioButton_OutInterface_CAN.Location = new System.Drawing.Point(310, 18);
            this.radioButton_OutInterface_CAN.Name = "radioButton_OutInterface_CAN";
            this.radioButton_OutInterface_CAN.Size = new System.Drawing.Size(90, 20);
            this.radioButton_OutInterface_CAN.Text = "CAN";
            this.radioButton_OutInterface_CAN.CheckedChanged += new System.EventHandler(this.radioButton_OutInterface_CAN_CheckedChanged);
            // 
            // radioButton33
            // 
            this.radioButton33.AutoSize = true;
            this.radioButton33.Location = new System.Drawing.Point(410, 18);
            this.radioButton33.Name = "radioButton33";
            this.radioButton33.Size = new System.Drawing.Size(90, 20);
            this.radioButton33.Text = "韦根";
            this.radioButton33.CheckedChanged += new System.EventHandler(this.radioButton33_CheckedChanged);
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.radioButton24);
            this.groupBox19.Controls.Add(this.radioButton25);
            this.groupBox19.Controls.Add(this.radioButton9);
            this.groupBox19.Controls.Add(this.radioButton10);
            this.groupBox19.Location = new System.Drawing.Point(10, 120);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(560, 45);
            this.groupBox19.Text = "触发方式";
            // 
            // radioButton24
            // 
            this.radioButton24.AutoSize = true;
            this.radioButton24.Location = new System.Drawing.Point(10, 18);
            this.radioButton24.Name = "radioButton24";
            this.radioButton24.Size = new System.Drawing.Size(100, 20);
            this.radioButton24.Text = "低电平";
            // 
            // radioButton25
            // 
            this.radioButton25.AutoSize = true;
            this.radioButton25.Location = new System.Drawing.Point(130, 18);
            this.radioButton25.Name = "radioButton25";
            this.radioButton25.Size = new System.Drawing.Size(100, 20);
            this.radioButton25.Text = "高电平";
            // 
            // radioButton9
            // 
            this.radioButton9.AutoSize = true;
            this.radioButton9.Location = new System.Drawing.Point(250, 18);
            this.radioButton9.Name = "radioButton9";
            this.radioButton9.Size = new System.Drawing.Size(100, 20);
            this.radioButton9.Text = "上升沿";
            this.radioButton9.CheckedChanged += new System.EventHandler(this.radioButton9_CheckedChanged);
            // 
            // radioButton10
            // 
            this.radioButton10.AutoSize = true;
            this.radioButton10.Location = new System.Drawing.Point(370, 18);
            this.radioButton10.Name = "radioButton10";
            this.radioButton10.Size = new System.Drawing.Size(100, 20);
            this.radioButton10.Text = "下降沿";
            this.radioButton10.CheckedChanged += new System.EventHandler(this.radioButton10_CheckedChanged);
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.radioButton26);
            this.groupBox20.Controls.Add(this.radioButton28);
            this.groupBox20.Controls.Add(this.radioButton27);
            this.groupBox20.Controls.Add(this.radioButton45);
            this.groupBox20.Controls.Add(this.radioButton44);
            this.groupBox20.Location = new System.Drawing.Point(10, 170);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(560, 45);
            this.groupBox20.Text = "上报条件";
            // 
            // radioButton26
            // 
            this.radioButton26.AutoSize = true;
            this.radioButton26.Location = new System.Drawing.Point(10, 18);
            this.radioButton26.Name = "radioButton26";
            this.radioButton26.Size = new System.Drawing.Size(100, 20);
            this.radioButton26.Text = "立即上报";
            // 
            // radioButton28
            // 
            this.radioButton28.AutoSize = true;
            this.radioButton28.Location = new System.Drawing.Point(115, 18);
            this.radioButton28.Name = "radioButton28";
            this.radioButton28.Size = new System.Drawing.Size(100, 20);
            this.radioButton28.Text = "新标签";
            // 
            // radioButton27
            // 
            this.radioButton27.AutoSize = true;
            this.radioButton27.Location = new System.Drawing.Point(220, 18);
            this.radioButton27.Name = "radioButton27";
            this.radioButton27.Size = new System.Drawing.Size(100, 20);
            this.radioButton27.Text = "标签离开";
            // 
            // radioButton45
            // 
            this.radioButton45.AutoSize = true;
            this.radioButton45.Location = new System.Drawing.Point(325, 18);
            this.radioButton45.Name = "radioButton45";
            this.radioButton45.Size = new System.Drawing.Size(100, 20);
            this.radioButton45.Text = "新标签或离开";
            // 
            // radioButton44
            // 
            this.radioButton44.AutoSize = true;
            this.radioButton44.Location = new System.Drawing.Point(440, 18);
            this.radioButton44.Name = "radioButton44";
            this.radioButton44.Size = new System.Drawing.Size(100, 20);
            this.radioButton44.Text = "定时上报";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(10, 228);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(80, 20);
            this.label50.Text = "主机地址：";
            // 
            // textBox43
            // 
            this.textBox43.Location = new System.Drawing.Point(95, 225);
            this.textBox43.Name = "textBox43";
            this.textBox43.Size = new System.Drawing.Size(130, 25);
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(240, 228);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(80, 20);
            this.label51.Text = "主机端口：";
            // 
            // textBox44
            // 
            this.textBox44.Location = new System.Drawing.Point(325, 225);
            this.textBox44.Name = "textBox44";
            this.textBox44.Size = new System.Drawing.Size(70, 25);
            // 
            // checkBox_Ant
            // 
            this.checkBox_Ant.AutoSize = true;
            this.checkBox_Ant.Location = new System.Drawing.Point(410, 227);
            this.checkBox_Ant.Name = "checkBox_Ant";
            this.checkBox_Ant.Size = new System.Drawing.Size(100, 20);
            this.checkBox_Ant.Text = "天线1";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 263);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(80, 20);
            this.label10.Text = "上报间隔：";
            // 
            // textBox12
            // 
            this.textBox12.Location = new System.Drawing.Point(95, 260);
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new System.Drawing.Size(50, 25);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(160, 263);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(80, 20);
            this.label12.Text = "列表长度：";
            // 
            // txtLenofList
            // 
            this.txtLenofList.Location = new System.Drawing.Point(245, 260);
            this.txtLenofList.Name = "txtLenofList";
            this.txtLenofList.Size = new System.Drawing.Size(50, 25);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(310, 263);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 20);
            this.label11.Text = "持续时间：";
            // 
            // txtPersistenceTime
            // 
            this.txtPersistenceTime.Location = new System.Drawing.Point(395, 260);
            this.txtPersistenceTime.Name = "txtPersistenceTime";
            this.txtPersistenceTime.Size = new System.Drawing.Size(50, 25);
            // 
            // checkBox_Report_Output
            // 
            this.checkBox_Report_Output.AutoSize = true;
            this.checkBox_Report_Output.Location = new System.Drawing.Point(455, 262);
            this.checkBox_Report_Output.Name = "checkBox_Report_Output";
            this.checkBox_Report_Output.Size = new System.Drawing.Size(110, 20);
            this.checkBox_Report_Output.Text = "上报输出";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(10, 297);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(80, 20);
            this.checkBox1.Text = "启用";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(95, 298);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(60, 20);
            this.label17.Text = "参数：";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(155, 295);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(50, 25);
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Location = new System.Drawing.Point(230, 297);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(120, 20);
            this.checkBox6.Text = "保存设置";
            // 
            // checkBox21
            // 
            this.checkBox21.AutoSize = true;
            this.checkBox21.Location = new System.Drawing.Point(360, 297);
            this.checkBox21.Name = "checkBox21";
            this.checkBox21.Size = new System.Drawing.Size(120, 20);
            this.checkBox21.Text = "过滤重复";
            // 
            // groupBox46
            // 
            this.groupBox46.Controls.Add(this.radioButton47);
            this.groupBox46.Controls.Add(this.radioButton48);
            this.groupBox46.Location = new System.Drawing.Point(10, 330);
            this.groupBox46.Name = "groupBox46";
            this.groupBox46.Size = new System.Drawing.Size(560, 45);
            this.groupBox46.Text = "触发电平";
            // 
            // radioButton47
            // 
            this.radioButton47.AutoSize = true;
            this.radioButton47.Location = new System.Drawing.Point(10, 18);
            this.radioButton47.Name = "radioButton47";
            this.radioButton47.Size = new System.Drawing.Size(100, 20);
            this.radioButton47.Text = "低电平触发";
            // 
            // radioButton48
            // 
            this.radioButton48.AutoSize = true;
            this.radioButton48.Location = new System.Drawing.Point(130, 18);
            this.radioButton48.Name = "radioButton48";
            this.radioButton48.Size = new System.Drawing.Size(100, 20);
            this.radioButton48.Text = "高电平触发";
            // 
            // groupBox49
            // 
            this.groupBox49.Controls.Add(this.label33);
            this.groupBox49.Controls.Add(this.textBox33);
            this.groupBox49.Controls.Add(this.label34);
            this.groupBox49.Controls.Add(this.textBox30);
            this.groupBox49.Controls.Add(this.textBox31);
            this.groupBox49.Location = new System.Drawing.Point(10, 380);
            this.groupBox49.Name = "groupBox49";
            this.groupBox49.Size = new System.Drawing.Size(560, 55);
            this.groupBox49.Text = "保留参数";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(10, 25);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(80, 20);
            this.label33.Text = "参数11：";
            // 
            // textBox33
            // 
            this.textBox33.Location = new System.Drawing.Point(90, 22);
            this.textBox33.Name = "textBox33";
            this.textBox33.Size = new System.Drawing.Size(60, 25);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(170, 25);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(80, 20);
            this.label34.Text = "参数：";
            // 
            // textBox30
            // 
            this.textBox30.Location = new System.Drawing.Point(250, 22);
            this.textBox30.Name = "textBox30";
            this.textBox30.Size = new System.Drawing.Size(60, 25);
            // 
            // textBox31
            // 
            this.textBox31.Location = new System.Drawing.Point(320, 22);
            this.textBox31.Name = "textBox31";
            this.textBox31.Size = new System.Drawing.Size(60, 25);
            // 
            // groupBox24
            // 
            this.groupBox24.Controls.Add(this.checkBox2);
            this.groupBox24.Controls.Add(this.comboBox1);
            this.groupBox24.Controls.Add(this.checkBox3);
            this.groupBox24.Controls.Add(this.checkBox4);
            this.groupBox24.Controls.Add(this.comboBox2);
            this.groupBox24.Controls.Add(this.label18);
            this.groupBox24.Controls.Add(this.textBox2);
            this.groupBox24.Location = new System.Drawing.Point(10, 440);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(560, 110);
            this.groupBox24.Text = "格式显示";
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(10, 25);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(100, 20);
            this.checkBox2.Text = "格式显示";
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // comboBox1
            // 
            this.comboBox1.Enabled = false;
            this.comboBox1.Location = new System.Drawing.Point(120, 22);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(180, 23);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Enabled = false;
            this.checkBox3.Location = new System.Drawing.Point(10, 58);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(100, 20);
            this.checkBox3.Text = "蜂鸣";
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Enabled = false;
            this.checkBox4.Location = new System.Drawing.Point(120, 58);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(100, 20);
            this.checkBox4.Text = "振动";
            // 
            // comboBox2
            // 
            this.comboBox2.Enabled = false;
            this.comboBox2.Location = new System.Drawing.Point(230, 55);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(120, 23);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(10, 83);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(100, 20);
            this.label18.Text = "振动间隔：";
            // 
            // textBox2
            // 
            this.textBox2.Enabled = false;
            this.textBox2.Location = new System.Drawing.Point(120, 80);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(60, 25);
            this.textBox2.Text = "0";
            this.textBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox2_KeyPress);
            this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.label13);
            this.groupBox21.Controls.Add(this.textBox15);
            this.groupBox21.Controls.Add(this.label14);
            this.groupBox21.Controls.Add(this.textBox14);
            this.groupBox21.Controls.Add(this.label15);
            this.groupBox21.Controls.Add(this.textBox13);
            this.groupBox21.Controls.Add(this.button9);
            this.groupBox21.Controls.Add(this.button10);
            this.groupBox21.Location = new System.Drawing.Point(580, 630);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(580, 115);
            this.groupBox21.Text = "上报过滤";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 28);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(80, 20);
            this.label13.Text = "过滤数据：";
            // 
            // textBox15
            // 
            this.textBox15.Location = new System.Drawing.Point(95, 25);
            this.textBox15.Name = "textBox15";
            this.textBox15.Size = new System.Drawing.Size(200, 25);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 63);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(80, 20);
            this.label14.Text = "长度：";
            // 
            // textBox14
            // 
            this.textBox14.Location = new System.Drawing.Point(95, 60);
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new System.Drawing.Size(60, 25);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(170, 63);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(80, 20);
            this.label15.Text = "起始地址：";
            // 
            // textBox13
            // 
            this.textBox13.Location = new System.Drawing.Point(255, 60);
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new System.Drawing.Size(60, 25);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(340, 25);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(100, 30);
            this.button9.Text = "设置";
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(340, 65);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(100, 30);
            this.button10.Text = "获取";
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.label38);
            this.groupBox15.Controls.Add(this.comboBox18);
            this.groupBox15.Controls.Add(this.checkBox18);
            this.groupBox15.Controls.Add(this.label40);
            this.groupBox15.Controls.Add(this.label22);
            this.groupBox15.Controls.Add(this.label23);
            this.groupBox15.Controls.Add(this.button25);
            this.groupBox15.Location = new System.Drawing.Point(10, 750);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(560, 60);
            this.groupBox15.Text = "其他";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(10, 28);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(50, 20);
            this.label38.Text = "天线：";
            // 
            // comboBox18
            // 
            this.comboBox18.Location = new System.Drawing.Point(60, 25);
            this.comboBox18.Name = "comboBox18";
            this.comboBox18.Size = new System.Drawing.Size(80, 23);
            // 
            // checkBox18
            // 
            this.checkBox18.AutoSize = true;
            this.checkBox18.Location = new System.Drawing.Point(160, 27);
            this.checkBox18.Name = "checkBox18";
            this.checkBox18.Size = new System.Drawing.Size(100, 20);
            this.checkBox18.Text = "多天线";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(270, 28);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(40, 20);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(320, 28);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(40, 20);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(370, 28);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(40, 20);
            // 
            // button25
            // 
            this.button25.Location = new System.Drawing.Point(440, 20);
            this.button25.Name = "button25";
            this.button25.Size = new System.Drawing.Size(100, 30);
            this.button25.Text = "测试";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBox45);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.button28);
            this.groupBox1.Location = new System.Drawing.Point(580, 750);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(580, 60);
            this.groupBox1.Text = "调试";
            // 
            // textBox45
            // 
            this.textBox45.Location = new System.Drawing.Point(10, 25);
            this.textBox45.Name = "textBox45";
            this.textBox45.Size = new System.Drawing.Size(200, 25);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(230, 20);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 30);
            this.button1.Text = "读取";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button28
            // 
            this.button28.Location = new System.Drawing.Point(340, 20);
            this.button28.Name = "button28";
            this.button28.Size = new System.Drawing.Size(100, 30);
            this.button28.Text = "写入";
            this.button28.Click += new System.EventHandler(this.button28_Click);
            // 
            // btnGetParameter
            // 
            this.btnGetParameter.Location = new System.Drawing.Point(300, 815);
            this.btnGetParameter.Name = "btnGetParameter";
            this.btnGetParameter.Size = new System.Drawing.Size(150, 32);
            this.btnGetParameter.Text = "获取参数";
            this.btnGetParameter.Click += new System.EventHandler(this.btnGetParameter_Click);
            // 
            // btnSettingstParameter
            // 
            this.btnSettingstParameter.Location = new System.Drawing.Point(500, 815);
            this.btnSettingstParameter.Name = "btnSettingstParameter";
            this.btnSettingstParameter.Size = new System.Drawing.Size(150, 32);
            this.btnSettingstParameter.Text = "更新参数";
            this.btnSettingstParameter.Click += new System.EventHandler(this.button24_Click);
            // 
            // button29
            // 
            this.button29.Location = new System.Drawing.Point(700, 815);
            this.button29.Name = "button29";
            this.button29.Size = new System.Drawing.Size(150, 32);
            this.button29.Text = "恢复出厂设置";
            this.button29.Click += new System.EventHandler(this.button29_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnInventory);
            this.groupBox2.Controls.Add(this.btnInventoryContinue);
            this.groupBox2.Controls.Add(this.btnInventoryStop);
            this.groupBox2.Controls.Add(this.btnClear);
            this.groupBox2.Controls.Add(this.lblTime);
            this.groupBox2.Controls.Add(this.listView1);
            this.groupBox2.Controls.Add(this.lblDetailsMessage);
            this.groupBox2.Location = new System.Drawing.Point(10, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(700, 560);
            this.groupBox2.Text = "寻卡";
            // 
            // btnInventory
            // 
            this.btnInventory.Location = new System.Drawing.Point(10, 25);
            this.btnInventory.Name = "btnInventory";
            this.btnInventory.Size = new System.Drawing.Size(110, 32);
            this.btnInventory.Text = "单次寻卡";
            this.btnInventory.Click += new System.EventHandler(this.btnInventory_Click);
            // 
            // btnInventoryContinue
            // 
            this.btnInventoryContinue.Location = new System.Drawing.Point(130, 25);
            this.btnInventoryContinue.Name = "btnInventoryContinue";
            this.btnInventoryContinue.Size = new System.Drawing.Size(110, 32);
            this.btnInventoryContinue.Text = "连续寻卡";
            this.btnInventoryContinue.Click += new System.EventHandler(this.btnInventoryContinue_Click);
            // 
            // btnInventoryStop
            // 
            this.btnInventoryStop.Location = new System.Drawing.Point(250, 25);
            this.btnInventoryStop.Name = "btnInventoryStop";
            this.btnInventoryStop.Size = new System.Drawing.Size(110, 32);
            this.btnInventoryStop.Text = "停止寻卡";
            this.btnInventoryStop.Click += new System.EventHandler(this.btnInventoryStop_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(370, 25);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(110, 32);
            this.btnClear.Text = "清空";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(500, 32);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(180, 20);
            this.lblTime.Text = "计时";
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader11,
            this.columnHeader12});
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new System.Drawing.Point(10, 65);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(680, 455);
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "序号";
            this.columnHeader1.Width = 50;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "EPC";
            this.columnHeader2.Width = 330;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "长度";
            this.columnHeader3.Width = 80;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "RSSI";
            this.columnHeader11.Width = 80;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "次数";
            this.columnHeader12.Width = 80;
            // 
            // lblDetailsMessage
            // 
            this.lblDetailsMessage.AutoSize = true;
            this.lblDetailsMessage.Location = new System.Drawing.Point(10, 530);
            this.lblDetailsMessage.Name = "lblDetailsMessage";
            this.lblDetailsMessage.Size = new System.Drawing.Size(400, 20);
            this.lblDetailsMessage.Text = "标签数：0 总次数：0";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.checkBox_ANT1);
            this.groupBox6.Controls.Add(this.radioButton1);
            this.groupBox6.Controls.Add(this.radioButton2);
            this.groupBox6.Controls.Add(this.radioButton3);
            this.groupBox6.Location = new System.Drawing.Point(10, 570);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(700, 50);
            this.groupBox6.Text = "天线";
            // 
            // checkBox_ANT1
            // 
            this.checkBox_ANT1.AutoSize = true;
            this.checkBox_ANT1.Location = new System.Drawing.Point(10, 20);
            this.checkBox_ANT1.Name = "checkBox_ANT1";
            this.checkBox_ANT1.Size = new System.Drawing.Size(80, 20);
            this.checkBox_ANT1.Text = "天线1";
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(120, 20);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(80, 20);
            this.radioButton1.Text = "天线2";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(230, 20);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(80, 20);
            this.radioButton2.Text = "天线3";
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(340, 20);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(80, 20);
            this.radioButton3.Text = "天线4";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.txtTag_Data);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.txtAddress_Tag_Data);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.txtLength_Tag_Data);
            this.groupBox4.Controls.Add(this.btnList_Tag_ID);
            this.groupBox4.Location = new System.Drawing.Point(10, 625);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(700, 120);
            this.groupBox4.Text = "筛选标签";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 20);
            this.label1.Text = "被选择的数据：";
            // 
            // txtTag_Data
            // 
            this.txtTag_Data.Location = new System.Drawing.Point(125, 25);
            this.txtTag_Data.Name = "txtTag_Data";
            this.txtTag_Data.Size = new System.Drawing.Size(300, 25);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 20);
            this.label2.Text = "数据起始地址：";
            // 
            // txtAddress_Tag_Data
            // 
            this.txtAddress_Tag_Data.Location = new System.Drawing.Point(125, 60);
            this.txtAddress_Tag_Data.Name = "txtAddress_Tag_Data";
            this.txtAddress_Tag_Data.Size = new System.Drawing.Size(80, 25);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(220, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 20);
            this.label3.Text = "数据长度：";
            // 
            // txtLength_Tag_Data
            // 
            this.txtLength_Tag_Data.Location = new System.Drawing.Point(300, 60);
            this.txtLength_Tag_Data.Name = "txtLength_Tag_Data";
            this.txtLength_Tag_Data.Size = new System.Drawing.Size(80, 25);
            // 
            // btnList_Tag_ID
            // 
            this.btnList_Tag_ID.Location = new System.Drawing.Point(450, 25);
            this.btnList_Tag_ID.Name = "btnList_Tag_ID";
            this.btnList_Tag_ID.Size = new System.Drawing.Size(110, 32);
            this.btnList_Tag_ID.Text = "筛选";
            this.btnList_Tag_ID.Click += new System.EventHandler(this.button3_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.groupBox9);
            this.groupBox5.Controls.Add(this.groupBox11);
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Controls.Add(this.txtAddress_TagData);
            this.groupBox5.Controls.Add(this.label6);
            this.groupBox5.Controls.Add(this.txtLengthTagData);
            this.groupBox5.Controls.Add(this.label7);
            this.groupBox5.Controls.Add(this.txtAccessPassword);
            this.groupBox5.Controls.Add(this.label8);
            this.groupBox5.Controls.Add(this.txtWrittenData);
            this.groupBox5.Controls.Add(this.btnReadData);
            this.groupBox5.Controls.Add(this.btnWriteData);
            this.groupBox5.Controls.Add(this.btnClearReadWrite);
            this.groupBox5.Controls.Add(this.groupBox7);
            this.groupBox5.Location = new System.Drawing.Point(720, 5);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(440, 400);
            this.groupBox5.Text = "读写标签";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.comboBox3);
            this.groupBox9.Location = new System.Drawing.Point(10, 20);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(420, 50);
            this.groupBox9.Text = "选择标签";
            // 
            // comboBox3
            // 
            this.comboBox3.Location = new System.Drawing.Point(10, 18);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(400, 23);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.radioButton5);
            this.groupBox11.Controls.Add(this.radioButton6);
            this.groupBox11.Controls.Add(this.radioButton7);
            this.groupBox11.Controls.Add(this.radioButton8);
            this.groupBox11.Location = new System.Drawing.Point(10, 75);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(420, 45);
            this.groupBox11.Text = "存储区";
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.Location = new System.Drawing.Point(10, 18);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(90, 20);
            this.radioButton5.Text = "保留区";
            // 
            // radioButton6
            // 
            this.radioButton6.AutoSize = true;
            this.radioButton6.Checked = true;
            this.radioButton6.Location = new System.Drawing.Point(110, 18);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(90, 20);
            this.radioButton6.Text = "EPC";
            // 
            // radioButton7
            // 
            this.radioButton7.AutoSize = true;
            this.radioButton7.Location = new System.Drawing.Point(210, 18);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(90, 20);
            this.radioButton7.Text = "TID";
            // 
            // radioButton8
            // 
            this.radioButton8.AutoSize = true;
            this.radioButton8.Location = new System.Drawing.Point(310, 18);
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.Size = new System.Drawing.Size(90, 20);
            this.radioButton8.Text = "USER";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 128);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 20);
            this.label5.Text = "数据起始地址：";
            // 
            // txtAddress_TagData
            // 
            this.txtAddress_TagData.Location = new System.Drawing.Point(125, 125);
            this.txtAddress_TagData.Name = "txtAddress_TagData";
            this.txtAddress_TagData.Size = new System.Drawing.Size(80, 25);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(220, 128);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 20);
            this.label6.Text = "数据长度：";
            // 
            // txtLengthTagData
            // 
            this.txtLengthTagData.Location = new System.Drawing.Point(300, 125);
            this.txtLengthTagData.Name = "txtLengthTagData";
            this.txtLengthTagData.Size = new System.Drawing.Size(80, 25);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 163);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(110, 20);
            this.label7.Text = "访问密码：";
            // 
            // txtAccessPassword
            // 
            this.txtAccessPassword.Location = new System.Drawing.Point(125, 160);
            this.txtAccessPassword.Name = "txtAccessPassword";
            this.txtAccessPassword.Size = new System.Drawing.Size(120, 25);
            this.txtAccessPassword.Text = "00000000";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 198);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(110, 20);
            this.label8.Text = "被写数据：";
            // 
            // txtWrittenData
            // 
            this.txtWrittenData.Location = new System.Drawing.Point(125, 195);
            this.txtWrittenData.Name = "txtWrittenData";
            this.txtWrittenData.Size = new System.Drawing.Size(300, 25);
            // 
            // btnReadData
            // 
            this.btnReadData.Location = new System.Drawing.Point(10, 230);
            this.btnReadData.Name = "btnReadData";
            this.btnReadData.Size = new System.Drawing.Size(100, 32);
            this.btnReadData.Text = "读";
            this.btnReadData.Click += new System.EventHandler(this.button5_Click);
            // 
            // btnWriteData
            // 
            this.btnWriteData.Location = new System.Drawing.Point(120, 230);
            this.btnWriteData.Name = "btnWriteData";
            this.btnWriteData.Size = new System.Drawing.Size(100, 32);
            this.btnWriteData.Text = "写";
            this.btnWriteData.Click += new System.EventHandler(this.button6_Click);
            // 
            // btnClearReadWrite
            // 
            this.btnClearReadWrite.Location = new System.Drawing.Point(230, 230);
            this.btnClearReadWrite.Name = "btnClearReadWrite";
            this.btnClearReadWrite.Size = new System.Drawing.Size(100, 32);
            this.btnClearReadWrite.Text = "清空";
            this.btnClearReadWrite.Click += new System.EventHandler(this.btnClearReadWrite_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.listBox1);
            this.groupBox7.Location = new System.Drawing.Point(10, 270);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(420, 120);
            this.groupBox7.Text = "读取结果";
            // 
            // listBox1
            // 
            this.listBox1.Location = new System.Drawing.Point(10, 20);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(400, 90);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.groupBox13);
            this.groupBox12.Controls.Add(this.groupBox16);
            this.groupBox12.Controls.Add(this.groupBox17);
            this.groupBox12.Controls.Add(this.label9);
            this.groupBox12.Controls.Add(this.txtAccess_PassWord);
            this.groupBox12.Controls.Add(this.btnSetProtect);
            this.groupBox12.Location = new System.Drawing.Point(720, 410);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(440, 240);
            this.groupBox12.Text = "写保护";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.comboBox_selectTag_protect);
            this.groupBox13.Location = new System.Drawing.Point(10, 20);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(420, 50);
            this.groupBox13.Text = "选择标签";
            // 
            // comboBox_selectTag_protect
            // 
            this.comboBox_selectTag_protect.Location = new System.Drawing.Point(10, 18);
            this.comboBox_selectTag_protect.Name = "comboBox_selectTag_protect";
            this.comboBox_selectTag_protect.Size = new System.Drawing.Size(400, 23);
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.rdbPassword_protect);
            this.groupBox16.Controls.Add(this.rdbEpc_protect);
            this.groupBox16.Controls.Add(this.rdbTID_protect);
            this.groupBox16.Controls.Add(this.rdbUser_protect);
            this.groupBox16.Location = new System.Drawing.Point(10, 75);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(420, 45);
            this.groupBox16.Text = "存储区";
            // 
            // rdbPassword_protect
            // 
            this.rdbPassword_protect.AutoSize = true;
            this.rdbPassword_protect.Location = new System.Drawing.Point(10, 18);
            this.rdbPassword_protect.Name = "rdbPassword_protect";
            this.rdbPassword_protect.Size = new System.Drawing.Size(90, 20);
            this.rdbPassword_protect.Text = "密码区";
            // 
            // rdbEpc_protect
            // 
            this.rdbEpc_protect.AutoSize = true;
            this.rdbEpc_protect.Checked = true;
            this.rdbEpc_protect.Location = new System.Drawing.Point(110, 18);
            this.rdbEpc_protect.Name = "rdbEpc_protect";
            this.rdbEpc_protect.Size = new System.Drawing.Size(90, 20);
            this.rdbEpc_protect.Text = "EPC";
            // 
            // rdbTID_protect
            // 
            this.rdbTID_protect.AutoSize = true;
            this.rdbTID_protect.Location = new System.Drawing.Point(210, 18);
            this.rdbTID_protect.Name = "rdbTID_protect";
            this.rdbTID_protect.Size = new System.Drawing.Size(90, 20);
            this.rdbTID_protect.Text = "TID";
            // 
            // rdbUser_protect
            // 
            this.rdbUser_protect.AutoSize = true;
            this.rdbUser_protect.Location = new System.Drawing.Point(310, 18);
            this.rdbUser_protect.Name = "rdbUser_protect";
            this.rdbUser_protect.Size = new System.Drawing.Size(90, 20);
            this.rdbUser_protect.Text = "USER";
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.rdbWriteable_anyState);
            this.groupBox17.Controls.Add(this.rdbPermanently_writeable);
            this.groupBox17.Controls.Add(this.rdbWriteable_securedState);
            this.groupBox17.Controls.Add(this.rdbNever_writeable);
            this.groupBox17.Location = new System.Drawing.Point(10, 125);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(420, 70);
            this.groupBox17.Text = "保护方式";
            // 
            // rdbWriteable_anyState
            // 
            this.rdbWriteable_anyState.AutoSize = true;
            this.rdbWriteable_anyState.Checked = true;
            this.rdbWriteable_anyState.Location = new System.Drawing.Point(10, 18);
            this.rdbWriteable_anyState.Name = "rdbWriteable_anyState";
            this.rdbWriteable_anyState.Size = new System.Drawing.Size(190, 20);
            this.rdbWriteable_anyState.Text = "任何状态可写";
            // 
            // rdbPermanently_writeable
            // 
            this.rdbPermanently_writeable.AutoSize = true;
            this.rdbPermanently_writeable.Location = new System.Drawing.Point(210, 18);
            this.rdbPermanently_writeable.Name = "rdbPermanently_writeable";
            this.rdbPermanently_writeable.Size = new System.Drawing.Size(190, 20);
            this.rdbPermanently_writeable.Text = "永久可写";
            // 
            // rdbWriteable_securedState
            // 
            this.rdbWriteable_securedState.AutoSize = true;
            this.rdbWriteable_securedState.Location = new System.Drawing.Point(10, 43);
            this.rdbWriteable_securedState.Name = "rdbWriteable_securedState";
            this.rdbWriteable_securedState.Size = new System.Drawing.Size(190, 20);
            this.rdbWriteable_securedState.Text = "安全状态可写";
            // 
            // rdbNever_writeable
            // 
            this.rdbNever_writeable.AutoSize = true;
            this.rdbNever_writeable.Location = new System.Drawing.Point(210, 43);
            this.rdbNever_writeable.Name = "rdbNever_writeable";
            this.rdbNever_writeable.Size = new System.Drawing.Size(190, 20);
            this.rdbNever_writeable.Text = "永不可写";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 208);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 20);
            this.label9.Text = "访问密码：";
            // 
            // txtAccess_PassWord
            // 
            this.txtAccess_PassWord.Location = new System.Drawing.Point(95, 205);
            this.txtAccess_PassWord.Name = "txtAccess_PassWord";
            this.txtAccess_PassWord.Size = new System.Drawing.Size(120, 25);
            this.txtAccess_PassWord.Text = "00000000";
            // 
            // btnSetProtect
            // 
            this.btnSetProtect.Location = new System.Drawing.Point(300, 200);
            this.btnSetProtect.Name = "btnSetProtect";
            this.btnSetProtect.Size = new System.Drawing.Size(110, 32);
            this.btnSetProtect.Text = "设置写保护";
            this.btnSetProtect.Click += new System.EventHandler(this.button7_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.groupBox10);
            this.groupBox8.Controls.Add(this.label4);
            this.groupBox8.Controls.Add(this.txtKiller_PassWord);
            this.groupBox8.Controls.Add(this.btnKillTag);
            this.groupBox8.Location = new System.Drawing.Point(720, 655);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(440, 130);
            this.groupBox8.Text = "毁灭标签";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.comboBox_SelectTag);
            this.groupBox10.Location = new System.Drawing.Point(10, 20);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(420, 50);
            this.groupBox10.Text = "选择标签";
            // 
            // comboBox_SelectTag
            // 
            this.comboBox_SelectTag.Location = new System.Drawing.Point(10, 18);
            this.comboBox_SelectTag.Name = "comboBox_SelectTag";
            this.comboBox_SelectTag.Size = new System.Drawing.Size(400, 23);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 88);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 20);
            this.label4.Text = "毁灭密码：";
            // 
            // txtKiller_PassWord
            // 
            this.txtKiller_PassWord.Location = new System.Drawing.Point(95, 85);
            this.txtKiller_PassWord.Name = "txtKiller_PassWord";
            this.txtKiller_PassWord.Size = new System.Drawing.Size(120, 25);
            // 
            // btnKillTag
            // 
            this.btnKillTag.Location = new System.Drawing.Point(300, 80);
            this.btnKillTag.Name = "btnKillTag";
            this.btnKillTag.Size = new System.Drawing.Size(110, 32);
            this.btnKillTag.Text = "毁灭标签";
            this.btnKillTag.Click += new System.EventHandler(this.button4_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAutoStart);
            this.panel1.Controls.Add(this.btnStopAuto);
            this.panel1.Controls.Add(this.ckbReadOnly);
            this.panel1.Controls.Add(this.groupBox23);
            this.panel1.Location = new System.Drawing.Point(10, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1150, 50);
            // 
            // btnAutoStart
            // 
            this.btnAutoStart.Location = new System.Drawing.Point(10, 8);
            this.btnAutoStart.Name = "btnAutoStart";
            this.btnAutoStart.Size = new System.Drawing.Size(120, 32);
            this.btnAutoStart.Text = "开始";
            this.btnAutoStart.Click += new System.EventHandler(this.btnAutoStart_Click);
            // 
            // btnStopAuto
            // 
            this.btnStopAuto.Location = new System.Drawing.Point(140, 8);
            this.btnStopAuto.Name = "btnStopAuto";
            this.btnStopAuto.Size = new System.Drawing.Size(120, 32);
            this.btnStopAuto.Text = "停止";
            this.btnStopAuto.Click += new System.EventHandler(this.btnStopAuto_Click);
            // 
            // ckbReadOnly
            // 
            this.ckbReadOnly.AutoSize = true;
            this.ckbReadOnly.Location = new System.Drawing.Point(280, 14);
            this.ckbReadOnly.Name = "ckbReadOnly";
            this.ckbReadOnly.Size = new System.Drawing.Size(120, 20);
            this.ckbReadOnly.Text = "只读";
            // 
            // groupBox23
            // 
            this.groupBox23.Controls.Add(this.radioButton_TCP);
            this.groupBox23.Controls.Add(this.radioButton_UDP);
            this.groupBox23.Location = new System.Drawing.Point(420, 0);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(300, 48);
            this.groupBox23.Text = "协议";
            // 
            // radioButton_TCP
            // 
            this.radioButton_TCP.AutoSize = true;
            this.radioButton_TCP.Checked = true;
            this.radioButton_TCP.Location = new System.Drawing.Point(10, 20);
            this.radioButton_TCP.Name = "radioButton_TCP";
            this.radioButton_TCP.Size = new System.Drawing.Size(100, 20);
            this.radioButton_TCP.Text = "TCP";
            // 
            // radioButton_UDP
            // 
            this.radioButton_UDP.AutoSize = true;
            this.radioButton_UDP.Location = new System.Drawing.Point(130, 20);
            this.radioButton_UDP.Name = "radioButton_UDP";
            this.radioButton_UDP.Size = new System.Drawing.Size(100, 20);
            this.radioButton_UDP.Text = "UDP";
            // 
            // listViewAutoOutput
            // 
            this.listViewAutoOutput.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader16,
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader20});
            this.listViewAutoOutput.FullRowSelect = true;
            this.listViewAutoOutput.Location = new System.Drawing.Point(10, 60);
            this.listViewAutoOutput.Name = "listViewAutoOutput";
            this.listViewAutoOutput.Size = new System.Drawing.Size(1150, 780);
            this.listViewAutoOutput.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "序号";
            this.columnHeader16.Width = 60;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "EPC";
            this.columnHeader17.Width = 500;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "长度";
            this.columnHeader18.Width = 100;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "RSSI";
            this.columnHeader19.Width = 100;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "次数";
            this.columnHeader20.Width = 100;
            // 
            // TCPConnectDevicesDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1183, 884);
            this.Controls.Add(this.tabControl1);
            this.Name = "TCPConnectDevicesDetailForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设备连接";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TCPConnectDevicesDetailForm_FormClosing);
            this.Load += new System.EventHandler(this.TCPConnectDevicesDetailForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox46.ResumeLayout(false);
            this.groupBox46.PerformLayout();
            this.groupBox44.ResumeLayout(false);
            this.groupBox44.PerformLayout();
            this.groupBox45.ResumeLayout(false);
            this.groupBox45.PerformLayout();
            this.groupBox43.ResumeLayout(false);
            this.groupBox43.PerformLayout();
            this.groupBox42.ResumeLayout(false);
            this.groupBox42.PerformLayout();
            this.groupBox40.ResumeLayout(false);
            this.groupBox40.PerformLayout();
            this.groupBox52.ResumeLayout(false);
            this.groupBox52.PerformLayout();
            this.groupBox49.ResumeLayout(false);
            this.groupBox49.PerformLayout();
            this.groupBox48.ResumeLayout(false);
            this.groupBox48.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBoxCAN.ResumeLayout(false);
            this.groupBoxCAN.PerformLayout();
            this.groupBox22.ResumeLayout(false);
            this.groupBox22.PerformLayout();
            this.tabPageAuto.ResumeLayout(false);
            this.tabPageAuto.PerformLayout();
            this.groupBox23.ResumeLayout(false);
            this.groupBox23.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox24.ResumeLayout(false);
            this.groupBox24.PerformLayout();
            this.ResumeLayout(false);
            // Under Mono a window whose handle is first made while it shows answers InvokeRequired with false
            // during Load, so the reader replies to the requests sent in Load would run on the driver's thread.
            this.CreateHandle();

        }

        #endregion
    }
}
