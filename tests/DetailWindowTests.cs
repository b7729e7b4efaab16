/*
 * Exercises the device detail window against a simulated reader. Each test opens the window
 * through Single.Detail, drives its controls by name through Ui, and checks either the messages
 * that were raised or the values read back. Many tests set a value, clear the field, and then
 * press the matching get button, so that a passing check proves the value came back from the
 * reader and not from the unchanged text box. Tag tests first run Single.Inventory, which fills
 * listView1 and the tag pickers that later reads, writes, locks and kills use.
 */
using System.Linq;
using System.Windows.Forms;
using UHFReader;
using Xunit;

namespace R101_UHFDemo.Tests
{
    public class DetailWindowTests
    {
        public DetailWindowTests()
        {
            Ui.Reset();
        }

        private static ListView Tags(TCPConnectDevicesDetailForm detail)
        {
            // Each row holds the index, EPC, EPC length, RSSI and count in columns 0 to 4; for
            // example a 24-hex-digit EPC shows length "12", meaning 12 bytes.
            return Ui.Get<ListView>(detail, "listView1");
        }

        /// <summary>
        /// Changes the power through a second link to the same reader, so the window's displayed
        /// value is stale until it reads the parameters again.
        /// </summary>
        private static void SetPowerOnAnotherLink(Reader reader, int power)
        {
            int fd = r101l_api.openNetPort("127.0.0.1", reader.Port, new int[1], 0);
            Assert.Equal(0, r101l_api.setPower(fd, power, 0));
            // The pause lets the reader apply the change before the second link is closed.
            Ui.Wait(300);
            r101l_api.closeNetPort(fd);
        }

        private static void ReadOrWrite(TCPConnectDevicesDetailForm detail, string bank, string start, string length, string password, string data = null)
        {
            Ui.Check(detail, bank);
            Ui.SetText(detail, "txtAddress_TagData", start);
            Ui.SetText(detail, "txtLengthTagData", length);
            Ui.SetText(detail, "txtAccessPassword", password);
            // A null data argument means read; any other value fills the written-data box and
            // writes it.
            if (data == null)
            {
                Ui.Click(detail, "btnReadData");
            }
            else
            {
                Ui.SetText(detail, "txtWrittenData", data);
                Ui.Click(detail, "btnWriteData");
            }
        }

        [Fact]
        public void ParametersAreReadOnOpeningAndWithTheGetButton()
        {
            using (var reader = new Reader())
            {
                Single.Detail(reader, detail =>
                {
                    Assert.Equal("2.1.0.0", Ui.Text(detail, "txtHardVer"));
                    // Index 4 is the simulated reader's baud rate setting as shown when the window
                    // opens.
                    Assert.Equal(4, Ui.Get<ComboBox>(detail, "comboBoxBaudRate").SelectedIndex);
                    Assert.Equal("127.0.0.1:9761", Ui.Text(detail, "textBox43") + ":" + Ui.Text(detail, "textBox44"));
                    SetPowerOnAnotherLink(reader, 20);
                    // Clearing the messages makes the next Expect match only the success raised by
                    // this get.
                    Ui.Messages.Clear();
                    Ui.Click(detail, "btnGetParameter");
                    Ui.Expect("获取读写器参数成功");
                    Assert.Equal("20", Ui.Text(detail, "txtPower"));
                });
            }
        }

        [Fact]
        public void UpdateSendsBasicAndAutomaticParameters()
        {
            using (var reader = new Reader())
            {
                Single.Detail(reader, detail =>
                {
                    Ui.SetText(detail, "txtPower", "20");
                    Ui.Check(detail, "checkBox_RS485_NetWork");
                    Ui.SetText(detail, "textBox12", "5");
                    Ui.Click(detail, "btnSettingstParameter");
                    Ui.Expect("更新参数成功");
                    // Blanking the fields before the get makes the later checks fail unless the
                    // reader returns the values that were just sent.
                    Ui.SetText(detail, "txtPower", "");
                    Ui.SetText(detail, "textBox12", "");
                    Ui.Click(detail, "btnGetParameter");
                    // The get may finish after the click returns, so the first field is polled and
                    // the others are checked once it has arrived.
                    Assert.True(Ui.Pump(() => Ui.Text(detail, "textBox12") == "5"));
                    Assert.Equal("20", Ui.Text(detail, "txtPower"));
                    Assert.True(Ui.Get<CheckBox>(detail, "checkBox_RS485_NetWork").Checked);
                });
            }
        }

        [Fact]
        public void FactoryResetOnlyAfterConfirmingThenReadsAgain()
        {
            using (var reader = new Reader())
            {
                Single.Detail(reader, detail =>
                {
                    SetPowerOnAnotherLink(reader, 20);
                    Ui.Click(detail, "btnGetParameter");
                    Assert.True(Ui.Pump(() => Ui.Text(detail, "txtPower") == "20"));
                    // Ui.Answer is the reply given to the confirmation box; Cancel must leave the
                    // reader untouched.
                    Ui.Answer = DialogResult.Cancel;
                    Ui.Click(detail, "button29");
                    Ui.Expect("确定要恢复出厂设置吗?");
                    // Waits so that a late success message would already have arrived if Cancel
                    // had gone ahead.
                    Ui.Wait(500);
                    Assert.DoesNotContain("恢复出厂参数成功", Ui.Messages);

                    Ui.Answer = DialogResult.OK;
                    Ui.Click(detail, "button29");
                    Ui.Expect("恢复出厂参数成功");
                    // 26 is the power the simulated reader holds after a factory reset, which
                    // differs from the 20 set above.
                    Assert.True(Ui.Pump(() => Ui.Text(detail, "txtPower") == "26"));
                });
            }
        }

        [Fact]
        public void InventoryParametersGetAndSet()
        {
            using (var reader = new Reader())
            {
                Single.Detail(reader, detail =>
                {
                    Ui.Click(detail, "btnGetInvParam");
                    // The simulated reader starts with session 1 and Q status 1.
                    Assert.True(Ui.Pump(() => Ui.Text(detail, "txtSession") == "1"));
                    Assert.True(Ui.Get<RadioButton>(detail, "rdbQStatus1").Checked);
                    Ui.SetText(detail, "txtInitQ", "6");
                    Ui.SetText(detail, "txtSession", "2");
                    Ui.Click(detail, "btnSetInvParam");
                    Ui.Expect("多标签盘存参数 设置成功");
                    Ui.SetText(detail, "txtSession", "");
                    Ui.Click(detail, "btnGetInvParam");
                    Assert.True(Ui.Pump(() => Ui.Text(detail, "txtSession") == "2"));
                    Assert.Equal("6", Ui.Text(detail, "txtInitQ"));
                });
            }
        }

        [Fact]
        public void GpioGetAndSet()
        {
            using (var reader = new Reader())
            {
                Single.Detail(reader, detail =>
                {
                    var direction = Ui.Get<ComboBox>(detail, "combGPIO_direction");
                    var level = Ui.Get<ComboBox>(detail, "combGPIO_level");
                    Ui.SetText(detail, "comGPIO", "2");
                    direction.SelectedIndex = 1;
                    level.SelectedIndex = 1;
                    Ui.Click(detail, "btnSetGPIO");
                    Ui.Expect("设置GPIO参数成功");
                    // Resetting both boxes to 0 means the get has to bring back index 1 for the
                    // checks to pass.
                    direction.SelectedIndex = 0;
                    level.SelectedIndex = 0;
                    Ui.Click(detail, "btnGetGPIO");
                    Ui.Expect("获取GPIO参数成功");
                    Assert.Equal(1, direction.SelectedIndex);
                    Assert.Equal(1, level.SelectedIndex);
                });
            }
        }

        [Fact]
        public void CanIdAndBaudRateGetAndSet()
        {
            using (var reader = new Reader())
            {
                Single.Detail(reader, detail =>
                {
                    var baud = Ui.Get<ComboBox>(detail, "comboBoxCAN_BaudRate");
                    Ui.SetText(detail, "txtCAN_ID", "5");
                    baud.SelectedIndex = 2;
                    Ui.Click(detail, "btnSetCanID");
                    // A single button sets both the CAN ID and the baud rate, and this is the
                    // message it raises.
                    Ui.Expect("设置CAN波特率成功");
                    Ui.SetText(detail, "txtCAN_ID", "");
                    baud.SelectedIndex = 0;
                    Ui.Click(detail, "btngetCanID");
                    Assert.True(Ui.Pump(() => Ui.Text(detail, "txtCAN_ID") == "5" && baud.SelectedIndex == 2));
                });
            }
        }

        [Fact]
        public void FixedFrequencySet()
        {
            using (var reader = new Reader())
            {
                Single.Detail(reader, detail =>
                {
                    // 915250 lies inside the accepted range of 865000 to 928000.
                    Ui.SetText(detail, "txtFrequency", "915250");
                    Ui.Click(detail, "btnFrequency");
                    Ui.Expect("定频频率设置成功");
                });
            }
        }

        [Fact]
        public void SingleInventoryListsEachTag()
        {
            using (var reader = new Reader())
            {
                Single.Detail(reader, detail =>
                {
                    Single.Inventory(detail, 3);
                    var first = Tags(detail).Items[0];
                    Assert.Equal(new[] { "1", "E2003412013C0100AABB0001", "12", "-64", "1" }, first.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                    // With three tags each seen once, the label reads 3 tags and a total count of
                    // 3.
                    Assert.Equal("标签数：3 总次数：3", Ui.Text(detail, "lblDetailsMessage"));
                });
            }
        }

        [Fact]
        public void ContinuousInventoryRunsUntilStopped()
        {
            using (var reader = new Reader())
            {
                Single.Detail(reader, detail =>
                {
                    Ui.Get<TabControl>(detail, "tabControl1").SelectedIndex = 1;
                    Ui.Click(detail, "btnInventoryContinue");
                    // Waits until the third tag has been counted at least twice, which shows that
                    // the inventory repeats.
                    Assert.True(Ui.Pump(() => Tags(detail).Items.Count == 3 && int.Parse(Tags(detail).Items[2].SubItems[4].Text) >= 2));
                    // The timer is still under ten seconds at this point.
                    Assert.StartsWith("计时：00:00:0", Ui.Text(detail, "lblTime"));
                    Assert.False(Ui.Get<Button>(detail, "btnInventory").Enabled);

                    Ui.Click(detail, "btnInventoryStop");
                    Assert.True(Ui.Get<Button>(detail, "btnInventory").Enabled);
                    // The first pause lets reports already in flight land; the count must then
                    // stay the same over the next 800 ms.
                    Ui.Wait(400);
                    string count = Tags(detail).Items[0].SubItems[4].Text;
                    Ui.Wait(800);
                    Assert.Equal(count, Tags(detail).Items[0].SubItems[4].Text);
                });
            }
        }

        [Fact]
        public void FilteredInventoryListsOnlyMatchingTags()
        {
            using (var reader = new Reader())
            {
                Single.Detail(reader, detail =>
                {
                    Ui.Get<TabControl>(detail, "tabControl1").SelectedIndex = 1;
                    // The first bit of the mask 0x30 is 0: only the tag whose EPC starts 0x30 matches.
                    Ui.SetText(detail, "txtTag_Data", "30");
                    Ui.SetText(detail, "txtAddress_Tag_Data", "0");
                    Ui.SetText(detail, "txtLength_Tag_Data", "1");
                    Ui.Click(detail, "btnList_Tag_ID");
                    Assert.True(Ui.Pump(() => Tags(detail).Items.Count == 1));
                    // The extra wait shows that no other tag joins the list while the filtered
                    // inventory keeps running.
                    Ui.Wait(700);
                    Assert.Single(Tags(detail).Items);
                    Assert.Equal("300833B2DDD9014000000003", Tags(detail).Items[0].SubItems[1].Text);
                    Ui.Click(detail, "btnInventoryStop");
                });
            }
        }

        [Fact]
        public void ReadTagMemory()
        {
            using (var reader = new Reader())
            {
                Single.Detail(reader, detail =>
                {
                    Single.Inventory(detail, 3);
                    ReadOrWrite(detail, "radioButton7", "0", "4", "00000000");
                    // Reading 4 bytes from address 0 of this bank gives eight hex digits.
                    Assert.True(Ui.Pump(() => Ui.Get<ListBox>(detail, "listBox1").Items.Contains("E2003412")), string.Join(" | ", Ui.Messages));
                });
            }
        }

        [Fact]
        public void WriteTagMemoryAndTheEpcThatInventoriesSee()
        {
            using (var reader = new Reader())
            {
                Single.Detail(reader, detail =>
                {
                    Single.Inventory(detail, 3);
                    // Length counts bytes, so "ABCD" fills exactly the 2 bytes asked for.
                    ReadOrWrite(detail, "radioButton8", "0", "2", "00000000", "ABCD");
                    Ui.Expect("写标签成功");
                    ReadOrWrite(detail, "radioButton8", "0", "2", "00000000");
                    Assert.True(Ui.Pump(() => Ui.Get<ListBox>(detail, "listBox1").Items.Contains("ABCD")));

                    Ui.Messages.Clear();
                    ReadOrWrite(detail, "radioButton6", "0", "2", "00000000", "1234");
                    Ui.Expect("写标签成功");
                    Single.Inventory(detail, 3);
                    // Writing "1234" at offset 0 of this bank replaces the first two EPC bytes,
                    // E200, so the next inventory lists the new EPC.
                    Assert.Equal("12343412013C0100AABB0001", Tags(detail).Items[0].SubItems[1].Text);
                });
            }
        }

        [Fact]
        public void LockedBankTakesWritesOnlyWithTheAccessPassword()
        {
            using (var reader = new Reader())
            {
                Single.Detail(reader, detail =>
                {
                    Single.Inventory(detail, 3);
                    // Index 1 picks one of the tags found by the inventory above.
                    Ui.Get<ComboBox>(detail, "comboBox_selectTag_protect").SelectedIndex = 1;
                    Ui.Check(detail, "rdbUser_protect");
                    Ui.Check(detail, "rdbWriteable_securedState");
                    Ui.SetText(detail, "txtAccess_PassWord", "12345678");
                    Ui.Click(detail, "btnSetProtect");
                    Ui.Expect("设置标签写保护成功");

                    ReadOrWrite(detail, "radioButton8", "0", "2", "00000000", "ABCD");
                    Ui.Expect("写标签失败");
                    // The wrong password fails and the access password set above succeeds on the
                    // same write.
                    ReadOrWrite(detail, "radioButton8", "0", "2", "12345678", "ABCD");
                    Ui.Expect("写标签成功");

                    // Never writeable: not even the access password opens the bank again.
                    Ui.Check(detail, "rdbEpc_protect");
                    Ui.Check(detail, "rdbNever_writeable");
                    Ui.Click(detail, "btnSetProtect");
                    // Messages were not cleared after the first lock, so the second success brings
                    // the count to 2.
                    Assert.True(Ui.Pump(() => Ui.Messages.Count(m => m == "设置标签写保护成功") == 2));
                    Ui.Messages.Clear();
                    ReadOrWrite(detail, "radioButton6", "0", "2", "12345678", "1234");
                    Ui.Expect("写标签失败");
                });
            }
        }

        [Fact]
        public void KilledTagLeavesTheField()
        {
            using (var reader = new Reader())
            {
                Single.Detail(reader, detail =>
                {
                    Single.Inventory(detail, 3);
                    // Index 1 here is the tag whose EPC ends in 0002, which must be gone from the
                    // next inventory.
                    Ui.Get<ComboBox>(detail, "comboBox_SelectTag").SelectedIndex = 1;
                    Ui.SetText(detail, "txtKiller_PassWord", "87654321");
                    Ui.Click(detail, "btnKillTag");
                    Ui.Expect("毁灭该标签成功");
                    // The second inventory is expected to find the 2 tags that remain.
                    Single.Inventory(detail, 2);
                    Assert.DoesNotContain("E2003412013C0100AABB0002", Tags(detail).Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
                });
            }
        }

        [Fact]
        public void InputChecksRejectBadValuesBeforeSending()
        {
            using (var reader = new Reader())
            {
                Single.Detail(reader, detail =>
                {
                    // 40 is above the 5 to 30 power range.
                    Ui.SetText(detail, "txtPower", "40");
                    Ui.Click(detail, "btnSettingstParameter");
                    Ui.Expect("【发射功率】请输入5到30的整数!");
                    Ui.SetText(detail, "txtPower", "26");
                    Ui.SetText(detail, "txtReader_address", "");
                    Ui.Click(detail, "btnSettingstParameter");
                    Ui.Expect("【读写器地址】不能为空!");
                    Ui.SetText(detail, "txtReader_address", "1");
                    // The value 15 is refused, even though it lies between 10 and 100.
                    Ui.SetText(detail, "combReadDuration", "15");
                    Ui.Click(detail, "btnSettingstParameter");
                    Ui.Expect("【读卡持续时间】请选择10到100的数值!");

                    Ui.SetText(detail, "txtSession", "5");
                    Ui.Click(detail, "btnSetInvParam");
                    Ui.Expect("Session超出范围，应输入0到3的整数");
                    Ui.SetText(detail, "txtFrequency", "800000");
                    Ui.Click(detail, "btnFrequency");
                    Ui.Expect("定频频率请输入【865000,928000】范围内的数");
                    // A whole number of bytes with too few hex digits is padded, not read past.
                    Ui.SetText(detail, "textBox13", "0");
                    Ui.SetText(detail, "textBox14", "16");
                    Ui.SetText(detail, "textBox15", "A");
                    // The click has no assertion; the steps after it run only if it returns
                    // normally.
                    Ui.Click(detail, "button9");

                    Single.Inventory(detail, 3);
                    // Start address 1 is odd, so the read is refused before it is sent.
                    ReadOrWrite(detail, "radioButton8", "1", "2", "00000000");
                    Ui.Expect("【数据起始地址】应该是偶数。");
                    // Length 4 needs 8 hex digits, and "ABCD" gives only 4.
                    ReadOrWrite(detail, "radioButton8", "0", "4", "00000000", "ABCD");
                    Ui.Expect("【被写数据】的长度不够，请填写完整!");
                    // A kill password must have 8 digits, and "1234" has 4.
                    Ui.SetText(detail, "txtKiller_PassWord", "1234");
                    Ui.Click(detail, "btnKillTag");
                    Ui.Expect("请先输入毁灭标签的密码（8位数字）!");
                    // Three hex digits do not make a whole number of bytes.
                    Ui.SetText(detail, "txtTag_Data", "301");
                    Ui.Click(detail, "btnList_Tag_ID");
                    Ui.Expect("【被选择的数据】长度应该是偶数。");
                });
            }
        }

        [Fact]
        public void ReaderErrorsReachTheMessages()
        {
            using (var reader = new Reader())
            {
                Single.Detail(reader, detail =>
                {
                    Single.Inventory(detail, 3);
                    var kill = Ui.Get<ComboBox>(detail, "comboBox_SelectTag");
                    kill.SelectedIndex = 1;
                    // The lock uses 00000000 as the access password, which this tag does not
                    // accept, so the reader reports a failure.
                    Ui.SetText(detail, "txtAccess_PassWord", "00000000");
                    Ui.Click(detail, "btnSetProtect");
                    Ui.Expect("设置标签写保护失败");
                    Ui.SetText(detail, "txtKiller_PassWord", "00000000");
                    Ui.Click(detail, "btnKillTag");
                    Ui.Expect("毁灭该标签失败");
                    Ui.Messages.Clear();
                    // Clearing the messages first keeps the earlier failure from matching, and the
                    // right kill password then succeeds.
                    Ui.SetText(detail, "txtKiller_PassWord", "87654321");
                    Ui.Click(detail, "btnKillTag");
                    Ui.Expect("毁灭该标签成功");
                    // The killed tag is still in the pickers, but no longer in the field.
                    ReadOrWrite(detail, "radioButton7", "0", "4", "00000000");
                    Ui.Expect("读标签失败");
                });
            }
            // A reader with no tags makes a single scan fail instead of returning an empty list.
            using (var empty = new Reader(tags: ""))
            {
                Single.Detail(empty, detail =>
                {
                    Ui.Get<TabControl>(detail, "tabControl1").SelectedIndex = 1;
                    Ui.Click(detail, "btnInventory");
                    Ui.Expect("单次扫描获取标签失败");
                });
            }
        }
    }
}
