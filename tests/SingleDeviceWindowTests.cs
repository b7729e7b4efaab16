/*
 * Tests the single-device connect window against uhf-reader processes over TCP/IP, RS485 on a
 * pseudo-terminal and CAN mode, and also covers refused and failed connects. A successful connect
 * opens the detail window modally. The checks on that window are therefore registered beforehand,
 * through Ui.WhenShown or Single.Detail, and run inside it once it has read the reader's
 * parameters. Ui.ScenarioDone then rethrows anything that failed there.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Common;
using UHFReader;
using Xunit;

namespace R101_UHFDemo.Tests
{
    public class SingleDeviceWindowTests
    {
        public SingleDeviceWindowTests()
        {
            Ui.Reset();
        }

        [Fact]
        public void TcpConnectOpensDetailWindowAndOffersTheAddressAtTheNextStart()
        {
            // Removes the saved settings, so the address read back below can only come from this
            // connect.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config.ini"));
            using (var reader = new Reader())
            {
                Single.Detail(reader, detail =>
                {
                    Assert.Equal("2.16.62.12", Ui.Text(detail, "txtSoftVer"));
                    Assert.Equal("26", Ui.Text(detail, "txtPower"));
                });
            }
            // The connect saved the address under System/ReaderIP, and a new window offers it in
            // the address box.
            Assert.Equal("127.0.0.1", IniHelper.Instance().ReadString("System", "ReaderIP"));
            var next = Ui.Show(new TCPConnectSingleDeviceForm());
            Assert.Equal("127.0.0.1", Ui.Text(next, "cmbReaderIP"));
            Ui.Close(next);
        }

        [Fact]
        public void ConnectRejectsAnEmptyAddressAndReportsAReaderThatDoesNotAnswer()
        {
            var single = Ui.Show(new TCPConnectSingleDeviceForm());
            Ui.SetText(single, "cmbReaderIP", "");
            Ui.Click(single, "btnConnectReader");
            Ui.Expect("【读写器地址】不能为空!");

            Ui.SetText(single, "cmbReaderIP", "127.0.0.1");
            // FreePort gives a port nothing listens on, so the connect fails with the TCP/IP box.
            Ui.SetText(single, "txtReaderPort", Reader.FreePort().ToString());
            Ui.Click(single, "btnConnectReader");
            Ui.Expect("读写器没有连接上（TCP/IP）");
            Ui.Close(single);
        }

        [Fact]
        public void Rs485ConnectOverTheSerialLineAddressesTheReader()
        {
            using (var reader = new Reader(pty: true))
            {
                var single = Ui.Show(new TCPConnectSingleDeviceForm());
                Ui.Check(single, "rdbRS485");
                Ui.SetText(single, "comboxSerialPort", reader.Pty);
                // The RS485 address becomes the device ID and fills the detail window's address
                // box.
                Ui.SetText(single, "txt485address", "3");
                // Registered before the click, because the click opens the detail window modally
                // and returns only after the scenario closes it.
                Ui.WhenShown<TCPConnectDevicesDetailForm>(detail =>
                {
                    Assert.Equal(3, detail.currentDeviceModel.ID);
                    Assert.Equal("3", Ui.Text(detail, "txtReader_address"));
                }, Single.Ready);
                Ui.Click(single, "btnConnectReader");
                Ui.Close(single);
                Ui.ScenarioDone();
            }
        }

        [Fact]
        public void SerialConnectReportsAPortThatCannotBeOpened()
        {
            var single = Ui.Show(new TCPConnectSingleDeviceForm());
            Ui.Check(single, "rdbRS232");
            Ui.SetText(single, "comboxSerialPort", "/nonexistent/ttyUHF");
            Ui.Click(single, "btnConnectReader");
            Ui.Expect("读写器没有连接上（RS232/RS485）");
            Ui.Close(single);
        }

        [Fact]
        public void CanToNetworkConnectsOverTheNetwork()
        {
            using (var reader = new Reader())
            {
                // With the CAN radio the window still connects to the reader's network port, and
                // ComMode becomes 1.
                Single.Detail(reader, detail => Assert.Equal(1, detail.ComMode), "rdbCAN");
            }
        }

        [Fact]
        public void DisconnectClosesTheLink()
        {
            using (var reader = new Reader())
            {
                var single = Ui.Show(new TCPConnectSingleDeviceForm());
                Ui.SetText(single, "cmbReaderIP", "127.0.0.1");
                Ui.SetText(single, "txtReaderPort", reader.Port.ToString());
                int fd = -1;
                // Keeps the link's handle so it can be probed after the detail window closes.
                Ui.WhenShown<TCPConnectDevicesDetailForm>(detail => fd = detail.currentDeviceModel.FD, Single.Ready);
                Ui.Click(single, "btnConnectReader");
                Ui.ScenarioDone();
                // Closing the detail window left the link open, so the call still returns 0.
                Assert.Equal(0, r101l_api.getReaderVersion(fd, 0));

                Ui.Click(single, "btnDisConnectReader");
                // The disconnect button closes that same link.
                Assert.NotEqual(0, r101l_api.getReaderVersion(fd, 0));
                Ui.Close(single);
            }
        }
    }
}
