/*
 * Holds state shared between the device windows, namely the list of open detail forms and the
 * multi-device window, and shows or removes a single topmost tip window.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace R101_UHFDemo
{
    /// <summary>
    /// 窗体之间共用的对象，以及“正在连接”之类的提示
    /// </summary>
    public static class CommonHelper
    {
        /// <summary>
        /// 已打开的设备明细窗体
        /// </summary>
        public static List<TCPConnectDevicesDetailForm> listShowDetailForm = new List<TCPConnectDevicesDetailForm>();

        /// <summary>
        /// 网口连接多台设备的窗体
        /// </summary>
        public static TCPConnectDevicesForm tCPConnectDevicesForm;

        /// <summary>
        /// At most one tip exists at a time; null means none is shown.
        /// </summary>
        private static Form tipForm;

        /// <summary>
        /// 显示提示（非模态）。随后的连接在界面线程上执行，所以这里立即绘制
        /// </summary>
        public static void ShowTip(string text)
        {
            // Closing the old tip first means a second ShowTip never leaves the earlier window
            // open.
            HideTip();
            tipForm = new Form();
            tipForm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            tipForm.StartPosition = FormStartPosition.CenterScreen;
            tipForm.ShowInTaskbar = false;
            tipForm.TopMost = true;
            tipForm.ClientSize = new Size(300, 80);
            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Text = text;
            tipForm.Controls.Add(label);
            tipForm.Show();
            // Show alone only queues the paint, and the message loop is blocked while the
            // connection runs, so Refresh forces the paint now.
            tipForm.Refresh();
        }

        /// <summary>
        /// 关闭提示，没有提示时什么也不做
        /// </summary>
        public static void HideTip()
        {
            if (tipForm != null)
            {
                tipForm.Close();
                tipForm.Dispose();
                // Clearing the field makes a repeated HideTip a no-op, so it never touches a
                // disposed form.
                tipForm = null;
            }
        }
    }
}
