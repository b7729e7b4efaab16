/*
 * Receives reply callbacks from the reader API, turns their payloads into form controls, and sends
 * the user's filter-inventory and kill-tag requests whose replies come back through the same path.
 * RealCallbackFun drops callbacks for other devices or a closing form, then moves to the UI thread
 * with Invoke and branches on the command code: a non-zero error code shows a failure message, and
 * zero unmarshals the data pointer into the matching struct. A successful start or filter reply
 * starts a background thread that refreshes an elapsed-time label every 300 ms. The stop reply
 * clears the shared flag, drops that thread, re-enables the scan buttons and rebinds the tag combo
 * boxes to listID. The field res holds the last API result code and is shared by the factory-reset
 * branch, killTag and ReportError.
 */
using Common;
using System;
using System.Drawing;
using System.Windows.Forms;
using UHFReader;
using System.Runtime.InteropServices;
using System.Threading;
using R101_UHFDemo;

namespace R101_UHFDemo
{
    public partial class TCPConnectDevicesDetailForm : Form
    {
        /// <summary>
        /// 
        /// </summary>
        /// <param name="fd">操作设备</param>
        /// <param name="canId">did</param>
        /// <param name="cmd">操作命令</param>
        /// <param name="err_code">错误代码</param>
        /// <param name="length">总长度</param>
        /// <param name="data_IntPtr">数据</param>
        public void RealCallbackFun(int fd, int canId, byte cmd, int err_code, int length, IntPtr data_IntPtr)
        {
            // This try also covers the Invoke below, which rethrows exceptions from the delegate
            // on this thread, so a failure in any branch (a bad parse, an out-of-range
            // SelectedIndex) is logged here and not passed back to the caller of the callback.
            try
            {
                // Invoke needs a window handle, so a callback that arrives before the form is
                // shown or after it is disposed is logged and dropped.
                if (this.IsDisposed || !this.IsHandleCreated)
                {
                    NLogHelper.Instance().Error("RealCallbackFun 防止报错：在创建窗口句柄之前，不能在控件上调用 Invoke 或 BeginInvoke ");
                    return;
                }
                // Callbacks for every open device arrive here; only the pair of file descriptor
                // and CAN id that matches the device this form shows is handled, and the rest
                // return without a log entry.
                if (fd != this.currentDeviceModel.FD || canId != this.currentDeviceModel.ID)
                {
                    return;
                }

                // Checked after the device filter, so only callbacks for this form's own device
                // are logged while it closes.
                if (formClosing)
                {
                    NLogHelper.Instance().Error("RealCallbackFun正在关闭窗体,停止接收回调信息 ");
                    return;
                }
                // 防止报错 在创建窗口句柄之前，不能在控件上调用 Invoke 或 BeginInvoke 
                this.Invoke(new Action(()=>
                {
                    //1、测试
                    if (cmd == Cmd.TEST)
                    {
                        // Most branches follow this shape: a non-zero err_code only shows a
                        // failure message, and the data pointer is read only when err_code is
                        // zero.
                        if (err_code != 0)
                        {
                            showMessageBox("测试失败");
                        }
                        else
                        {
                            // The test reply payload is a single int read straight from the
                            // pointer.
                            int i = (int)Marshal.PtrToStructure(data_IntPtr, typeof(int));
                            showMessageBox("测试返回值" + i);
                        }
                    }
                    //2、获取版本号
                    else if (cmd == Cmd.GET_VERSION_CMD)
                    {
                        if (err_code != 0)
                        {
                            showMessageBox("版本号获取失败");
                        }
                        else
                        {
                            // The version payload is copied into a version_s struct; its two byte
                            // arrays and readerType are then shown in text boxes.
                            version_s Version = IntPtrToStruct<version_s>(data_IntPtr);

                            // Both version arrays go through the same conversion with "." as its
                            // second argument, so the hardware and firmware versions display in
                            // the same form.
                            string hardVer = BccParityUtil.bytesToStr(Version.hardVer, ".");
                            string firmVer = BccParityUtil.bytesToStr(Version.firmVer, ".");
                            this.txtHardVer.Text = hardVer;
                            this.txtSoftVer.Text = firmVer;

                            this.txtReaderType.Text = Version.readerType + "";
                        }
                    }
                    //3、获取基本参数
                    else if (cmd == Cmd.GET_BASICPARAM_CMD)
                    {
                        if (err_code != 0)
                        {
                            showMessageBox("基本参数获取失败");
                        }
                        else
                        {
                            // The basic-parameter struct is shown first; the status is set only if
                            // showBasicParam returns without throwing.
                            tagReaderBasicParam Param = IntPtrToStruct<tagReaderBasicParam>(data_IntPtr);

                            this.showBasicParam(Param);
                            if (this.currentDeviceModel != null)
                            {
                                // List_Tag_ID checks this status for the localized "通信成功" text, so
                                // a successful basic-parameter reply is what allows filter
                                // inventory to start.
                                this.currentDeviceModel.Status = LanguageHelper.GetCurrentLanguage("已连接 通信成功");
                            }
                        }
                    }
                    //4、设置基本参数
                    else if (cmd == Cmd.SET_BASICPARAM_CMD)
                    {
                        if (err_code != 0)
                        {
                            showMessageBox("基本参数设置失败");
                        }
                        else
                        {
                            //保存当前的工作模式
                            if (this.radioButton_workMode_auto.Checked == true)
                            {
                                // Uses the same mapping as showBasicParam (auto = 0, command = 1),
                                // so after a successful set the stored work mode matches what was
                                // sent; if neither radio is checked the old value stays.
                                this.currentWorkMode = 0;
                            }
                            else if (this.radioButton_workMode_cmd.Checked == true)
                            {
                                this.currentWorkMode = 1;
                            }
                        }
                    }
                    //5、获取自动参数
                    else if (cmd == Cmd.GET_AUTOPARAM_CMD)
                    {

                        if (err_code != 0)
                        {
                            showMessageBox("自动参数获取失败");
                        }
                        else
                        {
                            // On success the auto-parameter struct fills the auto-mode controls,
                            // and only then is the success message shown.
                            tagReaderAutoParam AutoParam = IntPtrToStruct<tagReaderAutoParam>(data_IntPtr);
                            this.showAutoParam(AutoParam);
                            showMessageBox("获取读写器参数成功");
                        }
                    }
                    //6、设置自动参数
                    else if (cmd == Cmd.SET_AUTOPARAM_CMD)
                    {
                        if (err_code != 0)
                        {
                            showMessageBox("自动参数设置失败");

                        }
                        else
                        {
                            // This pause runs inside the Invoke on the UI thread, so the form does
                            // not respond for half a second before the success message.
                            Thread.Sleep(500);
                            showMessageBox("更新参数成功");
                        }

                    }
                    //7、单次扫描
                    else if (cmd == Cmd.INVENTORY_ONCE_CMD)
                    {
                        // Unlike the parameter branches, the inventory branches test for success
                        // first.
                        if (err_code == 0)
                        {
                            EPC epc = IntPtrToStruct<EPC>(data_IntPtr);
                            // addNewTag receives the EPC struct copied from the callback data; the
                            // combo boxes are rebound next so the new entry shows.
                            this.addNewTag(epc);

                            // Assigning the same list object again does not refresh a bound combo
                            // box, so each DataSource is cleared to null first; all three combo
                            // boxes share listID.
                            this.comboBox3.DataSource = null;
                            this.comboBox3.DataSource = listID;
                            this.comboBox_selectTag_protect.DataSource = null;
                            this.comboBox_selectTag_protect.DataSource = listID;
                            this.comboBox_SelectTag.DataSource = null;
                            this.comboBox_SelectTag.DataSource = listID;
                        }
                        else
                        {
                            showMessageBox("单次扫描获取标签失败");
                        }
                    }
                    //8、循环扫描与筛选,都走这里，
                    else if (cmd == Cmd.INVENTORY_START_CMD || cmd == Cmd.INVENTORY_FILTER_CMD)
                    {
                        if (err_code == 0)
                        {
                            // Continuous scan and filtered scan share one reply code path: success
                            // starts the elapsed-time display, and tags then arrive as separate
                            // data callbacks.
                            startContinueTime();
                        }
                        else
                        {
                            showMessageBox("循环扫描或筛选失败");
                        }
                    }
                    //9、循环扫描回调
                    else if (cmd == Cmd.INVENTORY_DATA_CMD)
                    {
                        if (err_code == 0)
                        {
                            // Each tag found during a continuous or filtered scan arrives as its
                            // own callback; the combo boxes are not rebound here but in
                            // showStopINVENTORY's finally block when the stop reply arrives.
                            EPC epc = IntPtrToStruct<EPC>(data_IntPtr);
                            this.addNewTag(epc);
                        }
                        else
                        {
                            showMessageBox("循环扫描失败");
                        }
                    }
                    //10、停止扫描回调
                    else if (cmd == Cmd.INVENTORY_STOP_CMD)
                    {
                        if (err_code == 0)
                        {
                            NLogHelper.Instance().Error("停止连续寻卡");
                            // The stop reply ends the timer thread and re-enables the scan buttons
                            // that List_Tag_ID disabled.
                            showStopINVENTORY();
                        }
                        else
                        {
                            showMessageBox("停止循环或筛选失败");
                        }
                    }
                    else if (cmd == Cmd.READ_TAG_CMD)
                    {
                        if (err_code == 0)
                        {
                            // The number of bytes copied comes from the length textbox, capped at
                            // the callback's length argument. It must be a valid int between 0 and
                            // 256, or int.Parse or Marshal.Copy will throw, and the exception is
                            // logged by the outer catch. For example, a value of 4 copies 4 bytes
                            // and keeps the first 8 hex characters.
                            int copyLength = Math.Min(int.Parse(this.txtLengthTagData.Text.Trim()), length);
                            // The buffer is always 256 bytes, so the hex string below covers the
                            // whole buffer, including the zero bytes after the copied data.
                            byte[] data = new byte[256];
                            Marshal.Copy(data_IntPtr, data, 0, copyLength);
                            string str = BccParityUtil.ToHexString2Format(data, "");

                            // Each byte renders as two hex characters, so the string is cut to
                            // copyLength*2 to drop the zero padding of the 256-byte buffer.
                            str = str.Substring(0, copyLength * 2);
                            // Each successful read adds one hex line to listBox1; earlier reads
                            // stay in the list.
                            this.listBox1.Items.Add(str);
                        }
                        else
                        {
                            showMessageBox("读标签失败");
                        }
                    }
                    else if (cmd == Cmd.WRITE_TAG_CMD)
                    {
                        if (err_code == 0)
                        {
                            showMessageBox("写标签成功");
                        }
                        else
                        {
                            showMessageBox("写标签失败");
                        }
                    }
                    else if (cmd == Cmd.LOCK_TAG_CMD)
                    {

                        if (err_code == 0)
                        {
                            // The lock command's result is reported as setting write protection on
                            // the tag.
                            showMessageBox("设置标签写保护成功");
                        }
                        else
                        {
                            showMessageBox("设置标签写保护失败");
                        }
                    }
                    //14、毁灭该标签
                    else if (cmd == Cmd.KILL_TAG_CMD)
                    {
                        if (err_code == 0)
                        {
                            showMessageBox("毁灭该标签成功");
                        }
                        else
                        {

                            showMessageBox("毁灭该标签失败");
                        }
                    }
                    //15、获取多标签盘存参数
                    else if (cmd == Cmd.GET_INVPARAM_CMD)
                    {
                        if (err_code != 0)
                        {
                            showMessageBox("多标签盘存参数 获取失败");
                        }
                        else
                        {
                            // The payload is read as UHFReader.InvParam and passed to
                            // showInvParam.
                            InvParam pParam = IntPtrToStruct<UHFReader.InvParam>(data_IntPtr);
                            showInvParam(pParam);
                        }
                    }
                    //16、设置多标签盘存参数
                    else if (cmd == Cmd.SET_INVPARAM_CMD)
                    {
                        if (err_code != 0)
                        {
                            showMessageBox("多标签盘存参数 设置失败");
                        }
                        else
                        {
                            showMessageBox("多标签盘存参数 设置成功");
                        }
                    }
                    //17、获取GPIO参数
                    else if (cmd == Cmd.GET_GPIO_CMD)
                    {
                        if (err_code != 0)
                        {
                            showMessageBox("获取GPIO参数失败");
                        }
                        else
                        {
                            // This inner try exists because SelectedIndex throws when the value is
                            // outside the combo's item range; catching it here lets the user see
                            // the error, while the outer catch would only log it.
                            try
                            {
                                gpioinfo_s gpio = IntPtrToStruct<gpioinfo_s>(data_IntPtr);
                                // Direction and level are used as combo indexes, so the item order
                                // in both combo boxes must follow the device's numeric codes.
                                this.combGPIO_direction.SelectedIndex = gpio.direction;
                                this.combGPIO_level.SelectedIndex = gpio.level;
                                showMessageBox("获取GPIO参数成功");
                            }
                            catch (Exception ex)
                            {
                                NLogHelper.Instance().Error("TCPConnectDevicesDetailForm.showGPIO.显示GPIO参数失败:" + ex.Message);
                                showMessageBox("显示GPIO参数失败：" + ex.Message);
                            }
                        }
                    }
                    //18、设置GPIO参数
                    else if (cmd == Cmd.SET_GPIO_CMD)
                    {
                        if (err_code != 0)
                        {
                            showMessageBox("设置GPIO参数失败");
                        }
                        else
                        {
                            showMessageBox("设置GPIO参数成功");
                        }
                    }
                    //19、设置定频频率
                    else if (cmd == Cmd.SET_FREQUENCY_CMD)
                    {
                        if (err_code != 0)
                        {
                            showMessageBox("定频频率设置失败");
                        }
                        else
                        {
                            showMessageBox("定频频率设置成功");
                        }
                    }
                    //20、获取当前CAN ID
                    else if (cmd == Cmd.GET_CAN_ID_CMD)
                    {
                        if (err_code != 0)
                        {
                            showMessageBox("获取CAN ID失败");
                        }
                        else
                        {
                            // The CAN id reply is a single int written straight into the text box;
                            // showCanID does the same but is not called here.
                            int readCanId = (int)Marshal.PtrToStructure(data_IntPtr, typeof(int));
                            this.txtCAN_ID.Text = readCanId + "";
                        }
                    }
                    //21、获取CAN波特率
                    else if (cmd == Cmd.GET_CAN_BAUDRATE_CMD)
                    {
                        if (err_code != 0)
                        {
                            showMessageBox("获取CAN波特率失败");
                        }
                        else
                        {
                            int baudrate = (int)Marshal.PtrToStructure(data_IntPtr, typeof(int));
                            // The baud-rate code is used directly as a combo index; a code past
                            // the last item throws, and the outer catch only logs it.
                            this.comboBoxCAN_BaudRate.SelectedIndex = baudrate;
                        }
                    }
                    //22、设置CAN ID
                    else if (cmd == Cmd.SET_CAN_ID_CMD)
                    {
                        if (err_code != 0)
                        {
                            showMessageBox("设置CAN ID失败");
                        }
                        else
                        {
                            showMessageBox("设置CAN ID成功");
                        }
                    }
                    //23、设置CAN波特率
                    else if (cmd == Cmd.SET_CAN_BAUDRATE_CMD)
                    {
                        if (err_code != 0)
                        {
                            showMessageBox("设置CAN波特率失败");
                        }
                        else
                        {
                            showMessageBox("设置CAN波特率成功");
                        }
                    }
                    //24、设置自检标签
                    else if (cmd == Cmd.SET_TURNONAUTO_CMD)
                    {

                    }
                    //25、恢复出厂参数
                    else if (cmd == Cmd.SET_DEFAULT_CMD)
                    {
                        if (err_code != 0)
                        {
                            showMessageBox("恢复出厂参数失败");
                        }
                        else
                        {
                            // After a successful factory reset the code waits 1.5 s on the UI
                            // thread, then asks for the reader parameters again.
                            showMessageBox("恢复出厂参数成功");
                            Thread.Sleep(1500);
                            // res is the form-level result field also read by ReportError, so this
                            // replaces the last stored result code.
                            res = ReaderParam();
                            if (res != OK)
                            {
                                showMessageBox("恢复出厂参数成功。但是重新获取读写器参数 调用接口失败");
                            }
                        }
                    }
                }));
            }
            catch (Exception ex)
            {
                // Only the message is logged; the stack trace and the failing command are not
                // recorded.
                NLogHelper.Instance().Error("TCPConnectDevicesDetailForm.RealCallbackFun:" + ex.Message);
            }
        }
        /// <summary>
        /// 显示基本参数
        /// </summary>
        /// <param name="Param">基本参数</param>
        private void showBasicParam(tagReaderBasicParam Param)
        {
            int port = 0;
            // Only baud-rate codes 0 to 4 are accepted as combo indexes; any other value shows a
            // message and returns before any other field is filled, so the rest of the form keeps
            // its previous values.
            if (Param.BaudRate < 5)
            {
                this.comboBoxBaudRate.SelectedIndex = Param.BaudRate;
            }
            else
            {
                this.showMessageBox("获取的波特率超过范围");
                return;
            }

            this.txtPower.Text = Param.Power + "";
            // Reserve8 fills the text box named for the card count.
            this.txtNumofCard.Text = Param.Reserve8 + "";
            this.txtReader_address.Text = Param.ReaderAddress + "";
            // The raw WorkMode is stored even if it is not 0 or 1; in that case neither work-mode
            // radio button changes.
            currentWorkMode = Param.WorkMode;
            switch (Param.WorkMode)
            {
                case 0:
                    {
                        this.radioButton_workMode_auto.Checked = true;
                        break;
                    }
                case 1:
                    {
                        this.radioButton_workMode_cmd.Checked = true;
                        break;
                    }
            }
            {
                // This bare block always checks radioButton_TagType, whatever the parameters hold.
                this.radioButton_TagType.Checked = true;
            }

            //RS485或者TCP 网络模式
            if ((Param.EnableBuzzer & 0x01) == 0x01)
            {
                // Bit 0 of EnableBuzzer drives the buzzer checkbox and bit 3 the RS485 network
                // checkbox; for example 0x09 checks both, and 0x08 checks only the network box.
                this.checkBox_Enablebuzzer.Checked = true;
            }
            else
            {
                this.checkBox_Enablebuzzer.Checked = false;
            }
            if (((Param.EnableBuzzer >> 3) & 0x01) == 0x01)
            {
                this.checkBox_RS485_NetWork.Checked = true;
            }
            else
            {
                this.checkBox_RS485_NetWork.Checked = false;
            }

            // The port is sent as two bytes, high byte first: Port1 = 0x17 and Port2 = 0x70 give
            // 23*256 + 112 = 6000.
            port = (Param.Port1 << 8) + Param.Port2;
            this.txtIpinfo_address.Text = Param.IP1 + "";
            this.txtIpinfo_address.Text += ".";
            this.txtIpinfo_address.Text += Param.IP2 + "";
            this.txtIpinfo_address.Text += ".";
            this.txtIpinfo_address.Text += Param.IP3 + "";
            this.txtIpinfo_address.Text += ".";
            this.txtIpinfo_address.Text += Param.IP4 + "";

            this.txtIpinfo_port.Text = port + "";
            this.txtIpinfo_mask.Text = Param.Mask1 + "";
            this.txtIpinfo_mask.Text += ".";
            this.txtIpinfo_mask.Text += Param.Mask2 + "";
            this.txtIpinfo_mask.Text += ".";
            this.txtIpinfo_mask.Text += Param.Mask3 + "";
            this.txtIpinfo_mask.Text += ".";
            this.txtIpinfo_mask.Text += Param.Mask4 + "";

            this.txtIpinfo_gateway.Text = Param.Gateway1 + "";
            this.txtIpinfo_gateway.Text += ".";
            this.txtIpinfo_gateway.Text += Param.Gateway2 + "";
            this.txtIpinfo_gateway.Text += ".";
            this.txtIpinfo_gateway.Text += Param.Gateway3 + "";
            this.txtIpinfo_gateway.Text += ".";
            this.txtIpinfo_gateway.Text += Param.Gateway4 + "";

            // "X02" writes each MAC byte as two upper-case hex digits with a leading zero, with no
            // separators, so the six bytes 0A 1B 2C 3D 4E 5F give "0A1B2C3D4E5F".
            string mac = Param.MAC1.ToString("X02");
            mac += Param.MAC2.ToString("X02");
            mac += Param.MAC3.ToString("X02");
            mac += Param.MAC4.ToString("X02");
            mac += Param.MAC5.ToString("X02");
            mac += Param.MAC6.ToString("X02");
            this.txtIpinfo_mac.Text = mac;
            // An out-of-range Region throws here, which skips the two fields below and also the
            // status update in RealCallbackFun; the exception is then only logged.
            this.comboBoxRegion.SelectedIndex = Param.Region;

            // Read duration and read times are written to the combo boxes' Text and not chosen by
            // index.
            this.combReadDuration.Text = Param.ReadDuration + "";
            this.combReadTimes.Text = Param.ReadTimes + "";
        }
        /// <summary>
        /// 显示自动参数
        /// </summary>
        /// <param name="AutoParam">自动读卡参数</param>
        private void showAutoParam(tagReaderAutoParam AutoParam)
        {
            // Each switch here checks one radio button per known code; an unknown code leaves the
            // radios as they were.
            switch (AutoParam.AutoMode)
            {
                case 0x00:
                    {
                        this.radioButton_AutoMode_continue.Checked = true;
                        break;
                    }
                case 0x01:
                    {
                        this.radioButton_AutoMode_trriger.Checked = true;
                        break;
                    }
            }
            // Reserve5 fills the text box named for the list length.
            this.txtLenofList.Text = AutoParam.Reserve5 + "";

            switch (AutoParam.OutputManner)
            {
                case 0x00:
                    {
                        this.radioButton_OutMode_simple.Checked = true;
                        break;
                    }
                case 0x01:
                    {
                        this.radioButton_OutMode_standard.Checked = true;
                        break;
                    }
            }
            // Output interface codes 0 to 4 map in order to RS232, RS485, TCP/IP, CAN and
            // radioButton33.
            switch (AutoParam.OutInterface)
            {
                case 0x00:
                    {
                        this.radioButton_OutInterface_RS232.Checked = true;
                        break;
                    }
                case 0x01:
                    {
                        this.radioButton_OutInterface_RS485.Checked = true;
                        break;
                    }
                case 0x02:
                    {
                        this.radioButton_OutInterface_TCP_IP.Checked = true;
                        break;
                    }
                case 0x03:
                    {
                        this.radioButton_OutInterface_CAN.Checked = true;
                        break;
                    }
                case 0x04:
                    {
                        this.radioButton33.Checked = true;
                        break;
                    }
            }
            // The checkbox is checked only when Reserve9's text is exactly "1"; any other value
            // unchecks it.
            this.checkBox1.Checked = AutoParam.Reserve9.ToString().Equals("1");
            this.textBox1.Text = AutoParam.Reserve10.ToString();
            this.textBox33.Text = AutoParam.Reserve11.ToString();
            // Reserve12 code 0 checks radioButton47 and code 1 checks radioButton48.
            switch (AutoParam.Reserve12)
            {
                case 0x00:
                    {
                        this.radioButton47.Checked = true;
                        break;
                    }
                case 0x01:
                    {
                        this.radioButton48.Checked = true;
                        break;
                    }
            }
            this.textBox12.Text = AutoParam.Report_Interval.ToString();
            // Report condition codes 0 to 4 map to radioButton26, 28, 27, 45 and 44 in that order,
            // which is not the order of the control names.
            switch (AutoParam.Report_Condition)
            {
                case 0x00:
                    {
                        this.radioButton26.Checked = true;
                        break;
                    }
                case 0x01:
                    {
                        this.radioButton28.Checked = true;
                        break;
                    }
                case 0x02:
                    {
                        this.radioButton27.Checked = true;
                        break;
                    }
                case 0x03:
                    {
                        this.radioButton45.Checked = true;
                        break;
                    }
                case 0x04:
                    {
                        this.radioButton44.Checked = true;
                        break;
                    }
            }

            // Only bit 0 of Report_Output and of Antenna is shown; the other bits are ignored.
            if ((AutoParam.Report_Output & 0x01) == 0x01)
            {
                this.checkBox_Report_Output.Checked = true;
            }
            else
            {
                this.checkBox_Report_Output.Checked = false;
            }
            if ((AutoParam.Antenna & 0x01) == 0x01)
            {
                this.checkBox_Ant.Checked = true;
            }
            else
            {
                this.checkBox_Ant.Checked = false;
            }
            // Trigger mode codes 0 to 3 map to radioButton24, 25, 9 and 10.
            switch (AutoParam.TriggerMode)
            {
                case 0x00:
                    {
                        this.radioButton24.Checked = true;
                        break;
                    }
                case 0x01:
                    {
                        this.radioButton25.Checked = true;
                        break;
                    }
                case 0x02:
                    {
                        this.radioButton9.Checked = true;
                        break;
                    }
                case 0x03:
                    {
                        this.radioButton10.Checked = true;
                        break;
                    }
            }
            // Reserve30 and Reserve32 check their boxes only when equal to 1; any other non-zero
            // value unchecks them.
            if (AutoParam.Reserve30 == 1)
            {
                this.checkBox6.Checked = true;
            }
            else
            {
                this.checkBox6.Checked = false;
            }
            if (AutoParam.Reserve32 == 1)
            {
                this.checkBox21.Checked = true;
            }
            else
            {
                this.checkBox21.Checked = false;
            }
            // Reserve24 packs an on/off flag and a combo index: 0 = off, 1 = on with index 0, 2 =
            // on with index 1; for 0 the combo is left alone, and values above 2 change nothing.
            if (AutoParam.Reserve24 == 0)
            {
                this.checkBox2.Checked = false;
            }
            else if (AutoParam.Reserve24 == 1)
            {
                this.checkBox2.Checked = true;
                this.comboBox1.SelectedIndex = 0;
            }
            else if (AutoParam.Reserve24 == 2)
            {
                this.checkBox2.Checked = true;
                this.comboBox1.SelectedIndex = 1;
            }
            // Reserve25 packs two checkboxes and a combo index: value / 2 picks checkBox3 only
            // (0), checkBox4 only (1) or both (2), and value % 2 is the comboBox2 index; for
            // example 3 gives checkBox4 only with index 1. Values above 5 change nothing.
            if (AutoParam.Reserve25 == 0)
            {
                this.checkBox3.Checked = true;
                this.checkBox4.Checked = false;
                this.comboBox2.SelectedIndex = 0;
            }
            else if (AutoParam.Reserve25 == 1)
            {
                this.checkBox3.Checked = true;
                this.checkBox4.Checked = false;
                this.comboBox2.SelectedIndex = 1;
            }
            else if (AutoParam.Reserve25 == 2)
            {
                this.checkBox3.Checked = false;
                this.checkBox4.Checked = true;
                this.comboBox2.SelectedIndex = 0;
            }
            else if (AutoParam.Reserve25 == 3)
            {
                this.checkBox3.Checked = false;
                this.checkBox4.Checked = true;
                this.comboBox2.SelectedIndex = 1;
            }
            else if (AutoParam.Reserve25 == 4)
            {
                this.checkBox3.Checked = true;
                this.checkBox4.Checked = true;
                this.comboBox2.SelectedIndex = 0;
            }
            else if (AutoParam.Reserve25 == 5)
            {
                this.checkBox3.Checked = true;
                this.checkBox4.Checked = true;
                this.comboBox2.SelectedIndex = 1;
            }
            this.textBox2.Text = AutoParam.Reserve26.ToString();

            // The host IP is rebuilt as dotted text the same way as the reader IP in
            // showBasicParam.
            this.textBox43.Text = AutoParam.HostIP1 + "";
            this.textBox43.Text += ".";
            this.textBox43.Text += AutoParam.HostIP2 + "";
            this.textBox43.Text += ".";
            this.textBox43.Text += AutoParam.HostIP3 + "";
            this.textBox43.Text += ".";
            this.textBox43.Text += AutoParam.HostIP4 + "";

            // The host port is rebuilt high byte first, as in showBasicParam, and is also kept in
            // AutoPort for later use by the form.
            int port = (AutoParam.Port1 << 8) + AutoParam.Port2;
            this.textBox44.Text = port + "";
            this.AutoPort = port;
        }
        //开始计时
        private void startContinueTime()
        {
            // TimeNow is the start point that readTagIDsTimer subtracts from, so resetting it
            // restarts the elapsed display at zero.
            lblTime.Text = LanguageHelper.GetCurrentLanguage("计时");
            TimeNow = DateTime.Now;
            // The flag is set before the thread starts; otherwise the loop in readTagIDsTimer
            // would end at once.
            enableReadTagIDsThread = true;
            // A new thread is created only when none is referenced; if one is still running, only
            // TimeNow is reset and that thread keeps updating the label.
            if (readTagIDsTimerThread == null)
            {
                readTagIDsTimerThread = new Thread(readTagIDsTimer);
                // The thread is a background thread, so it does not keep the process alive when
                // the form's application exits.
                readTagIDsTimerThread.Priority = ThreadPriority.Highest;
                readTagIDsTimerThread.IsBackground = true;
                readTagIDsTimerThread.Start();
            }
        }
        /// <summary>
        /// Called from the timer thread; when off the UI thread it calls itself again through
        /// Invoke, and the else branch then sets the label. Invoke waits, so the timer thread
        /// pauses until the label is updated.
        /// </summary>
        private void showTagIDsTimer(string mess)
        {
            if (lblTime.InvokeRequired)
            {
                DelegateTagIDsTimer delegateT = new DelegateTagIDsTimer(showTagIDsTimer);
                lblTime.Invoke(delegateT, new object[] { mess });
            }
            else
            {
                lblTime.Text = mess;
            }
        }
        /// <summary>
        /// Loops until showStopINVENTORY clears enableReadTagIDsThread, rebuilding the elapsed text
        /// about every 300 ms.
        /// </summary>
        private void readTagIDsTimer()
        {
            string mess;
            while (enableReadTagIDsThread)
            {
                try
                {
                    // Only Hours, Minutes and Seconds are formatted, so 1 h 2 min 5 s shows
                    // "01:02:05", and after 24 hours the days are dropped and the hours start
                    // again from 00.
                    TimeCount = DateTime.Now - TimeNow;
                    // 显示计时的BOX
                    mess = LanguageHelper.GetCurrentLanguage("计时：") + string.Format("{0:00}:{1:00}:{2:00}", TimeCount.Hours, TimeCount.Minutes, TimeCount.Seconds);
                    showTagIDsTimer(mess);
                }
                catch (Exception ex)
                {
                    NLogHelper.Instance().Error("TCPConnectDevicesDetailForm.readTagIDsTimer.连续寻卡计时异常:" + ex.Message);
                }
                finally
                {
                    // The sleep is in finally, so the loop keeps its pace even when a label update
                    // throws.
                    Thread.Sleep(300);
                }
            }
        }
        private void showStopINVENTORY()
        {
            try
            {
                // The flag is cleared first, so the loop would end on its next pass even if the
                // Abort call below throws.
                enableReadTagIDsThread = false;
                if (readTagIDsTimerThread != null)
                {
                    try
                    {
                        // The reference is cleared on both paths so the next startContinueTime
                        // creates a new thread.
                        readTagIDsTimerThread.Abort();
                        readTagIDsTimerThread = null;
                    }
                    catch
                    {
                        readTagIDsTimerThread = null;
                    }

                }

                // Re-enables the three buttons that List_Tag_ID disables before it starts a
                // filtered scan.
                btnList_Tag_ID.Enabled = true;//【寻卡】
                btnInventory.Enabled = true;//【单次扫描】
                btnInventoryContinue.Enabled = true;//【连续寻卡】

            }
            catch (Exception ex)
            {
                NLogHelper.Instance().Error("TCPConnectDevicesDetailForm.inventory.显示停止连续寻卡异常:" + ex.Message);
                // The exception is always logged, but the message box appears only when
                // isShowError is set.
                if (isShowError)
                {
                    this.showMessageBox("显示停止连续寻卡异常" + ex.Message);
                }
            }
            finally
            {
                // This rebinding runs whether or not the stop handling failed, so tags collected
                // from data callbacks during the scan appear in all three combo boxes.
                this.comboBox3.DataSource = null;
                this.comboBox3.DataSource = listID;
                this.comboBox_selectTag_protect.DataSource = null;
                this.comboBox_selectTag_protect.DataSource = listID;
                this.comboBox_SelectTag.DataSource = null;
                this.comboBox_SelectTag.DataSource = listID;
            }
        }

        /// <summary>
        /// 显示多标签盘存参数
        /// </summary>
        /// <param name="pParam"></param>
        private void showInvParam(InvParam pParam)
        {
            try
            {
                // InitQ and Session are shown as plain numbers before the Q status is checked.
                this.txtInitQ.Text = pParam.InitQ + "";
                this.txtSession.Text = pParam.Session + "";
                // Q_status 0 disables the InitQ box and 1 enables it; any other value leaves the
                // radios and the box as they were.
                if (pParam.Q_status == 0)
                {
                    this.rdbQStatus0.Checked = true;
                    this.rdbQStatus1.Checked = false;
                    this.txtInitQ.Enabled = false;
                }
                else if (pParam.Q_status == 1)
                {
                    this.rdbQStatus0.Checked = false;
                    this.rdbQStatus1.Checked = true;
                    this.txtInitQ.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                NLogHelper.Instance().Error("TCPConnectDevicesDetailForm.showInvParam.显示多标签盘存参数异常:" + ex.Message);
                this.showMessageBox("显示多标签盘存参数异常：" + ex.Message);
            }
        }
        /// <summary>
        /// 显示CAN ID
        /// </summary>
        /// <param name="canId"></param>
        private void showCanID(int canId)
        {
            this.txtCAN_ID.Text = canId + "";
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // The filter-scan button only delegates; the scan result comes back through
            // RealCallbackFun.
            List_Tag_ID();
        }
        //筛选标签
        private void List_Tag_ID()
        {
            // clearData runs before any check, so it takes effect even when a check below returns
            // early.
            this.clearData();
            //判断读卡器是否已经连接成功
            if (this.connect_OK == 0)
            {
                return;
            }

            // Requires the status text set by a successful basic-parameter reply; otherwise it
            // switches to the first tab and asks the user to confirm the device.
            if (!this.currentDeviceModel.Status.Contains(LanguageHelper.GetCurrentLanguage("通信成功")))
            {
                this.tabControl1.SelectedIndex = 0;
                this.showMessageBox("当前设备没有通信成功,请选中设备，点击“确定”按钮");
                return;
            }

            if (this.txtTag_Data.Text.Trim().Trim().Length == 0)
            {
                this.showMessageBox("请输入【被选择的数据】");
                this.txtTag_Data.Focus();
                return;
            }
            //判断输入是否奇数
            if (this.txtTag_Data.Text.Trim().Length % 2 != 0)
            {
                this.showMessageBox("【被选择的数据】长度应该是偶数。", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtTag_Data.Focus();
                this.txtTag_Data.SelectAll();
                return;
            }
            // len is the mask's byte count, for example "E2801160" has 8 characters and gives len
            // = 4.
            int len = this.txtTag_Data.Text.Trim().Length / 2;

            if (this.txtAddress_Tag_Data.Text.Trim().Length == 0)
            {
                this.showMessageBox("【数据起始地址】不能为空。", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtAddress_Tag_Data.Focus();
                this.txtAddress_Tag_Data.SelectAll();
                return;
            }
            try
            {
                // A value that is not a number or is too large for int throws and is caught below;
                // only negative numbers reach this message.
                if (int.Parse(this.txtAddress_Tag_Data.Text.Trim()) < 0)
                {
                    this.showMessageBox("请输入大于等于0的【数据起始地址】。", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.txtAddress_Tag_Data.Focus();
                    this.txtAddress_Tag_Data.SelectAll();
                    return;
                }
            }
            catch (Exception)
            {
                this.showMessageBox("【数据起始地址】格式输入错误", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtAddress_Tag_Data.Focus();
                this.txtAddress_Tag_Data.SelectAll();
                return;
            }

            if (this.txtLength_Tag_Data.Text.Trim().Length == 0)
            {
                this.showMessageBox("【数据长度】不能为空。", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtLength_Tag_Data.Focus();
                this.txtLength_Tag_Data.SelectAll();
                return;
            }
            try
            {
                if (int.Parse(this.txtLength_Tag_Data.Text.Trim()) < 1)
                {
                    this.showMessageBox("【数据长度】应该大于等于1", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.txtLength_Tag_Data.Focus();
                    this.txtLength_Tag_Data.SelectAll();
                    return;
                }
            }
            catch (Exception)
            {
                this.showMessageBox("【数据长度】格式输入错误", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtLength_Tag_Data.Focus();
                this.txtLength_Tag_Data.SelectAll();
                return;
            }

            // These parses are safe to repeat because both values passed the checks above.
            int offset = int.Parse(this.txtAddress_Tag_Data.Text.Trim());
            int length = int.Parse(this.txtLength_Tag_Data.Text.Trim());
            // The data length may not be more than the number of mask bytes; with len = 4, a
            // length of 5 is rejected.
            if (length > len)
            {
                this.showMessageBox("【数据长度】应小于等于【被读取数据的字节长度】");
                this.txtLength_Tag_Data.Focus();
                return;
            }
            String str = this.txtTag_Data.Text.Trim();
            byte[] dataMask = null;
            try
            {
                // Text that does not convert to bytes throws here and is reported as a format
                // error before any button is disabled.
                dataMask = BccParityUtil.strToHexByte(str);
            }
            catch (Exception)
            {
                this.txtTag_Data.Focus();
                this.showMessageBox("【被选择的数据】，格式输入错误", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The scan buttons stay disabled until the stop-inventory callback re-enables them. If
            // the start call fails, they are re-enabled here.
            this.btnList_Tag_ID.Enabled = false;
            this.btnInventory.Enabled = false;
            this.btnInventoryContinue.Enabled = false;
            // Passes the device descriptor, mask byte count, mask bytes, start address, data
            // length and CAN id; success here only means the request was sent, and the filter
            // reply arrives later as INVENTORY_FILTER_CMD.
            int res = r101l_api.inventorySelectStart(this.currentDeviceModel.FD, len, dataMask, offset, length, this.currentDeviceModel.ID);

            if (res != OK)
            {
                this.btnList_Tag_ID.Enabled = true;
                this.btnInventory.Enabled = true;
                this.btnInventoryContinue.Enabled = true;
                this.showMessageBox("筛选标签失败");
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // The kill button only delegates to killTag.
            killTag();
        }
        //毁灭指定标签
        private void killTag()
        {
            //判断是否选择了标签
            if (this.comboBox_SelectTag.SelectedIndex < 0)
            {
                showMessageBox("请先选择标签!");
                return;
            }
            String str = this.txtKiller_PassWord.Text.Trim();
            // The kill password must be exactly 8 characters.
            if (str.Length != 8)
            {
                this.showMessageBox("请先输入毁灭标签的密码（8位数字）!");
                this.txtKiller_PassWord.Focus();
                this.txtKiller_PassWord.SelectAll();
                return;
            }
            try
            {
                // The parsed value is discarded; this only checks that the 8 characters parse as a
                // number.
                long.Parse(str);
            }
            catch (Exception)
            {
                this.showMessageBox("毁灭密码格式输入错误，请输入8位数字!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtKiller_PassWord.Focus();
                this.txtKiller_PassWord.SelectAll();
                return;
            }
            // The password text goes through the same conversion used for the filter mask in
            // List_Tag_ID.
            byte[] killingkey = BccParityUtil.strToHexByte(str);

            // The call's return code is stored in the shared res field; the real outcome arrives
            // later as KILL_TAG_CMD in RealCallbackFun, and this only reports a failed call.
            res = r101l_api.killTag(this.currentDeviceModel.FD, this.listEPC[this.comboBox_SelectTag.SelectedIndex].len, this.listEPC[this.comboBox_SelectTag.SelectedIndex].id, killingkey, this.currentDeviceModel.ID);
            if (res != OK)
            {
                showMessageBox("毁灭该标签 接口调用失败!");
            }
            return;
        }
        //显示输出错误信息
        public void ReportError(ref string temp)
        {
            // Reads the shared res field, not a parameter, and writes an English message into
            // temp; codes 1 to 10, 14, 30 and 31 have their own text, and any other value,
            // including 0, gives "Unbeknown Error!".
            switch (res)
            {
                case 1: //不能正常连接天线
                    temp = "Connect antenna fail!";
                    break;
                case 2:	// 无电子标签操作
                    temp = "No Tag!";
                    break;
                case 3:	//不正确的认证
                    temp = "Illegal Tag!";
                    break;
                case 4:	//电量不足
                    temp = "Power is not enough!";
                    break;
                case 5:	//标签已被读写器锁定
                    temp = "The memory has been protected!";
                    break;
                case 6:	//校验和错误
                    temp = "Check sum error!";
                    break;
                case 7:	//参数错误
                    temp = "Parameter error!";
                    break;
                case 8:	//区域不存在
                    temp = "The memory don't exist!";
                    break;
                case 9:	//访问密码错误
                    temp = "The Access Password is error!";
                    break;
                case 10:	//杀死密码不能为全0
                    temp = "The Kill Password cannot be 000000!";
                    break;
                case 14://在操作范围内有锁定的Tag
                    temp = "Locked Tags in the field!";
                    break;
                case 30://无效命令
                    temp = "Invalid Command!";
                    break;
                case 31:		//操作不成功
                    temp = "Other Error!";
                    break;
                default:
                    temp = "Unbeknown Error!";
                    break;

            }

        }
        private void button5_Click(object sender, EventArgs e)
        {
            readTagData();
        }
    }
}
