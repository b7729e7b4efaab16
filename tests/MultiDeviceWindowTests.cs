/*
 * Drives the multi-device connect window through Ui, reading and setting its controls by field
 * name. Open answers the mode question the window asks on start: No gives plain TCP/IP, Yes gives
 * gateway mode and Cancel closes it. Devices reads the window's private device list, so tests can
 * check what Add and the connect buttons did to it. Box texts are recorded by Ui's timer and
 * checked with Ui.Expect, and the connect tests talk to uhf-reader processes started by Reader.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using UHFReader;
using Xunit;

namespace R101_UHFDemo.Tests
{
    /// <summary>The multi-device window pings the host's /24 when it opens: these run only in a network
    /// namespace of their own (see Ui.RequireOwnNetwork).</summary>
    public class MultiDeviceWindowTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with no recorded box
        /// texts, default answers and a fresh box-answering timer.
        /// </summary>
        public MultiDeviceWindowTests()
        {
            Ui.Reset();
        }

        private static TCPConnectDevicesForm Open(DialogResult mode)
        {
            // Fails unless every interface that is up is loopback, since the window pings the
            // host's subnet as it opens.
            Ui.RequireOwnNetwork();
            // Set before showing, because the timer answers the mode question while the window
            // starts.
            Ui.CloseTipAnswer = mode;
            return Ui.Show(new TCPConnectDevicesForm());
        }

        private static List<DeviceModel> Devices(TCPConnectDevicesForm multi)
        {
            // Found by reflection on the window's type or its base types; this is the live list,
            // so later clicks change it.
            return Ui.Get<List<DeviceModel>>(multi, "listDeviceModel");
        }

        private static void Add(TCPConnectDevicesForm multi, string ip, int port)
        {
            Ui.SetText(multi, "cmbSearchIP", ip);
            Ui.SetText(multi, "txtReaderPort", port.ToString());
            Ui.Click(multi, "btnAddDevices");
        }

        [Fact]
        public void StartAsksTheModeShowsTheHostAndScansItsSubnet()
        {
            var multi = Open(DialogResult.No);
            Assert.True(Ui.Get<RadioButton>(multi, "rdbTCP_IP").Checked);
            Assert.Equal("8088", Ui.Text(multi, "txtReaderPort"));
            Assert.True(TCPConnectDevicesForm.IsValidIp(Ui.Text(multi, "txtHostIP")));
            var found = Ui.Get<ComboBox>(multi, "cmbSearchIP");
            // Waits up to 5 s for the subnet scan to put an address in the combo, reporting the
            // recorded box texts on failure.
            Assert.True(Ui.Pump(() => found.Items.Count > 0, 5000), string.Join(" | ", Ui.Messages));
            Ui.Wait(1500);
            Ui.Close(multi);
        }

        [Fact]
        public void StartInGatewayModeOrNotAtAll()
        {
            var gateway = Open(DialogResult.Yes);
            Assert.True(Ui.Get<RadioButton>(gateway, "rdbTCP_IP_ToCan").Checked);
            Assert.Equal("8400", Ui.Text(gateway, "txtReaderPort"));
            Ui.Wait(1500);
            Ui.Close(gateway);

            var closed = Open(DialogResult.Cancel);
            // After a cancelled mode question the window closes or hides itself instead of
            // starting.
            Assert.True(Ui.Pump(() => closed.IsDisposed || !closed.Visible));
            Ui.Wait(1500);
            Ui.Close(closed);
        }

        [Fact]
        public void AddDevicesByAddressOrIdRangeAndClearTheList()
        {
            var multi = Open(DialogResult.No);
            Add(multi, "127.0.0.1", 9000);
            // Formatted as IP:PORT:ID:FD. In TCP/IP mode the ID is 0, and FD stays -1 until the
            // device is connected.
            Assert.Equal(new[] { "127.0.0.1:9000:0:-1" }, Devices(multi).Select(d => d.IP + ":" + d.PORT + ":" + d.ID + ":" + d.FD));
            Assert.Equal(1, Ui.Get<DataGridView>(multi, "dataGridView_details").Rows.Count);
            Ui.Click(multi, "btnClearDevices");
            Assert.Empty(Devices(multi));
            Ui.Close(multi);

            var gateway = Open(DialogResult.Yes);
            Ui.SetText(gateway, "txtStartNum", "1");
            Ui.SetText(gateway, "txtEndNum", "3");
            Add(gateway, "127.0.0.1", 8400);
            // Gateway mode adds one device per ID from start to end inclusive, so 1 to 3 gives IDs
            // 1, 2 and 3.
            Assert.Equal(new[] { 1, 2, 3 }, Devices(gateway).Select(d => d.ID));
            Ui.Close(gateway);
        }

        [Fact]
        public void AddChecksTheAddressThePortAndTheIdRange()
        {
            var multi = Open(DialogResult.No);
            Add(multi, "127.0.0.1", 9000);
            Add(multi, "127.0.0.1", 9000);
            Ui.Expect("重复添加");
            Add(multi, "127.0.0", 9000);
            Ui.Expect("【IP】格式错误，请重新输入");
            Ui.SetText(multi, "cmbSearchIP", "127.0.0.2");
            Ui.SetText(multi, "txtReaderPort", "port");
            Ui.Click(multi, "btnAddDevices");
            Ui.Expect("【端口】格式错误，请重新输入");
            Ui.Close(multi);

            var gateway = Open(DialogResult.Yes);
            // IDs go up to 2047, so an end of 2048 is refused.
            Ui.SetText(gateway, "txtEndNum", "2048");
            Add(gateway, "127.0.0.1", 8400);
            Ui.Expect("ID超出范围，不能大于2047");
            Ui.SetText(gateway, "txtStartNum", "3");
            Ui.SetText(gateway, "txtEndNum", "2");
            Add(gateway, "127.0.0.1", 8400);
            Ui.Expect("起始ID应小于末尾ID");
            // Neither refused range added a device.
            Assert.Empty(Devices(gateway));
            Ui.Close(gateway);
        }

        [Fact]
        public void ConnectAllOpensEachAddressOnItsOwnPortAndDisconnectAllClosesThem()
        {
            using (var first = new Reader(host: "127.0.0.1"))
            using (var second = new Reader(host: "127.0.0.2"))
            {
                var multi = Open(DialogResult.No);
                Add(multi, "127.0.0.1", first.Port);
                Add(multi, "127.0.0.2", second.Port);
                Ui.Click(multi, "btnConnectReader");
                Assert.All(Devices(multi), d => Assert.Equal("已连接", d.Status));
                var fds = Devices(multi).Select(d => d.FD).ToList();
                // Each device got its own link: two distinct non-negative handles.
                Assert.Equal(2, fds.Distinct().Count(fd => fd >= 0));

                Ui.Click(multi, "btnDisConnectReader");
                Assert.All(Devices(multi), d => Assert.Equal("断开连接", d.Status));
                // After the disconnect, a call on each old handle no longer returns 0.
                Assert.All(fds, fd => Assert.NotEqual(0, r101l_api.getReaderVersion(fd, 0)));
                Ui.Close(multi);
            }
        }

        [Fact]
        public void SelectingAConnectedDeviceOpensOneDetailWindow()
        {
            using (var reader = new Reader())
            {
                var multi = Open(DialogResult.No);
                Add(multi, "127.0.0.1", reader.Port);
                // Before connecting, a select only raises a box saying the device is not
                // connected.
                Ui.Click(multi, "btnSelect");
                Ui.Expect("该设备还没有连接");
                Ui.Click(multi, "btnConnectReader");
                Ui.Get<DataGridView>(multi, "dataGridView_details").Rows[0].Selected = true;
                Ui.Click(multi, "btnSelect");
                // The detail window is counted in the shared CommonHelper list and is ready once
                // it has read the version.
                Assert.True(Ui.Pump(() => CommonHelper.listShowDetailForm.Count == 1 && Single.Ready(CommonHelper.listShowDetailForm[0])));
                Assert.Contains("通信成功", Devices(multi)[0].Status);

                Ui.Click(multi, "btnSelect");
                // A second select opens no second window, and the box names the device by its
                // handle.
                Ui.Expect("该设备明细窗体已经显示。网络ID：" + Devices(multi)[0].FD);
                Assert.Single(CommonHelper.listShowDetailForm);
                Ui.Close(multi);
                // Closing the multi-device window empties the shared list.
                Assert.Empty(CommonHelper.listShowDetailForm);
            }
        }
    }
}
