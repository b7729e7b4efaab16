/*
 * Manages one network-connected reader: it rescales its controls as the window resizes, fills the
 * title and option lists once the reader answers, and offers helpers that move structs into and
 * out of unmanaged memory. The layout snapshot in controlInfo is taken right after the designer
 * builds the controls. SizeChanged then reads those records with scale factors taken from the
 * form's first child. Loading reads the device model given to the constructor and calls
 * ReaderParam. Only if that returns the value in OK does it translate the list columns and bind
 * the localized drop-downs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using UHFReader;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime;
using Newtonsoft.Json;

namespace R101_UHFDemo
{
    public partial class TCPConnectDevicesDetailForm : Form
    {
        #region 字段
        /// <summary>
        /// Four bytes, allocated with the form; the form's own code shown here never fills them.
        /// </summary>
        public byte[] AccessPassWord = new byte[4];
        public int res;
        public int OK;
        /// <summary>
        /// Starts at 1. Both the constructor and Load read it: the constructor to decide whether
        /// the auto tab stays, Load to choose which ID the title shows.
        /// </summary>
        public int ComMode = 1;
        /// <summary>
        /// A fixed 2048-byte array created once per form instance.
        /// </summary>
        public byte[] Epcrecebuffer = new byte[2048];
        List<String> epcOnly = new List<String>();
        List<EPC> listEPC = new List<EPC>();
        public int nidEvent;
        public string hostip;
        public byte connect_OK;
        public int AutoPort;
        bool isTurnOnAuto = false;
        int currentWorkMode = -1;
        int initModel;
        public int RS485Address;
        public int nBaudRate;
        public string szPort;
        /// <summary>
        /// Keyed by control Name. Each value is the text "centreX,centreY,width,height,fontSize".
        /// Left and Top come straight from the control, so they are relative to its own parent
        /// container, not to the form.
        /// </summary>
        protected Dictionary<string, string> controlInfo = new Dictionary<string, string>(); //存储控件原来的信息
        /// <summary>
        /// Set inside GetAllInitInfo from a direct child of the form that has children of its own,
        /// not from the form itself.
        /// </summary>
        double formWidth;//窗体原始宽度
        double formHeight;//窗体原始高度
        /// <summary>
        /// Both ratios compare the current size of the form's first child with the recorded size,
        /// so they do not build on earlier resizes.
        /// </summary>
        double scaleX;//水平缩放比例
        double scaleY;//垂直缩放比例
        List<int> listTest = new List<int>();
        List<String> listID = new List<String>();
        List<string> listIP = new List<string>();
        List<String> listAutoID = new List<String>();
        bool isShowError = false;
        DateTime TimeNow;
        TimeSpan TimeCount;
        System.Threading.Thread readTagIDsTimerThread;
        bool EnableSocketWatch = true;
        bool enableReadTagIDsThread = false;
        InvParam pParam;
        int totalCount = 0;
        bool formClosing=false;
        public DeviceModel currentDeviceModel;
        private TcpListener lisner;
        private System.Threading.Thread threadUDP;
        #endregion

        #region 控件
        private IContainer components;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private GroupBox groupBox4;
        private GroupBox groupBox5;
        private GroupBox groupBox6;
        private GroupBox groupBox7;
        private GroupBox groupBox2;
        private CheckBox checkBox_ANT1;
        private RadioButton radioButton3;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private TextBox txtTag_Data;
        private TextBox txtLength_Tag_Data;
        private Label label3;
        private TextBox txtAddress_Tag_Data;
        private Label label2;
        private Label label1;
        private Button btnList_Tag_ID;
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private GroupBox groupBox9;
        private GroupBox groupBox10;
        private ComboBox comboBox_SelectTag;
        private ListBox listBox1;
        private GroupBox groupBox8;
        private ComboBox comboBox3;
        private TextBox txtKiller_PassWord;
        private Label label4;
        private Button btnKillTag;
        private Label label8;
        private Label label7;
        private Label label6;
        private Label label5;
        private TextBox txtWrittenData;
        private TextBox txtAccessPassword;
        private TextBox txtLengthTagData;
        private TextBox txtAddress_TagData;
        private GroupBox groupBox11;
        private RadioButton radioButton8;
        private RadioButton radioButton7;
        private RadioButton radioButton6;
        private RadioButton radioButton5;
        private Button btnWriteData;
        private Button btnReadData;
        private GroupBox groupBox12;
        private GroupBox groupBox13;
        private GroupBox groupBox16;
        private ComboBox comboBox_selectTag_protect;
        private RadioButton rdbTID_protect;
        private RadioButton rdbEpc_protect;
        private RadioButton rdbPassword_protect;
        private GroupBox groupBox17;
        private RadioButton rdbUser_protect;
        private Button btnSetProtect;
        private TextBox txtAccess_PassWord;
        private Label label9;
        private RadioButton rdbNever_writeable;
        private RadioButton rdbWriteable_securedState;
        private RadioButton rdbPermanently_writeable;
        private RadioButton rdbWriteable_anyState;
        private GroupBox groupBox46;
        private GroupBox groupBox44;
        private GroupBox groupBox45;
        private GroupBox groupBox43;
        private GroupBox groupBox42;
        private GroupBox groupBox40;
        private Label label26;
        private Label label25;
        private TextBox txtSoftVer;
        private TextBox txtHardVer;
        private RadioButton radioButton_workMode_cmd;
        private RadioButton radioButton_AutoMode_trriger;
        private RadioButton radioButton_workMode_auto;
        private ComboBox comboBoxBaudRate;
        private TextBox txtIpinfo_address;
        private TextBox txtPower;
        private Label label32;
        private Label label31;
        private Label label30;
        private Label label27;
        private CheckBox checkBox_Ant;
        private CheckBox checkBox_Enablebuzzer;
        private TextBox txtNumofCard;
        private Label label39;
        private GroupBox groupBox52;
        private RadioButton radioButton_OutMode_simple;
        private RadioButton radioButton_OutMode_standard;
        private GroupBox groupBox49;
        private TextBox textBox33;
        private TextBox textBox30;
        private TextBox textBox31;
        private Label label33;
        private Label label34;
        private GroupBox groupBox48;
        private RadioButton radioButton_OutInterface_TCP_IP;
        private RadioButton radioButton_OutInterface_RS232;
        private RadioButton radioButton_OutInterface_RS485;
        private RadioButton radioButton33;
        private RadioButton radioButton_OutInterface_CAN;
        private Button btnSettingstParameter;
        private CheckBox checkBox18;
        private Button button25;
        private TextBox txtReader_address;
        private CheckBox checkBox_RS485_NetWork;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;
        private Label label40;
        private Label label51;
        private Label label50;
        private Label label49;
        private Label label48;
        private Label label47;
        private TextBox txtReaderType;
        private Label label46;
        private TextBox textBox44;
        private TextBox textBox43;
        private TextBox txtIpinfo_gateway;
        private TextBox txtIpinfo_mask;
        private TextBox txtIpinfo_port;
        private ComboBox comboBox18;
        private Label label38;
        private CheckBox checkBox21;
        private GroupBox groupBox1;
        private Button button1;
        private Button button28;
        private TextBox textBox45;
        private Button button29;
        private GroupBox groupBox18;
        private RadioButton radioButton_AutoMode_continue;
        private GroupBox groupBox19;
        private RadioButton radioButton24;
        private RadioButton radioButton25;
        private GroupBox groupBox20;
        private RadioButton radioButton26;
        private RadioButton radioButton27;
        private RadioButton radioButton28;
        private RadioButton radioButton44;
        private RadioButton radioButton45;
        private TextBox textBox12;
        private TextBox txtLenofList;
        private TextBox txtPersistenceTime;
        private Label label12;
        private Label label11;
        private Label label10;
        private RadioButton radioButton_TagType;
        private CheckBox checkBox_Report_Output;
        private RadioButton radioButton48;
        private RadioButton radioButton47;
        private CheckBox checkBox6;
        private GroupBox groupBox21;
        private Label label13;
        private TextBox textBox15;
        private Label label15;
        private Label label14;
        private TextBox textBox14;
        private TextBox textBox13;
        private Button button10;
        private Button button9;
        private TextBox txtIpinfo_mac;
        private Label label16;
        private RadioButton radioButton4;
        private Button btnInventory;
        private Button btnInventoryContinue;
        private Button btnInventoryStop;
        private Label label19;
        private ComboBox comboBoxRegion;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label23;
        private Button btnClearReadWrite;
        private Button btnClear;
        private Label lblTime;
        private Label lblDetailsMessage;
        private Button btnGetParameter;
        private GroupBox groupBox3;
        private RadioButton rdbQStatus1;
        private RadioButton rdbQStatus0;
        private TextBox txtSession;
        private TextBox txtInitQ;
        private Label label29;
        private Label label35;
        private Button btnSetInvParam;
        private Button btnGetInvParam;
        private ComboBox combReadDuration;
        private ComboBox combReadTimes;
        private GroupBox groupBox14;
        private Label label36;
        private ComboBox comGPIO;
        private Label label37;
        private ComboBox combGPIO_direction;
        private ComboBox combGPIO_level;
        private Label label52;
        private Button btnSetGPIO;
        private Button btnGetGPIO;
        private GroupBox groupBox15;
        private GroupBox groupBoxCAN;
        private Button btnSetCanID;
        private Label label54;
        private Label label55;
        private TextBox txtCAN_ID;
        private ComboBox comboBoxCAN_BaudRate;
        private Button btngetCanID;
        private GroupBox groupBox22;
        private TextBox txtFrequency;
        private Button btnFrequency;
        private Label label56;
        private TabPage tabPageAuto;
        private Button btnAutoStart;
        private ListView listViewAutoOutput;
        private ColumnHeader columnHeader16;
        private ColumnHeader columnHeader17;
        private ColumnHeader columnHeader18;
        private ColumnHeader columnHeader19;
        private ColumnHeader columnHeader20;
        private CheckBox ckbReadOnly;
        private Button btnStopAuto;
        private RadioButton radioButton10;
        private RadioButton radioButton9;
        private CheckBox checkBox1;
        private TextBox textBox1;
        private Label label17;
        private GroupBox groupBox23;
        private RadioButton radioButton_UDP;
        private RadioButton radioButton_TCP;
        private Panel panel1;
        private GroupBox groupBox24;
        private TextBox textBox2;
        private Label label18;
        private ComboBox comboBox2;
        private CheckBox checkBox4;
        private CheckBox checkBox3;
        private ComboBox comboBox1;
        private CheckBox checkBox2;
        #endregion

        #region 构造函数

        public TCPConnectDevicesDetailForm(DeviceModel deviceModel,int _initModel,bool singleDevice)
        {
            InitializeComponent();
            // The snapshot must follow InitializeComponent so the stored bounds are the
            // designer's. The SizeChanged handler is attached only afterwards, so no rescale runs
            // before records exist.
            GetAllInitInfo(this);//记录窗体和其控件的 坐标、大小字体信息
            this.SizeChanged += new EventHandler(TCPConnectDevicesDetailForm_SizeChanged);
            currentDeviceModel = deviceModel;
            initModel = _initModel;
            // The auto-output tab is dropped when ComMode is 0 or when the form serves more than
            // one device (singleDevice false).
            if (ComMode == 0||!singleDevice)
            {
                tabControl1.TabPages.Remove(tabPageAuto);
            }
           
        }

        #endregion

        #region 界面自适应

        /// <summary>
        /// When called with the form, Parent is null, so the width branch fires only in recursive
        /// calls on a direct child of the form; if several such children have controls, the last
        /// one visited sets formWidth and formHeight. Example record: Left 10, Width 81, Top 20,
        /// Height 25, font 9 gives "50,32,81,25,9", because integer division turns 81/2 into 40 and
        /// 25/2 into 12.
        /// </summary>
        protected void GetAllInitInfo(Control CrlContainer)
        {
            if (CrlContainer.Parent == this) //窗体本身的高宽
            {
                formWidth = Convert.ToDouble(CrlContainer.Width);//窗体原始宽度
                formHeight = Convert.ToDouble(CrlContainer.Height);//窗体原始高度
            }
            foreach (Control crl in CrlContainer.Controls)
            {
                // Controls with blank names are skipped here and again when rescaling.
                // Dictionary.Add throws ArgumentException if two controls anywhere in the tree
                // share a name.
                if (crl.Name.Trim() != "")
                {
                    //添加窗体控件对象 左Left，顶Top坐标是相当于父控件（容器，如GroupBox）的，而不是窗体
                    //为了方便控件缩放后的定位，这里把left和top属性转换成相对于窗体（顶部容器）的坐标值。
                    //也是绝对坐标和相对坐标的转换
                    controlInfo.Add(crl.Name, (crl.Left + crl.Width/2).ToString() + "," + (crl.Top + crl.Height/2).ToString() + "," + crl.Width + "," + crl.Height + "," + crl.Font.Size);
                }

                // The recursion stops at UserControl, so a user control is recorded and resized as
                // one box while its inner controls keep their own layout.
                if (crl.Controls.Count > 0 && !(crl is UserControl))
                {
                    GetAllInitInfo(crl);
                }
            }
        }
        protected void ControlsChangeInit(Control CrlContainer)
        {
            // Example: recorded width 800, current width 1000 gives scaleX 1.25. Because the ratio
            // is against the original size, repeated resizes do not accumulate rounding from
            // earlier passes.
            scaleX = Convert.ToDouble(CrlContainer.Width) / formWidth;
            scaleY = Convert.ToDouble(CrlContainer.Height) / formHeight; //获取窗体的水平缩放比例 和垂直缩放比例
        }
        //遍历窗体中的控件，重新设置控件的值
        protected void ControlsChange(Control CrlContainer)
        {
            try
            {
                double[] x = new double[5];
                foreach (Control crl in CrlContainer.Controls)
                {
                    if (crl.Name.Trim() != "")
                    {
                        // Children are rescaled before their container's own record is applied;
                        // each uses its parent-relative record, so the order does not change the
                        // result.
                        if (crl.Controls.Count > 0 && !(crl is UserControl))
                        {
                            ControlsChange(crl);
                        }

                        // A control created after the snapshot has no entry, so the indexer throws
                        // KeyNotFoundException. The catch below then ends the pass, and the
                        // remaining controls keep their previous bounds.
                        string[] controlinfo = controlInfo[crl.Name].Split(',');
                        //这里根据名字取得控件原来的信息，并根据这些信息，按照比例，重新设置控件的大小，位置。
                        double itmeWith, itmeHeight;
                        // All five fields are parsed, but only the first four are used to set
                        // bounds.
                        for (int n = 0; n < 5; n++)
                        {
                            x[n] = Convert.ToDouble(controlinfo[n]);
                        }

                        itmeWith = x[2] * scaleX;
                        itmeHeight = x[3] * scaleY;
                        // The stored centre is scaled, then half the new size is subtracted, so
                        // the control stays centred on the scaled point. With record "50,32,81,25"
                        // and both scales 1.25: width 101.25 becomes 101, height 31.25 becomes 31,
                        // Left is 62.5 − 50.625 = 11.875, giving 12, and Top is 40 − 15.625 =
                        // 24.375, giving 24. Convert.ToInt32 rounds to the nearest integer, with
                        // ties to even.
                        crl.Left = Convert.ToInt32(x[0] * scaleX - itmeWith / 2);
                        crl.Top = Convert.ToInt32(x[1] * scaleY - itmeHeight / 2);//程序运行后是按控件的左上角坐标逐步伸展，为保证原来居中的效果-相应调整坐标
                        crl.Width = Convert.ToInt32(itmeWith);
                        crl.Height = Convert.ToInt32(itmeHeight);
                    }
                }
            }
            catch (Exception EX)
            {
                EX.Message.ToString();
            }
        }

        private void TCPConnectDevicesDetailForm_SizeChanged(Object sender, EventArgs e)
        {
            // An empty controlInfo means no snapshot was taken, so resizing leaves every control
            // as it is.
            if (controlInfo.Count > 0)
            {
                // Both ratios must be computed before ControlsChange reads scaleX and scaleY, or
                // the pass uses stale factors.
                ControlsChangeInit(this.Controls[0]); //控制比例
                ControlsChange(this.Controls[0]); //控制位置
            }
        }

        #endregion

        #region 事件处理

        private void TCPConnectDevicesDetailForm_Load(object sender, EventArgs e)
        {
            // The start of loading is logged through the Error level with a timestamp.
            Common.NLogHelper.Instance().Error("TCPConnectDevicesDetailForm.Form_Load：开始 At Time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            String verion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            string newProductID = "";
            // With ComMode 0 the title shows the model's ID; otherwise it shows its FD value. A
            // null model yields an empty value inside the brackets.
            if(ComMode==0)
            {
                newProductID = "【" + LanguageHelper.GetCurrentLanguage("当前设备ID：") + currentDeviceModel?.ID + "】";
            }
            else
            {
                newProductID = "【" + LanguageHelper.GetCurrentLanguage("当前网络ID：") + currentDeviceModel?.FD + "】";
            }
            this.Text = "R101_UHF V" + verion + " " + LanguageHelper.GetCurrentLanguage("设备连接") + "  "+ newProductID;

            tabControl1.SelectedIndexChanged += TabControl1_SelectedIndexChanged;

            // Changing Height raises SizeChanged, so a rescale pass against the stored snapshot
            // runs during load.
            this.Height += 10;

            // The title above reads currentDeviceModel only through ?., so a null model reaches
            // this check.
            if (currentDeviceModel == null)
            {
                showMessageBox("当前设备为空");
                // The return after Close keeps the rest of Load from dereferencing the null model.
                this.Close();
                return;
            }
            // connect_OK is set to 1 before ReaderParam is called. If the result differs from OK,
            // the form stays open, but the language pass and every drop-down binding below are
            // skipped.
            connect_OK = 1;
            if (ReaderParam() != OK)
            {
                return;
            }

            LanguageHelper.InitLanguage(this);

            for (int i = 0; i < listView1.Columns.Count; i++)
            {
                // Column headers are translated one by one, with each header's current text passed
                // as the lookup key.
                listView1.Columns[i].Text = LanguageHelper.GetCurrentLanguage(listView1.Columns[i].Text);
            }

            for (int i = 0; i < listViewAutoOutput.Columns.Count; i++)
            {
                listViewAutoOutput.Columns[i].Text = LanguageHelper.GetCurrentLanguage(listViewAutoOutput.Columns[i].Text);
            }

            #region  下拉框添加数据源
           
            // Each option list is chosen by currentLanguageType. China gets the Chinese texts and
            // every other language gets the English set. Both sets keep the same item order, so a
            // SelectedIndex means the same choice in either language.
            var arrRegion = new string[] { };
            if (LanguageHelper.currentLanguageType == LanguageType.China)
            {
                // Each region label starts with its position 0–3, so the index shown matches the
                // list index.
                arrRegion = new string[] { "0：北美（902-928）", "1：中国1（920-925）", "2：欧频（865-867）", "3：中国2（840-845）" };              
            }
            else
            {
                arrRegion = new string[] { "0:FCC(902-928)", "1:China(920-925)", "2:ETSI(865-867)", "3:China(840-845)" };
            }
            comboBoxRegion.DataSource = arrRegion.ToList<String>();

            var arrGPIODirection = new string[] { };
            if (LanguageHelper.currentLanguageType == LanguageType.China)
            {
                // Direction items are ordered input then output, and each label carries its index
                // in brackets.
                arrGPIODirection = new string[] { "输入（0）", "输出（1）"};
            }
            else
            {
                arrGPIODirection = new string[] { "Input（0）", "Output（1）" };
            }
            combGPIO_direction.DataSource = arrGPIODirection.ToList<String>();

            var arrGPIOLevel = new string[] { };
            if (LanguageHelper.currentLanguageType == LanguageType.China)
            {
                // Level items are ordered low then high, again with the index in brackets.
                arrGPIOLevel = new string[] { "低（0）", "高（1）" };
            }
            else
            {
                arrGPIOLevel = new string[] { "Low（0）", "High（1）" };
            }
            combGPIO_level.DataSource = arrGPIOLevel.ToList<String>();

            var arrCanMode = new string[] { };
            if (LanguageHelper.currentLanguageType == LanguageType.China)
            {
                // comboBox1 receives the two trigger options; the Chinese and English lists are in
                // the same order.
                arrCanMode = new string[] { "新增标签数量触发", "新增标签次数触发" };
            }
            else
            {
                arrCanMode = new string[] { "tags type triggered", "tags number triggered" };
            }

            comboBox1.DataSource = arrCanMode.ToList<String>();

            var GpioMode = new string[] { };
            if (LanguageHelper.currentLanguageType == LanguageType.China)
            {
                // Here high comes first, which is the reverse of combGPIO_level, so index 0 means
                // high in comboBox2 but low in combGPIO_level.
                GpioMode = new string[] { "高电平", "低电平" };
            }
            else
            {
                GpioMode = new string[] { "High Level", "Low Level" };
            }

            comboBox2.DataSource = GpioMode.ToList<String>();

            #endregion
        }

        #endregion        

        #region 字段处理

        public static IntPtr StructToIntPtr<T>(T info)
        {
            // The block is sized by Marshal.SizeOf on the boxed value. The caller owns the
            // returned pointer and must free it with Marshal.FreeHGlobal, or it stays allocated.
            IntPtr ip = Marshal.AllocHGlobal(Marshal.SizeOf(info));
            // fDeleteOld is false: the memory has just come from AllocHGlobal and holds no valid
            // struct to release.
            Marshal.StructureToPtr(info, ip, false);
            return ip;
        }

        public static T IntPtrToStruct<T>(IntPtr info)
        {
            // Marshal.PtrToStructure copies the bytes into a new managed T and leaves the
            // unmanaged block in place, so the caller still owns it. T must have a layout that
            // matches the bytes at the pointer.
            return (T)Marshal.PtrToStructure(info, typeof(T));
        }

        #endregion
    }
}
