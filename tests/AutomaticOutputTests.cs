/*
 * Drives the detail window's automatic output against a simulated reader. The window is first put
 * into automatic work mode with a chosen output interface, and the automatic page is opened. Over
 * TCP the window listens on a port taken from its settings, and the test checks that rows arrive,
 * including frames from a second client. Over a serial line, starting automatic mode closes the
 * device link and hides the window.
 */
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using UHFReader;
using Xunit;

namespace R101_UHFDemo.Tests
{
    public class AutomaticOutputTests
    {
        public AutomaticOutputTests()
        {
            // xUnit builds a new instance for each test, so UI state is reset before every test.
            Ui.Reset();
        }

        /// <summary>Puts the reader into automatic work mode with this output and opens the automatic output page.</summary>
        private static void AutomaticPage(TCPConnectDevicesDetailForm detail, string output)
        {
            Ui.Check(detail, "radioButton_workMode_auto");
            Ui.Check(detail, output);
            // The work mode and output interface take effect only after the update succeeds, which
            // is why the message is awaited before the page is opened.
            Ui.Click(detail, "btnSettingstParameter");
            Ui.Expect("更新参数成功");
            var tabs = Ui.Get<TabControl>(detail, "tabControl1");
            tabs.SelectedIndex = 2;
            // The index stays at 2 only because the mode is now automatic; without that, the
            // window moves back to 0, as the next test shows.
            Assert.Equal(2, tabs.SelectedIndex);
        }

        [Fact]
        public void AutomaticOutputOverTcpFillsTheList()
        {
            using (var reader = new Reader())
            {
                Single.Detail(reader, detail =>
                {
                    // The window listens on the port in textBox44, so a free port keeps parallel
                    // runs from colliding.
                    int port = Reader.FreePort();
                    Ui.SetText(detail, "textBox44", port.ToString());
                    AutomaticPage(detail, "radioButton_OutInterface_TCP_IP");
                    Ui.Click(detail, "btnAutoStart");
                    var list = Ui.Get<ListView>(detail, "listViewAutoOutput");
                    // Waits up to 10000 ms for three rows whose first count column has moved past
                    // 1, which proves the reader sent more than one report. On failure the
                    // collected messages are shown.
                    Assert.True(Ui.Pump(() => list.Items.Count == 3 && list.Items[0].SubItems[4].Text != "1", 10000), string.Join(" | ", Ui.Messages));
                    Assert.Equal("E2003412013C0100AABB0001", list.Items[0].SubItems[1].Text);

                    // Another reader sends two frames that share one '#', then closes its link: both
                    // tags are listed, and the window closes its end of the link too.
                    using (var other = new TcpClient("127.0.0.1", port))
                    {
                        other.Client.Send(Encoding.ASCII.GetBytes("#1,1,0,-50,2,AAAA#1,1,0,-50,2,BBBB#"));
                        other.Client.Shutdown(SocketShutdown.Send);
                        Assert.True(Ui.Pump(() => list.Items.Cast<ListViewItem>().Count(i => i.SubItems[1].Text == "AAAA" || i.SubItems[1].Text == "BBBB") == 2));
                        // A socket that polls as readable with 0 bytes available has seen the peer
                        // close, so this proves the window shut its side.
                        Assert.True(Ui.Pump(() => other.Client.Poll(0, SelectMode.SelectRead) && other.Client.Available == 0));
                    }

                    Ui.Click(detail, "btnStopAuto");
                    Assert.False(Ui.Get<bool>(detail, "isTurnOnAuto"));
                });
            }
        }

        [Fact]
        public void AutomaticPageNeedsTheAutomaticWorkMode()
        {
            using (var reader = new Reader())
            {
                Single.Detail(reader, detail =>
                {
                    var tabs = Ui.Get<TabControl>(detail, "tabControl1");
                    tabs.SelectedIndex = 2;
                    Ui.Expect("请先把【工作模式】设置为自动");
                    Assert.Equal(0, tabs.SelectedIndex);
                });
            }
        }

        [Fact]
        public void AutomaticModeOverASerialLineClosesTheLinkAndTheWindow()
        {
            using (var reader = new Reader(pty: true))
            {
                var single = Ui.Show(new TCPConnectSingleDeviceForm());
                Ui.Check(single, "rdbRS232");
                Ui.SetText(single, "comboxSerialPort", reader.Pty);
                Ui.WhenShown<TCPConnectDevicesDetailForm>(detail =>
                {
                    AutomaticPage(detail, "radioButton_OutInterface_RS232");
                    Ui.Click(detail, "btnAutoStart");
                    Ui.Expect("主动模式已打开，将关闭当前设备连接。请在【自动模式_串口数据接收】重新连接设备，接收数据。");
                    Assert.False(detail.Visible);
                    // The window has closed its link, so a call on its old fd is expected to fail
                    // with a nonzero result.
                    Assert.NotEqual(0, r101l_api.getReaderVersion(detail.currentDeviceModel.FD, 0));
                }, Single.Ready);
                // The WhenShown handler is registered before the connect click, so it runs on the
                // detail window that this click opens.
                Ui.Click(single, "btnConnectReader");
                Ui.Close(single);
                Ui.ScenarioDone();
            }
        }
    }
}
