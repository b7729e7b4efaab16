/*
 * Declares the structures that cross into the native reader driver. Each one has sequential
 * layout, so its fields sit in declaration order, which is how the driver reads them. Fixed arrays
 * are marshaled inline through ByValArray, so every structure has a constant size.
 */
using System.Runtime.InteropServices;

namespace UHFReader
{
    /// <summary>
    /// 版本号：硬件版本、固件版本、读写器类型
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct version_s
    {
        /// <summary>
        /// Marshaled as four bytes stored inside the structure, not as a pointer, so version_s
        /// takes 4 + 4 + 1 = 9 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] hardVer;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] firmVer;
        public byte readerType;
    }

    /// <summary>
    /// 盘存到的标签：EPC、EPC长度（字节）、RSSI、次数
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct EPC
    {
        /// <summary>
        /// 64 bytes stored inline; len tells how many of them hold the EPC, so a 12-byte EPC fills
        /// id[0] to id[11] and leaves the rest unused.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] id;
        public int len;
        public int rssi;
        public int count;
    }

    /// <summary>
    /// 读写器基本参数
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct tagReaderBasicParam
    {
        /// <summary>
        /// Holds only byte fields, so there is no padding: 10 + 12 + 8 fields make 30 bytes, in
        /// exactly this order.
        /// </summary>
        public byte BaudRate, Power, ReaderAddress, WorkMode, EnableBuzzer, Region, ReadDuration, ReadTimes, Reserve8, Reserve9;
        public byte IP1, IP2, IP3, IP4, Mask1, Mask2, Mask3, Mask4, Gateway1, Gateway2, Gateway3, Gateway4;
        public byte MAC1, MAC2, MAC3, MAC4, MAC5, MAC6, Port1, Port2;
    }

    /// <summary>
    /// 读写器自动参数
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct tagReaderAutoParam
    {
        /// <summary>
        /// Also only bytes, 8 + 11 + 6 = 25 of them; the reserve fields keep the later fields at
        /// the offsets the driver expects.
        /// </summary>
        public byte AutoMode, OutInterface, OutputManner, Report_Interval, Report_Condition, Report_Output, Antenna, TriggerMode;
        public byte Reserve2, Reserve5, Reserve9, Reserve10, Reserve11, Reserve12, Reserve24, Reserve25, Reserve26, Reserve30, Reserve32;
        public byte HostIP1, HostIP2, HostIP3, HostIP4, Port1, Port2;
    }

    /// <summary>
    /// 多标签盘存参数
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct InvParam
    {
        public byte InitQ, Session, Q_status;
    }

    /// <summary>
    /// GPIO：编号、电平、方向
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct gpioinfo_s
    {
        /// <summary>
        /// Three ints, 12 bytes, with the same structure used for both reading and writing a pin.
        /// </summary>
        public int gpio, level, direction;
    }
}
