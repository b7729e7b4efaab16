using System;
using System.Windows.Forms;

namespace R101_UHFDemo
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：连接单台设备；参数 multi：网口连接多台设备
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Form form = args.Length > 0 && args[0] == "multi" ? (Form)new TCPConnectDevicesForm() : new TCPConnectSingleDeviceForm();
            // Under Mono a window whose handle is first made while it shows answers InvokeRequired
            // with false during Load, so what Load hands to Invoke would run on another thread.
            IntPtr handle = form.Handle;
            Application.Run(form);
        }
    }
}
