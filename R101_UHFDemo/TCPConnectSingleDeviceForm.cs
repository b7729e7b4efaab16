/*
 * Lets the user choose one link to a UHF reader, then opens it through r101l_api and confirms it
 * by asking for the reader version. The link can be TCP/IP (the CAN option uses the same
 * settings), RS232 or RS485. Every library callback enters RealCallbackFun. It signals
 * autoResetEvent_Connect when a usable version reply arrives and forwards each call to
 * SendCallBack subscribers. A confirmed link is handed to a modal TCPConnectDevicesDetailForm.
 * ComMode follows the radio buttons, while currentFD and currentComMode describe the link actually
 * opened, so disConnectReader uses the matching close call. A separate set of methods records the
 * geometry of named controls once and rescales it on every resize.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using UHFReader;
using System.Net.Sockets;
using Common;

namespace R101_UHFDemo
{
    public partial class TCPConnectSingleDeviceForm : Form
    {
        public int OK = 1;
        public int nBaudRate = 115200;
        public string szPort = "COM3";
        public int nidEvent = 0;
        /// <summary>
        /// Set by the radio handlers and set again by ConnectReader from the checked buttons. It
        /// picks the open call, the failure message and what is copied to the detail form.
        /// </summary>
        public int ComMode = 0; //0-RS232/RS485,1-TCP/IP
        public string hostip;

        public byte[] AccessPassWord = new byte[4]; //4字节的访问密码，用于操作指定标签
        public byte[] Epcrecebuffer = new byte[2048];

        public byte connect_OK = 0;
        public Socket NetSocket = null;
        public Socket socketServer = null;  //网口
        /// <summary>
        /// Handshake between ConnectReader, which resets it and waits up to 3000 ms, and
        /// RealCallbackFun, which sets it when a version reply with a nonzero version arrives.
        /// </summary>
        private AutoResetEvent autoResetEvent_Connect = new AutoResetEvent(false);
        /// <summary>
        /// Holds the handle and address of the link last opened. This same instance is passed to
        /// the detail form.
        /// </summary>
        private DeviceModel currentDeviceModel = new DeviceModel();
        private List<string> epcOnly = new List<string>();
        List<EPC> listEPC = new List<EPC>();
        public int AutoPort = 0;
        private Boolean isRead = false, isTurnOnAuto = false;
        /// <summary>
        /// Kept in a field so the same delegate instance is passed to both sdk_init calls and stays
        /// referenced for the life of the form.
        /// </summary>
        private r101l_api.CallbackDelegate realCallBack;
        #region 适应屏幕分辨率
        /// <summary>
        /// 缩放比例
        /// </summary>
        double formWidth = 0;
        double formHeight = 0;
        double scaleX;
        double scaleY;
        public delegate void NetInvoke();
        public delegate void NetInvokeTCP(string str);
        /// <summary>
        /// Keyed by control Name. Each value is the text "centerX,centerY,width,height,fontSize",
        /// captured once at construction and used as the base for every later rescale.
        /// </summary>
        protected Dictionary<string, string> controlInfo = new Dictionary<string, string>();
        /// <summary>
        /// 获取窗体控件的相关初始信息
        /// </summary>
        /// <param name="CrlContainer"></param>
        protected void GetAllInitInfo(Control CrlContainer)
        {
            // The constructor passes the form itself, whose Parent is not the form. So the base
            // size comes from its direct child tabControl1, 1183x884 in the designer.
            if (CrlContainer.Parent == this)
            {
                this.formWidth = Convert.ToDouble(CrlContainer.Width);    //获取窗体宽度
                this.formHeight = Convert.ToDouble(CrlContainer.Height);   //获取窗体高度
            }
            foreach (Control ctrl in CrlContainer.Controls)
            {
                if (ctrl.Name.Trim() != "")
                {
                    // The center is stored rather than Left/Top, so a rescale keeps each control
                    // centered on its scaled point. Names must be unique across the tree, because
                    // Dictionary.Add throws on a repeated key.
                    this.controlInfo.Add(ctrl.Name, (ctrl.Left + ctrl.Width / 2) + "," + (ctrl.Top + ctrl.Height / 2) + "," + ctrl.Width + "," + ctrl.Height + "," + ctrl.Font.Size);
                }
                // Recursion is depth-first. The contents of a UserControl are not recorded, so
                // ControlsChange skips them as well.
                if (!(ctrl is UserControl) && ctrl.Controls.Count > 0)
                {
                    this.GetAllInitInfo(ctrl);
                }
            }
        }
        /// <summary>
        /// 当窗体变化时，实际缩放比例较初始时的比例
        /// </summary>
        /// <param name="CrlContainer"></param>
        protected void ControlsChangeInit(Control CrlContainer)
        {
            //计算缩放比例
            this.scaleX = Convert.ToDouble(CrlContainer.Width) / this.formWidth;  //宽度的缩放比例
            // The ratio is against the recorded base size, not the previous size. For example, a
            // width change from 1183 to 2366 gives scaleX 2 no matter how many resizes came
            // between.
            this.scaleY = Convert.ToDouble(CrlContainer.Height) / this.formHeight;  //高度缩放比例
        }
        /// <summary>
        /// 控件自适应缩放
        /// </summary>
        /// <param name="CrlContainer"></param>
        protected void ControlsChange(Control CrlContainer)
        {
            // A control name missing from controlInfo throws KeyNotFoundException, which ends the
            // pass here. Controls not yet reached keep their current size.
            try
            {
                double[] pos = new double[5];
                // Children are rescaled before their parent. Each control is computed from its
                // recorded values, so repeated resizes do not build up rounding error.
                foreach (Control ctrl in CrlContainer.Controls)
                {
                    if (ctrl.Name.Trim() != "")
                    {
                        if (!(ctrl is UserControl) && ctrl.Controls.Count > 0)
                        {
                            this.ControlsChange(ctrl);
                        }
                        //获取控件的Left,Top,Width,Height,Font.Size，缩放后的值
                        string[] controlInfoArr = this.controlInfo[ctrl.Name].Split(',');
                        for (int i = 0; i < 5; i++)
                        {
                            pos[i] = Convert.ToDouble(controlInfoArr[i]);
                        }
                        // Example with scaleX 2: recorded center x 400 and width 100 give newWidth
                        // 200 and Left 800 - 100 = 700. The center moves to 800.
                        double newWidth = pos[2] * this.scaleX;
                        double newHight = pos[3] * this.scaleY;
                        ctrl.Left = Convert.ToInt32((pos[0] * this.scaleX) - (newWidth / 2));
                        ctrl.Top = Convert.ToInt32((pos[1] * this.scaleY) - (newHight / 2));
                        ctrl.Width = Convert.ToInt32(newWidth);
                        ctrl.Height = Convert.ToInt32(newHight);

                    }
                }



            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }

        }
        
        private void TCPConnectSingleDeviceForm_SizeChanged(object sender, EventArgs e)
        {
            // InitializeComponent sets ClientSize before GetAllInitInfo has run. This guard keeps
            // that early SizeChanged from looking up names that are not yet recorded.
            if (controlInfo.Count > 0)
            {
                // Controls[0] is tabControl1, the docked container whose size was recorded as the
                // base.
                ControlsChangeInit(this.Controls[0]);
                ControlsChange(this.Controls[0]);
            }
        }
        #endregion
        private List<int> listTest = new List<int>();
        /// <summary>
        /// Stays -1 until a link has been opened. ConnectReader only closes an earlier link when
        /// this is 0 or more.
        /// </summary>
        int currentFD = -1;
        int currentComMode = 0; // the ComMode of the link held in currentFD
        public TCPConnectSingleDeviceForm()
        {
            InitializeComponent();
            //适应屏幕
            this.GetAllInitInfo(this);
            this.SizeChanged += TCPConnectSingleDeviceForm_SizeChanged;
        }

        public string readerip="192.168.1.190";
        public int readerport = 8088;
        public uint hostport = 9761;
        public int RS485Address = 0;
        public int count_test = 0;
        public int ReaderPort = 100;

        private void TCPConnectSingleDeviceForm_Load(object sender, EventArgs e)
        {
            LanguageHelper.InitLanguage(this);
            this.Show();
            Common.NLogHelper.Instance().Error("TCPConnectSingleDeviceForm.TCPConnectSingleDeviceForm_Load：开始 At Time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            refreshFormText();

            realCallBack = RealCallbackFun;
            Common.NLogHelper.Instance().Info("接口初始化.sdk_init.0");
            // The library is initialized with the callback before any port is opened.
            // btnConnectReader_Click repeats this before each attempt.
            r101l_api.sdk_init(0, realCallBack);//接口初始化
            tabControl1.SelectedIndexChanged += TabControl1_SelectedIndexChanged;
            // Changing Height raises SizeChanged, which runs a rescale pass with the recorded
            // geometry.
            this.Height += 10;
            initPorts();
            //读取写入文件保存的IP
            initReadIP();
            // Checking this button raises rdbTCP_IP_CheckedChanged. That sets ComMode to 1 and
            // enables only the IP and port inputs.
            rdbTCP_IP.Checked = true;
        }
        /// <summary>
        /// cmbReaderIP
        /// </summary>
        private void initReadIP()
        {
            // Reads the comma-separated list saved by ConnectReader under section "System", key
            // "ReaderIP". An empty or missing value leaves the combo empty, and otherwise the
            // first entry is selected.
            cmbReaderIP.Items.Clear();
            string ips = IniHelper.Instance().ReadString("System", "ReaderIP");
            if (!string.IsNullOrEmpty(ips))
            {
                foreach (var str in ips.Split(','))
                {
                    cmbReaderIP.Items.Add(str);
                }
            }
            //处理下拉框的初始值
            if (cmbReaderIP.Items.Count > 0)
            {
                cmbReaderIP.SelectedIndex = 0;
            }
        }
        public void initPorts()
        {
            string[] ports = null;
            try
            {
                // The result replaces the fixed COM list set in the designer with the port names
                // the system reports.
                ports = System.IO.Ports.SerialPort.GetPortNames();
            }
            catch (Exception ex)
            {
                NLogHelper.Instance().Error("initPorts:" + ex.Message + " At Time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                showMessageBox("找不到串口");
            }

            comboxSerialPort.Items.Clear();
            comboxSerialPort.Text = "";
            foreach (string port in ports)
            {
                comboxSerialPort.Items.Add(port);
            }
        }

        private void refreshFormText()
        {
            // The window title is built from the executing assembly's version plus a translated
            // caption.
            string version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            this.Text = "R101_UHF V" + version + " " + LanguageHelper.GetCurrentLanguage("连接单台设备");
        }
        /// <summary>
        /// 结构体转成指针
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="info"></param>
        /// <returns></returns>
        public static IntPtr StructToIntPtr<T>(T info)
        {
            // The memory comes from AllocHGlobal, so the caller owns it and must release it with
            // Marshal.FreeHGlobal. fDeleteOld is false because the block is new.
            IntPtr info_IntPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(info));
            System.Runtime.InteropServices.Marshal.StructureToPtr(info, info_IntPtr, false);
            return info_IntPtr;
        }
        /// <summary>
        /// 指针转成结构体
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="info"></param>
        /// <returns></returns>
        public static T IntPtrToStruct<T>(IntPtr info)
        {
            // Copies the unmanaged data into a new managed value of T. The pointer is neither kept
            // nor freed.
            return (T)System.Runtime.InteropServices.Marshal.PtrToStructure(info, typeof(T));
        }
        /// <summary>
        /// The detail form subscribes here while it is shown, so it receives every callback that
        /// reaches this form.
        /// </summary>
        public event SendCallBackDelegateHandler SendCallBack;
        private void RealCallbackFun(int fd, int canId, byte cmd, int err_code, int length, IntPtr data_IntPtr)
        {
            Common.NLogHelper.Instance().Info(string.Format("TCPConnectSingleDeviceForm.RealCallbackFun fd:{0}、canId:{1}、cmd:0X{2}、err_code:{3}、length:{4}", fd, canId, cmd.ToString("X2"), err_code, length));
            // This check runs before anything else, so a call on a disposed form or before its
            // window handle exists neither signals the handshake nor reaches subscribers.
            if (IsDisposed || (!IsHandleCreated))
            {//防止报错：在创建窗口句柄之前，不能在控件上调用 Invoke 或 BeginInvoke 
                Common.NLogHelper.Instance().Error("RealCallbackFun 防止报错：在创建窗口句柄之前，不能在控件上调用 Invoke 或 BeginInvoke ");
                return;
            }
            // Only a successful version reply can complete ConnectReader's handshake. Every other
            // command is just forwarded.
            if (cmd == Cmd.GET_VERSION_CMD && err_code == 0)
            {
                version_s readerVersion = IntPtrToStruct<version_s>(data_IntPtr);
                // A reply whose three firmware and three hardware version bytes are all zero does
                // not count. The wait in ConnectReader then runs out after 3000 ms.
                if (readerVersion.firmVer[0] == 0 && readerVersion.firmVer[1] == 0 && readerVersion.firmVer[2] == 0 && readerVersion.hardVer[0] == 0 && readerVersion.hardVer[1] == 0 && readerVersion.hardVer[2] == 0)
                {
                }
                else
                {
                    autoResetEvent_Connect.Set();
                }
            }
            // ?. reads the event once, so a handler removed meanwhile cannot leave it null here.
            SendCallBack?.Invoke(fd, canId, cmd, err_code, length, data_IntPtr);
            if (formClosing)
            {
                Common.NLogHelper.Instance().Error("RealCallbackFun正在关闭窗体,停止接收回调信息 ");
                return;
            }
        }

        /// <summary>
        /// Closes any earlier link, reinitializes the library, connects, and on success shows the
        /// detail form modally until the user closes it.
        /// </summary>
        private void btnConnectReader_Click(object sender, EventArgs e)
        {
            try
            {
                Common.NLogHelper.Instance().Info("disConnectReader");
                // Any earlier link is closed and the library is set up again before every connect
                // attempt. disConnectReader picks the close call from the mode that link was
                // opened with, not from the radio buttons chosen since.
                disConnectReader();
                Common.NLogHelper.Instance().Info("重新初始化接口. sdk_init.0");
                r101l_api.sdk_init(0, realCallBack);
                Common.NLogHelper.Instance().Info("ConnectReader");
                bool result = ConnectReader();
                CommonHelper.HideTip();
                if (result)
                {
                    int device_type = 0;
                    Common.NLogHelper.Instance().Info("TCPConnectSingleDeviceForm.打开明细界面TCPConnectDevicesDetailForm");
                    // The device type is always 0 here, and the shared currentDeviceModel carries
                    // the handle and address.
                    TCPConnectDevicesDetailForm devicesForm = new TCPConnectDevicesDetailForm(currentDeviceModel, device_type, true);
                    devicesForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                    devicesForm.StartPosition = FormStartPosition.CenterParent;
                    devicesForm.ComMode = this.ComMode;  // 0：Serial - 1：TCP
                    // Serial port name and baud rate are copied only for serial links. The RS485
                    // address is copied in every mode.
                    if (devicesForm.ComMode == 0)
                    {
                        devicesForm.szPort = szPort;
                        devicesForm.nBaudRate = nBaudRate;
                    }
                    devicesForm.RS485Address = this.RS485Address;
                    // Subscribed only for the life of the modal dialog, so callbacks stop reaching
                    // the detail form once ShowDialog returns.
                    SendCallBack += devicesForm.RealCallbackFun;
                    devicesForm.ShowDialog();
                    SendCallBack -= devicesForm.RealCallbackFun;
                    // The handle the detail form ended with becomes currentFD, so a later
                    // disconnect or reconnect closes that handle.
                    currentFD = devicesForm.currentDeviceModel.FD;
                    devicesForm.Dispose();
                }
            }
            catch (Exception ex)
            {
                CommonHelper.HideTip();
                showMessageBox(ex.Message);
            }
            finally
            {
                CommonHelper.HideTip();
            }
        }
        /// <summary>
        /// Returns true only after the port opened with result 0 and the reader answered the
        /// version request within 3000 ms. Every failure path shows a message and returns false.
        /// </summary>
        private bool ConnectReader()
        {          
            Int32 result = -1;
            string ip = "";
            try
            {
                // The CAN option is handled exactly like TCP/IP: the same fields are checked and a
                // network port is opened.
                if (rdbTCP_IP.Checked || rdbCAN.Checked)
                {
                    ComMode = 1;
                    ip = this.cmbReaderIP.Text.Trim();
                    if (ip.Length == 0)
                    {
                        showMessageBox("【读写器地址】不能为空!");
                        return false;
                    }
                    if (this.txtReaderPort.Text.Trim().Length == 0)
                    {
                        showMessageBox("【读写器地址】不能为空!");
                        return false;
                    }
                    else
                    {
                        try
                        {
                            // A value that is not an integer makes Convert.ToInt32 throw, and the
                            // catch turns that into a message.
                            readerport = Convert.ToInt32(this.txtReaderPort.Text.Trim());
                        }
                        catch (Exception)
                        {
                            showMessageBox("【读写器端口】填写有误，请输入整数");
                            return false;
                        }
                    }
                }
                else
                {
                    ComMode = 0;
                    if (comboBoxBaudRate_connect.Text.Trim().Length == 0)
                    {
                        comboBoxBaudRate_connect.Focus();
                        showMessageBox("【波特率】不能为空");
                        return false;
                    }
                    else
                    {
                        try
                        {
                            nBaudRate = int.Parse(comboBoxBaudRate_connect.Text.Trim());
                        }
                        catch (Exception)
                        {
                            showMessageBox("【波特率】填写有误，请输入整数");
                            return false;
                        }                        
                    }

                }

                // The address stays 0 for RS232 and TCP/IP. Only RS485 replaces it with the typed
                // address.
                int[] comAddr = new int[1] { 0 };
                switch (ComMode)
                {
                    case 0://RS232/RS485
                        szPort = comboxSerialPort.Text.Trim();
                        if (szPort.Length == 0)
                        {
                            comboxSerialPort.Focus();
                            showMessageBox("【串口】不能为空");
                            return false;
                        }
                        if (rdbRS485.Checked)//RS485
                        {
                            // An RS485 attempt first closes the earlier handle with closeComPort.
                            if (currentFD >= 0)
                            {
                                UHFReader.r101l_api.closeComPort(currentFD);
                            }
                            comAddr = new int[1] { 0 };
                            if (this.txt485address.Text.Trim().Length == 0)
                            {
                                showMessageBox("【RS485 地址】不能为空");
                                return false;
                            }
                            else
                            {
                                try
                                {
                                    RS485Address = Convert.ToInt32(this.txt485address.Text.Trim());
                                }
                                catch (Exception)
                                {
                                    showMessageBox("【RS485 地址】填写有误，请输入整数");
                                    return false;
                                }
                            }
                            comAddr[0] = RS485Address;
                            CommonHelper.ShowTip(LanguageHelper.GetCurrentLanguage("正在连接……"));
                            // RS485 passes 1 as the last argument, where the RS232 call passes 0.
                            result = r101l_api.openComPort(szPort, nBaudRate, comAddr, 1);
                        }
                        else
                        {
                            CommonHelper.ShowTip(LanguageHelper.GetCurrentLanguage("正在连接……"));
                            Common.NLogHelper.Instance().Info("开始openComPort");
                            result = r101l_api.openComPort(szPort, nBaudRate, comAddr, 0);
                        }
                        break;
                    case 1:  //TCP/IP
                        Common.NLogHelper.Instance().Info("开始openNetPort");
                        CommonHelper.ShowTip(LanguageHelper.GetCurrentLanguage("正在连接……"));
                        // Any earlier handle is closed with closeNetPort before the network port
                        // is opened.
                        if (currentFD >= 0)
                            UHFReader.r101l_api.closeNetPort(currentFD);
                        result = r101l_api.openNetPort(ip, readerport, comAddr, 0);
                        break;
                    
                }
                // Any nonzero result counts as failure. The message depends on ComMode.
                if (result != 0)
                {
                    if (ComMode == 0)
                    {
                        showMessageBox("读写器没有连接上（RS232/RS485）", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    else if (ComMode == 1)
                    {
                        showMessageBox("读写器没有连接上（TCP/IP）", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
                // Reaching here means result was 0. currentComMode records the mode so
                // disConnectReader later picks the matching close call.
                currentFD = result;
                currentComMode = ComMode;
                currentDeviceModel.FD = currentFD;
                currentDeviceModel.ID = comAddr[0];
                // Reset before the request, so a Set left over from an earlier reply cannot
                // satisfy this wait.
                autoResetEvent_Connect.Reset();
                UHFReader.r101l_api.StopAutoModeAfterOpenComPort();
                // The version request is sent 800 ms after StopAutoModeAfterOpenComPort.
                System.Threading.Thread.Sleep(800);
                r101l_api.getReaderVersion(currentDeviceModel.FD, currentDeviceModel.ID);
                //模块下载固件时 3S没有返回数据
                if (!autoResetEvent_Connect.WaitOne(3000))
                {
                    if (ComMode == 0)
                    {
                        // On timeout the link is closed with the call matching its mode before
                        // reporting failure.
                        r101l_api.closeComPort(currentFD);
                        showMessageBox("读写器没有连接上（RS232/RS485）", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    else if (ComMode == 1)
                    {
                        UHFReader.r101l_api.closeNetPort(currentFD);
                        showMessageBox("读写器没有连接上（TCP/IP）", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
                connect_OK = 1;
                // Disconnect becomes the only enabled button until disConnectReader re-enables
                // both.
                btnConnectReader.Enabled = false;
                btnDisConnectReader.Enabled = true;
                
                // Builds the saved list with the text just used first, then the earlier entries
                // without duplicates. With text B and items A, B the saved value is "B,A". The IP
                // text is saved in serial mode too.
                List<string> lstIP_Settings = new List<string>();
                if (!lstIP_Settings.Contains(this.cmbReaderIP.Text.Trim()))
                {
                    lstIP_Settings.Add(this.cmbReaderIP.Text.Trim());
                }
                foreach (string item in this.cmbReaderIP.Items)
                {
                    if (!lstIP_Settings.Contains(item))
                    {
                        lstIP_Settings.Add(item + "");
                    }
                }
                string strReaderIPSettings = string.Join(",", lstIP_Settings);
                //保存ip信息到文件用于下次读取初始化
                IniHelper.Instance().WriteString("System", "ReaderIP", strReaderIPSettings);
                // Reloading selects index 0, which is the address just used.
                initReadIP();

                return true;
            }
            catch (Exception ex)
            {
                // The catch covers failures outside the field checks, such as exceptions thrown by
                // the library calls.
                NLogHelper.Instance().Error("MainForm.ConnectReader:" + ex.Message + " At Time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                showMessageBox("参数填写有误!"+ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }           
        }
        private void button27_Click(object sender, EventArgs e)
        {
            disConnectReader();
        }
        /// <summary>
        /// The close call is chosen from currentComMode, the mode of the opened link, not from the
        /// current radio buttons. Both buttons are disabled during the call and re-enabled in
        /// finally.
        /// </summary>
        private void disConnectReader()
        {
            try
            {
                btnConnectReader.Enabled = false;
                btnDisConnectReader.Enabled = false;
                switch (currentComMode)
                {     
                    case 0://RS232/RS485
                        r101l_api.closeComPort(currentFD);//断开连接 
                        break;
                    case 1://TCP/IP     
                        r101l_api.closeNetPort(currentFD);//断开连接 
                        break;                        
                }
            }
            finally
            {
                btnConnectReader.Enabled = true;
                btnDisConnectReader.Enabled = true;
            }
        }
        private void TabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        #region 关闭窗体
        bool formClosing = false;
        /// <summary>
        /// The flag is raised before disconnecting, so callbacks arriving while the form closes are
        /// logged as such.
        /// </summary>
        private void TCPConnectSingleDeviceForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            Common.NLogHelper.Instance().Info("TCPConnectSingleDeviceForm_FormClosing 开始");
            formClosing = true;
            disConnectReader();
            Common.NLogHelper.Instance().Info("TCPConnectSingleDeviceForm_FormClosing 结束");
        }
        #endregion

        /// <summary>
        /// 多语言
        /// </summary>
        /// <param name="text"></param>
        public void showMessageBox(string text)
        {
            // The text is translated through LanguageHelper before it is shown.
            System.Windows.Forms.MessageBox.Show(LanguageHelper.GetCurrentLanguage(text));
        }
        /// <summary>
        /// 多语言
        /// </summary>
        /// <param name="text"></param>
        /// <param name="caption"></param>
        /// <param name="buttons"></param>
        /// <param name="icon"></param>
        /// <returns></returns>
        public DialogResult showMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Both text and caption are translated, and the user's button choice is returned.
            return System.Windows.Forms.MessageBox.Show(LanguageHelper.GetCurrentLanguage(text), LanguageHelper.GetCurrentLanguage(caption), buttons, icon);
        }
        #region 连接方式切换
        private void rdbTCP_IP_CheckedChanged(object sender, EventArgs e)
        {
            // This handler and the three below it set state without testing Checked. Each enables
            // only the inputs its mode uses.
            this.ComMode = 1;
            this.cmbReaderIP.Enabled = true;
            this.txtReaderPort.Enabled = true;
            this.comboxSerialPort.Enabled = false;
            this.txt485address.Enabled = false;
            this.comboBoxBaudRate_connect.Enabled = false;
        }

        private void rdbRS232_CheckedChanged(object sender, EventArgs e)
        {
            this.ComMode = 0;
            this.cmbReaderIP.Enabled = false;
            this.txtReaderPort.Enabled = false;
            this.comboxSerialPort.Enabled = true;
            this.txt485address.Enabled = false;
            this.comboBoxBaudRate_connect.Enabled = true;
            // Index 4 of the designer list is "115200".
            this.comboBoxBaudRate_connect.SelectedIndex = 4;
        }
        /// <summary>
        /// This option shares the TCP/IP settings: ConnectReader opens a network port for it as for
        /// rdbTCP_IP.
        /// </summary>
        private void rdbCAN_CheckedChanged(object sender, EventArgs e)
        {
            this.ComMode = 1;
            this.cmbReaderIP.Enabled = true;
            this.txtReaderPort.Enabled = true;
            this.comboxSerialPort.Enabled = false;
            this.txt485address.Enabled = false;
            this.comboBoxBaudRate_connect.Enabled = false;
            // Selects 115200 in the baud list, which stays disabled because this mode does not use
            // it.
            this.comboBoxBaudRate_connect.SelectedIndex = 4;
        }
        private void rdbRS485_CheckedChanged(object sender, EventArgs e)
        {
            this.ComMode = 0;
            this.cmbReaderIP.Enabled = false;
            this.txtReaderPort.Enabled = false;
            this.comboxSerialPort.Enabled = true;
            // RS485 is the only mode that enables the address box. ConnectReader reads it only
            // when RS485 is checked.
            this.txt485address.Enabled = true;
            this.comboBoxBaudRate_connect.Enabled = true;
            this.comboBoxBaudRate_connect.SelectedIndex = 4;
        }
        #endregion




    }

}
