/*
 * Lets the user build a list of reader devices (IP, port and, in CAN mode, a device ID), connect
 * and disconnect them through the UHFReader.r101l_api native wrapper, and open one
 * TCPConnectDevicesDetailForm per chosen device. On load a FormCloseTip dialog fixes the mode for
 * the session: Yes calls sdk_init(1) for TCP-to-CAN, No calls sdk_init(0) for plain TCP, and the
 * mode decides which fields, grid columns and comparisons are used afterwards. The rows live in
 * listDeviceModel and are shown through a BindingList over that same list. Connecting groups the
 * rows by IP, opens one port per IP and writes the returned handle into each row's FD. Native
 * callbacks enter through RealCallbackFun, are forwarded to every detail form subscribed to
 * SendCallBack, and are then handled on the UI thread. Separately, the form records each control's
 * initial geometry and rescales it proportionally whenever the form is resized.
 */
using Common;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace R101_UHFDemo
{
    public partial class TCPConnectDevicesForm : Form
    {
        public int res;
        public int OK;
        public int nBaudRate;
        public String szPort;
        public int nidEvent;
        public int ComMode;

        public string hostip;
        /// <summary>
        /// Set to 1 when a connected device is confirmed in btnSelect_Click; reset to 0 on
        /// disconnect and whenever no grid row is selected.
        /// </summary>
        public byte connect_OK = 0;
        public Socket NetSocket;
        public Socket socketServer;
        public int AutoPort;

        private bool isRead = false;

        /// <summary>
        ///  Form的宽度
        /// </summary>
        private double formWidth;

        /// <summary>
        ///  Form的高度
        /// </summary>
        private double formHeight;

        /// <summary>
        /// 宽度缩放比例
        /// </summary>
        private double scaleX;

        /// <summary>
        /// 高度缩放比例
        /// </summary>
        private double scaleY;

        /// <summary>
        /// Held in a field so the delegate passed to sdk_init stays referenced and is not collected
        /// while native code can still call it.
        /// </summary>
        private UHFReader.r101l_api.CallbackDelegate realCallBack;

        public delegate void NetInvoke();
        public delegate void NetInvokeTCP(string str);

        public byte[] Epcrecebuffer = new byte[1024 * 2];
        private List<string> epcOnly = new List<string>();
        public byte[] AccessPassWord = new byte[4];

        /// <summary>
        /// Keyed by control Name; each value is "centerX,centerY,width,height,fontSize" as recorded
        /// by GetAllInitInfo, and it is the baseline ControlsChange scales from.
        /// </summary>
        protected Dictionary<string, string> controlInfo = new Dictionary<string, string>();

        private int totalCount = 0;
        private List<int> listTest = new List<int>();
        private List<string> listID = new List<string>();
        private List<string> ipList = new List<string>();
        /// <summary>
        /// Backing list for the grid; each rebind wraps this same list in a BindingList, so grid
        /// row index N is element N here, which setCurrentDevice relies on.
        /// </summary>
        private List<DeviceModel> listDeviceModel = new List<DeviceModel>();
        /// <summary>
        /// Set in FormClosing before disconnecting, so callbacks that arrive while ports close are
        /// still forwarded to SendCallBack but no longer marshaled onto this form.
        /// </summary>
        private bool formClosing = false;
        /// <summary>
        /// The row picked in the grid; RealCallbackFun compares incoming fd/canId against it, and
        /// the tab gate requires its Status to contain the translated "通信成功".
        /// </summary>
        private DeviceModel currentDeviceModel;
        /// <summary>
        /// Receives the IP of each device added in plain TCP mode.
        /// </summary>
        private List<string> listIP = new List<string>();
        /// <summary>
        /// Detail forms subscribe their RealCallbackFun here in btnSelect_Click; disConnectReader
        /// sets it to null, detaching all of them at once.
        /// </summary>
        public event SendCallBackDelegateHandler SendCallBack;

        public TCPConnectDevicesForm()
        {
            // Layout must exist before GetAllInitInfo so the recorded geometry is the designer's,
            // and SizeChanged is wired only after recording so no rescale runs against an empty
            // baseline.
            InitializeComponent();
            //获取全部控件，一级控件组合式容器的控件除外
            GetAllInitInfo(this);
            this.SizeChanged += TCPConnectDevicesForm_SizeChanged;

            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.WorkerSupportsCancellation = true;
            backgroundWorker1.DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork);
            backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker1_RunWorkerCompleted);
            // Publishes this instance through the shared CommonHelper so other forms can reach it.
            CommonHelper.tCPConnectDevicesForm = this;
        }
        /// <summary>
        /// Records the geometry of every named control recursively; UserControls are stored but
        /// their children are not. controlInfo.Add throws if two controls share a Name, so names
        /// must be unique across the whole tree.
        /// </summary>
        protected void GetAllInitInfo(Control CrlContainer)
        {
            // The form itself is the first container and has no parent of its own, so this matches
            // only for tabControl1, the form's direct child; its 1183x884 size becomes the
            // baseline for scaleX and scaleY.
            if (CrlContainer.Parent == this)
            {
                formWidth = Convert.ToDouble(CrlContainer.Width);//获取当前窗体宽度作为要缩放的宽度值  
                formHeight = Convert.ToDouble(CrlContainer.Height);
            }
            foreach (Control crl in CrlContainer.Controls)
            {
                if (crl.Name.Trim() != "")
                {
                    // Stores the centre point, not the corner: a button at Left 11, Width 387 is
                    // recorded with centreX 11 + 193 = 204.
                    controlInfo.Add(crl.Name, (crl.Left + (crl.Width / 2)) + "," + (crl.Top + (crl.Height / 2)) + "," + crl.Width + "," + crl.Height + "," + crl.Font.Size);
                }

                if (!(crl is UserControl) && crl.Controls.Count > 0)
                {
                    GetAllInitInfo(crl);
                }

            }

        }
        /// <summary>  
        /// 初始化缩放比例  
        /// </summary>  
        protected void ControlsChangeInit(Control CrlContainer)
        {
            // Ratio of current to recorded size; growing tabControl1 from 1183 to 1774.5 wide
            // gives scaleX 1.5.
            scaleX = Convert.ToDouble(CrlContainer.Width) / formWidth;  //当前宽度/初始宽度  
            scaleY = Convert.ToDouble(CrlContainer.Height) / formHeight;
        }


        /// <summary>  
        /// 遍历窗体中的控件，重新设置控件的值  
        /// </summary>  
        /// <param name="CrlContainer">控件所在的容器</param>  
        protected void ControlsChange(Control CrlContainer)
        {
            // Any exception, for example a named control missing from controlInfo, ends the loop
            // for the rest of this container and is swallowed.
            try
            {
                double[] pos = new double[5];
                foreach (Control crl in CrlContainer.Controls)
                {
                    if (crl.Name.Trim() != "")
                    {
                        // Children are rescaled before their container, and controls with a blank
                        // Name are skipped together with everything inside them, unlike
                        // GetAllInitInfo, which still descends into unnamed containers.
                        if (!(crl is UserControl) && crl.Controls.Count > 0)
                        {
                            ControlsChange(crl);
                        }

                        //获取控件的初始位置信息，并分割后存储字符串数组  
                        string[] strs = controlInfo[crl.Name].Split(new char[] { ',' });

                        //根据初始化存储的控件相对位置参数及当前窗体的缩放比例，更改控件位置及大小  
                        for (int i = 0; i < 5; i++)
                        {
                            pos[i] = Convert.ToDouble(strs[i]);
                        }
                        // Scaling the stored centre and re-deriving the corner keeps proportions:
                        // centre (204, 789), width 387, height 44 at scale 1.5 by 1.0 gives width
                        // 580.5, Left 306 - 290.25 = 15.75 rounded to 16, Top 767, Width 580
                        // (Convert rounds half to even), Height 44.
                        double width = pos[2] * scaleX;//根据缩放比例计算控件的宽度  
                        double height = pos[3] * scaleY;//根据缩放比例计算控件的高度  
                        crl.Left = Convert.ToInt32((pos[0] * scaleX) - (width / 2));  //左边距离=窗体横坐标*宽度缩放比例 - （控件宽度*宽度缩放比例）/2  
                        crl.Top = Convert.ToInt32((pos[1] * scaleY) - (height / 2));//同上  
                        crl.Width = Convert.ToInt32(width);//宽度=控件宽度*宽度缩放比例  
                        crl.Height = Convert.ToInt32(height);//高度=控件高度*高度缩放比例              
                    }
                }
            }
            catch (Exception e)
            {
                string s = e.Message.ToString();
            }

        }

        /// <summary>  
        /// 当窗体尺寸大小发生改变时，调用ControlsChange方法重置各控件。  
        /// </summary>  
        /// <param name="sender"></param>  
        /// <param name="e"></param>  
        private void TCPConnectDevicesForm_SizeChanged(object sender, EventArgs e)
        {
            // Skipped until geometry has been recorded; Controls[0] is tabControl1, the only
            // control added to the form, matching the container whose size was stored as the
            // baseline.
            if (controlInfo.Count > 0)
            {
                ControlsChangeInit(this.Controls[0]);
                ControlsChange(this.Controls[0]);
            }
        }

        private void TCPConnectDevicesForm_Load(object sender, EventArgs e)
        {

            // Translation is applied first so the title and captions set below use the current
            // language.
            LanguageHelper.InitLanguage(this);

            Common.NLogHelper.Instance().Error("TCPConnectDevicesForm.TCPConnectDevicesForm_Load：开始 At Time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            refreshFormText("");
            RefreshIPList();
            // Emptied here and filled again below according to the chosen mode: 8400 for CAN, 8088
            // for plain TCP.
            txtReaderPort.Text = "";
            //初始化动态链接库
            realCallBack = new UHFReader.r101l_api.CallbackDelegate(RealCallbackFun);

            // The dialog's answer decides the session mode; sdk_init receives 1 or 0 with the
            // callback, and the radio button for the other mode is disabled so it cannot be
            // changed later.
            FormCloseTip frmclosetip = new FormCloseTip();
            DialogResult dr = frmclosetip.ShowDialog();
            if (dr == DialogResult.Yes) //true
            {
                Common.NLogHelper.Instance().Info("sdk_init.start.1");
                UHFReader.r101l_api.sdk_init(1, realCallBack);//传输进程序集中
                Common.NLogHelper.Instance().Info("sdk_init.end.1");
                rdbTCP_IP_ToCan.Checked = true;
                rdbTCP_IP.Enabled = false;
                this.txtReaderPort.Text = "8400";
            }
            else if (dr == DialogResult.No)
            {
                Common.NLogHelper.Instance().Info("sdk_init.start.0");
                UHFReader.r101l_api.sdk_init(0, realCallBack);//传输进程序集中
                Common.NLogHelper.Instance().Info("sdk_init.end.0");
                rdbTCP_IP.Checked = true;
                rdbTCP_IP_ToCan.Enabled = false;
                this.txtReaderPort.Text = "8088";
            }
            else
            {
                // Any answer other than Yes or No, such as closing the dialog, closes this form;
                // the return keeps the rest of Load from running.
                this.Close();
                return;
            }

            // Plain TCP rows carry no device ID, so the ID range inputs are hidden.
            if (rdbTCP_IP.Checked)
            {
                lblID.Visible = false;
                txtStartNum.Visible = false;
                txtEndNum.Visible = false;
                lblIDSplit.Visible = false;
            }

            // Wired only after the mode is fixed, so the tab gate sees a configured form.
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.TabControl1_SelectedIndexChanged);
            // Changing Height raises SizeChanged, which runs one rescale pass against the recorded
            // baseline.
            this.Height += 10;

            // Columns are built after the mode radio buttons are set, because the ID column
            // appears only in CAN mode.
            this.addColumn_list();
            this.dataGridView_details.DataSource = listDeviceModel;
            this.dataGridView_details.DataSource = new BindingList<DeviceModel>(this.listDeviceModel);
        }

        private void refreshFormText(string currentDeviceID)
        {
            // The title is rebuilt from the executing assembly's version each time, with the
            // selected device's ID (CAN mode) or FD (TCP mode) appended when one is given.
            string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            if (string.IsNullOrEmpty(currentDeviceID))
            {
                this.Text = "R101_UHF V" + version + " " + LanguageHelper.GetCurrentLanguage("网口连接多台设备");
            }
            else
            {
                this.Text = "R101_UHF V" + version + " " + LanguageHelper.GetCurrentLanguage("网口连接多台设备") + "  【" + LanguageHelper.GetCurrentLanguage("当前设备ID：") + currentDeviceID + "】";
            }
        }

        /// <summary>
        /// Allocates unmanaged memory with AllocHGlobal and copies the struct into it; the caller
        /// owns the pointer and must release it with Marshal.FreeHGlobal.
        /// </summary>
        public static IntPtr StructToIntPtr<T>(T info)
        {
            IntPtr intptr = Marshal.AllocHGlobal(Marshal.SizeOf(info));
            Marshal.StructureToPtr(info, intptr, false);
            return intptr;
        }

        /// <summary>
        /// Copies the unmanaged block at info into a new managed T; the block must hold at least
        /// Marshal.SizeOf(T) bytes laid out as T.
        /// </summary>
        public static T IntPtrToStruct<T>(IntPtr info)
        {
            return (T)Marshal.PtrToStructure(info, typeof(T));
        }


        /// <summary>
        /// Entry point for native callbacks: fd identifies the network handle returned by
        /// openNetPort, canId the device on it in CAN mode, cmd the command the data belongs to,
        /// and err_code 0 means success.
        /// </summary>
        private void RealCallbackFun(int fd, int canId, byte cmd, int err_code, int length, IntPtr data_IntPtr)
        {
            try
            {
                NLogHelper.Instance().Info(string.Format("TCPConnectDevicesForm.RealCallbackFun fd:{0}、canId:{1}、cmd:{2}、err_code:{3}、length:{4}", fd, canId, cmd, err_code, length));

                // The handle is checked before anything is forwarded, so during construction or
                // after disposal detail forms receive nothing either.
                if (this.IsDisposed || !this.IsHandleCreated)
                {// 这里防止报错：在创建窗口句柄之前，不能在控件上调用 Invoke 或 BeginInvoke 
                    Common.NLogHelper.Instance().Error("RealCallbackFun 防止报错：在创建窗口句柄之前，不能在控件上调用 Invoke 或 BeginInvoke ");
                    return;
                }

                // Detail forms are notified before the formClosing check and on the caller's
                // thread, not via this form's Invoke.
                SendCallBack?.Invoke(fd, canId, cmd, err_code, length, data_IntPtr);

                if (formClosing)
                {//如果正在关闭窗体，不要再接收回调信息
                    Common.NLogHelper.Instance().Error("RealCallbackFun正在关闭窗体,停止接收回调信息 ");
                    return;
                }

                // Invoke is synchronous: the calling thread waits until the UI thread has run the
                // block below.
                this.Invoke(new System.Action(() =>
                {
                    if (cmd == Cmd.TEST)
                    {
                        return;
                    }
                    else if (cmd == Cmd.GET_VERSION_CMD)
                    {
                        // A nonzero err_code shows a translated message and skips decoding, since
                        // data_IntPtr is not read in that case.
                        if (err_code != 0)
                        {
                            showMessageBox("版本号获取失败");
                            return;
                        }

                        UHFReader.version_s readVersion = IntPtrToStruct<UHFReader.version_s>(data_IntPtr);

                        string hardVer = BccParityUtil.bytesToStr(readVersion.hardVer, ".");
                        string firmVer = BccParityUtil.bytesToStr(readVersion.firmVer, ".");
                    }
                    else if (cmd == Cmd.GET_BASICPARAM_CMD)
                    {
                        if (err_code != 0)
                        {
                            showMessageBox("基本参数获取失败");
                            return;
                        }
                        // A successful basic-parameter reply marks the current device as
                        // communicating; the row must match by FD, and in CAN mode also by canId,
                        // because several CAN devices share one FD.
                        UHFReader.tagReaderBasicParam btReadBasicParam = IntPtrToStruct<UHFReader.tagReaderBasicParam>(data_IntPtr);
                        if (currentDeviceModel != null && currentDeviceModel.FD == fd && (!rdbTCP_IP_ToCan.Checked || currentDeviceModel.ID == canId))
                        {
                            currentDeviceModel.Status = LanguageHelper.GetCurrentLanguage("已连接 通信成功");
                            // Moves to the next tab; the Status just set lets
                            // TabControl1_SelectedIndexChanged allow the switch.
                            tabControl1.SelectedIndex = 1;
                        }
                    }
                    else if (cmd == Cmd.SET_BASICPARAM_CMD)
                    {

                    }
                    else if (cmd == Cmd.GET_AUTOPARAM_CMD)
                    {

                    }
                    else if (cmd == Cmd.SET_AUTOPARAM_CMD)
                    {

                    }
                    else if (cmd == Cmd.INVENTORY_ONCE_CMD)
                    {

                    }
                    else if (cmd == Cmd.INVENTORY_START_CMD || cmd == Cmd.INVENTORY_FILTER_CMD)
                    {

                    }
                    else if (cmd == Cmd.INVENTORY_DATA_CMD)
                    {

                    }
                    else if (cmd == Cmd.INVENTORY_STOP_CMD)
                    {

                    }
                    else if (cmd == Cmd.READ_TAG_CMD)
                    {

                    }
                    else if (cmd == Cmd.WRITE_TAG_CMD)
                    {

                    }
                    else if (cmd == Cmd.LOCK_TAG_CMD)
                    {

                    }
                    else if (cmd == Cmd.KILL_TAG_CMD)
                    {

                    }
                    else if (cmd == Cmd.GET_INVPARAM_CMD)
                    {

                    }
                    else if (cmd == Cmd.SET_INVPARAM_CMD)
                    {

                    }
                    else if (cmd == Cmd.GET_GPIO_CMD)
                    {

                    }
                    else if (cmd == Cmd.SET_GPIO_CMD)
                    {

                    }
                    else if (cmd == Cmd.SET_FREQUENCY_CMD)
                    {

                    }
                    else if (cmd == Cmd.GET_CAN_ID_CMD)
                    {

                    }
                    else if (cmd == Cmd.GET_CAN_BAUDRATE_CMD)
                    {

                    }
                    else if (cmd == Cmd.SET_CAN_ID_CMD)
                    {

                    }
                    else if (cmd == Cmd.SET_CAN_BAUDRATE_CMD)
                    {

                    }
                    else if (cmd == Cmd.SET_TURNONAUTO_CMD)
                    {

                    }
                    else if (cmd == Cmd.SET_DEFAULT_CMD)
                    {

                    }
                    return;
                }
                ));
            }
            catch (Exception e)
            {
                // Exceptions raised in the Invoke block come back to this thread and end up logged
                // here rather than reaching native code.
                NLogHelper.Instance().Error("TCPConnectDevicesForm.RealCallbackFun:" + e.Message + " At Time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }

        /// <summary>
        /// Connect-all handler: existing ports and detail forms are closed first, so reconnecting
        /// starts from a clean state.
        /// </summary>
        private void button26_Click(object sender, EventArgs e)
        {
            try
            {
                // The tip is hidden in both catch and finally; the finally also re-enables both
                // buttons whatever the outcome.
                CommonHelper.ShowTip(LanguageHelper.GetCurrentLanguage("正在连接……"));
                Common.NLogHelper.Instance().Info("disConnectReader");
                // disConnectReader re-enables the buttons in its own finally, so they are disabled
                // again here before the connect runs.
                disConnectReader();
                btnConnectReader.Enabled = false;
                btnDisConnectReader.Enabled = false;
                Common.NLogHelper.Instance().Info("ConnectReader_allDevices");
                ConnectReader_allDevices();
            }
            catch (Exception ex)
            {
                CommonHelper.HideTip();
                this.showMessageBox(ex.Message);
            }
            finally
            {
                CommonHelper.HideTip();
                btnConnectReader.Enabled = true;
                btnDisConnectReader.Enabled = true;
            }
        }
        private void button27_Click(object sender, EventArgs e)
        {
            disConnectReader();
        }
        /// <summary>
        /// Closes all ports, resets connect_OK, closes every open detail form and detaches their
        /// callbacks; the buttons are re-enabled even if a step throws.
        /// </summary>
        private void disConnectReader()
        {
            try
            {
                btnConnectReader.Enabled = false;
                btnDisConnectReader.Enabled = false;
                Disconnect_allDevices();
                connect_OK = 0;
                // The loop always reads index 0, so it ends only if closing a form removes it from
                // CommonHelper.listShowDetailForm.
                while (CommonHelper.listShowDetailForm.Count > 0)
                {//关闭显示的det窗体
                    try
                    {
                        CommonHelper.listShowDetailForm[0].Close();
                    }
                    catch (Exception ex)
                    {
                        Common.NLogHelper.Instance().Error("disConnectReader关闭子窗体：" + ex.Message);
                    }
                }
                CommonHelper.listShowDetailForm.Clear();
                // Detail forms are closed before this, so none is left subscribed to callbacks
                // from ports that no longer exist.
                SendCallBack = null;
            }
            finally
            {
                btnConnectReader.Enabled = true;
                btnDisConnectReader.Enabled = true;
            }
        }
        private void TabControl1_SelectedIndexChanged(object sender, EventArgs e)//参数设置tab标签变动事件
        {
            // Any tab after the first is refused unless a device is selected and its Status
            // contains the translated "通信成功", set only by a successful GET_BASICPARAM_CMD
            // callback.
            if (tabControl1.SelectedIndex > 0)//读写器连接tab不是第一个标签
            {
                if (currentDeviceModel == null)
                {
                    tabControl1.SelectedIndex = 0;
                    showMessageBox("请先添加设备，建立连接后选中设备，最后点击“确定”按钮");
                    return;
                }
                else if (!currentDeviceModel.Status.Contains(LanguageHelper.GetCurrentLanguage("通信成功")))
                {
                    tabControl1.SelectedIndex = 0;
                    showMessageBox("当前设备没有通信成功,请选中设备，点击“确定”按钮");
                    return;
                }
            }
        }

        private void radioButton42_CheckedChanged(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Detail forms are closed first, then formClosing is set so callbacks raised while ports
        /// close are forwarded but not marshaled here, then everything is disconnected.
        /// </summary>
        private void TCPConnectDevicesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Common.NLogHelper.Instance().Info("TCPConnectDevicesForm_FormClosing 开始");
            while (CommonHelper.listShowDetailForm.Count > 0)
            {//关闭显示的det窗体
                try
                {
                    CommonHelper.listShowDetailForm[0].Close();
                }
                catch (Exception ex)
                {
                    Common.NLogHelper.Instance().Error("TCPConnectDevicesDetailForm_FormClosing关闭子窗体：" + ex.Message);
                }
            }
            formClosing = true;
            disConnectReader();
            Common.NLogHelper.Instance().Info("TCPConnectDevicesForm_FormClosing 结束");
        }

        private void btnRefreshIP_Click(object sender, EventArgs e)
        {
            RefreshIPList();
        }

        /// <summary>
        /// The worker thread only marshals back to the UI thread, so the lookup and the ping loop
        /// run on the UI thread and the thread's role is just to defer that work out of the caller.
        /// </summary>
        public void RefreshIPList()
        {
            try
            {
                Thread th = new Thread(new ThreadStart(delegate ()
                {
                    this.Invoke(new System.Action(() =>
                    {
                        try
                        {
                            // When the host has several IPv4 addresses the last one listed wins,
                            // since each assignment overwrites the box.
                            foreach (IPAddress ip in Dns.GetHostAddresses(Dns.GetHostName()))
                            {
                                if (ip.AddressFamily.Equals(AddressFamily.InterNetwork))
                                {
                                    txtHostIP.Text = ip.ToString();
                                }
                            }
                            // Results from the previous scan are dropped before new pings start,
                            // so the combo box shows only hosts answering this scan.
                            ipList.Clear();
                            cmbSearchIP.Items.Clear();
                            this.hostip = this.txtHostIP.Text.Trim();
                            if (this.hostip.Length == 0)
                            {
                                showMessageBox("【主机地址】不能为空");
                                return;
                            }
                            if (!IsValidIp(this.hostip))
                            {
                                showMessageBox("【主机地址】格式错误");
                                return;
                            }
                            string netIP = this.hostip.Remove(this.txtHostIP.Text.LastIndexOf('.'));
                            //循环遍历本机网段下所有IP地址
                            for (int i = 1; i <= 255; i++)
                            {
                                // Each ping gets its own Ping object, which its completion handler
                                // disposes.
                                Ping objPingSender = new Ping();
                                objPingSender.PingCompleted += new PingCompletedEventHandler(Ping_PingCompleted);
                                string ip = netIP + "." + i.ToString();
                                objPingSender.SendAsync(IPAddress.Parse(ip), 1000, null);
                            }
                        }
                        catch (Exception ex)
                        {
                            NLogHelper.Instance().Error("tabControl1_SelectedAuto:" + ex.Message + " At Time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            this.showMessageBox("RefreshIPList异常1:" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    ));
                }));
                th.IsBackground = true;
                th.Start();
            }
            catch (Exception ex)
            {
                NLogHelper.Instance().Error("RefreshIPList异常2:" + ex.Message + " At Time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }

        /// <summary>
        /// Ping完成后调用该方法：回调方法，并把结果显示在下拉列表中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ping_PingCompleted(object sender, PingCompletedEventArgs e)
        {
            ((Ping)sender).Dispose();
            //判断是否Ping成功，success表示Ping成功
            if (e.Reply != null && e.Reply.Status == IPStatus.Success)
            {
                // Runs once per successful reply; replies arrive in any order, so the list is
                // re-sorted and the combo box rebuilt each time.
                string ip = e.Reply.Address.ToString();
                ipList.Add(ip);
                string[] sortedIPs = ipList.Select(x => Version.Parse(x)).OrderBy(arg => arg).Select(arg => arg.ToString()).ToArray();
                this.cmbSearchIP.Items.Clear();
                this.cmbSearchIP.Items.AddRange(sortedIPs);
                // After each rebuild the first, lowest address is selected, replacing any earlier
                // choice.
                this.cmbSearchIP.SelectedIndex = 0;
            }
        }

        private static uint ConvertToUInt(string ip)
        {
            // 先把ip分割
            string[] temp = ip.Split('.');
            // 装换成2进制
            return uint.Parse(temp[0]) << 24 | uint.Parse(temp[1]) << 16 | uint.Parse(temp[2]) << 8 | uint.Parse(temp[3]);
        }

        private void addColumn_list()
        {
            // Columns are rebuilt from scratch and bound by DeviceModel property names, so a
            // property rename must be matched here.
            this.dataGridView_details.Columns.Clear();
            this.dataGridView_details.ReadOnly = true;//datagridView设置只读

            addColumn(this.dataGridView_details, "guid", "标识");
            if (rdbTCP_IP_ToCan.Checked)
            {
                addColumn(this.dataGridView_details, "ID", "设备ID");
            }
            addColumn(this.dataGridView_details, "IP", "网络IP");
            addColumn(this.dataGridView_details, "PORT", "端口号");
            addColumn(this.dataGridView_details, "FD", "网络ID");
            addColumn(this.dataGridView_details, "Status", "状态");
            // Turned off so binding shows only the columns added above and does not add one per
            // DeviceModel property.
            dataGridView_details.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Builds a text column named "col" plus the property name, with a translated header; guid
        /// and checkStatus columns are hidden.
        /// </summary>
        private void addColumn(DataGridView dataGridView1, string DataPropertyName, string HeaderText)/*添加列表列标头*/
        {
            DataGridViewColumn dc = new DataGridViewTextBoxColumn();
            dc.HeaderText = LanguageHelper.GetCurrentLanguage(HeaderText);
            dc.Name = "col" + DataPropertyName;
            dc.DataPropertyName = DataPropertyName;
            // The status column sizes to its displayed text with a 333-pixel minimum, while the
            // other columns share the remaining width.
            if (DataPropertyName.Equals("Status") || DataPropertyName.Equals("状态"))
            {
                dc.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

                dc.MinimumWidth = 333;
            }
            else
            {
                dc.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            dc.Resizable = DataGridViewTriState.True;//列可以调整宽度
            if (DataPropertyName.Equals("guid") || DataPropertyName.Equals("checkStatus"))
            {
                dc.Visible = false; //设置guid列不可见
            }
            dataGridView1.Columns.Add(dc);
            dataGridView1.EnableHeadersVisualStyles = false;//控制列头颜色
        }

        private void btnAddDevices_Click(object sender, EventArgs e)
        {
            if (rdbTCP_IP_ToCan.Checked)
            {
                addDeviceToCAN();
            }
            else
            {
                addDeviceTCP_IP();
            }
        }

        /// <summary>
        /// Adds one row per ID in the From..To range for the chosen IP and port; each input is
        /// validated in turn, focusing the offending box and stopping at the first error.
        /// </summary>
        private void addDeviceToCAN()
        {
            if (this.cmbSearchIP.Text.Trim().Length == 0)
            {
                showMessageBox("请输入或选择设备对应的IP");
                this.cmbSearchIP.Focus();
                return;
            }
            if (!IsValidIp(this.cmbSearchIP.Text.Trim()))
            {
                showMessageBox("【IP】格式错误，请重新输入");
                this.cmbSearchIP.Focus();
                return;
            }
            if (this.txtReaderPort.Text.Trim().Length == 0)
            {
                showMessageBox("请输入或选择设备对应的端口");
                this.txtReaderPort.Focus();
                return;
            }
            try
            {
                // Parsed only to validate; int.Parse throws on non-numeric or out-of-range text,
                // which the catch turns into a message.
                int port = int.Parse(this.txtReaderPort.Text.Trim());
            }
            catch (Exception ex)
            {
                showMessageBox("【端口】格式错误，请重新输入");
                this.txtReaderPort.Focus();
                return;
            }

            List<int> idlist = new List<int>();
            string from = this.txtStartNum.Text.Trim();
            string to = this.txtEndNum.Text.Trim();
            try
            {
                // Both ends must parse to an integer from 1 to 2047; text that int.Parse rejects
                // falls into the catch with the same message as a value below 1.
                if (string.IsNullOrEmpty(from) || int.Parse(from) < 1)
                {
                    showMessageBox("请输入大于0的整数");
                    this.txtStartNum.Focus();
                    return;
                }
                else if (int.Parse(from) > 2047)
                {
                    showMessageBox("ID超出范围，不能大于2047");
                    this.txtStartNum.Focus();
                    return;
                }
            }
            catch (Exception ex)
            {
                showMessageBox("请输入大于0的整数");
                this.txtStartNum.Focus();
                return;
            }
            try
            {
                if (string.IsNullOrEmpty(to) || int.Parse(to) < 1)
                {
                    showMessageBox("请输入大于0的整数");
                    this.txtEndNum.Focus();
                    return;
                }
                else if (int.Parse(to) > 2047)
                {
                    showMessageBox("ID超出范围，不能大于2047");
                    this.txtEndNum.Focus();
                    return;
                }
            }
            catch (Exception ex)
            {
                showMessageBox("请输入大于0的整数");
                this.txtEndNum.Focus();
                return;
            }

            // From equal to To is accepted and adds a single ID.
            if (int.Parse(from) > int.Parse(to))
            {
                showMessageBox("起始ID应小于末尾ID");
                this.txtEndNum.Focus();
                return;
            }
            for (int i = int.Parse(from); i <= int.Parse(to); i++)
            {
                idlist.Add(i);
            }
            foreach (var ID in idlist)
            {
                // Duplicates are judged by ID alone across all IPs: if ID 3 already exists under
                // IP A, adding 1..5 under IP B adds 1, 2, 4 and 5.
                if (listDeviceModel.Find(x => x.ID.Equals(ID)) == null)
                {
                    DeviceModel deviceModel = new DeviceModel();
                    deviceModel.ID = ID;
                    deviceModel.IP = this.cmbSearchIP.Text.Trim();
                    // The port is taken from the box per row, so all rows added in one click share
                    // it.
                    deviceModel.PORT = int.Parse(this.txtReaderPort.Text.Trim());
                    deviceModel.Status = LanguageHelper.GetCurrentLanguage("未连接");
                    listDeviceModel.Add(deviceModel);
                }
            }
            // Rebinding through a new BindingList makes the grid show the updated list.
            this.dataGridView_details.DataSource = this.listDeviceModel;
            this.dataGridView_details.DataSource = new BindingList<DeviceModel>(this.listDeviceModel);
        }
        /// <summary>
        /// Adds a single row for plain TCP mode; rows here are unique by IP, and the ID is 0 since
        /// this mode has no device IDs.
        /// </summary>
        private void addDeviceTCP_IP()
        {
            if (this.cmbSearchIP.Text.Trim().Length == 0)
            {
                showMessageBox("请输入或选择设备对应的IP");
                this.cmbSearchIP.Focus();
                return;
            }
            if (!IsValidIp(this.cmbSearchIP.Text.Trim()))
            {
                showMessageBox("【IP】格式错误，请重新输入");
                this.cmbSearchIP.Focus();
                return;
            }
            if (this.txtReaderPort.Text.Trim().Length == 0)
            {
                showMessageBox("请输入或选择设备对应的端口");
                this.txtReaderPort.Focus();
                return;
            }
            try
            {
                int port = int.Parse(this.txtReaderPort.Text.Trim());
            }
            catch (Exception ex)
            {
                showMessageBox("【端口】格式错误，请重新输入");
                this.txtReaderPort.Focus();
                return;
            }

            string iPAddress = this.cmbSearchIP.Text.Trim();
            bool isAdded = false;
            foreach (DeviceModel item in this.listDeviceModel)
            {
                if (item.IP.Equals(iPAddress))
                {
                    isAdded = true;
                    break;
                }
            }
            if (isAdded)
            {
                showMessageBox("重复添加");
                return;
            }
            DeviceModel deviceModel = new DeviceModel();
            deviceModel.ID = 0;
            deviceModel.IP = iPAddress;
            deviceModel.PORT = int.Parse(this.txtReaderPort.Text.Trim());
            deviceModel.Status = LanguageHelper.GetCurrentLanguage("未连接");
            listDeviceModel.Add(deviceModel);
            this.listIP.Add(iPAddress);

            this.dataGridView_details.DataSource = this.listDeviceModel;
            this.dataGridView_details.DataSource = new BindingList<DeviceModel>(this.listDeviceModel);
        }

        /// <summary>
        /// Checks only the shape, four dot-separated groups of one to three digits; the value of
        /// each group is not compared against any limit.
        /// </summary>
        public static bool IsValidIp(String strIn)
        {
            return Regex.IsMatch(strIn, @"^[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}$");
        }

        /// <summary>
        /// Runs the connect synchronously on the calling thread; returns with a message when the
        /// list is empty.
        /// </summary>
        private void ConnectReader_allDevices()
        {
            if (listDeviceModel.Count == 0)
            {
                showMessageBox("请先添加设备到【设备列表】");
                return;
            }
            ComMode = 1;
            ConnectDevices();//连接设备
        }

        /// <summary>
        /// Runs DoWork_SendCmd on the background worker while a modal ProgressForm with the given
        /// maximum is shown; a busy worker is asked to cancel and given one second before the check
        /// is repeated.
        /// </summary>
        public void showProgress(int maximum)
        {
            if (backgroundWorker1.IsBusy)
            {
                NLogHelper.Instance().Info("this.backgroundWorker1.IsBusy：" + this.Name);

                backgroundWorker1.CancelAsync();

                backgroundWorker1.Dispose();
                Thread.Sleep(1000);
            }

            if (!backgroundWorker1.IsBusy)
            {
                backgroundWorker1.RunWorkerAsync();
            }
            else
            {
                showMessageBox("进度显示正忙");
                return;
            }

            // ShowDialog blocks here until ProgressForm closes, after which it is disposed.
            ProgressForm frm = new ProgressForm(backgroundWorker1, maximum);
            frm.ShowDialog(this);
            frm.Dispose();
        }

        /// <summary>
        /// Worker-side twin of ConnectDevices: one openNetPort per distinct IP, progress reported
        /// after each IP, and CancellationPending checked before and after each open; rows are
        /// updated on the worker thread and the grid is rebound through Invoke at the end.
        /// </summary>
        public void DoWork_SendCmd(BackgroundWorker worker, DoWorkEventArgs e)
        {
            try
            {
                if (listDeviceModel.Count == 0)
                {
                    NLogHelper.Instance().Info("*********TCPConnectDevicesForm.DoWork_SendCmd 1******");
                    return;
                }
                int result = 0;
                int n = 0;
                // GroupBy keeps first-appearance order, so IPs are opened in the order they were
                // first added.
                var groupBy = listDeviceModel
                    .GroupBy(m => new { m.IP })//集合去重添加
                    .Select(t => t.Key.IP)
                    .ToList();
                foreach (var item in groupBy)
                {
                    List<int> canIDList = new List<int>();
                    foreach (DeviceModel deviceModel in listDeviceModel)
                    {
                        if (item.Equals(deviceModel.IP))
                        {
                            canIDList.Add(deviceModel.ID);
                        }
                    }
                    try
                    {
                        if (worker.CancellationPending)
                        {
                            e.Cancel = true;
                            NLogHelper.Instance().Info("*********TCPConnectDevicesForm.DoWork_SendCmd 2******");
                            return;
                        }
                        NLogHelper.Instance().Info("*********TCPConnectDevicesForm.openNetPort******" + item);
                        // Each IP is opened on the port of its own rows.
                        result = UHFReader.r101l_api.openNetPort(item, listDeviceModel.First(m => m.IP == item).PORT, canIDList.ToArray(), 0);
                        n++;
                        // n counts opened IPs, not a percentage, and is meant to be compared with
                        // the maximum passed to showProgress.
                        worker.ReportProgress(n);//报告完成百分比
                        NLogHelper.Instance().Info(string.Format("TCPConnectDevicesForm.Net_Connect：IP{0} 端口{1} 设备ID{2} 结果{3}", item, listDeviceModel.First(m => m.IP == item).PORT, string.Join(",", canIDList), result));

                        // A result of -1 marks every row of that IP as failed with FD -1; any
                        // other result is stored as the FD of all those rows.
                        if (result == -1)
                        {
                            foreach (DeviceModel deviceModel in listDeviceModel)
                            {
                                if (item.Equals(deviceModel.IP))
                                {
                                    deviceModel.FD = -1;
                                    deviceModel.Status = LanguageHelper.GetCurrentLanguage("连接失败");
                                }
                            }
                            continue;
                        }
                        else
                        {
                            foreach (DeviceModel deviceModel in listDeviceModel)
                            {
                                if (item.Equals(deviceModel.IP))
                                {
                                    deviceModel.FD = result;
                                    deviceModel.Status = LanguageHelper.GetCurrentLanguage("已连接");
                                }
                            }
                        }
                        if (worker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        NLogHelper.Instance().Error("TCPConnectDevicesForm.Net_Connect:" + ex.Message + " At Time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        this.Invoke(new System.Action(() => { showMessageBox("连接设备失败：" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }));
                        // An exception on one IP stops the whole run, leaving later IPs untouched
                        // and the grid not rebound.
                        return;
                    }
                }
                this.Invoke(new System.Action(() =>
                {
                    this.dataGridView_details.DataSource = this.listDeviceModel;
                    this.dataGridView_details.DataSource = new BindingList<DeviceModel>(this.listDeviceModel);
                }
                ));
            }
            catch (Exception ex)
            {
                NLogHelper.Instance().Error("TCPConnectDevicesForm.ConnectReader_allDevices:" + ex.Message + " At Time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                this.Invoke(new System.Action(() => { showMessageBox("连接设备异常：" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }));
            }
        }
        /// <summary>
        /// Opens one network port per distinct IP: rows (A,1), (A,2), (B,3) in CAN mode give
        /// openNetPort(A, port of first A row, [1,2], 2), then openNetPort(B, port, [3], 1).
        /// </summary>
        public void ConnectDevices()
        {
            try
            {
                if (listDeviceModel.Count == 0)
                {
                    NLogHelper.Instance().Info("*********TCPConnectDevicesForm.DoWork_SendCmd 1******");
                    return;
                }
                int result = 0;
                var groupBy = listDeviceModel
                    .GroupBy(m => new { m.IP })//集合去重添加
                    .Select(t => t.Key.IP)
                    .ToList();
                foreach (var item in groupBy)
                {
                    List<int> canIDList = new List<int>();
                    foreach (DeviceModel deviceModel in listDeviceModel)
                    {
                        if (item.Equals(deviceModel.IP))
                        {
                            canIDList.Add(deviceModel.ID);
                        }
                    }
                    try
                    {
                        NLogHelper.Instance().Info("*********TCPConnectDevicesForm.openNetPort******" + item);
                        // In CAN mode the ID count is passed so the port serves those devices; in
                        // plain TCP mode the count is 0 and each ID array holds the single 0 ID.
                        if (rdbTCP_IP_ToCan.Checked)
                        {
                            result = UHFReader.r101l_api.openNetPort(item, listDeviceModel.First(m => m.IP == item).PORT, canIDList.ToArray(), canIDList.Count);
                        }
                        else
                        {
                            result = UHFReader.r101l_api.openNetPort(item, listDeviceModel.First(m => m.IP == item).PORT, canIDList.ToArray(), 0);
                        }
                        NLogHelper.Instance().Info(string.Format("TCPConnectDevicesForm.Net_Connect：IP{0} 端口{1} 设备ID{2} 结果{3}", item, listDeviceModel.First(m => m.IP == item).PORT, string.Join(",", canIDList), result));

                        // A result of -1 marks every row of this IP as failed; otherwise all rows
                        // of the IP share the returned handle as their FD, which the callbacks
                        // later report back.
                        if (result == -1)
                        {
                            foreach (DeviceModel deviceModel in listDeviceModel)
                            {
                                if (item.Equals(deviceModel.IP))
                                {
                                    deviceModel.FD = -1;
                                    deviceModel.Status = LanguageHelper.GetCurrentLanguage("连接失败");
                                }
                            }
                            // A failed IP does not stop the loop; the remaining IPs are still
                            // attempted.
                            continue;
                        }
                        else
                        {
                            foreach (DeviceModel deviceModel in listDeviceModel)
                            {
                                if (item.Equals(deviceModel.IP))
                                {
                                    deviceModel.FD = result;
                                    deviceModel.Status = LanguageHelper.GetCurrentLanguage("已连接");
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        NLogHelper.Instance().Error("TCPConnectDevicesForm.Net_Connect:" + ex.Message + " At Time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        this.Invoke(new System.Action(() => { showMessageBox("连接设备失败：" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }));
                        // An exception stops the remaining IPs and skips the rebind below, so
                        // status changes already made appear only at the next refresh.
                        return;
                    }
                }
                this.Invoke(new System.Action(() =>
                {
                    this.dataGridView_details.DataSource = this.listDeviceModel;
                    this.dataGridView_details.DataSource = new BindingList<DeviceModel>(this.listDeviceModel);
                }
                ));
            }
            catch (Exception ex)
            {
                NLogHelper.Instance().Error("TCPConnectDevicesForm.ConnectReader_allDevices:" + ex.Message + " At Time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                this.Invoke(new System.Action(() => { showMessageBox("连接设备异常：" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }));
            }
        }

        /// <summary>
        /// Copies the ints into a new unmanaged block of Length * 4 bytes; the caller owns it and
        /// must free it with Marshal.FreeHGlobal.
        /// </summary>
        public IntPtr getIntPtr(int[] write)
        {
            IntPtr ptr = Marshal.AllocHGlobal(write.Length * sizeof(int));
            Marshal.Copy(write, 0, ptr, write.Length);
            return ptr;
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A worker exception shows its message; a cancelled run ends silently.
            if (e.Error != null)
            {
                showMessageBox(e.Error.Message);
                return;
            }
            else if (e.Cancelled)
            {
                return;
            }
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            DoWork_SendCmd(worker, e);
        }
        /// <summary>
        /// Closes each distinct FD once, because several CAN rows can share one handle; rows with a
        /// negative FD were never opened and keep their status.
        /// </summary>
        private void Disconnect_allDevices()
        {
            try
            {
                if (listDeviceModel.Count == 0)
                {
                    return;
                }
                //断开连接不用考虑1设备对应多网络
                List<int> openIntList = new List<int>();
                foreach (DeviceModel deviceModel in listDeviceModel)
                {
                    try
                    {
                        if (deviceModel.FD < 0)
                        {
                            continue;
                        }
                        if (!openIntList.Contains(deviceModel.FD))
                        {
                            NLogHelper.Instance().Info("TCPConnectDevicesForm.Disconnect_allDevices：closeNetPort start");
                            UHFReader.r101l_api.closeNetPort(deviceModel.FD);
                            NLogHelper.Instance().Info("TCPConnectDevicesForm.Disconnect_allDevices：closeNetPort end");
                            // Recording the FD after closing it keeps later rows with the same FD
                            // from calling closeNetPort a second time.
                            openIntList.Add(deviceModel.FD);
                        }
                        // The FD is left as it was, but btnSelect_Click checks that Status starts
                        // with the translated "已连接", so a disconnected row cannot be opened.
                        deviceModel.Status = LanguageHelper.GetCurrentLanguage("断开连接");
                        NLogHelper.Instance().Info(string.Format("TCPConnectDevicesForm.Disconnect_allDevices：IP{0} 端口{1} ID{2}", deviceModel.IP, deviceModel.PORT, deviceModel.ID));
                    }
                    catch (Exception ex)
                    {
                        NLogHelper.Instance().Error("TCPConnectDevicesForm.Disconnect_allDevices:" + ex.Message + " At Time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        this.showMessageBox("设备断开连接失败：" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        // A failure on one row stops the loop and skips the rebind, so later rows
                        // keep their previous status.
                        return;
                    }
                }
                this.dataGridView_details.DataSource = this.listDeviceModel;
                this.dataGridView_details.DataSource = new BindingList<DeviceModel>(this.listDeviceModel);
            }
            catch (Exception ex)
            {
                NLogHelper.Instance().Error("TCPConnectDevicesForm.Disconnect_allDevices:" + ex.Message + " At Time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                this.showMessageBox("设备断开连接异常：" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void dataGridView_details_SelectionChanged(object sender, EventArgs e)
        {
            setCurrentDevice();
        }

        /// <summary>
        /// Maps the first selected grid row to listDeviceModel by index, which holds only while the
        /// grid shows the list in its own order.
        /// </summary>
        private void setCurrentDevice()
        {
            if (this.dataGridView_details.SelectedRows.Count > 0)
            {
                int index = this.dataGridView_details.SelectedRows[0].Index;
                this.currentDeviceModel = listDeviceModel[index];

                if (rdbTCP_IP_ToCan.Checked)
                {
                    lblCurrentDevice.Text = LanguageHelper.GetCurrentLanguage("当前选中设备ID：") + this.currentDeviceModel.ID;
                    refreshFormText(currentDeviceModel.ID + "");
                }
                else
                {
                    // In plain TCP mode rows are told apart by FD, since their ID is 0.
                    lblCurrentDevice.Text = LanguageHelper.GetCurrentLanguage("当前选中网口ID：") + this.currentDeviceModel.FD;
                    refreshFormText(currentDeviceModel.FD + "");
                }
            }
            else
            {
                // With no selection the form forgets the current device, which also closes the tab
                // gate.
                currentDeviceModel = null;
                connect_OK = 0;
                lblCurrentDevice.Text = LanguageHelper.GetCurrentLanguage("请选中一个已连接设备");
                refreshFormText("");
            }
        }

        /// <summary>
        /// Double-click is treated as pressing the confirm button.
        /// </summary>
        private void dataGridView_details_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.btnSelect_Click(null, null);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (this.dataGridView_details.SelectedRows.Count > 0)
            {
                setCurrentDevice();
                // A row counts as connected only with a non-negative FD and a Status starting with
                // the translated "已连接"; failed and disconnected rows are refused.
                if (this.currentDeviceModel.FD < 0 || !currentDeviceModel.Status.StartsWith(LanguageHelper.GetCurrentLanguage("已连接")))
                {
                    showMessageBox("该设备还没有连接");
                    return;
                }
                else
                {
                    connect_OK = 1;
                    // Still starts with "已连接", so the row can be confirmed again, but no longer
                    // contains "通信成功" until a basic-parameter reply arrives.
                    this.currentDeviceModel.Status = LanguageHelper.GetCurrentLanguage("已连接 未通信");
                    this.dataGridView_details.Refresh();
                }
                //根据设备ID或网络ID 打开 或者隐藏设备明细
                try
                {
                    // At most one detail form per device: matched by ID in CAN mode and by FD in
                    // plain TCP mode, where every row has ID 0.
                    foreach (TCPConnectDevicesDetailForm item in CommonHelper.listShowDetailForm)
                    {
                        if (rdbTCP_IP_ToCan.Checked)
                        {
                            if (item.currentDeviceModel.ID == this.currentDeviceModel.ID)
                            {
                                showMessageBox("该设备明细窗体已经显示。设备ID：" + this.currentDeviceModel.ID);
                                return;
                            }
                        }
                        else
                        {
                            if (item.currentDeviceModel.FD == this.currentDeviceModel.FD)
                            {
                                showMessageBox("该设备明细窗体已经显示。网络ID：" + this.currentDeviceModel.FD);
                                return;
                            }
                        }
                    }
                    int device_type = 0;
                    if (rdbTCP_IP_ToCan.Checked)
                    {
                        // Tells the detail form which mode it works in, 1 for CAN and 0 for plain
                        // TCP, matching the value given to sdk_init.
                        device_type = 1;
                    }
                    else
                    {
                        device_type = 0;
                    }
                    NLogHelper.Instance().Info("TCPConnectDevicesForm.打开明细界面TCPConnectDevicesDetailForm");
                    TCPConnectDevicesDetailForm tCPConnectDevicesDetailForm = new TCPConnectDevicesDetailForm(currentDeviceModel, device_type, false);
                    // Subscribing before Show makes the new form receive every callback
                    // RealCallbackFun forwards, for all devices, not just its own.
                    this.SendCallBack += tCPConnectDevicesDetailForm.RealCallbackFun;

                    tCPConnectDevicesDetailForm.Show();
                    CommonHelper.listShowDetailForm.Add(tCPConnectDevicesDetailForm);
                }
                catch (Exception ex)
                {
                    this.showMessageBox("打开设备明细异常：" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Closes everything before emptying the list so no open port is left without a row;
        /// setCurrentDevice then resets the selection state for the empty grid.
        /// </summary>
        private void btnClearDevices_Click(object sender, EventArgs e)
        {
            disConnectReader();
            listDeviceModel.Clear();
            this.dataGridView_details.DataSource = this.listDeviceModel;
            this.dataGridView_details.DataSource = new BindingList<DeviceModel>(this.listDeviceModel);
            setCurrentDevice();
        }

        private void TCPConnectDevicesForm_Activated(object sender, EventArgs e)
        {
            // Repaints the grid on activation so Status changes made while another form had focus
            // are shown.
            this.dataGridView_details.Refresh();
        }

        /// <summary>
        /// The text is a translation key; it is passed through LanguageHelper before display, as is
        /// the caption in the overload below.
        /// </summary>
        public void showMessageBox(string text)
        {
            MessageBox.Show(LanguageHelper.GetCurrentLanguage(text));
        }
        public DialogResult showMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(LanguageHelper.GetCurrentLanguage(text), LanguageHelper.GetCurrentLanguage(caption), buttons, icon);
        }
    }
}
