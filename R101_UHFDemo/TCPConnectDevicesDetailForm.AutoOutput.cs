/*
 * Configures the form's output-interface and auto-output options, and runs a TCP listener that
 * receives tag data pushed by connected devices. StartAutoSocketService binds a listening socket
 * to the address in textBox43 and to AutoPort, then starts WatchConnecting on a background thread.
 * That thread accepts clients, records each in ClientConnectionItems keyed by remote endpoint, and
 * starts a recieveDataFromClient thread per client; received bytes are decoded as ASCII and passed
 * to addAutoNewTag on the UI thread. EnableSocketWatch keeps every loop running, and
 * CloseAutoSocketService clears it and closes the sockets so that blocked Accept and Receive calls
 * throw and their threads exit.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using Common;

namespace R101_UHFDemo
{
    public partial class TCPConnectDevicesDetailForm : Form
    {
        #region 输出接口配置

        /// <summary>
        /// The level label and combo are shown only when a direction other than index 0 is
        /// selected.
        /// </summary>
        private void combGPIO_direction_SelectedIndexChanged(object sender, EventArgs e)
        {
            //GPIO方向
            if (combGPIO_direction.SelectedIndex == 0)//输出
            {
                label52.Visible = false;
                combGPIO_level.Visible = false;
                
            }
            else
            {
                label52.Visible = true;
                combGPIO_level.Visible = true;
            }
        }

        private void radioButton_OutInterface_TCP_IP_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        private void radioButton_OutInterface_RS232_CheckedChanged(object sender, EventArgs e)
        {
           
        }

        private void radioButton_OutInterface_CAN_CheckedChanged(object sender, EventArgs e)
        {
          
        }

        private void radioButton_OutInterface_RS485_CheckedChanged(object sender, EventArgs e)
        {
           
        }


        //WG输出配置
        private void radioButton33_CheckedChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #region 自动输出

        /// <summary>
        /// Clears the list view and listAutoID first, so each start begins with no tags shown. Only
        /// ComMode 1 opens a listener; in any other mode the method just clears the list.
        /// </summary>
        private void StartAutoSocketService()
        {

            listViewAutoOutput.Items.Clear();
            listAutoID.Clear();

            if (this.ComMode == 1)//telnet
            {
                //开线程
                try
                {
                    string ip = textBox43.Text.Trim();
                    // The flag must be true before the accept thread starts, otherwise
                    // WatchConnecting's loop would exit at once.
                    EnableSocketWatch = true;
                    SocketWatch = null;

                    if (SocketWatch == null)
                    {

                        //获取IP地址
                        IPAddress address = IPAddress.Parse(ip);
                        //创建终节点
                        IPEndPoint point = new IPEndPoint(address, this.AutoPort);
                        //实例化套接字
                        SocketWatch = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                        //socket绑定终节点
                        SocketWatch.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                        // ReuseAddress is set before Bind, because it only affects the bind that
                        // follows. Bind throws if the typed IP is not an address of this machine,
                        // which the catch below reports.
                        SocketWatch.Bind(point);
                        //设置监听
                        SocketWatch.Listen(20);

                        // A background thread does not keep the process alive after the form
                        // closes.
                        Thread socketThread = new Thread(WatchConnecting);
                        socketThread.IsBackground = true;
                        socketThread.Name = "threadWatch";
                        socketThread.Start();
                    }
                }
                catch (Exception ee)
                {
                    // Tears down whatever was created before the failure: it clears the flag and
                    // closes and disposes a socket that may already be bound.
                    CloseAutoSocketService();
                    NLogHelper log = NLogHelper.Instance();
                    log.Error("startAutoSocketService:" + ee.Message + " At Time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    // Detects the invalid-address case by matching the localized exception text,
                    // and asks the user to enter this machine's own IP on the parameter settings
                    // page.
                    if (ee.Message.Contains("地址无效"))
                    {
                        showMessageBox("请检查【参数设置】页面的主机地址是否是本机的IP");
                    }
                    else
                    {
                        showMessageBox(ee.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

            }

        }

        /// <summary>
        /// Loops while EnableSocketWatch is set, blocking on ReceiveFrom on SocketWatch, decoding
        /// each read as ASCII and handing it to addAutoNewTag on the UI thread. On any receive
        /// error it closes SocketWatch and stops.
        /// </summary>
        private void ReciveMsg()
        {
            while (EnableSocketWatch)
            {
                EndPoint point = new IPEndPoint(IPAddress.Any, 0);//用来保存发送方的ip和端口号
                // A new 1 MiB buffer is allocated for every read, and only the first length bytes
                // are decoded.
                byte[] buffer = new byte[1024 * 1024 ];
                try
                {
                    
                    int length = SocketWatch.ReceiveFrom(buffer, ref point);//这一行会一直阻塞，直到接收到数据

                    string epcData = System.Text.Encoding.ASCII.GetString(buffer, 0, length);

                    try
                    {
                        
                        // Invoke needs a live window handle, so data that arrives before the
                        // handle exists or after disposal is logged and dropped, and the loop
                        // returns to receiving.
                        if (this.IsDisposed || !this.IsHandleCreated)
                        {
                            NLogHelper log = NLogHelper.Instance();
                            log.Error("TCPConnectDevicesDetailForm.recieveDataFromClient.防止报错:在创建窗口句柄之前，不能在控件上调用 Invoke 或 BeginInvoke At Time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            continue;
                        }
                        // Invoke blocks this worker until addAutoNewTag finishes on the UI thread,
                        // so each chunk is handled before the next read starts.
                        this.Invoke(new Action(() =>
                        {
                            addAutoNewTag(epcData);
                        }));

                    }
                    catch (Exception es)
                    {
                        NLogHelper log = NLogHelper.Instance();
                        log.Error("TCPConnectDevicesDetailForm.recieveDataFromClient:" + es.Message + " At Time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                }
                catch (Exception ee)
                {
                    try
                    {


                        if (SocketWatch != null)
                        {
                            SocketWatch.Close();
                            SocketWatch.Dispose();
                            SocketWatch = null;
                        }
                    }
                    catch (Exception)
                    {
                        NLogHelper log = NLogHelper.Instance();
                        log.Error("TCPConnectDevicesDetailForm.recieveDataFromClient:" + ee.Message + " At Time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    break;
                }
            }
        }

        private void CloseAutoSocketService()
        {

            // The flag is cleared first, so loops whose blocking calls throw after the sockets
            // close do not start another iteration.
            EnableSocketWatch = false;
            
            try
            {
                // Aborts threadUDP if it was created. A failure here is only logged, and the
                // client and listener sockets are still closed.
                if (threadUDP != null)
                {
                    threadUDP.Abort();
                }
            }
            catch (Exception ee)
            {
                NLogHelper log = NLogHelper.Instance();
                log.Error("TCPConnectDevicesDetailForm.closeAutoSocketService.ClientConnectionItems.clear:" + ee.Message + " At Time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            //关线程
            //关socket
            try
            {
                if (ClientConnectionItems != null)
                {
                    // Closing each client socket makes its blocked Receive throw, so its thread
                    // removes the entry and ends; the lock holds those removals back until the
                    // map has been walked and cleared.
                    lock (ClientConnectionItems)
                    {
                        foreach (Socket item in ClientConnectionItems.Values)
                        {
                            item.Close();
                            item.Dispose();
                        }
                        ClientConnectionItems .Clear ();
                    }
                }
            }
            catch (Exception ee)
            {
                NLogHelper log = NLogHelper.Instance();
                log.Error("TCPConnectDevicesDetailForm.closeAutoSocketService.ClientConnectionItems.clear:" + ee.Message + " At Time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            
            try
            {
                if (SocketWatch != null)
                {
                    // Close and Dispose sit in separate try blocks, so a failure in Close still
                    // lets Dispose run and SocketWatch be set to null. Closing the listener makes
                    // the pending Accept in WatchConnecting throw, which ends that thread.
                    SocketWatch.Close();
                }
            }
            catch (Exception ee)
            {
                NLogHelper log = NLogHelper.Instance();
                log.Error("TCPConnectDevicesDetailForm.closeAutoSocketService.SocketWatch.Close:" + ee.Message + " At Time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            try
            {
                if(SocketWatch!=null)
                {
                    SocketWatch.Dispose();
                    SocketWatch = null;
                }
            }
            catch(Exception ee)
            {
                NLogHelper log = NLogHelper.Instance();
                log.Error("TCPConnectDevicesDetailForm.closeAutoSocketService.SocketWatch.Dispose:" + ee.Message + " At Time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }

        /// <summary>
        /// Runs on the background thread started by StartAutoSocketService. It accepts connections
        /// until the flag is cleared or Accept throws.
        /// </summary>
        private void WatchConnecting()
        {
            Socket socketSend = null;
            while (EnableSocketWatch)  //持续不断的监听客户端的连接请求
            {
                //开始监听客户端连接请求，Accept方法会阻断当前的线程
                try
                {
                    // Accept throws once SocketWatch is closed or disposed; the error is logged
                    // and the loop ends.
                    socketSend = SocketWatch.Accept();
                }
                catch (Exception ee)
                {
                    NLogHelper log = NLogHelper.Instance();
                    log.Error("startAutoSocketService.WatchConnecting:" + ee.Message + " At Time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    break;
                }

                string remoteEndPoint = socketSend.RemoteEndPoint.ToString();
                // A client that connects again from the same endpoint replaces the old entry.
                lock (ClientConnectionItems)
                {
                    ClientConnectionItems[remoteEndPoint] = socketSend; //将与客户端连接 的 线程 对象添加到集合中；
                }

                // Each client gets its own background receive thread, and the accepted socket is
                // passed as the thread's object argument.
                Thread thr = new Thread(new ParameterizedThreadStart(recieveDataFromClient));
                thr.IsBackground = true;
                thr.Name = "thread";
                thr.Start(socketSend);

            }
        }

        /// <summary>
        /// Reads one client until the flag is cleared, the peer disconnects or an error occurs.
        /// Each read is decoded as ASCII and sent to addAutoNewTag on the UI thread.
        /// </summary>
        private void recieveDataFromClient(object socket)
        {
            Socket socketSend = socket as Socket;

            // The endpoint string is captured up front because it is the dictionary key needed for
            // removal later, and RemoteEndPoint cannot be read once the socket has been disposed.
            string remoteEndPoint = socketSend.RemoteEndPoint.ToString();
            while (EnableSocketWatch)
            {
                byte[] buffer = new byte[1024 * 1024];
                try
                {
                    // Receive returns 0 when the peer closes the connection; that ends the loop
                    // as an error does, and the socket is closed below.
                    int len = socketSend.Receive(buffer);
                    if (len == 0)
                    {
                        throw new SocketException((int)SocketError.ConnectionReset);
                    }

                    string epcData = System.Text.Encoding.ASCII.GetString(buffer, 0, len);
                    
                    try
                    {
                        if (this.IsDisposed || !this.IsHandleCreated)
                        {
                            NLogHelper log = NLogHelper.Instance();
                            log.Error("TCPConnectDevicesDetailForm.recieveDataFromClient.防止报错:在创建窗口句柄之前，不能在控件上调用 Invoke 或 BeginInvoke At Time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            // Skips only this chunk; the socket stays open and the loop goes back
                            // to Receive.
                            continue;
                        }
                        this.Invoke(new Action(() =>
                        {
                            addAutoNewTag(epcData);
                        }));
                    }
                    catch (Exception ee)
                    {
                        NLogHelper log = NLogHelper.Instance();
                        log.Error("TCPConnectDevicesDetailForm.recieveDataFromClient:" + ee.Message + " At Time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                }
                catch (Exception ee)
                {
                    try
                    {


                        if (socketSend != null)
                        {
                            lock (ClientConnectionItems)
                            {
                                // Remove returns false rather than throwing when
                                // CloseAutoSocketService has already cleared the map.
                                ClientConnectionItems.Remove(remoteEndPoint);
                            }
                            socketSend.Close();
                            socketSend.Dispose();
                            socketSend = null;
                        }
                    }
                    catch(Exception  )
                    {
                        NLogHelper log = NLogHelper.Instance();
                        log.Error("TCPConnectDevicesDetailForm.recieveDataFromClient:" + ee.Message + " At Time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    break;
                }
            }
        }

        #endregion
        #region 是否打开格式显示
        /// <summary>
        /// The five format-display controls are enabled or disabled together, following checkBox2.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox2.Checked == true)
            {
                comboBox1.Enabled = true;
                comboBox2.Enabled = true;
                checkBox3.Enabled = true;
                checkBox4.Enabled = true;
                textBox2.Enabled = true;
            }
            else
            {
                comboBox1.Enabled = false;
                comboBox2.Enabled = false;
                checkBox3.Enabled = false;
                checkBox4.Enabled = false;
                textBox2.Enabled = false;
            }
        }
        #endregion

        #region  振动间隔
        private void textBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only characters that char.IsNumber accepts, plus backspace (code 8), reach the text
            // box; setting Handled drops every other key.
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Clamps the value to 255. Typing "300" sets the text to "255", which raises this event
        /// again; 255 then parses without change. Emptying the box makes int.Parse throw, so the
        /// 0-255 warning appears.
        /// </summary>
        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (int.Parse(textBox2.Text) > 255)
                {
                    this.textBox2.Text = "255";
                }

            }
            catch
            {
                showMessageBox("输入0-255数字", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, never during finalization.
            // base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
