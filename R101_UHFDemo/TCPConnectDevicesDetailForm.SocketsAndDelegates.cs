#pragma warning disable IDE1006
#pragma warning disable S125
#pragma warning disable S4487
using System.Collections.Generic;
using System.Drawing;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Region = System.Drawing.Region;
using Timer = System.Windows.Forms.Timer;

namespace R101_UHFDemo
{
    public partial class TCPConnectDevicesDetailForm : Form
    {
        /// <summary>
        /// Static, so one listening socket is shared by every instance of this form; closing one
        /// window affects the others.
        /// </summary>
        static Socket SocketWatch = null;
        /// <summary>
        /// Static client map shared across form instances, keyed by each client's remote
        /// "address:port"; a client from the same endpoint replaces the earlier entry.
        /// </summary>
        static Dictionary<string, Socket> ClientConnectionItems = new Dictionary<string, Socket>();

        #region 委托定义
        delegate void DelegateRefreshData();
        /// <summary>
        /// Carries tag text back to the interface thread.
        /// </summary>
        delegate void DelegateTagIDsTimer(string mess);

        /// <summary> 声明一个无返回值无参数的委托  </summary>
        public delegate void NetInvoke();

        /// <summary> 声明一个无返回值 有参数字符串的委托  </summary>
        public delegate void NetInvokeTCP(string str);
        #endregion
    }
}
