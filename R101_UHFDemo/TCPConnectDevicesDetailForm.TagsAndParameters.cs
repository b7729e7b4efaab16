/*
 * Checks the form's tag-access and reader-settings inputs and passes them to reader calls on
 * r101l_api, each aimed at the device given by currentDeviceModel.FD and currentDeviceModel.ID.
 * Tag reads, writes and locks first check the chosen tag index, the address and length, and an
 * 8-digit access password. They then store the password bytes in the shared AccessPassWord field
 * and pass the tag's len and id from listEPC to the reader. The settings update fills a basic
 * parameter struct and, only if that call returns OK, an automatic parameter struct, sending each
 * by ref. Parameter reads query basic, then auto parameters, then optionally the version, 200 ms
 * apart; each tag, settings, reset and parameter-read action returns at once while connect_OK is
 * 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using UHFReader;
using Common;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Net.NetworkInformation;
using System.Threading;
using System.Net.Sockets;
using Newtonsoft.Json;


namespace R101_UHFDemo
{
    public partial class TCPConnectDevicesDetailForm : Form
    {
        #region 按钮事件
       
        /// <summary>
        /// 读取标签数据
        /// </summary>
        private void readTagData()
        {
            // A connect_OK of 0 stops the method silently, with no message and no reader call.
            if (connect_OK == 0)
            {
                return;
            }
            // nidEvent is set to 2 before any input check, so it changes even when a later check
            // rejects the input.
            nidEvent = 2;
            // SelectedIndex is -1 when no tag is picked; the same index later selects the entry in
            // listEPC, so this check guards that lookup.
            if (comboBox3.SelectedIndex < 0)
            {
                showMessageBox("请先选择一个标签!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (txtAddress_TagData.Text.Trim().Length == 0)
            {
                showMessageBox("请输入【数据起始地址】", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtAddress_TagData.Focus();
                return;
            }
            try
            {
                // int.Parse throws on non-numeric text or values beyond the int range, and the
                // catch below turns that into a format warning; the same trimmed text is parsed
                // again for each check and once more before the call.
                if (int.Parse(txtAddress_TagData.Text.Trim()) < 0)
                {
                    showMessageBox("请输入大于等于0的【数据起始地址】。", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtAddress_TagData.Focus();
                    txtAddress_TagData.SelectAll();
                    return;
                }
                // The start address must be even, so 4 passes and 5 is rejected; 0 passes both
                // checks.
                if (int.Parse(txtAddress_TagData.Text.Trim()) % 2 != 0)
                {
                    showMessageBox("【数据起始地址】应该是偶数。", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtAddress_TagData.Focus();
                    txtAddress_TagData.SelectAll();
                    return;
                }
            }
            catch (Exception ex)
            {
                showMessageBox("【数据起始地址】格式输入错误", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtAddress_TagData.Focus();
                txtAddress_TagData.SelectAll();
                return;
            }

            if (txtLengthTagData.Text.Trim().Length == 0)
            {
                showMessageBox("请输入【数据长度】", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtLengthTagData.Focus();
                return;
            }
            try
            {
                // Length must be at least 1 and even, so the smallest accepted length is 2; a
                // value of 3 passes the first check and fails the parity check.
                if (int.Parse(txtLengthTagData.Text.Trim()) < 1)
                {
                    showMessageBox("【数据长度】应该大于等于1", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtLengthTagData.Focus();
                    txtLengthTagData.SelectAll();
                    return;
                }
                if (int.Parse(txtLengthTagData.Text.Trim()) % 2 != 0)
                {
                    showMessageBox("【数据长度】应该是偶数", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtLengthTagData.Focus();
                    txtLengthTagData.SelectAll();
                    return;
                }
            }
            catch (Exception ex)
            {
                showMessageBox("【数据长度】格式输入错误", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtLengthTagData.Focus();
                txtLengthTagData.SelectAll();
                return;
            }
            // The password must be exactly 8 characters after trimming and must also parse as a
            // long, so "12345678" passes while "1234567a" is caught below.
            string tem = txtAccessPassword.Text.Trim();
            if (tem.Length != 8)
            {
                showMessageBox("请输入访问密码（8位数字）!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtAccessPassword.Focus();
                txtAccessPassword.SelectAll();
                return;
            }
            try
            {
                long.Parse(tem);
            }
            catch (Exception ex)
            {
                showMessageBox("访问密码格式输入错误，请输入8位数字!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtAccessPassword.Focus();
                txtAccessPassword.SelectAll();
                return;
            }
            // The checked text is converted by BccParityUtil.strToHexByte and kept in the shared
            // AccessPassWord field, which the reader call below reads.
            AccessPassWord = BccParityUtil.strToHexByte(tem);

            // MemBank starts at 0 and each checked radio button overwrites it, so radioButton5 to
            // radioButton8 give 0 to 3 and no selection sends 0.
            int MemBank = 0;
            if (radioButton5.Checked == true)
            {
                MemBank = 0;
            }
            if (radioButton6.Checked == true)
            {
                MemBank = 1;
            }
            if (radioButton7.Checked == true)
            {
                MemBank = 2;
            }
            if (radioButton8.Checked == true)
            {
                MemBank = 3;
            }
            // These parses need no try because the checks above already parsed the same trimmed
            // text successfully.
            int addr = int.Parse(txtAddress_TagData.Text.Trim());
            int len = int.Parse(txtLengthTagData.Text.Trim());

            // The target tag is taken from listEPC at comboBox3's index, the picker checked above.
            // Its EPC length and id are passed together to the reader call.
            byte[] id = listEPC[comboBox3.SelectedIndex].id;
            // listBox1 is cleared before the request is issued; only the return code is checked
            // here, and any value other than OK shows a failure message.
            listBox1.Items.Clear();
            if (r101l_api.readTagData(currentDeviceModel.FD, listEPC[comboBox3.SelectedIndex].len, id, AccessPassWord,
                                MemBank, addr, len, currentDeviceModel.ID) != OK)
            {
                showMessageBox("读取标签 接口调用失败");
            }
        }
        /// <summary>
        /// Starts the tag write; all checks and the reader call are in writeTagData.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            writeTagData();
        }

        /// <summary>
        /// 写标签数据
        /// </summary>
        private void writeTagData()
        {
            // The checks below follow readTagData step for step up to the memory bank choice; the
            // write then adds the data checks before its call.
            if (connect_OK == 0)
            {
                return;
            }
            nidEvent = 2;
            if (comboBox3.SelectedIndex < 0)
            {
                showMessageBox("请先选择一个标签!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (txtAddress_TagData.Text.Trim().Length == 0)
            {
                showMessageBox("请输入【数据起始地址】", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtAddress_TagData.Focus();
                return;
            }
            try
            {
                if (int.Parse(txtAddress_TagData.Text.Trim()) < 0)
                {
                    showMessageBox("请输入大于等于0的【数据起始地址】。", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtAddress_TagData.Focus();
                    txtAddress_TagData.SelectAll();
                    return;
                }
                if (int.Parse(txtAddress_TagData.Text.Trim()) % 2 != 0)
                {
                    showMessageBox("【数据起始地址】应该是偶数。", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtAddress_TagData.Focus();
                    txtAddress_TagData.SelectAll();
                    return;
                }
            }
            catch (Exception ex)
            {
                showMessageBox("【数据起始地址】格式输入错误", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtAddress_TagData.Focus();
                txtAddress_TagData.SelectAll();
                return;
            }

            if (txtLengthTagData.Text.Trim().Length == 0)
            {
                showMessageBox("请输入【数据长度】", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtLengthTagData.Focus();
                return;
            }
            try
            {
                if (int.Parse(txtLengthTagData.Text.Trim()) < 1)
                {
                    showMessageBox("【数据长度】应该大于等于1", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtLengthTagData.Focus();
                    txtLengthTagData.SelectAll();
                    return;
                }
                if (int.Parse(txtLengthTagData.Text.Trim()) % 2 != 0)
                {
                    showMessageBox("【数据长度】应该是偶数", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtLengthTagData.Focus();
                    txtLengthTagData.SelectAll();
                    return;
                }
            }
            catch (Exception ex)
            {
                showMessageBox("【数据长度】格式输入错误", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtLengthTagData.Focus();
                txtLengthTagData.SelectAll();
                return;
            }
            string tem = txtAccessPassword.Text.Trim();
            if (tem.Length != 8)
            {
                showMessageBox("请输入访问密码（8位数字）!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtAccessPassword.Focus();
                txtAccessPassword.SelectAll();
                return;
            }
            try
            {
                long.Parse(tem);
            }
            catch (Exception ex)
            {
                showMessageBox("访问密码格式输入错误，请输入8位数字!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtAccessPassword.Focus();
                txtAccessPassword.SelectAll();
                return;
            }
            AccessPassWord = BccParityUtil.strToHexByte(tem);
            int MemBank = 0;
            if (radioButton5.Checked == true)
            {
                MemBank = 0;
            }
            if (radioButton6.Checked == true)
            {
                MemBank = 1;
            }
            if (radioButton7.Checked == true)
            {
                MemBank = 2;
            }
            if (radioButton8.Checked == true)
            {
                MemBank = 3;
            }

            // The text length is halved with integer division before the comparison, so with a
            // 数据长度 of 4, text of 8 or more characters passes and 7 characters (7 / 2 = 3) fails.
            if (txtWrittenData.Text.Length == 0 || ((txtWrittenData.Text.Length) / 2 < Convert.ToInt16(txtLengthTagData.Text)))
            {   //length of ‘被写数据’ must be great than equal to ‘数据长度’
                showMessageBox("【被写数据】的长度不够，请填写完整!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int addr = int.Parse(txtAddress_TagData.Text.Trim());
            int len = int.Parse(txtLengthTagData.Text.Trim());
            // Only the trimmed text is converted, and all the bytes it yields go into data, which
            // is passed to the call together with len.
            string writtenData = txtWrittenData.Text.Trim();
            byte[] data = null;
            try
            {
                // If BccParityUtil.strToHexByte throws, the exception is caught and reported as a
                // format error, and no reader call is made.
                data = BccParityUtil.strToHexByte(writtenData);
            }
            catch (Exception ex)
            {
                txtWrittenData.Focus();
                showMessageBox("【被写数据】格式输入错误", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The tag's EPC length and id come from listEPC at comboBox3's index, the same lookup
            // that readTagData uses.
            if (r101l_api.writeTagData(currentDeviceModel.FD, listEPC[comboBox3.SelectedIndex].len, 
                                       listEPC[comboBox3.SelectedIndex].id, AccessPassWord,
                                MemBank, addr,len, data, currentDeviceModel.ID) != OK)
            {
                showMessageBox("写标签接口调用失败");
            }
        }


        /// <summary>
        /// 设置标签写保护
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            // Starts the lock; setProtect does the checks and the reader call.
            setProtect();
        }

        /// <summary>
        /// Sends a lock request for the tag chosen in comboBox_selectTag_protect, using the
        /// password from txtAccess_PassWord, a different text box from the one used by the read and
        /// write paths; unlike those paths it does not set nidEvent.
        /// </summary>
        private void setProtect()
        {
            if (connect_OK == 0)
            {
                return;
            }
            // An unchosen tag gives an index of -1, which the listEPC lookup in the call below
            // cannot use.
            if (comboBox_selectTag_protect.SelectedIndex < 0)
            {
                showMessageBox("请先选择一个标签!");
                return;
            }
            string tem = txtAccess_PassWord.Text.Trim();
            // On a wrong length only the warning is shown; the box is not focused, unlike the
            // digit check below.
            if (tem.Length != 8)
            {
                showMessageBox("请输入8位的密码!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                long.Parse(tem);
            }
            catch (Exception ex)
            {
                showMessageBox("访问密码格式输入错误，请输入8位数字!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtAccess_PassWord.Focus();
                txtAccess_PassWord.SelectAll();
                return;
            }
            AccessPassWord = BccParityUtil.strToHexByte(tem);

            // The lock code combines the bank and the state. Banks 0 to 3 are used for "writeable
            // in any state", the same bank plus 10 for "writeable in secured state", plus 20 for
            // "permanently writeable" and plus 30 for "never writeable". For example, User in
            // secured state gives 13. No bank selection leaves the code at 0.
            int LockMemBank = 0;
            // Bank buttons are tested in the order Password, EPC, TID, User, and the state buttons
            // in the order shown, with else-if so the first checked one wins; a bank chosen with
            // no state button checked also leaves the code at 0.
            if (rdbPassword_protect.Checked == true)
            {
                if (rdbWriteable_anyState.Checked == true)
                {
                    LockMemBank = 0;
                }
                else if (rdbWriteable_securedState.Checked == true)
                {
                    LockMemBank = 10;
                }
                else if (rdbPermanently_writeable.Checked == true)
                {
                    LockMemBank = 20;
                }
                else if (rdbNever_writeable.Checked == true)
                {
                    LockMemBank = 30;
                }
            }
            else if (rdbEpc_protect.Checked == true)
            {
                if (rdbWriteable_anyState.Checked == true)
                {
                    LockMemBank = 1;
                }
                else if (rdbWriteable_securedState.Checked == true)
                {
                    LockMemBank = 11;
                }
                else if (rdbPermanently_writeable.Checked == true)
                {
                    LockMemBank = 21;
                }
                else if (rdbNever_writeable.Checked == true)
                {
                    LockMemBank = 31;
                }
            }
            else if (rdbTID_protect.Checked == true)
            {
                if (rdbWriteable_anyState.Checked == true)
                {
                    LockMemBank = 2;
                }
                else if (rdbWriteable_securedState.Checked == true)
                {
                    LockMemBank = 12;
                }
                else if (rdbPermanently_writeable.Checked == true)
                {
                    LockMemBank = 22;
                }
                else if (rdbNever_writeable.Checked == true)
                {
                    LockMemBank = 32;
                }
            }
            else if (rdbUser_protect.Checked == true)
            {
                if (rdbWriteable_anyState.Checked == true)
                {
                    LockMemBank = 3;
                }
                else if (rdbWriteable_securedState.Checked == true)
                {
                    LockMemBank = 13;
                }
                else if (rdbPermanently_writeable.Checked == true)
                {
                    LockMemBank = 23;
                }
                else if (rdbNever_writeable.Checked == true)
                {
                    LockMemBank = 33;
                }
            }
            // The tag is taken from comboBox_selectTag_protect's index, which is checked above.
            if (r101l_api.lockTag(currentDeviceModel.FD, listEPC[comboBox_selectTag_protect.SelectedIndex].len, 
                                 listEPC[comboBox_selectTag_protect.SelectedIndex].id, AccessPassWord, 
                                 LockMemBank, currentDeviceModel.ID) != OK)
            {
                showMessageBox("设置标签写保护 接口调用失败!");
            }

        }


        /// <summary>
        /// Left empty; radioButton9 is read in updateParam, where it gives PhaseValue 2.
        /// </summary>
        private void radioButton9_CheckedChanged(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Re-enables all four lock-state buttons; CheckedChanged fires on both check and uncheck,
        /// so they end up enabled either way. radioButton10 is also read in updateParam as
        /// PhaseValue 3.
        /// </summary>
        private void radioButton10_CheckedChanged(object sender, EventArgs e)
        {
            rdbWriteable_anyState.Enabled = true;
            rdbPermanently_writeable.Enabled = true;
            rdbWriteable_securedState.Enabled = true;
            rdbNever_writeable.Enabled = true;
        }

        private void radioButton11_CheckedChanged(object sender, EventArgs e)
        {
            rdbWriteable_anyState.Enabled = true;
            rdbPermanently_writeable.Enabled = true;
            rdbWriteable_securedState.Enabled = true;
            rdbNever_writeable.Enabled = true;
        }

        private void radioButton12_CheckedChanged(object sender, EventArgs e)
        {
            rdbWriteable_anyState.Enabled = true;
            rdbPermanently_writeable.Enabled = true;
            rdbWriteable_securedState.Enabled = true;
            rdbNever_writeable.Enabled = true;
        }

        /// <summary>
        /// Fields that updateParam parses outside its own try blocks, such as the IP, mask,
        /// gateway, MAC, port and several auto-parameter boxes, throw to here; the error is logged
        /// with its stack trace and then shown. An exception raised after setBasicParam leaves the
        /// basic parameters already applied.
        /// </summary>
        private void button24_Click(object sender, EventArgs e)
        {
            try
            {
                updateParam();
            }
            catch(Exception ex)
            {
                NLogHelper.Instance().Error("TCPConnectDevicesDetailForm.updateParam.button24_Click:" + ex.Message + ex.StackTrace + " At Time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                showMessageBox(ex.Message);
            }
        }
        /// <summary>
        /// 更新读写器参数
        /// </summary>
        private void updateParam()
        {
            // A connect_OK of 0 returns before any field is read.
            if (connect_OK == 0)
            {
                return;
            }
            int k;
            int OutMode = 0;
            int Autoflag = 0;

            // 基本参数
            int net_port;
            string[] parts = new string[4];

            byte[] Reader_IP = new byte[4];
            byte[] Reader_Mask = new byte[4];
            byte[] Reader_Gateway = new byte[4];
            byte[] Reader_MAC = new byte[6];
            string mac1 = "";
            tagReaderBasicParam tagReaderBasicParam = new tagReaderBasicParam();
            tagReaderAutoParam tagReaderAutoParam = new tagReaderAutoParam();

            // Convert.ToUInt16 takes the ports 0 to 65535. They are split into two bytes further
            // down.
            net_port = Convert.ToUInt16(txtIpinfo_port.Text);

            // Each address text is split on dots and only the first four parts are converted to
            // bytes. Fewer than four parts throws IndexOutOfRangeException, and a part above 255
            // throws OverflowException; both reach button24_Click, and any extra parts are
            // ignored.
            parts = txtIpinfo_address.Text.Split('.');
            for (k = 0; k < 4; k++)
            {
                Reader_IP[k] = Convert.ToByte(parts[k]);
            }
            parts = txtIpinfo_mask.Text.Split('.');
            for (k = 0; k < 4; k++)
            {
                Reader_Mask[k] = Convert.ToByte(parts[k]);
            }
            parts = txtIpinfo_gateway.Text.Split('.');
            for (k = 0; k < 4; k++)
            {
                Reader_Gateway[k] = Convert.ToByte(parts[k]);
            }
            mac1 = txtIpinfo_mac.Text;
            // The MAC text is read as hex digits with no separators: characters 2k and 2k+1 form
            // byte k, so "0A1B..." gives 0x0A and then 0x1B. Text shorter than 12 characters
            // throws.
            for (k = 0; k < 6; k++)
            {
                Reader_MAC[k] = Convert.ToByte((mac1[k * 2] + "" + mac1.Substring(k * 2 + 1, 1)), 16);
            }
            // The network fields above are converted before this power check, so a malformed
            // address ends the method before any of these warnings can appear.
            if (txtPower.Text.Trim().Length == 0)
            {
                showMessageBox("【发射功率】不能为空!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtPower.Focus();
                txtPower.SelectAll();
                return;
            }
            try
            {
                // Power must parse as an integer from 5 to 30 inclusive: 30 passes, 4 and 31 are
                // rejected, and non-numeric text lands in the catch.
                if (Convert.ToInt32(txtPower.Text.Trim()) < 5 || Convert.ToInt32(txtPower.Text.Trim()) > 30)
                {
                    showMessageBox("【发射功率】请输入5到30的整数!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtPower.Focus();
                    txtPower.SelectAll();
                    return;
                }
            }
            catch (Exception ex)
            {
                NLogHelper.Instance().Error("TCPConnectDevicesDetailForm.updateParam.txtPower:" + ex.Message  + " At Time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                showMessageBox("【发射功率】输入有误!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtPower.Focus();
                txtPower.SelectAll();
                return;
            }


            if (txtReader_address.Text.Trim().Length == 0)
            {
                showMessageBox("【读写器地址】不能为空!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtReader_address.Focus();
                txtReader_address.SelectAll();
                return;
            }
            try
            {
                // The reader address must be 1 to 254; it is later stored with Convert.ToByte,
                // which accepts this range.
                if (Convert.ToInt32(txtReader_address.Text.Trim()) > 254 || Convert.ToInt32(txtReader_address.Text.Trim()) < 1)
                {
                    showMessageBox("【读写器地址】请输入1到254的整数 !", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtReader_address.Focus();
                    txtReader_address.SelectAll();
                    return;
                }
            }
            catch (Exception Ex)
            {
                NLogHelper.Instance().Error("TCPConnectDevicesDetailForm.updateParam.txtReader_address" + Ex.Message + " At Time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                showMessageBox("【读写器地址】输入有误!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtReader_address.Focus();
                txtReader_address.SelectAll();
                return;
            }

            // OutMode is 0 for auto mode and 1 for command mode; with neither button checked it
            // stays 0.
            if (radioButton_workMode_auto.Checked == true)
            {
                OutMode = 0;
            }
            if (radioButton_workMode_cmd.Checked == true)
            {
                OutMode = 1;
            }
            // Autoflag becomes 4 when radioButton_TagType is checked and is stored in Reserve9 of
            // the basic parameters; the variable is later reset and reused for the antenna value.
            if (radioButton_TagType.Checked == true)
            {
                Autoflag = 4;
            }

            // enableBuzzer is a bit mask: 0x01 comes from checkBox_Enablebuzzer and 0x08 from
            // checkBox_RS485_NetWork, so both checked gives 0x09.
            int enableBuzzer = 0;
            if (checkBox_Enablebuzzer.Checked == true)
            {
                enableBuzzer += 0x01;
            }
            if (checkBox_RS485_NetWork.Checked == true)
            {
                enableBuzzer += 0x08;
            }
            // BaudRate and Region take the combo boxes' selected indexes rather than the displayed
            // text, so the item order fixes the values sent; an index of -1 cast to byte becomes
            // 255.
            tagReaderBasicParam.BaudRate = (byte)comboBoxBaudRate.SelectedIndex;
            tagReaderBasicParam.Region = (byte)comboBoxRegion.SelectedIndex;
            tagReaderBasicParam.Power = Convert.ToByte(txtPower.Text.Trim());
            tagReaderBasicParam.WorkMode = (byte)OutMode;
            tagReaderBasicParam.ReaderAddress = Convert.ToByte(txtReader_address.Text.Trim());
            tagReaderBasicParam.Reserve9 = (byte)Autoflag;
            try
            {
                // A blank box skips this field, leaving ReadDuration as it was after construction.
                // Otherwise the text must parse as a byte and equal one of the combo box's items
                // as text, so a typed value that is not in the list is rejected.
                if (this.combReadDuration.Text.Trim().Length > 0)
                {
                    tagReaderBasicParam.ReadDuration = Byte.Parse(this.combReadDuration.Text.Trim());
                    bool Flag = false;
                    foreach (var item in this.combReadDuration.Items)
                    {
                        if (item.ToString().Equals(this.combReadDuration.Text.Trim()))
                        {
                            Flag = true;
                            break;
                        }
                    }
                    if (!Flag)
                    {
                        showMessageBox("【读卡持续时间】请选择10到100的数值!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.combReadDuration.Focus();
                        this.combReadDuration.SelectAll();
                        return;
                    }
                }
            }
            catch (Exception Ex)
            {
                NLogHelper.Instance().Error("TCPConnectDevicesDetailForm.updateParam.combReadDuration" + Ex.Message + " At Time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                showMessageBox("【读卡持续时间】输入有误!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.combReadDuration.Focus();
                this.combReadDuration.SelectAll();
                return;
            }

            try
            {
                if (this.combReadTimes.Text.Trim().Length > 0)
                {
                    // Same rule as the read duration: the text must parse as a byte and match a
                    // listed item. The loop keeps scanning after a match, which does not change
                    // the result.
                    tagReaderBasicParam.ReadTimes = Byte.Parse(this.combReadTimes.Text.Trim());
                    bool Flag = false;
                    foreach (var item in this.combReadTimes.Items)
                    {
                        if (item.ToString().Equals(this.combReadTimes.Text.Trim()))
                        {
                            Flag = true;
                        }
                    }
                    if (!Flag)
                    {
                        showMessageBox("【间隔时间】请选择10到50的数值!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.combReadTimes.Focus();
                        this.combReadTimes.SelectAll();
                        return;
                    }
                }
            }
            catch (Exception Ex)
            {
                NLogHelper.Instance().Error("TCPConnectDevicesDetailForm.updateParam.txtReadTimes" + Ex.Message + " At Time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                showMessageBox("【间隔时间】输入有误!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                combReadTimes.Focus();
                combReadTimes.SelectAll();
                return;
            }
            tagReaderBasicParam.EnableBuzzer = (byte)enableBuzzer;
           
            tagReaderBasicParam.IP1 = Reader_IP[0];
            tagReaderBasicParam.IP2 = Reader_IP[1];
            tagReaderBasicParam.IP3 = Reader_IP[2];
            tagReaderBasicParam.IP4 = Reader_IP[3];

            // The port is split high byte first, so 6000 (0x1770) gives Port1 0x17 and Port2 0x70.
            tagReaderBasicParam.Port1 = (byte)((net_port >> 8) & 0xFF);
            tagReaderBasicParam.Port2 = (byte)(net_port & 0xFF);



            tagReaderBasicParam.Gateway1 = Reader_Gateway[0];
            tagReaderBasicParam.Gateway2 = Reader_Gateway[1];
            tagReaderBasicParam.Gateway3 = Reader_Gateway[2];
            tagReaderBasicParam.Gateway4 = Reader_Gateway[3];
            tagReaderBasicParam.Mask1 = Reader_Mask[0];
            tagReaderBasicParam.Mask2 = Reader_Mask[1];
            tagReaderBasicParam.Mask3 = Reader_Mask[2];
            tagReaderBasicParam.Mask4 = Reader_Mask[3];
            tagReaderBasicParam.MAC1 = Reader_MAC[0];
            tagReaderBasicParam.MAC2 = Reader_MAC[1];
            tagReaderBasicParam.MAC3 = Reader_MAC[2];
            tagReaderBasicParam.MAC4 = Reader_MAC[3];
            tagReaderBasicParam.MAC5 = Reader_MAC[4];
            tagReaderBasicParam.MAC6 = Reader_MAC[5];

            // The struct is passed by ref; a non-OK result ends the method here, so the auto
            // parameters are not sent and currentWorkMode keeps its old value.
            res = r101l_api.setBasicParam(currentDeviceModel.FD, ref tagReaderBasicParam, currentDeviceModel.ID);
            if (res != OK)
            {
                showMessageBox("更新参数失败", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // currentWorkMode is updated only after the reader has accepted the basic parameters.
            if (radioButton_workMode_auto.Checked == true)
            {
                currentWorkMode = 0;
            }
            if (radioButton_workMode_cmd.Checked == true)
            {
                currentWorkMode = 1;
            }

            //更新自动设置
            Autoflag = 0;

            // Autoflag, reset to 0 just above, now holds the antenna value: 1 when checkBox_Ant is
            // checked and 0 otherwise, stored later in Antenna.
            if (checkBox_Ant.Checked == true)
            {
                Autoflag++;
            }

            // Each selector starts at 0 and each checked radio button overwrites it, so a group
            // with nothing checked sends 0; InterfaceType runs from 0 to 4 over RS232, RS485,
            // TCP/IP, CAN and radioButton33.
            int InterfaceType = 0;
            int WiegandMode = 0;
            int AutoMode = 0;
            int lenOfList = 0;
            int ExampleCount = 0;
            int FilterType = 0;
            int PhaseValue = 0;
            int TriggerMode = 0;

            // 自动参数设置
            if (radioButton_OutInterface_RS232.Checked == true)
            {
                InterfaceType = 0;
            }
            if (radioButton_OutInterface_RS485.Checked == true)
            {
                InterfaceType = 1;
            }
            if (radioButton_OutInterface_TCP_IP.Checked == true)
            {
                InterfaceType = 2;
            }
            if (radioButton_OutInterface_CAN.Checked == true)
            {
                InterfaceType = 3;
            }
            if (radioButton33.Checked == true)
            {
                InterfaceType = 4;
            }
            if (radioButton_OutMode_simple.Checked == true)
            {
                WiegandMode = 0;
            }
            if (radioButton_OutMode_standard.Checked == true)
            {
                WiegandMode = 1;
            }
            if (radioButton_AutoMode_continue.Checked == true)
            {
                AutoMode = 0;
            }
            if (radioButton_AutoMode_trriger.Checked == true)
            {
                AutoMode = 1;
            }

            // ExampleCount is fixed at 0, so the Reserve2 value derived from it below is also 0.
            ExampleCount = 0;
            // Values above 255 are clamped in the text box itself, so 300 becomes "255" and the
            // user sees the value that is sent; negative or non-numeric text throws from the
            // conversion to button24_Click.
            if (Convert.ToInt32(txtLenofList.Text) > 255)
            {
                txtLenofList.Text = "255";
            }
            lenOfList = Convert.ToByte(txtLenofList.Text);

            // textBox1 gets the same clamp, and its value is converted later into Reserve10.
            if (Convert.ToInt32(textBox1.Text) > 255)
            {
                textBox1.Text = "255";
            }
            // FilterType is set from radioButton26, 28, 27, 45 and 44 to 0 to 4, in that order,
            // and is sent as Report_Condition.
            if (radioButton26.Checked == true)
            {
                FilterType = 0;
            }
            if (radioButton28.Checked == true)
            {
                FilterType = 1;
            }
            if (radioButton27.Checked == true)
            {
                FilterType = 2;
            }
            if (radioButton45.Checked == true)
            {
                FilterType = 3;
            }
            if (radioButton44.Checked == true)
            {
                FilterType = 4;
            }
            // PhaseValue 0 to 3 comes from radioButton24, 25, 9 and 10 and is sent in the
            // TriggerMode field, while the separate TriggerMode variable from radioButton47 or
            // radioButton48 goes into Reserve12.
            if (radioButton24.Checked == true)
            {
                PhaseValue = 0;
            }
            if (radioButton25.Checked == true)
            {
                PhaseValue = 1;
            }
            if (radioButton9.Checked == true)
            {
                PhaseValue = 2;
            }
            if (radioButton10.Checked == true)
            {
                PhaseValue = 3;
            }
            if (radioButton47.Checked == true)
            {
                TriggerMode = 0;
            }
            if (radioButton48.Checked == true)
            {
                TriggerMode = 1;
            }

            

            tagReaderAutoParam.AutoMode = (byte)AutoMode;
            // Shifting ExampleCount right by 8 keeps its high byte, which is 0 because
            // ExampleCount is 0.
            tagReaderAutoParam.Reserve2 = (byte)(ExampleCount >> 8);

            if (combReadDuration.Text.Trim().Length > 0)
              tagReaderBasicParam.ReadDuration = Byte.Parse(this.combReadDuration.Text.Trim());

            if (combReadTimes.Text.Trim().Length > 0)
                tagReaderBasicParam.ReadTimes = Byte.Parse(this.combReadTimes.Text.Trim());
            
            tagReaderAutoParam.Reserve5 = (byte)lenOfList;
            tagReaderAutoParam.OutInterface = (byte)InterfaceType;
            tagReaderAutoParam.OutputManner = (byte)WiegandMode;
            // Report_Interval, Reserve10, Reserve11 and Reserve26 are converted straight from
            // their text, so empty, non-numeric or out-of-range text throws to button24_Click, by
            // which point the basic parameters have already been applied.
            tagReaderAutoParam.Report_Interval = Convert.ToByte(this.textBox12.Text);
            tagReaderAutoParam.Report_Condition = (byte)FilterType;
            tagReaderAutoParam.Antenna = (byte)Autoflag;
            tagReaderAutoParam.TriggerMode = (byte)PhaseValue;
            tagReaderAutoParam.Reserve10 = Convert.ToByte(this.textBox1.Text);
            tagReaderAutoParam.Reserve9 = (byte)(this.checkBox1.Checked ? 1 : 0);
            tagReaderAutoParam.Reserve11 = Convert.ToByte(this.textBox33.Text);
            tagReaderAutoParam.Reserve12 = (byte)TriggerMode;

            // net_port is reused for the host port from textBox44 and split high byte first, like
            // the reader port; AutoPort is set here even if setAutoParam later fails.
            net_port = Convert.ToInt32(this.textBox44.Text);
            // The host IP text needs at least four dot-separated parts, each from 0 to 255, or the
            // conversion throws.
            parts = this.textBox43.Text.Split('.');
            tagReaderAutoParam.HostIP1 = Convert.ToByte(parts[0]);
            tagReaderAutoParam.HostIP2 = Convert.ToByte(parts[1]);
            tagReaderAutoParam.HostIP3 = Convert.ToByte(parts[2]);
            tagReaderAutoParam.HostIP4 = Convert.ToByte(parts[3]);
            tagReaderAutoParam.Port1 = (byte)((net_port >> 8) & 0xFF);
            tagReaderAutoParam.Port2 = (byte)(net_port & 0xFF);
            AutoPort = net_port;//将自动发送时的端口保存至AutoPort中
             

            // Each of these check boxes maps to 1 when checked and 0 otherwise.
            if (checkBox21.Checked == true)
            {
                tagReaderAutoParam.Reserve32 = 1;
            }
            else
            {
                tagReaderAutoParam.Reserve32 = 0;
            }

            if (checkBox_Report_Output.Checked == true)
            {
                tagReaderAutoParam.Report_Output = 1;
            }
            else
            {
                tagReaderAutoParam.Report_Output = 0;
            }


            if (checkBox6.Checked == true)
            {
                tagReaderAutoParam.Reserve30 = 1;
            }
            else
            {
                tagReaderAutoParam.Reserve30 = 0;
            }
            // Reserve24 is 0 when checkBox2 is off; otherwise it is comboBox1's index plus 1, so
            // the second item gives 2 and no selection (-1) also gives 0.
            if (checkBox2.Checked == true)
            {
                tagReaderAutoParam.Reserve24 = (byte)(this.comboBox1.SelectedIndex + 1);
            }
            else
            {
                tagReaderAutoParam.Reserve24 = 0;
            }
            // Reserve25 combines checkBox3, checkBox4 and comboBox2: only checkBox3 gives 0 or 1,
            // only checkBox4 gives 2 or 3, and both give 4 or 5, with the lower value when index 0
            // is selected. With both unchecked, no branch runs and Reserve25 keeps its value from
            // construction.
            if (this.checkBox3.Checked == true && this.checkBox4.Checked == false)
            {
                if (this.comboBox2.SelectedIndex == 0)
                {
                    tagReaderAutoParam.Reserve25 = 0;
                }
                else
                {
                    tagReaderAutoParam.Reserve25 = 1;
                }
            }

            if (this.checkBox3.Checked == false && this.checkBox4.Checked == true)
            {
                if (this.comboBox2.SelectedIndex == 0)
                {
                    tagReaderAutoParam.Reserve25 = 2;
                }
                else
                {
                    tagReaderAutoParam.Reserve25 = 3;
                }
            }
            if (this.checkBox3.Checked == true && this.checkBox4.Checked == true)
            {
                if (this.comboBox2.SelectedIndex == 0)
                {
                    tagReaderAutoParam.Reserve25 = 4;
                }
                else
                {
                    tagReaderAutoParam.Reserve25 = 5;
                }
            }
            // byte.Parse throws on empty or out-of-range text in textBox2, which ends the update
            // before setAutoParam is called.
            tagReaderAutoParam.Reserve26 = byte.Parse(this.textBox2.Text);

            // A failure here shows a warning, but by then the basic parameters have been applied
            // and currentWorkMode has changed.
            res = r101l_api.setAutoParam(currentDeviceModel.FD, ref tagReaderAutoParam, currentDeviceModel.ID);

            if (res != OK)
            {
                showMessageBox("更新读写器自动参数失败", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }


        /// <summary>
        /// 获取读写器参数
        /// </summary> 
        private int ReaderParam()
        {
            // Both warnings only inform the user: the method still goes on to read the parameters
            // and, with type 1, the version.
            if (this.enableReadTagIDsThread == true)
            {
                showMessageBox("连续扫描工作时，参数将获取不到");
            }
            if (this.isTurnOnAuto == true)
            {
                showMessageBox("自动模式工作时，只能获取部分参数");
            }
            return ReaderParam(1);
        }
        /// <summary>
        /// Reads the basic parameters, then the auto parameters, then the version when type is not
        /// 0, with a 200 ms sleep before each step, and stops at the first non-OK code, which it
        /// returns. It returns -1 when not connected or when an exception is thrown, and otherwise
        /// the code of the last call.
        /// </summary>
        private int ReaderParam(int type)
        {
            // This path only writes a log entry and shows no message, unlike the other failure
            // paths in this method.
            if (connect_OK == 0)
            {
                NLogHelper.Instance().Info("TCPConnectDevicesDetailForm.ReaderParam.连接失败");
                return -1;
            }
            try
            {
                NLogHelper.Instance().Info("getBasicParam");
                // Thread.Sleep blocks the calling thread; a full run with the version query adds
                // 600 ms of waiting.
                Thread.Sleep(200);
                res = r101l_api.getBasicParam(currentDeviceModel.FD, currentDeviceModel.ID);
                if (res != OK)
                {
                    showMessageBox("获取读写器基本参数失败!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return res;
                }
                Thread.Sleep(200);
                NLogHelper.Instance().Info("getAutoParam");
                res = r101l_api.getAutoParam(currentDeviceModel.FD, currentDeviceModel.ID);
                if (res != OK)
                {
                    showMessageBox("读写器自动参数读取失败!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return res;
                }
                Thread.Sleep(200);
                // A type of 0 skips the version query; the parameterless overload always passes 1.
                if (type != 0)
                {
                    res = r101l_api.getReaderVersion(currentDeviceModel.FD, currentDeviceModel.ID);
                    if (res != OK)
                    {
                        showMessageBox("版本号获取失败");
                        return res;
                    }
                }
                return res;
            }
            catch (Exception ex)
            {
                NLogHelper.Instance().Error("TCPConnectDevicesDetailForm.ReaderParam:" + ex.Message);
                showMessageBox("获取读写器配置异常:" + ex.Message);
                return -1;
            }
        }




        /// <summary>
        /// 停止读写器工作
        /// </summary>
        private void stopReader()
        {
            // Passes false to stopInventoryContinue and does not check connect_OK itself.
            stopInventoryContinue(false);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            
        }

        private void button28_Click(object sender, EventArgs e)
        {
            
        }

        private void button29_Click(object sender, EventArgs e)
        {
            // Starts the factory reset; setDefaultParam asks for confirmation first.
            setDefaultParam();
        }

        /// <summary>
        /// 恢复出厂设置
        /// </summary>
        private void setDefaultParam()
        {
            if (connect_OK == 0)
            {
                return;
            }

            // Only an OK answer continues; Cancel or closing the dialog returns with nothing sent.
            if (showMessageBox("确定要恢复出厂设置吗?", "提示信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
           
            // The result goes into the shared res field; a failure shows a warning, and success
            // shows nothing further here.
            res=r101l_api.setDefault(currentDeviceModel.FD, currentDeviceModel.ID);
            if (res != OK)
            {
                showMessageBox("恢复出厂设置 接口调用失败!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

        }


        #endregion


    }

}
