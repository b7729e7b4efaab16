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
            if (args.Length > 0 && args[0] == "multi")
            {
                Application.Run(new TCPConnectDevicesForm());
            }
            else
            {
                Application.Run(new TCPConnectSingleDeviceForm());
            }
        }
    }
}
