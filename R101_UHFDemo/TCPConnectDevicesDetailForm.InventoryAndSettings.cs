/*
 * Backs the inventory, settings and auto-mode pages of a device detail form: click handlers check
 * text box and combo box input, fill parameter objects and call r101l_api with the selected
 * device's FD and ID, and report non-zero results through showMessageBox. Most handlers write
 * their status to the shared res field and read shared flags: connect_OK, currentWorkMode, ComMode
 * and isTurnOnAuto. The tab handlers use these flags to keep the user on allowed pages. addNewTag
 * merges single or continuous inventory results into listView1, and addAutoNewTag parses auto-mode
 * text frames into listViewAutoOutput. Closing the form stops the read thread, the reader, auto
 * mode and the socket service, and detaches the form from shared CommonHelper state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using UHFReader;
using System.Text.RegularExpressions;
using Common;
using System.Threading;
using System.IO;
using System.Diagnostics;
using System.Net.Sockets;

#pragma warning disable 1718
namespace R101_UHFDemo
{
    public partial class TCPConnectDevicesDetailForm : Form
    {
        /// <summary>
        /// Turns the hex text in textBox15 into bytes in r, with the bit length from textBox14 and
        /// the word pointer from textBox13. There is no try/catch, so bad input throws out of the
        /// click handler.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            int i = 0;
            int num = 0;
            int j = 0;
            int len = 0;
            byte[] r = new byte[64];
            string str;
            int PtrWordPtr;
            str = textBox15.Text;
            num = str.Length;
            // Convert.ToByte throws FormatException on non-numeric text and OverflowException
            // above 255. This caps len at 255 bits, so j is at most 32 and always fits the 64-byte
            // buffer r.
            len = Convert.ToByte(textBox14.Text);
            PtrWordPtr = Convert.ToByte(textBox13.Text);
            // j becomes the byte count, rounded up. For len 20, j starts as 2. The remainder 4
            // pads str to (2+1)*2 = 6 hex characters, and j becomes 3.
            if (len == 0)
            {
                j = 0;
            }
            else
            {
                j = len / 8;
                if ((len % 8) != 0)
                {
                    // Appends only the missing characters. If str already has (j+1)*2 characters
                    // or more, the loop does not run and the extra characters are ignored by the
                    // conversion below.
                    for (i = 0; i < ((j + 1) * 2 - num); i++)
                    {
                        str = str + "0";
                    }
                    j = j + 1;
                }
            }
            len = Convert.ToByte(textBox14.Text);
            // Converts two hex characters per byte. When len is a multiple of 8 a shorter string
            // is padded here with '0' to 2*j characters.
            str = str.PadRight(j * 2, '0');
            // Each byte is built from the character pair at 2i and 2i+1, read as base 16. A
            // non-hex character makes Convert.ToInt16 throw FormatException.
            for (i = 0; i < j; i++)
                r[i] = (byte)Convert.ToInt16(str[i * 2].ToString() + str[i * 2 + 1].ToString(), 16);
            // If the word pointer plus the length passes 96, the length is cut back to the bits
            // left before 96. For example, ptr 2 and len 100 give len 94.
            if ((PtrWordPtr + len) > 96)
                len = 96 - PtrWordPtr;
            for (i = 0; i < 3; i++)
            {
                if (res == OK)
                    break;
            }
            if (res != OK)
            {
                // The four-argument showMessageBox translates both the text and the caption
                // through LanguageHelper before showing the modal box.
                showMessageBox("Fail to update Reader AutoParameter!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        /// <summary>
        /// Shows the start word address, the bit length and the filter bytes as hex text, in the
        /// same fields that button9_Click reads.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            int i = 0;
            int startWordAdd = 0;
            int invLength = 0;
            byte[] data = new byte[64];
            int invLength1 = 0;
            for (i = 0; i < 3; i++)
            {
                if (res == OK)
                    break;
            }
            if (res != OK)
            {
                showMessageBox("Read ReportFilter Parameter Fail!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            textBox13.Text = startWordAdd.ToString();
            textBox14.Text = invLength.ToString();
            // Bit length becomes a byte count, rounded up. For example, invLength 20 gives 3
            // bytes, which shows as 6 hex characters in textBox15.
            if ((invLength % 8) == 0)
                invLength1 = (invLength / 8);
            else
                invLength1 = (invLength / 8) + 1;
            string str1 = "";
            for (i = 0; i < invLength1; i++)
            {
                // "X2" pads to two digits, so 0x05 shows as "05" and the joined hex maps back
                // two characters per byte.
                string str = data[i].ToString("X2");
                str1 = str1 + str;
            }
            textBox15.Text = str1;
        }

        private void button11_Click(object sender, EventArgs e)
        {
        }

        //选项卡切换事件
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Any connect_OK value other than 1 cancels the tab change, so the current tab stays
            // selected and SelectedIndexChanged is not raised.
            if (this.connect_OK != 1)
            {
                this.showMessageBox("设备没有连接成功！");
                e.Cancel = true;
            }
        }


        //选项卡切换事件
        private void TabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab 0 is the device configuration page. Leaving it needs a selected device whose
            // Status contains the localized "communication succeeded" text; otherwise the user is
            // sent back to 0. Setting SelectedIndex from code raises the tab events again for the
            // new index.
            if (this.tabControl1.SelectedIndex > 0)
            {
                if (this.currentDeviceModel == null)
                {
                    this.tabControl1.SelectedIndex = 0;
                    this.showMessageBox("请先添加设备，建立连接后选中设备，最后点击“确定”按钮");
                    return;
                }
                //设备列表选中的设备没有连接成功，则跳到设备配置页
                if (!this.currentDeviceModel.Status.Contains(LanguageHelper.GetCurrentLanguage("通信成功")))
                {
                    this.tabControl1.SelectedIndex = 0;
                    this.showMessageBox("当前设备没有通信成功,请选中设备，点击“确定”按钮");
                    return;
                }
            }

            //自动开启后，不允许切换页面    
            if (this.tabControl1.SelectedIndex != 2 && isTurnOnAuto)
            {
                this.showMessageBox("自动模式工作时，不允许切换页面");
                this.tabControl1.SelectedIndex = 2;
                return;
            }

            // Returning here skips the work-mode check below, so tab 2 is not forced away while
            // auto mode runs.
            if (isTurnOnAuto)
            {
                return;
            }
            // From the messages here and in inventory, currentWorkMode 0 is the auto work mode.
            // Tab 2 is only kept when the mode is 0; otherwise the user goes back to tab 0.
            if (this.tabControl1.SelectedIndex == 2 && currentWorkMode != 0)
            {
                this.showMessageBox("请先把【工作模式】设置为自动");
                this.tabControl1.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 选项卡切换为自动出时，必须CAN模式，且工作模式为自动
        /// </summary>
        private void tabControl1_SelectedAuto()
        {
            //判断工作模式必须为自动模式，且端口模式为CAN，才能切换到此选项卡
            try
            {
                //因设置工作模式后，读写模块未必会马上把刚刚设置的参数返回，所以延时下返回获取参数即可
                Thread th = new Thread(() =>
                  {
                      try
                      {
                          // The sleep runs on the background thread, so the UI stays responsive
                          // while the module is given time to report the newly set parameters.
                          Thread.Sleep(200);
                          // Invoke runs the block on the UI thread and blocks this worker thread
                          // until it ends. That lets the block call ReaderParam, read the radio
                          // buttons and change tabControl1 safely from the worker.
                          this.Invoke(new Action(() =>
                          {
                              //获取当前寻卡工作模式 以判断是自动模式还是命令模式
                              res = this.ReaderParam(0);
                              // If the reader parameters cannot be read, the auto-mode state
                              // cannot be checked, so the user is sent back to tab 0.
                              if (res != OK)
                              {
                                  showMessageBox("获取读写器参数失败，无法判断【工作模式】是否为自动。");
                                  this.tabControl1.SelectedIndex = 0;
                                  return;
                              }
                              //工作模式为命令模式下
                              if (this.radioButton_workMode_auto.Checked == false)
                              {
                                  // The check goes by the auto radio button's state after
                                  // ReaderParam(0) has run.
                                  showMessageBox("请先把【工作模式】设置为自动");
                                  this.tabControl1.SelectedIndex = 0;
                                  return;
                              }
                              else
                              {
                                  //TCP模式
                                  if (this.ComMode == 1)
                                  {
                                      //TCP模式下，输出端口必须为TCP/IP
                                      if (this.radioButton_OutInterface_TCP_IP.Checked == false)
                                      {
                                          showMessageBox("请先把【输出端口】设置为TCP/IP");
                                          this.tabControl1.SelectedIndex = 0;
                                          return;
                                      }
                                  }
                                  else
                                  {
                                      //com模式
                                      if (this.radioButton_OutInterface_RS232.Checked == false &&
                                      this.radioButton_OutInterface_RS485.Checked == false &&
                                      this.radioButton_OutInterface_CAN.Checked == false)
                                      {
                                          showMessageBox("请先把【输出端口】设置为RS232、RS485或者CAN");
                                          this.tabControl1.SelectedIndex = 0;
                                          return;
                                      }
                                      else
                                      {
                                          //非命令模式下，设备参数切到CAN复选框
                                          if (this.radioButton_OutInterface_CAN.Checked == false)
                                          {
                                              // Together with the check above, COM mode passes
                                              // only when CAN is checked. RS232 or RS485 alone
                                              // reach this message, and none of the three reaches
                                              // the one above.
                                              showMessageBox("请先把【输出端口】设置为CAN");
                                              this.tabControl1.SelectedIndex = 0;
                                              return;
                                          }
                                      }
                                  }
                              }
                          }));
                      }
                      catch (Exception ex)
                      {
                          // Errors raised inside the worker are logged with a timestamp. The
                          // dialog is marshalled through Invoke because it has to open on the UI
                          // thread.
                          NLogHelper.Instance().Error("tabControl1_SelectedAuto:" + ex.Message + " At Time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                          this.Invoke(new Action(() =>
                          {
                              showMessageBox("自动输出异常:" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                          }));
                      }
                  });
                // As a background thread, it does not keep the process alive if the application
                // exits during the 200 ms wait.
                th.IsBackground = true;
                th.Start();

            }
            catch (Exception e)
            {
                // This outer catch only covers creating and starting the thread; failures inside
                // the thread are handled by the inner catch.
                NLogHelper.Instance().Error("tabControl1_SelectedAuto异常:" + e.Message + " At Time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }

        //工作模式选择事件
        private void radioButton_workMode_cmd_CheckedChanged(object sender, EventArgs e)
        {
            // Only a newly checked button changes btnAutoStart. Its partner handler does the
            // opposite, so the two together keep Start Auto enabled only while auto work mode is
            // selected.
            if (this.radioButton_workMode_cmd.Checked == true)
            {
                this.btnAutoStart.Enabled = false;
            }
        }

        //工作模式选择事件
        private void radioButton_workMode_auto_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_workMode_auto.Checked == true)
            {
                this.btnAutoStart.Enabled = true;
            }
        }

        //清除文本框数据
        private void btnClearReadWrite_Click(object sender, EventArgs e)
        {
            listBox1.Items.Clear();
            txtWrittenData.Text = "";
        }

        private void radioButton42_CheckedChanged(object sender, EventArgs e)
        {
        }


        //点击寻卡页面
        private void btnClear_Click(object sender, EventArgs e)
        {
            clearData();
        }

        //清空列表数据
        private void clearData()
        {
            lblTime.Text = LanguageHelper.GetCurrentLanguage("计时");
            TimeNow = DateTime.Now;
            // listID and listView1 rows share their positions: addNewTag uses an index in listID
            // as the row index in listView1. Clearing both together keeps the two in step.
            this.listID.Clear();
            this.listEPC.Clear();
            this.totalCount = 0;
            this.listView1.Items.Clear();

            // Setting DataSource to null unbinds the three combo boxes so they drop the items they
            // were showing.
            this.comboBox3.DataSource = null;
            this.comboBox_selectTag_protect.DataSource = null;
            this.comboBox_SelectTag.DataSource = null;
            // Right after the clears, this shows a tag count of 0 and a total of 0.
            this.lblDetailsMessage.Text = LanguageHelper.GetCurrentLanguage("标签数：") + this.listView1.Items.Count + LanguageHelper.GetCurrentLanguage(" 总次数：") + this.totalCount;
        }

        private void btnGetParameter_Click(object sender, EventArgs e)
        {
            // ReaderParam's result goes into the shared res field; only a non-OK result is
            // reported, and nothing is read back here.
            res = this.ReaderParam();
            if (res != OK)
            {
                showMessageBox("读取参数发送失败");
            }
        }

        private void btnGetInvParam_Click(object sender, EventArgs e)
        {
            getInvParam();
        }

        /// <summary>
        /// 获取多标签盘存参数
        /// </summary>
        private void getInvParam()
        {
            try
            {
                // pParam is replaced by a fresh InvParam. The call below is given only the device
                // FD and ID, so this method writes no parameter values into the form.
                pParam = new InvParam();
                //2.5. Request for read parameters
                res = r101l_api.getInvParam(this.currentDeviceModel.FD, this.currentDeviceModel.ID);
                // r101l_api calls in this form are treated as failed on any non-zero return.
                if (res != 0)
                {
                    showMessageBox("获取多标签盘存参数失败 接口调用失败");
                }
            }
            catch (Exception ex)
            {
                NLogHelper.Instance().Error("TCPConnectDevicesDetailForm.getInvParam.获取多标签盘存参数异常:" + ex.Message);
                showMessageBox("获取多标签盘存参数异常：" + ex.Message);
            }
        }

        private void rdbQStatus0_CheckedChanged(object sender, EventArgs e)
        {
            // txtInitQ is enabled only while Q status 1 is selected, which matches setInvParam
            // reading the Q value only in that case.
            if (rdbQStatus0.Checked)
            {
                txtInitQ.Enabled = false;
            }
        }

        private void rdbQStatus1_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbQStatus1.Checked)
            {
                txtInitQ.Enabled = true;
            }
        }

        private void btnSetInvParam_Click(object sender, EventArgs e)
        {
            setInvParam();
        }

        /// <summary>
        /// 设置多标签盘存参数
        /// </summary>
        private void setInvParam()
        {
            try
            {
                // A new InvParam is built on each call. InitQ is assigned only when rdbQStatus1 is
                // checked; otherwise it keeps what new InvParam() gives it.
                pParam = new InvParam();
                if (rdbQStatus1.Checked)
                {
                    if (txtInitQ.Text.Trim().Length == 0)
                    {
                        this.showMessageBox("请输入Q值");
                        return;
                    }
                    byte initQ = 0;
                    try
                    {
                        // byte.Parse rejects negatives, values above 255 and non-numeric text with
                        // exceptions, and those go to the catch below. So only the upper limit 15
                        // is tested in practice: "16" gets the range message, while "-1" or "abc"
                        // get the input-error message.
                        initQ = byte.Parse(this.txtInitQ.Text.Trim());
                        if (initQ < 0 || initQ > 15)
                        {
                            this.showMessageBox("Q值超出范围，应输入0到15的整数");
                            return;
                        }
                    }
                    catch (Exception)
                    {
                        this.showMessageBox("Q值输入有误，应输入0到15的整数");
                        return;
                    }
                    pParam.InitQ = initQ; //Q值
                }

                if (this.txtSession.Text.Trim().Length == 0)
                {
                    this.showMessageBox("请输入Session");
                    return;
                }

                byte session = 0;
                try
                {
                    // Same parsing rules as Q: "4" gets the range message, "x" or "-1" get the
                    // input-error message, and 0 to 3 are accepted.
                    session = byte.Parse(this.txtSession.Text.Trim());
                    if (session < 0 || session > 3)
                    {
                        this.showMessageBox("Session超出范围，应输入0到3的整数");
                        return;
                    }
                }
                catch (Exception)
                {
                    this.showMessageBox("Session输入有误，应输入0到3的整数");
                    return;
                }
                pParam.Session = session; //session值

                // If neither Q-status radio button is checked, Q_status keeps the value from new
                // InvParam().
                if (rdbQStatus1.Checked)
                {
                    pParam.Q_status = 1;
                }
                else if (rdbQStatus0.Checked)
                {
                    pParam.Q_status = 0;
                }
                // pParam is passed by reference, in the order FD, parameters, device ID.
                res = r101l_api.setInvParam(this.currentDeviceModel.FD, ref pParam, this.currentDeviceModel.ID);
                if (res != 0)
                {
                    showMessageBox("设置多标签盘存参数 接口调用失败");
                }
            }
            catch (Exception e)
            {
                NLogHelper.Instance().Error("TCPConnectDevicesDetailForm.setInvParam.设置多标签盘存参数失败:" + e.Message);
                showMessageBox("设置多标签盘存参数异常：" + e.Message);
            }
        }

        private void btnGetGPIO_Click(object sender, EventArgs e)
        {
            getGPIO();
        }

        private void btnSetGPIO_Click(object sender, EventArgs e)
        {
            setGPIO();
        }
        /// <summary>
        /// 获取gpio
        /// </summary>
        private void getGPIO()
        {
            try
            {
                // The GPIO group is disabled for the call. The finally block turns it back on on
                // every path, including the early return for an empty selection.
                this.groupBox14.Enabled = false;
                string gpioNum = this.comGPIO.Text.Trim();
                if (string.IsNullOrEmpty(gpioNum))
                {
                    this.comGPIO.Focus();
                    this.showMessageBox("请先选择GPIO");
                    return;
                }
                // Non-numeric GPIO text makes int.Parse throw, and the outer catch logs it and
                // shows the message.
                int gpioNum_int = int.Parse(gpioNum);
                gpioinfo_s gpioinfo = new gpioinfo_s();
                gpioinfo.gpio = gpioNum_int; //GPIO对象
                res = r101l_api.getGpio(this.currentDeviceModel.FD, ref gpioinfo, this.currentDeviceModel.ID);
                if (res != 0)
                {
                    showMessageBox("获取GPIO参数 接口调用失败");
                }
            }
            catch (Exception e)
            {
                NLogHelper.Instance().Error("TCPConnectDevicesDetailForm.getGPIO.获取GPIO参数失败:" + e.Message);
                showMessageBox("获取GPIO参数失败：" + e.Message);
            }
            finally
            {
                this.groupBox14.Enabled = true;
            }
        }

        /// <summary>
        /// 设置GPIO
        /// </summary>
        private void setGPIO()
        {
            try
            {
                this.groupBox14.Enabled = false;
                string gpioNum = this.comGPIO.Text.Trim();
                if (string.IsNullOrEmpty(gpioNum))
                {
                    this.comGPIO.Focus();
                    showMessageBox("请先选择GPIO");
                    return;
                }

                int gpioNum_int = int.Parse(gpioNum);
                // SelectedIndex is -1 when nothing is chosen, and that value is sent as is. Level
                // and direction are sent as raw combo indices, so the item order in combGPIO_level
                // and combGPIO_direction sets the values sent: the first item sends 0.
                int levelSelectedIndex = this.combGPIO_level.SelectedIndex;
                int directionSelectedIndex = this.combGPIO_direction.SelectedIndex;

                gpioinfo_s gpioinfo = new gpioinfo_s();
                gpioinfo.gpio = gpioNum_int; //GPIO对象
                gpioinfo.level = levelSelectedIndex; //level高低电平
                gpioinfo.direction = directionSelectedIndex; //方向输入输出


                res = r101l_api.setGpio(this.currentDeviceModel.FD, ref gpioinfo, this.currentDeviceModel.ID);
                if (res != 0)
                {
                    showMessageBox("设置GPIO参数 接口调用失败");
                }
            }
            catch (Exception e)
            {
                NLogHelper.Instance().Error("TCPConnectDevicesDetailForm.getGPIO.获取GPIO参数失败:" + e.Message);
                showMessageBox("设置GPIO参数失败" + e.Message);
            }
            finally
            {
                this.groupBox14.Enabled = true;
            }
        }

        private void btnSetCanID_Click(object sender, EventArgs e)
        {
            setCanID();
        }

        private void setCanID()
        {
            try
            {
                if (txtCAN_ID.Text.Trim().Length == 0)
                {
                    this.txtCAN_ID.Focus();
                    showMessageBox("请输入CAN ID值");
                    return;
                }
                int canID = 0;
                try
                {
                    // Text that is not an integer, or is outside the int range, lands in the
                    // catch. Negative numbers are rejected by the check below.
                    canID = int.Parse(this.txtCAN_ID.Text.Trim());
                    if (canID < 0)
                    {
                        this.showMessageBox("CAN ID请输入大于0整数");
                        return;
                    }
                }
                catch (Exception)
                {
                    this.showMessageBox("CAN ID输入有误，请输入大于0整数");
                    return;
                }

                // Both inputs are checked before anything is sent, so the CAN ID is never written
                // without a baud rate selected.
                if (this.comboBoxCAN_BaudRate.SelectedIndex == -1)
                {
                    this.comboBoxCAN_BaudRate.Focus();
                    this.showMessageBox("请先选择CAN波特率");
                    return;
                }

                //1.设置CAN ID
                res = r101l_api.setCanId(this.currentDeviceModel.FD, canID, this.currentDeviceModel.ID);

                string error = "";
                // The baud rate, sent as the combo box index, is only written after the CAN ID
                // write succeeds. An ID failure skips it, and the error text then holds only the
                // ID message.
                if (res != 0)
                {
                    error = LanguageHelper.GetCurrentLanguage("设置CAN ID参数 接口调用失败");
                }
                else
                {
                    //2.设置 CAN 波特率
                    res = r101l_api.setCanBaudRate(this.currentDeviceModel.FD, this.comboBoxCAN_BaudRate.SelectedIndex, this.currentDeviceModel.ID);
                    if (res != 0)
                    {
                        error = error + " " + LanguageHelper.GetCurrentLanguage("设置CAN波特率 接口调用失败");
                    }
                }
                // Errors are gathered into one string so the user sees a single dialog.
                if (error.Trim().Length > 0)
                {
                    showMessageBox(error);
                }
            }
            catch (Exception ex)
            {
                NLogHelper.Instance().Error("TCPConnectDevicesDetailForm.setCanID.设置CAN ID参数异常:" + ex.Message);
                showMessageBox("设置CAN ID参数异常：" + ex.Message);
            }
        }

        private void btngetCanID_Click(object sender, EventArgs e)
        {
            getCanID();
        }

        /// <summary>
        /// 获取CANID
        /// </summary>
        private void getCanID()
        {
            try
            {
                string error = "";
                //2.6. 获得CAN ID接口
                res = r101l_api.getCanId(this.currentDeviceModel.FD, this.currentDeviceModel.ID);
                // The baud-rate read is attempted only after the CAN ID read succeeds, the same
                // order setCanID uses.
                if (res != 0)
                {
                    error = LanguageHelper.GetCurrentLanguage("获取CAN ID失败 调用接口失败");
                }
                else
                {
                    //2.7. 获得CAN 波特率接口
                    res = r101l_api.getCanBaudRate(this.currentDeviceModel.FD, this.currentDeviceModel.ID);
                    if (res != 0)
                    {
                        error = error + " " + LanguageHelper.GetCurrentLanguage("获取CAN波特率失败 调用接口失败");
                    }
                }
                if (error.Trim().Length > 0)
                {
                    showMessageBox(error);
                }
            }
            catch (Exception ex)
            {
                NLogHelper.Instance().Error("TCPConnectDevicesDetailForm.setCanID.设置CAN ID参数异常:" + ex.Message);
                showMessageBox("设置CAN ID参数异常：" + ex.Message);
            }
        }

        private void btnFrequency_Click(object sender, EventArgs e)
        {
            setFrequency();
        }

        private void setFrequency()
        {
            try
            {
                if (txtFrequency.Text.Trim().Length == 0)
                {
                    this.txtFrequency.Focus();
                    showMessageBox("请输入定频频率");
                    return;
                }
                int frequency = 0;
                try
                {
                    frequency = int.Parse(this.txtFrequency.Text.Trim());
                    // The bounds are inclusive: 865000 and 928000 are accepted, 864999 is
                    // rejected. Nothing is sent for a value out of range.
                    if (frequency < 865000 || frequency > 928000)
                    {
                        this.txtFrequency.Focus();
                        this.showMessageBox("定频频率请输入【865000,928000】范围内的数");
                        return;
                    }
                }
                catch (Exception)
                {
                    this.txtFrequency.Focus();
                    this.showMessageBox("定频频率输入有误，请输入整数");
                    return;
                }
                //2.9. 定频接口
                res = r101l_api.setFrequency(this.currentDeviceModel.FD, frequency, this.currentDeviceModel.ID);
                if (res != 0)
                {
                    showMessageBox("定频频率设置 接口调用失败");
                }
            }
            catch (Exception ex)
            {
                NLogHelper.Instance().Error("TCPConnectDevicesDetailForm.setCanID.设置CAN ID参数异常:" + ex.Message);
                showMessageBox("设置CAN ID参数异常：" + ex.Message);
            }
        }

        private void btnInventory_Click(object sender, EventArgs e)
        {
            this.inventory();
        }

        private void inventory()
        {
            // Returns without any message when there is no connection.
            if (this.connect_OK == 0)
            {
                return;
            }

            // Single inventory is refused in work mode 0, the mode the tab handler treats as auto.
            if (this.currentWorkMode == 0)
            {
                this.showMessageBox("请先把工作模式切换到命令模式");
                return;
            }

            try
            {
                // The list and counters are reset before each single inventory, so the results
                // show only this run.
                clearData();

                // The three inventory buttons are off only while inventoryOnce runs synchronously;
                // finally turns them back on whatever the result.
                btnList_Tag_ID.Enabled = false;
                btnInventory.Enabled = false;
                btnInventoryContinue.Enabled = false;

                //单次寻卡
                NLogHelper.Instance().Info("TCPConnectDevicesDetailForm.inventory.单次寻卡");
                // Only the return code is checked here; no tag data is handled in this method.
                if (r101l_api.inventoryOnce(this.currentDeviceModel.FD, this.currentDeviceModel.ID) != 0)
                {
                    showMessageBox("单次寻卡失败");
                }
            }
            catch (Exception e)
            {
                NLogHelper.Instance().Error("TCPConnectDevicesDetailForm.inventory.单次寻卡异常:" + e.Message);
                showMessageBox("单次寻卡异常" + e.Message);
            }
            finally
            {
                btnList_Tag_ID.Enabled = true;
                btnInventory.Enabled = true;
                btnInventoryContinue.Enabled = true;
            }
        }

        /// <summary>
        /// 新增新的标签
        /// </summary>
        /// <param name="pEpc"></param>
        private void addNewTag(EPC pEpc)
        {
            // Invoke runs the update on the UI thread and blocks the caller until it ends, so this
            // method can be called from a non-UI thread.
            this.Invoke(new Action(() =>
            {
                try
                {
                    // The ID bytes are joined as hex with no separator, then cut to pEpc.len*2
                    // characters. For len 12 that is 24 characters. If the hex is shorter,
                    // Substring throws, and the catch below reports it.
                    string id = BccParityUtil.ToHexString2Format(pEpc.id, "");
                    if (!string.IsNullOrEmpty(id))
                    {
                        //根据实际的版本转出来的长度去掉多余字符
                        id = id.Substring(0, pEpc.len * 2);
                    }

                    // The index in listID equals the row index in listView1, because both are
                    // appended and cleared together.
                    int index = listID.IndexOf(id);
                    if (index >= 0)
                    {
                        // Column layout is 0 row number, 1 ID, 2 length, 3 RSSI, 4 count. A repeat
                        // read replaces the RSSI with the latest value.
                        this.listView1.Items[index].SubItems[3].Text = pEpc.rssi + "";
                        // Counts build up across reads: a row showing 5 that gets a pEpc.count of
                        // 2 then shows 7.
                        int count = Convert.ToInt32(listView1.Items[index].SubItems[4].Text) + pEpc.count;
                        listView1.Items[index].SubItems[4].Text = count + "";
                    }
                    else
                    {
                        // Row numbers are 1-based and follow insertion order.
                        int row = listView1.Items.Count + 1;
                        ListViewItem item = listView1.Items.Add(row + "");
                        item.SubItems.Add(id);
                        item.SubItems.Add(pEpc.len + "");
                        item.SubItems.Add(pEpc.rssi + "");
                        item.SubItems.Add(pEpc.count + "");
                        listID.Add(id);
                        listEPC.Add(pEpc);
                    }
                    // totalCount adds every read, repeats included, while the tag count is the
                    // number of distinct IDs in listID.
                    this.totalCount += pEpc.count;
                    this.lblDetailsMessage.Text = LanguageHelper.GetCurrentLanguage("标签数：") + listID.Count + LanguageHelper.GetCurrentLanguage(" 总次数：") + totalCount;
                }
                catch (Exception e)
                {
                    NLogHelper.Instance().Error("TCPConnectDevicesDetailForm.addNewTag.寻卡新增标签异常:" + e.Message);
                    showMessageBox("寻卡新增标签异常:" + e.Message);
                }
            }));
        }

        private void btnInventoryContinue_Click(object sender, EventArgs e)
        {
            this.inventoryContinue();
        }

        /// <summary>
        /// 连续寻卡
        /// </summary>
        private void inventoryContinue()
        {
            try
            {
                // clearData runs before the connection check, so the list is emptied even when the
                // method then returns.
                clearData();
                if (this.connect_OK == 0)
                {
                    return;
                }

                //设备列表选中的设备没有连接成功，则跳到设备配置页
                if (!this.currentDeviceModel.Status.Contains(LanguageHelper.GetCurrentLanguage("通信成功")))
                {
                    this.tabControl1.SelectedIndex = 0;
                    this.showMessageBox("当前设备没有通信成功,请选中设备，点击“确定”按钮");
                    return;
                }

                if (this.currentWorkMode == 0)
                {
                    this.showMessageBox("请先把工作模式切换到命令模式");
                    return;
                }

                NLogHelper.Instance().Info("点击【连续寻卡】");
                // After a successful start the buttons stay disabled here. They are re-enabled in
                // this method only when inventoryStart fails.
                btnList_Tag_ID.Enabled = false;
                btnInventory.Enabled = false;
                btnInventoryContinue.Enabled = false;

                //连续寻卡
                if (r101l_api.inventoryStart(this.currentDeviceModel.FD, this.currentDeviceModel.ID) != 0)
                {
                    btnList_Tag_ID.Enabled = true;
                    btnInventory.Enabled = true;
                    btnInventoryContinue.Enabled = true;
                    this.showMessageBox("连续寻卡失败");
                }
            }
            catch (Exception e)
            {
                NLogHelper.Instance().Error("TCPConnectDevicesDetailForm.inventoryContinue.连续寻卡异常:" + e.Message);
                this.showMessageBox("连续寻卡异常:" + e.Message);
            }
        }

        private void btnInventoryStop_Click(object sender, EventArgs e)
        {
            this.stopInventoryContinue(true);
        }

        private void stopInventoryContinue(bool isShowError)
        {
            try
            {
                // The flag is kept in a field, so code outside this call can also see whether
                // errors should be shown. The Stop button passes true.
                this.isShowError = isShowError;
                if (this.connect_OK == 0)
                {
                    return;
                }
                NLogHelper.Instance().Info("点击【停止连续寻卡】");
                // A failure opens a dialog only when isShowError is set. On success,
                // showStopINVENTORY is called.
                if (r101l_api.inventoryStop(this.currentDeviceModel.FD, this.currentDeviceModel.ID) != 0)
                {
                    if (this.isShowError)
                    {
                        this.showMessageBox("停止寻卡失败");
                    }
                }
                else
                {
                    this.showStopINVENTORY();
                }
            }
            catch (Exception e)
            {
                NLogHelper.Instance().Error("TCPConnectDevicesDetailForm.inventory.停止连续寻卡异常:" + e.Message);
                if (this.isShowError)
                {
                    this.showMessageBox("停止连续寻卡异常:" + e.Message);
                }
            }
        }

        private void TCPConnectDevicesDetailForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //记录表单关闭状态，以终止实时盘点线程继续工作
            NLogHelper.Instance().Info("TCPConnectDevicesDetailForm_FormClosing 开始");
            // formClosing is set before anything else, so the real-time inventory work can see
            // that the form is closing.
            formClosing = true;

            // The enable flag is cleared before Abort. The catch still clears the reference, so
            // closing carries on even if Abort throws.
            this.enableReadTagIDsThread = false;
            if (this.readTagIDsTimerThread != null)
            {
                try
                {
                    this.readTagIDsTimerThread.Abort();
                    this.readTagIDsTimerThread = null;
                }
                catch
                {
                    this.readTagIDsTimerThread = null;
                }
            }

            //停止设备寻卡
            this.stopReader();

            //如果自动模式打开着则关闭自动模式
            if (isTurnOnAuto)
            {
                // stopAuto is called only while the isTurnOnAuto flag is set.
                stopAuto();
            }

            CloseAutoSocketService();

            if (CommonHelper.tCPConnectDevicesForm != null)
            {
                // A new delegate with the same target and method removes the earlier subscription,
                // because C# delegate removal compares method and target.
                CommonHelper.tCPConnectDevicesForm.SendCallBack -= new SendCallBackDelegateHandler(RealCallbackFun);
            }

            //修复关闭状态时把一些发送指令的界面给移除 这个对象为静态的 不移除会导致全局 操作时报错
            if (CommonHelper.listShowDetailForm != null)
            {
                // The form is taken out of the static shared list so global operations no longer
                // reach this closed form.
                CommonHelper.listShowDetailForm.Remove(this);
            }
            NLogHelper.Instance().Info("TCPConnectDevicesDetailForm_FormClosing 结束");
        }

        public static bool IsValidIp(string strIn)
        {
            return Regex.IsMatch(strIn, @"^[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}$");
        }

        //在界面中显示消息
        public void showMessageBox(string text)
        {
            // The text, and the OK button label, go through LanguageHelper.GetCurrentLanguage, so
            // callers pass the source-language string as the key. The dialog is modal.
            MessageBoxForm form = new MessageBoxForm(LanguageHelper.GetCurrentLanguage(text), LanguageHelper.GetCurrentLanguage("确定"));
            form.ShowDialog();
        }

        public DialogResult showMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Returns the modal dialog's result so callers can respond to the chosen button.
            MessageBoxForm form = new MessageBoxForm(LanguageHelper.GetCurrentLanguage(text), LanguageHelper.GetCurrentLanguage(caption), buttons, icon);
            return form.ShowDialog();
        }
        #region 自动模式

        private void btnAutoStart_Click(object sender, EventArgs e)
        {
            //TCP模式下
            if (this.ComMode == 1)
            {
                // In TCP mode, auto start needs the TCP/IP output interface and a non-empty host
                // address in textBox43.
                if (this.radioButton_OutInterface_TCP_IP.Checked == false)
                {
                    this.showMessageBox("输出端口请选择网口模式");
                    return;
                }
                if (this.textBox43.Text.Trim().Length == 0)
                {
                    this.showMessageBox("主机地址不能为空");
                    return;
                }
            }
            else
            {
                // In COM mode, auto start needs RS232 to be checked.
                if (this.radioButton_OutInterface_RS232.Checked == false)
                {
                    this.showMessageBox("输出端口请选择串口模式");
                    return;
                }
            }
            // turnOnAuto runs only after the interface checks above pass.
            turnOnAuto();
        }

        /// <summary>
        /// 打开自动模式，COM模式下打开后关闭当前连接，转由串口数据接收程序接收数据
        /// </summary>
        private void turnOnAuto()
        {
            try
            {
                // Both auto buttons are disabled during the call; finally turns them back on on
                // every path.
                this.btnStopAuto.Enabled = false;
                this.btnAutoStart.Enabled = false;
                // The call passes RS485Address, not the device ID that the other r101l_api calls
                // use.
                if (r101l_api.turnOnAutoMode(this.currentDeviceModel.FD, true, RS485Address) == 0)
                {
                    // isTurnOnAuto is set only on success. That flag locks the tabs to page 2 and
                    // makes FormClosing call stopAuto.
                    this.isTurnOnAuto = true;
                    if (this.ComMode == 1)
                    {
                        StartAutoSocketService();
                    }
                    else
                    {
                        // In COM mode the port is closed first, so the separate receiver program
                        // launched below can open the same port.
                        r101l_api.closeComPort(this.currentDeviceModel.FD);
                        showMessageBox("主动模式已打开，将关闭当前设备连接。请在【自动模式_串口数据接收】重新连接设备，接收数据。");
                        // The receiver program is looked for in the application folder. If it
                        // exists, it is started with the arguments "<baud> <port>", for example
                        // "115200 COM3". If it is missing, nothing is launched, but the form still
                        // closes.
                        string exePath = Path.Combine(Application.StartupPath, "R101_Serial_AutoMode_ReceiveData.exe");
                        if (File.Exists(exePath))
                        {
                            Process.Start(exePath, this.nBaudRate + " " + this.szPort);
                        }
                        // Closing raises FormClosing, which calls stopAuto because isTurnOnAuto is
                        // true. stopAuto sends nothing outside TCP mode, so auto mode is left on
                        // in the device.
                        this.Close();
                    }
                }
                else
                {
                    showMessageBox("开始自动 失败");
                }
            }
            catch (Exception ex)
            {
                NLogHelper.Instance().Error("turnOnAuto:" + ex.Message + " At Time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                showMessageBox("turnOnAuto:" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                this.btnStopAuto.Enabled = true;
                this.btnAutoStart.Enabled = true;
            }
        }

        /// <summary>
        /// 添加新的标签字节数据
        /// </summary>
        /// <param name="responseStr"></param>
        private void addAutoNewTag(string responseStr)
        {
            try
            {
                NLogHelper.Instance().Info("addAutoNewTag:" + responseStr + " At Time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                // Consumes responseStr frame by frame until no '#' remains or no complete frame is
                // left. Each pass cuts the text up to the closing '#' off the front and keeps that
                // '#', which may open the next frame, so every iteration shrinks the string.
                while (true)
                {
                    //数据格式示例：#15CF00800730212003755FAC17045281003600000000000004BEA#15CF00800230212008150E95B808200501068000000000000000F8
                    //找出第一个。
                    int index = responseStr.IndexOf("#");
                    //这里没有找到#说明全部是CAN报文中的数据
                    if (index == -1)
                    {
                        //全部以CAN报文数据格式来处理
                        if (!string.IsNullOrEmpty(responseStr))
                        {
                            // This branch handles a string with no '#': in standard output mode
                            // the whole string is one ID. A new ID gets a row with only the row
                            // number and the ID. Control then reaches the search below, which
                            // finds no '#' and returns, so this case ends after at most one row.
                            if (radioButton_OutMode_standard.Checked)
                            {
                                string id = responseStr;
                                int indexID = this.listAutoID.IndexOf(id);
                                if (indexID < 0)
                                {
                                    int row = this.listViewAutoOutput.Items.Count + 1;
                                    ListViewItem item = this.listViewAutoOutput.Items.Add(row + "");
                                    item.SubItems.Add(id);
                                    listAutoID.Add(id);
                                }
                            }
                        }
                    }
                    // Moves index to the last '#' of a run of '#' characters, and returns when
                    // that '#' is the final character. For "##abc#", index moves from 0 to 1.
                    while (true)
                    {
                        //最后一个字符为#时
                        if (index + 1 > responseStr.Length - 1)
                        {
                            return;
                        }
                        //下个字符也是#字符时 继续往下推进
                        if (responseStr[index + 1] == '#')
                        {
                            index++;
                            continue;
                        }
                        break;
                    }
                    //寻找除开第一个#之前的不满足的数据
                    // nextIndex is the '#' that closes the frame. -1 means the frame is still
                    // incomplete. In that case str stays empty and the method returns below, which
                    // drops the partial tail rather than keeping it.
                    int nextIndex = responseStr.IndexOfAny(new char[] { '#' }, index + 1);
                    // With "##abc#", nextIndex is 5 and str becomes "#abc#" from Substring(1, 5).
                    // responseStr then becomes "#", and the next pass returns in the loop above.
                    string str = "";
                    if (responseStr.Length > 0)
                    {
                        //截取指定部分的字符
                        if (nextIndex > index)
                        {
                            // The cut includes both the opening and closing '#', so the frame body
                            // is recovered by splitting below.
                            str = responseStr.Substring(index, nextIndex - index + 1);
                        }
                    }
                    //截取除开index以前的所有字符
                    if (nextIndex != -1)
                    {
                        // Keeps the closing '#' as the first character of the remaining text, so
                        // it can act as the opening '#' of the next frame.
                        responseStr = responseStr.Substring(nextIndex);
                    }
                    //只有0，###这种数据才会出现该情况，既数据长度虽然足够 但是没我们需要的数据
                    if (string.IsNullOrEmpty(str))
                    {
                        return;
                    }
                    // Splitting with RemoveEmptyEntries drops the empty pieces around the '#'
                    // characters, which normally leaves one frame body.
                    foreach (string frame in str.Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        // Pieces without a comma are skipped, so only comma-separated frames are
                        // parsed.
                        if (!frame.Contains(","))
                        {
                            continue;
                        }
                        //获取的数据已经将#去除
                        string[] fields = frame.Split(new char[] { ',' });
                        //参数列表不够的属于不满足的数据
                        if (fields.Length < 6)
                        {
                            // Frames are used by field position: 0 is the count, 3 the RSSI, 4 the
                            // length and 5 the ID. With fewer than six fields the frame is
                            // skipped.
                            continue;
                        }

                        // For "5,a,b,-60,2,ABCDEF" this gives an RSSI of "-60", a length of 2 and
                        // the ID "ABCDEF", with a count of 5.
                        string rssi = fields[3];
                        // A non-numeric length makes int.Parse throw. The outer catch then only
                        // logs it, and all the remaining text is dropped.
                        int len = int.Parse(fields[4]);
                        string id = fields[5];
                        //按指定长度截取标签ID
                        if (!string.IsNullOrEmpty(id) && id.Length > (len * 2))
                        {
                            // The ID is cut to len*2 hex characters only when it is longer; in the
                            // example above, "ABCDEF" becomes "ABCD".
                            id = id.Substring(0, len * 2);
                        }

                        // listAutoID and listViewAutoOutput rows share their positions, as listID
                        // and listView1 do in addNewTag.
                        int index2 = this.listAutoID.IndexOf(id);
                        if (index2 >= 0)
                        {
                            // Uses the same column layout as listView1: the RSSI in column 3 is
                            // replaced by the latest value.
                            this.listViewAutoOutput.Items[index2].SubItems[3].Text = rssi + "";
                            // Field 0 is added to the stored count: a row showing 5 that gets a
                            // frame count of 5 then shows 10.
                            int count = Convert.ToInt32(this.listViewAutoOutput.Items[index2].SubItems[4].Text) + Convert.ToInt32(fields[0]);
                            this.listViewAutoOutput.Items[index2].SubItems[4].Text = count + "";
                        }
                        else
                        {
                            // A new row holds the row number, ID, length, RSSI and count, in that
                            // order.
                            int row = this.listViewAutoOutput.Items.Count + 1;
                            ListViewItem item = this.listViewAutoOutput.Items.Add(row + "");
                            item.SubItems.Add(id);
                            item.SubItems.Add(len + "");
                            item.SubItems.Add(rssi + "");
                            item.SubItems.Add(fields[0]);
                            listAutoID.Add(id);
                        }
                    }

                    // After each frame pass the view scrolls so the last row is visible.
                    if (this.listViewAutoOutput.Items.Count > 0)
                    {
                        this.listViewAutoOutput.EnsureVisible(this.listViewAutoOutput.Items.Count - 1);
                    }
                }
            }
            catch (Exception e)
            {
                NLogHelper.Instance().Error("addAutoNewTag:" + e.Message + " At Time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }


        private void btnStopAuto_Click(object sender, EventArgs e)
        {
            try
            {
                // Both auto buttons are disabled while stopping; finally turns them back on even
                // if stopAuto throws.
                this.btnAutoStart.Enabled = false;
                this.btnStopAuto.Enabled = false;
                this.stopAuto();
            }
            catch (Exception ex)
            {
                NLogHelper.Instance().Error("turnOnAuto:" + ex.Message + " At Time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                showMessageBox("turnOnAuto:" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                this.btnAutoStart.Enabled = true;
                this.btnStopAuto.Enabled = true;
            }
        }
        /// <summary>
        /// 停止自动
        /// </summary>
        private void stopAuto()
        {
            //TCP模式下
            if (this.ComMode == 1)
            {
                // This local res hides the shared res field, so stopping auto mode leaves the
                // field unchanged.
                int res = r101l_api.turnOnAutoMode(this.currentDeviceModel.FD, false, RS485Address);
                if (res == 0)
                {
                    // The flag is cleared only in TCP mode and only on success. Outside TCP mode
                    // nothing is sent and isTurnOnAuto keeps its value.
                    this.isTurnOnAuto = false;
                }
                else
                {
                    // A failure is only logged; no dialog is shown.
                    NLogHelper.Instance().Error("stopAuto.turnOnAuto停止自动模式失败:" + res + " At Time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                }
            }
        }
        #endregion
    }
}
