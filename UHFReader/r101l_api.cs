using System;
using System.Runtime.InteropServices;

namespace UHFReader
{
    /// <summary>
    /// Static facade over the two native drivers. Every method checks the process bitness and
    /// forwards its arguments unchanged to the matching 32-bit or 64-bit entry point, then returns
    /// the driver's result as is. No method validates arguments or throws on a failure code, so
    /// callers must check each returned int themselves.
    /// </summary>
    public class r101l_api
    {
        #region open and close
        /// <summary>
        /// 串口打开
        /// </summary>
        /// <param name="szPort">串口号COM1、COM2...</param>
        /// <param name="nBaudRate">默认波特率</param>
        /// <param name="canId">canId列表</param>
        /// <param name="canNum">canId数量</param>
        /// <returns>智能文件描述符</returns>
        public static int openComPort(string szPort, int nBaudRate, int[] canId, int canNum)
        {
            // The initial -1 is always overwritten by one of the two branches. Callers only ever
            // see the driver's own descriptor or error value, never this default.
            int result = -1;
            if (Is64Bit())
            {
                // canNum tells the driver how many entries to read from canId, so it must not
                // exceed canId.Length.
                result = UHFReader_VC_64.openComPort(szPort, nBaudRate, canId, canNum);
            }
            else
            {
                result = UHFReader_VC_32.openComPort(szPort, nBaudRate, canId, canNum);
            }
            return result;
        }

        /// <summary>
        /// open port后自动寻卡，这里再关闭;(底层没提供这个函数，R10L里面打开串口时，没有自动寻卡)
        /// </summary>
        public static void StopAutoModeAfterOpenComPort()
        {
            // Sends auto mode off using descriptor 0 and device address 0, not a descriptor
            // returned by an open call. The return code is discarded, so the caller cannot tell
            // whether the reader left auto mode.
            turnOnAutoMode(0, false, 0);
        }

        /// <summary>
        /// 串口关闭
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        public static void closeComPort(int fd)
        {
            if (Is64Bit())
            {
                UHFReader_VC_64.closeComPort(fd);
            }
            else
            {
                UHFReader_VC_32.closeComPort(fd);
            }
            
        }
        /// <summary>
        /// 为C#提供的回调配置函数，不可调用
        /// </summary>
        /// <param name="mode">mode=0:UHFReader_R2000_RFID_SDK; mode=1:UHFReader_R2000_RFID_SDK_USES_DRIVERS</param>
        /// <param name="pfnCallback">pfnCallback：callback func pointer</param>
        public static void sdk_init(int mode, CallbackDelegate pfnCallback)
        {
            if (Is64Bit())
            {
                UHFReader_VC_64.sdk_init(mode, pfnCallback);
            }
            else
            {
                UHFReader_VC_32.sdk_init(mode, pfnCallback);
            }
               
            // Runs after the native sdk_init has registered the callback. The resolved addresses
            // are thrown away; only the side effect of the lookup matters. The call blocks while
            // the host name resolves and can throw SocketException, which this method does not
            // catch.
            System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName());
            // 调用任何网络属性都可以，就是为了初始化C#里面的准备。
        }
        /// <summary>
        /// 判读 .NET 是 64 位还是 32 位
        /// </summary>
        /// <returns>判读</returns>
        public static bool Is64Bit()
        {
            bool result = false;
            // IntPtr.Size reflects the running process, not the operating system. An AnyCPU build
            // on a 64-bit Windows runs as 64-bit and takes the UHFReader_VC_64 path, so both DLLs
            // must be deployed next to the executable unless the platform target is fixed.
            if (IntPtr.Size == 8)
            {
                result = true; //  "是 64 位程序 "
            }
            else
            {
                result = false; //  "是  32 位程序 "
            }
            return result;
        }
        // 声明委托类型，模拟C语言的函数指针  
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void CallbackDelegate(int fd, int canId, byte cmd, int err_code,int len, IntPtr data_IntPtr);

        /// <summary>
        /// 打开网口
        /// </summary>
        /// <param name="nTargetAddress">设备IP地址</param>
        /// <param name="nTargetPort">设备端口号</param>
        /// <param name="canId">canId列表</param>
        /// <param name="canNum">canId数量</param>
        /// <returns>智能文件描述符</returns>
        public static int openNetPort(string nTargetAddress, int nTargetPort, int[] canId, int canNum)
        {
            int result = -1;
            if (Is64Bit())
            {
                result = UHFReader_VC_64.openNetPort(nTargetAddress, nTargetPort, canId, canNum);
            }
            else
            {
                result = UHFReader_VC_32.openNetPort(nTargetAddress, nTargetPort, canId, canNum);
            }
            // Every call blocks the calling thread for 300 ms after the native open returns,
            // including when the open failed. Avoid calling this on a UI thread if that pause
            // matters.
            System.Threading.Thread.Sleep(300);
            return result;
        }

        /// <summary>
        /// 关闭网口
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        public static void closeNetPort(int fd)
        {
            if (Is64Bit())
            {
                UHFReader_VC_64.closeNetPort(fd);
            }
            else
            {
                UHFReader_VC_32.closeNetPort(fd);
            }
            // Also pauses 300 ms after closing. Closing and reopening a link therefore costs at
            // least 600 ms of sleep on the calling thread.
            System.Threading.Thread.Sleep(300);
        }
        #endregion

        #region 基本设置

        /// <summary>
        /// 获取模块版本号   例如20 16 62 12, 表示版本为V2.16.62.12
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它失败</returns>
        public static int getReaderVersion(int fd, int address)
        {
            // The version is reported by the driver rather than returned here. This int is only
            // the status of the request.
            int result = -1;
            if (Is64Bit())
            {
                result = UHFReader_VC_64.getReaderVersion(fd, address);
            }
            else
            {
                result = UHFReader_VC_32.getReaderVersion(fd, address);
            }
            return result;
        }

        /// <summary>
        /// 修改设备CAN ID
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="canID">CAN ID</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它失败</returns>
        public static int setCanId(int fd, int canID, int address)
        {
            int result =-1;
            if (Is64Bit())
            {
                result = UHFReader_VC_64.setCanId(fd, canID, address);
            }
            else
            {
                result = UHFReader_VC_32.setCanId(fd, canID, address);
            }
            return result;
        }

        /// <summary>
        /// 修改设备CAN波特率  
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="baudRate">CAN波特率  00:20Kbps; 01:125Kbps(推荐); 02:250Kbps; 03:500Kbps</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它失败</returns>
        public static int setCanBaudRate(int fd, int baudRate, int address)
        {
            int result = -1;
            if (Is64Bit())
            {
                result = UHFReader_VC_64.setCanBaudRate(fd, baudRate, address);
            }
            else
            {
                result = UHFReader_VC_32.setCanBaudRate(fd, baudRate, address);
            }
            return result;
        }

        /// <summary>
        /// 获取设备CAN ID
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它失败</returns>
        public static int getCanId(int fd, int address)
        {
            int result = -1;
            if (Is64Bit())
            {
                result = UHFReader_VC_64.getCanId(fd, address);
            }
            else
            {
                result = UHFReader_VC_32.getCanId(fd, address);
            }
            return result;
        }

        /// <summary>
        /// 获取设备CAN波特率
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它失败</returns>
        public static int getCanBaudRate(int fd, int address)
        {
            int result = -1;
            if (Is64Bit())
            {
                result = UHFReader_VC_64.getCanBaudRate(fd, address);
            }
            else
            {
                result = UHFReader_VC_32.getCanBaudRate(fd, address);
            }
            return result;
        }

        /// <summary>
        /// 设置设备地址
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="new_address">新地址，可设置范围为 0-254</param>
        /// <param name="address">设备原来的地址</param>
        /// <returns>0成功 其它失败</returns>
        public static int setAddress(int fd, int new_address, int address)
        {
            // After success the device answers only on new_address, so later calls must pass the
            // new value as address.
            int result = -1;
            if (Is64Bit())
            {
                result = UHFReader_VC_64.setAddress(fd, new_address, address);
            }
            else
            {
                result = UHFReader_VC_32.setAddress(fd, new_address, address);
            }
            return result;
        }

        /// <summary>
        /// 设置设备通信串口的波特率
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="nBaudRate">波特率  0-19200,  1-38400, 2-57600, 5-115200</param>
        /// <param name="address">设备地址 </param>
        /// <returns>0成功 其它失败</returns>
        public static int setBaudRate(int fd, int nBaudRate, int address)
        {
            // Only codes 0, 1, 2 and 5 are listed. Once the device switches rate, the open link's
            // rate must match it for further commands to get through.
            int result = -1;
            if (Is64Bit())
            {
                result = UHFReader_VC_64.setBaudRate(fd, nBaudRate, address);
            }
            else
            {
                result = UHFReader_VC_32.setBaudRate(fd, nBaudRate, address);
            }
            return result;
        }

        /// <summary>
        /// 设置设备功率
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="power">功率  5-27 dbm</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它失败</returns>
        public static int setPower(int fd,  int power, int address)
        {
            int result = -1;
            if (Is64Bit())
            {
                result = UHFReader_VC_64.setPower(fd, power, address);
            }
            else
            {
                result = UHFReader_VC_32.setPower(fd, power, address);
            }
            return result;
        }

        /// <summary>
        /// 设置设备频率码表
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="region">码表序号 1:FCC 840-845MHz, 2:CHN 920-925MHz, 3:DBJ 840-845MHz</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它失败</returns>
        public static int setRegion(int fd, int region, int address)
        {
            int result = -1;
            if (Is64Bit())
            {
                result = UHFReader_VC_64.setRegion(fd, region, address);
            }
            else
            {
                result = UHFReader_VC_32.setRegion(fd, region, address);
            }
            return result;
        }

        /// <summary>
        /// 设置设备工作模式
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="workmode">0-命令控制模式,1-自动持续循环寻卡模式,2-按指定间隔寻卡</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它失败</returns>
        public static int setWorkMode(int fd, int workmode, int address)
        {
            int result = -1;
            if (Is64Bit())
            {
                result = UHFReader_VC_64.setWorkMode(fd, workmode, address);
            }
            else
            {
                result = UHFReader_VC_32.setWorkMode(fd, workmode, address);
            }
            return result;
        }

        /// <summary>
        /// 获取读卡器当前基本工作参数
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="address">设备地址</param>
        /// <returns></returns>
        public static int getBasicParam(int fd, int address)
        {
            int result = -1;
            if (Is64Bit())
            {
                result = UHFReader_VC_64.getBasicParam(fd, address);
            }
            else
            {
                result = UHFReader_VC_32.getBasicParam(fd, address);
            }
            return result;
        }

        /// <summary>
        ///  配置读卡器基本工作参数
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="pParam">参数列表</param>
        /// <param name="address">设备地址</param>
        /// <returns></returns>
        public static int setBasicParam(int fd, ref tagReaderBasicParam pParam, int address)
        {
            // pParam is passed by reference, so whatever the driver writes into it is visible to
            // the caller afterwards.
            int result = -1;
            if (Is64Bit())
            {
                result = UHFReader_VC_64.setBasicParam(fd, ref pParam, address);
            }
            else
            {
                result = UHFReader_VC_32.setBasicParam(fd, ref pParam, address);
            }
            return result;
        }

        /// <summary>
        /// 获取读卡器当前自动寻卡参数
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="address">设备地址</param>
        /// <returns></returns>
        public static int getAutoParam(int fd, int address)
        {
            int result = -1;
            if (Is64Bit())
            {
                result = UHFReader_VC_64.getAutoParam(fd, address);
            }
            else
            {
                result = UHFReader_VC_32.getAutoParam(fd, address);
            }
            return result;
        }

        /// <summary>
        /// 设置默认参数
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="address">设备地址</param>
        /// <returns></returns>
        public static int setDefault(int fd, int address)
        {
            int result = -1;
            if (Is64Bit())
            {
                result = UHFReader_VC_64.setDefault(fd, address);
            }
            else
            {
                result = UHFReader_VC_32.setDefault(fd, address);
            }
            return result;
        }

        /// <summary>
        ///  配置读卡器自动寻卡参数
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="pParam">参数列表</param>
        /// <param name="address">设备地址</param>
        /// <returns></returns>
        public static int setAutoParam(int fd, ref tagReaderAutoParam pParam, int address)
        {
            int result = -1;
            if (Is64Bit())
            {
                result = UHFReader_VC_64.setAutoParam(fd, ref pParam, address);
            }
            else
            {
                result = UHFReader_VC_32.setAutoParam(fd, ref pParam, address);
            }
            return result;
        }

        /// <summary>
        /// 设置调频点
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="Frequency">频率设定：例如850MHz的设置如下：Frequency=（850MHz-840MHz）*4，即Frequency = 40</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它失败</returns>
        public static int setFrequency(int fd, int Frequency, int address)
        {
            int result = -1;
            if (Is64Bit())
            {
                result = UHFReader_VC_64.setFrequency(fd, Frequency, address);
            }
            else
            {
                result = UHFReader_VC_32.setFrequency(fd, Frequency, address);
            }
            return result;
        }

        /// <summary>
        /// 开关自动读卡模式
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="onOroff">true--打开autoMode, false--关闭autoMode</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它为失败，返回失败代码</returns>
        public static int turnOnAutoMode(int fd, bool onOroff, int address)
        {
            int result = -1;
            if (Is64Bit())
            {
                result = UHFReader_VC_64.turnOnAutoMode(fd, onOroff, address);
            }
            else
            {
                result = UHFReader_VC_32.turnOnAutoMode(fd, onOroff, address);
            }
            return result;
        }
        #endregion

        #region 标签操作
        /// <summary>
        /// 获取单次盘存参数
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它失败</returns>
        public static int getInvParam(int fd, int address)
        {
            int result = -1;
            if (Is64Bit())
            {
                result = UHFReader_VC_64.getInvParam(fd, address);
            }
            else
            {
                result = UHFReader_VC_32.getInvParam(fd, address);
            }
            return result;
        }

        /// <summary>
        /// 修改盘存参数
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="pParam">盘存参数</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它失败</returns>
        public static int setInvParam(int fd, ref InvParam pParam, int address)
        {
            int result = -1;
            if (Is64Bit())
            {
                result = UHFReader_VC_64.setInvParam(fd, ref pParam, address);
            }
            else
            {
                result = UHFReader_VC_32.setInvParam(fd, ref pParam, address);
            }
            return result;
        }
        /// <summary>
        /// 获取IO
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="gpioinfo">参数结构体地址</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它失败</returns>
        public static int getGpio(int fd, ref gpioinfo_s gpioinfo, int address)
        {
            // The driver fills gpioinfo in place, so read the result from the variable passed in.
            int result = -1;
            if (Is64Bit())
            {
                result = UHFReader_VC_64.getGpio(fd, ref gpioinfo, address);
            }
            else
            {
                result = UHFReader_VC_32.getGpio(fd, ref gpioinfo, address);
            }
            return result;
        }
        /// <summary>
        /// 主要用于H系列设备控制口的控制,M系列暂不支持
        /// none D5 D7 TX RX CTS,RTS
        /// 0x01 0x02 0x03 0x04 0x05 0x06
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="gpioinfo">参数结构体地址</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它失败</returns>
        public static int setGpio(int fd, ref gpioinfo_s gpioinfo, int address)
        {
            int result = -1;
            if (Is64Bit())
            {
                result = UHFReader_VC_64.setGpio(fd, ref gpioinfo, address);
            }
            else
            {
                result = UHFReader_VC_32.setGpio(fd, ref gpioinfo, address);
            }
            return result;
        }

        /// <summary>
        /// 单次盘存
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它失败</returns>
        public static int inventoryOnce(int fd, int address)
        {
            int result = -1;
            if (Is64Bit())
            {
                result = UHFReader_VC_64.inventoryOnce(fd, address);
            }
            else
            {
                result = UHFReader_VC_32.inventoryOnce(fd, address);
            }
            return result;
        }

        /// <summary>
        /// 持续盘存
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它失败</returns>
        public static int inventoryStart(int fd, int address)
        {
            int result = -1;
            if (Is64Bit())
            {
                result = UHFReader_VC_64.inventoryStart(fd, address);
            }
            else
            {
                result = UHFReader_VC_32.inventoryStart(fd, address);
            }
           
            return result;
        }

        /// <summary>
        /// 强制停止持续盘存(会回复无标签)
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它为失败</returns>
        public static int inventoryStop(int fd, int address)
        {
            int result = -1;
            if (Is64Bit())
            {
                result = UHFReader_VC_64.inventoryStop(fd, address);
            }
            else
            {
                result = UHFReader_VC_32.inventoryStop(fd, address);
            }
            return result;
        }

        /// <summary>
        /// 标签数据读取
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="epcLen">目标EPC长度</param>
        /// <param name="epc">目标EPC, 如果目标EPC长度为0, 则epc可为0</param>
        /// <param name="password">读写密码, 如果不需要读写密码, password可为0</param>
        /// <param name="bank">要读取的标签存储区： 
        /// 0-保留区, 1-EPC, 2-TID, 3-USER</param>
        /// <param name="offset">要读取的标签存储区的偏移量</param>
        /// <param name="len">要读取的标签存储区的长度 </param>
        /// <param name="address">设备地址</param>
        /// <returns></returns>
        public static int readTagData(int fd, int epcLen, byte[] epc, byte[] password, int bank, int offset, int len, int address)
        {
            // When epcLen is 0, epc may be null and the command targets no particular EPC.
            // Otherwise epc must hold at least epcLen bytes.
            int result = -1;
            if (Is64Bit())
            {
                result = UHFReader_VC_64.readTagData(fd, epcLen, epc, password, bank, offset, len, address);
            }
            else
            {
                result = UHFReader_VC_32.readTagData(fd, epcLen, epc, password, bank, offset, len, address);
            }
            return result;
        }

        /// <summary>
        ///  标签数据写入
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="epcLen">目标EPC长度</param>
        /// <param name="epc">目标EPC, 如果目标EPC长度为0, 则epc可为0</param>
        /// <param name="password">读写密码, 如果不需要读写密码, password可为0</param>
        /// <param name="bank">要读取的标签存储区： 0-保留区, 1-EPC, 2-TID, 3-USER</param>
        /// <param name="offset">要读取的标签存储区的偏移量</param>
        /// <param name="len">要读取的标签存储区的长度</param>
        /// <param name="data">要写入的数据地址, 例如写入的data值为0x11,  则在VC中data[0]=0x11; 在PB中为data[1]=0x11</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它为失败</returns>
        public static int writeTagData(int fd, int epcLen, byte[] epc, byte[] password, int bank, int offset, int len, byte[] data, int address)
        {
            int result = -1;
            if (Is64Bit())
            {
                result = UHFReader_VC_64.writeTagData(fd, epcLen, epc, password, bank, offset, len, data, address);
            }
            else
            {
                result = UHFReader_VC_32.writeTagData(fd, epcLen, epc, password, bank, offset, len, data, address);
            }

            return result;
        }

        /// <summary>
        /// 选定标签盘存(持续盘存)
        /// 适用于多天线版本盘存，即设备上配置多天线，此命令盘存即无需再发送选定天线的命令。此命令只适用于多天线版本读卡器
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="epcLen">目标EPC长度</param>
        /// <param name="epc">目标EPC, 如果目标EPC长度为0, 则epc可为0</param>
        /// <param name="offset">指定进行匹配的标签 EPC 数据区内的位偏移</param>
        /// <param name="len">匹配数据位的长度</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它为失败</returns>
        public static int inventorySelectStart(int fd, int epcLen, byte[] epc, int offset, int len, int address)
        {
            // offset and len are measured in bits within the EPC data, not in bytes. For example,
            // matching the first two bytes of the EPC uses offset 0 and len 16.
            int result = -1;
            if (Is64Bit())
            {
                result = UHFReader_VC_64.inventorySelectStart(fd, epcLen, epc, offset, len, address);
            }
            else
            {
                result = UHFReader_VC_32.inventorySelectStart(fd, epcLen, epc, offset, len, address);
            }

            return result;
        }

        /// <summary>
        /// 标签数据锁定
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="epcLen">目标EPC长度</param>
        /// <param name="epc">目标EPC, 如果目标EPC长度为0, 则epc可为0</param>
        /// <param name="password">标签密码</param>
        /// <param name="flag">高位表示目标bank（从高到低依次为user kill access epc tid）,
        /// 每个bank占2位，00：目标bank开放，01：目标bank锁定，10：目标bank永久开放，11：目标bank永久锁定 </param>
        /// <param name="address">设备地址</param>
        /// <returns></returns>
        public static int lockTag(int fd, int epcLen, byte[] epc, byte[] password, int flag, int address)
        {
            // Bank codes 10 and 11 in flag are permanent settings on the tag.
            int result = -1;
            if (Is64Bit())
            {
                result = UHFReader_VC_64.lockTag(fd, epcLen, epc, password, flag, address);
            }
            else
            {
                result = UHFReader_VC_32.lockTag(fd, epcLen, epc, password, flag, address);
            }
            return result;
        }

        /// <summary>
        /// 销毁标签数据
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="epcLen">目标EPC长度</param>
        /// <param name="epc">目标EPC, 如果目标EPC长度为0, 则epc可为0</param>
        /// <param name="password">标签密码</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它失败</returns>
        public static int killTag(int fd, int epcLen, byte[] epc, byte[] password, int address)
        {
            // A killed tag no longer responds to the reader afterwards.
            int result = -1;
            if (Is64Bit())
            {
                result = UHFReader_VC_64.killTag(fd, epcLen, epc, password, address);
            }
            else
            {
                result = UHFReader_VC_32.killTag(fd, epcLen, epc, password, address);
            }
            return result;
        }

        /// <summary>
        /// /标签数据清除（该命令不支持使用全0的EPC匹配标签）
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="epcLen">目标EPC长度</param>
        /// <param name="epc">目标EPC, 如果目标EPC长度为0, 则epc可为0</param>
        /// <param name="password">读写密码, 如果不需要读写密码, password可为0</param>
        /// <param name="bank">要读取的标签存储区： 0-保留区, 1-EPC, 2-TID, 3-USER</param>
        /// <param name="offset">要读取的标签存储区的偏移量</param>
        /// <param name="len">要读取的标签存储区的长度</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它失败</returns>
        public static int blockEraseTagData(int fd, int epcLen, byte[] epc, byte[] password, int bank, int offset, int len, int address)
        {
            // An EPC made entirely of zero bytes cannot be used for matching with this command.
            int result = -1;
            if (Is64Bit())
            {
                result = UHFReader_VC_64.blockEraseTagData(fd, epcLen, epc, password, bank, offset, len, address);
            }
            else
            {
                result = UHFReader_VC_32.blockEraseTagData(fd, epcLen, epc, password, bank, offset, len, address);
            }
            
            return result;
        }

        /// <summary>
        /// 标签数据块写入（主要用于写EPC区域）
        /// 注:块写入的数据长度要求不能太长，否则会因为数据太长而导致写不成功。
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="epcLen">目标EPC长度</param>
        /// <param name="epc">目标EPC, 如果目标EPC长度为0, 则epc可为0</param>
        /// <param name="password">读写密码, 如果不需要读写密码, password可为0</param>
        /// <param name="bank">要读取的标签存储区： 0-保留区, 1-EPC, 2-TID, 3-USER</param>
        /// <param name="offset">要读取的标签存储区的偏移量</param>
        /// <param name="len">要读取的标签存储区的长度</param>
        /// <param name="data">要写入的数据, 如写入0x1111, 则data[0]=0x11, data[1]=0x11</param>
        /// <param name="address">设备地址</param>
        /// <returns></returns>
        public static int blockWriteTagData(int fd, int epcLen, byte[] epc, byte[] password, int bank, int offset, int len, byte[] data, int address)
        {
            // Keep data short; a long block write fails on the device rather than being split
            // here.
            int result = -1;
            if (Is64Bit())
            {
                result = UHFReader_VC_64.blockWriteTagData(fd, epcLen, epc, password, bank, offset, len, data, address);
            }
            else
            {
                result = UHFReader_VC_32.blockWriteTagData(fd, epcLen, epc, password, bank, offset, len, data, address);
            }

            return result;
        }
        #endregion
    }
}
