using System.Runtime.InteropServices;

namespace UHFReader
{
    /// <summary>
    /// Declares the entry points of the 32-bit native driver, each resolved by name from
    /// UHFReader_VC_32.dll with the Cdecl convention. The runtime loads that DLL on the first call
    /// to any of these methods, not when the class is referenced. A 64-bit process cannot load a
    /// 32-bit DLL and gets BadImageFormatException, so these methods should only be reached through
    /// r101l_api, which checks Is64Bit before every call.
    /// </summary>
    class UHFReader_VC_32
    {
        #region  基本设置
        /// <summary>
        /// 串口打开
        /// </summary>
        /// <param name="szPort">串口号COM1、COM2...</param>
        /// <param name="nBaudRate">默认波特率</param>
        /// <param name="canId">canId列表</param>
        /// <param name="canNum">canId数量</param>
        /// <returns>智能文件描述符</returns>
        [DllImport("UHFReader_VC_32.dll", EntryPoint = "openComPort", CallingConvention = CallingConvention.Cdecl)]
        public static extern int openComPort(string szPort, int nBaudRate, int[] canId, int canNum);

        /// <summary>
        /// 串口关闭
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        [DllImport("UHFReader_VC_32.dll", EntryPoint = "closeComPort", CallingConvention = CallingConvention.Cdecl)]
        public static extern void closeComPort(int fd);

        
        /// <summary>
        /// 为C#提供的回调配置函数，不可调用
        /// </summary>
        /// <param name="mode">mode=0:UHFReader_R2000_RFID_SDK; mode=1:UHFReader_R2000_RFID_SDK_USES_DRIVERS</param>
        /// <param name="pfnCallback">pfnCallback：callback func pointer</param>
        [DllImport("UHFReader_VC_32.dll", EntryPoint = "sdk_init", CallingConvention = CallingConvention.Cdecl)]
        public static extern void sdk_init(int mode, r101l_api.CallbackDelegate pfnCallback);
        /// <summary>
        /// 打开网口
        /// </summary>
        /// <param name="nTargetAddress">设备IP地址</param>
        /// <param name="nTargetPort">设备端口号</param>
        /// <param name="canId">canId列表</param>
        /// <param name="canNum">canId数量</param>
        /// <returns>智能文件描述符</returns>
        [DllImport("UHFReader_VC_32.dll", EntryPoint = "openNetPort", CallingConvention = CallingConvention.Cdecl)]
        public static extern int openNetPort(string nTargetAddress, int nTargetPort, int[] canId, int canNum);

        /// <summary>
        /// 关闭网口
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        [DllImport("UHFReader_VC_32.dll", EntryPoint = "closeNetPort", CallingConvention = CallingConvention.Cdecl)]
        public static extern void closeNetPort(int fd);

        /// <summary>
        /// 获取模块版本号   例如20 16 62 12, 表示版本为V2.16.62.12
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它失败</returns>
        [DllImport("UHFReader_VC_32.dll", EntryPoint = "getReaderVersion", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getReaderVersion(int fd, int address);

        /// <summary>
        /// 修改设备CAN ID
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="canID">CAN ID</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它失败</returns>
        [DllImport("UHFReader_VC_32.dll", EntryPoint = "setCanId", CallingConvention = CallingConvention.Cdecl)]
        public static extern int setCanId(int fd, int canID, int address);

        /// <summary>
        /// 修改设备CAN波特率  
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="baudRate">CAN波特率  00:20Kbps; 01:125Kbps(推荐); 02:250Kbps; 03:500Kbps</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它失败</returns>
        [DllImport("UHFReader_VC_32.dll", EntryPoint = "setCanBaudRate", CallingConvention = CallingConvention.Cdecl)]
        public static extern int setCanBaudRate(int fd, int baudRate, int address);
        /// <summary>
        /// 获取设备CAN ID
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它失败</returns>
        [DllImport("UHFReader_VC_32.dll", EntryPoint = "getCanId", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getCanId(int fd, int address);

        /// <summary>
        /// 获取设备CAN波特率
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它失败</returns>
        [DllImport("UHFReader_VC_32.dll", EntryPoint = "getCanBaudRate", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getCanBaudRate(int fd, int address);

        /// <summary>
        /// 设置设备地址
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="new_address">新地址，可设置范围为 0-254</param>
        /// <param name="address">设备原来的地址</param>
        /// <returns>0成功 其它失败</returns>
        [DllImport("UHFReader_VC_32.dll", EntryPoint = "setAddress", CallingConvention = CallingConvention.Cdecl)]
        public static extern int setAddress(int fd, int new_address, int address);

        /// <summary>
        /// 设置设备通信串口的波特率
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="nBaudRate">波特率  0-19200,  1-38400, 2-57600, 5-115200</param>
        /// <param name="address">设备地址 </param>
        /// <returns>0成功 其它失败</returns>
        [DllImport("UHFReader_VC_32.dll", EntryPoint = "setBaudRate", CallingConvention = CallingConvention.Cdecl)]
        public static extern int setBaudRate(int fd, int nBaudRate, int address);

        /// <summary>
        /// 设置设备功率
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="power">功率  5-27 dbm</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它失败</returns>
        [DllImport("UHFReader_VC_32.dll", EntryPoint = "setPower", CallingConvention = CallingConvention.Cdecl)]
        public static extern int setPower(int fd,  int power, int address);

        /// <summary>
        /// 设置设备频率码表
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="region">码表序号 1:FCC 840-845MHz, 2:CHN 920-925MHz, 3:DBJ 840-845MHz</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它失败</returns>
        [DllImport("UHFReader_VC_32.dll", EntryPoint = "setRegion", CallingConvention = CallingConvention.Cdecl)]
        public static extern int setRegion(int fd, int region, int address);

        /// <summary>
        /// 设置设备工作模式
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="workmode">0-命令控制模式,1-自动持续循环寻卡模式,2-按指定间隔寻卡</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它失败</returns>
        [DllImport("UHFReader_VC_32.dll", EntryPoint = "setWorkMode", CallingConvention = CallingConvention.Cdecl)]
        public static extern int setWorkMode(int fd, int workmode, int address);

        /// <summary>
        /// 获取读卡器当前基本工作参数
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="address">设备地址</param>
        /// <returns></returns>
        [DllImport("UHFReader_VC_32.dll", EntryPoint = "getBasicParam", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getBasicParam(int fd, int address);

        /// <summary>
        ///  配置读卡器基本工作参数
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="pParam">参数列表</param>
        /// <param name="address">设备地址</param>
        /// <returns></returns>
        [DllImport("UHFReader_VC_32.dll", EntryPoint = "setBasicParam", CallingConvention = CallingConvention.Cdecl)]
        public static extern int setBasicParam(int fd, ref tagReaderBasicParam pParam, int address);

        /// <summary>
        /// 获取读卡器当前自动寻卡参数
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="address">设备地址</param>
        /// <returns></returns>
        [DllImport("UHFReader_VC_32.dll", EntryPoint = "getAutoParam", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getAutoParam(int fd, int address);

        /// <summary>
        /// 设置默认参数
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="address">设备地址</param>
        /// <returns></returns>
        [DllImport("UHFReader_VC_32.dll", EntryPoint = "setDefault", CallingConvention = CallingConvention.Cdecl)]
        public static extern int setDefault(int fd, int address);

        /// <summary>
        ///  配置读卡器自动寻卡参数
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="pParam">参数列表</param>
        /// <param name="address">设备地址</param>
        /// <returns></returns>
        [DllImport("UHFReader_VC_32.dll", EntryPoint = "setAutoParam", CallingConvention = CallingConvention.Cdecl)]
        public static extern int setAutoParam(int fd, ref tagReaderAutoParam pParam, int address);

        /// <summary>
        /// 设置调频点
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="Frequency">频率设定：例如850MHz的设置如下：Frequency=（850MHz-840MHz）*4，即Frequency = 40</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它失败</returns>
        [DllImport("UHFReader_VC_32.dll", EntryPoint = "setFrequency", CallingConvention = CallingConvention.Cdecl)]
        public static extern int setFrequency(int fd, int Frequency, int address);

        /// <summary>
        /// 开关自动读卡模式
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="onOroff">true--打开autoMode, false--关闭autoMode</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它为失败，返回失败代码</returns>
        [DllImport("UHFReader_VC_32.dll", EntryPoint = "turnOnAutoMode", CallingConvention = CallingConvention.Cdecl)]
        public static extern int turnOnAutoMode(int fd, bool onOroff, int address);
        #endregion
        #region 标签操作

        /// <summary>
        /// 获取单次盘存参数
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它失败</returns>
        [DllImport("UHFReader_VC_32.dll", EntryPoint = "getInvParam", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getInvParam(int fd, int address);

        /// <summary>
        /// 修改盘存参数
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="pParam">盘存参数</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它失败</returns>
        [DllImport("UHFReader_VC_32.dll", EntryPoint = "setInvParam", CallingConvention = CallingConvention.Cdecl)]
        public static extern int setInvParam(int fd, ref InvParam pParam, int address);
        /// <summary>
        /// 获取IO
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="gpioinfo">参数结构体地址</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它失败</returns>
        [DllImport("UHFReader_VC_32.dll", EntryPoint = "getGpio", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getGpio(int fd, ref gpioinfo_s gpioinfo, int address);
        /// <summary>
        /// 主要用于H系列设备控制口的控制,M系列暂不支持
        /// none D5 D7 TX RX CTS,RTS
        /// 0x01 0x02 0x03 0x04 0x05 0x06
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="gpioinfo">参数结构体地址</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它失败</returns>
        [DllImport("UHFReader_VC_32.dll", EntryPoint = "setGpio", CallingConvention = CallingConvention.Cdecl)]
        public static extern int setGpio(int fd, ref gpioinfo_s gpioinfo, int address);

        /// <summary>
        /// 单次盘存
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它失败</returns>
        [DllImport("UHFReader_VC_32.dll", EntryPoint = "inventoryOnce", CallingConvention = CallingConvention.Cdecl)]
        public static extern int inventoryOnce(int fd, int address);

        /// <summary>
        /// 持续盘存
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它失败</returns>
        [DllImport("UHFReader_VC_32.dll", EntryPoint = "inventoryStart", CallingConvention = CallingConvention.Cdecl)]
        public static extern int inventoryStart(int fd, int address);

        /// <summary>
        /// 强制停止持续盘存(会回复无标签)
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它为失败</returns>
        [DllImport("UHFReader_VC_32.dll", EntryPoint = "inventoryStop", CallingConvention = CallingConvention.Cdecl)]
        public static extern int inventoryStop(int fd, int address);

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
        [DllImport("UHFReader_VC_32.dll", EntryPoint = "readTagData", CallingConvention = CallingConvention.Cdecl)]
        public static extern int readTagData(int fd, int epcLen, byte[] epc, byte[] password, int bank, int offset, int len, int address);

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
        [DllImport("UHFReader_VC_32.dll", EntryPoint = "writeTagData", CallingConvention = CallingConvention.Cdecl)]
        public static extern int writeTagData(int fd, int epcLen, byte[] epc, byte[] password, int bank, int offset, int len, byte[] data, int address);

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
        [DllImport("UHFReader_VC_32.dll", EntryPoint = "inventorySelectStart", CallingConvention = CallingConvention.Cdecl)]
        public static extern int inventorySelectStart(int fd, int epcLen, byte[] epc, int offset, int len, int address);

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
        [DllImport("UHFReader_VC_32.dll", EntryPoint = "lockTag", CallingConvention = CallingConvention.Cdecl)]
        public static extern int lockTag(int fd, int epcLen, byte[] epc, byte[] password, int flag, int address);

        /// <summary>
        /// 销毁标签数据
        /// </summary>
        /// <param name="fd">智能文件描述符</param>
        /// <param name="epcLen">目标EPC长度</param>
        /// <param name="epc">目标EPC, 如果目标EPC长度为0, 则epc可为0</param>
        /// <param name="password">标签密码</param>
        /// <param name="address">设备地址</param>
        /// <returns>0成功 其它失败</returns>
        [DllImport("UHFReader_VC_32.dll", EntryPoint = "killTag", CallingConvention = CallingConvention.Cdecl)]
        public static extern int killTag(int fd, int epcLen, byte[] epc, byte[] password, int address);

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
        [DllImport("UHFReader_VC_32.dll", EntryPoint = "blockEraseTagData", CallingConvention = CallingConvention.Cdecl)]
        public static extern int blockEraseTagData(int fd, int epcLen, byte[] epc, byte[] password, int bank, int offset, int len, int address);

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
        [DllImport("UHFReader_VC_32.dll", EntryPoint = "blockWriteTagData", CallingConvention = CallingConvention.Cdecl)]
        public static extern int blockWriteTagData(int fd, int epcLen, byte[] epc, byte[] password, int bank, int offset, int len, byte[] data, int address);
        #endregion
    }
}
