/*
 * Binds each native entry point by its exported name with the cdecl calling convention, so the
 * argument order and types here must match the driver's exports exactly. openComPort or
 * openNetPort returns an int handle, and every later call takes that handle as fd until
 * closeComPort or closeNetPort ends the link. The address argument names the reader on that link,
 * and the tests always pass 0. getReaderVersion, getBasicParam, getAutoParam, getInvParam,
 * getCanId and getCanBaudRate take only fd and address, so only their int status comes back
 * through the call itself. The tests treat a result of 0 as success.
 */
using System.Runtime.InteropServices;

namespace UHFReader
{
    /// <summary>
    /// Declares the entry points of the 64-bit native driver, UHFReader_VC_64.dll, with the same
    /// names and arguments as UHFReader_VC_32. r101l_api calls these in a 64-bit process.
    /// </summary>
    class UHFReader_VC_64
    {
        /// <summary>
        /// szPort is marshaled as an ANSI string, the default when DllImport names no CharSet.
        /// canId goes across as a pointer to its first element, with canNum passed beside it; the
        /// tests pass a one-element array with a count of 0.
        /// </summary>
        [DllImport("UHFReader_VC_64.dll", EntryPoint = "openComPort", CallingConvention = CallingConvention.Cdecl)]
        public static extern int openComPort(string szPort, int nBaudRate, int[] canId, int canNum);

        [DllImport("UHFReader_VC_64.dll", EntryPoint = "closeComPort", CallingConvention = CallingConvention.Cdecl)]
        public static extern void closeComPort(int fd);

        /// <summary>
        /// The delegate is turned into a native function pointer. The caller has to keep its own
        /// reference to the delegate for as long as the driver may call back, because this call
        /// does not stop the garbage collector from reclaiming it.
        /// </summary>
        [DllImport("UHFReader_VC_64.dll", EntryPoint = "sdk_init", CallingConvention = CallingConvention.Cdecl)]
        public static extern void sdk_init(int mode, r101l_api.CallbackDelegate pfnCallback);

        [DllImport("UHFReader_VC_64.dll", EntryPoint = "openNetPort", CallingConvention = CallingConvention.Cdecl)]
        public static extern int openNetPort(string nTargetAddress, int nTargetPort, int[] canId, int canNum);

        [DllImport("UHFReader_VC_64.dll", EntryPoint = "closeNetPort", CallingConvention = CallingConvention.Cdecl)]
        public static extern void closeNetPort(int fd);

        /// <summary>
        /// Returns only a status. The serial test expects a nonzero result once the window has
        /// closed the link behind the fd it passes.
        /// </summary>
        [DllImport("UHFReader_VC_64.dll", EntryPoint = "getReaderVersion", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getReaderVersion(int fd, int address);

        [DllImport("UHFReader_VC_64.dll", EntryPoint = "setCanId", CallingConvention = CallingConvention.Cdecl)]
        public static extern int setCanId(int fd, int canID, int address);

        [DllImport("UHFReader_VC_64.dll", EntryPoint = "setCanBaudRate", CallingConvention = CallingConvention.Cdecl)]
        public static extern int setCanBaudRate(int fd, int baudRate, int address);

        [DllImport("UHFReader_VC_64.dll", EntryPoint = "getCanId", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getCanId(int fd, int address);

        [DllImport("UHFReader_VC_64.dll", EntryPoint = "getCanBaudRate", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getCanBaudRate(int fd, int address);

        [DllImport("UHFReader_VC_64.dll", EntryPoint = "setAddress", CallingConvention = CallingConvention.Cdecl)]
        public static extern int setAddress(int fd, int new_address, int address);

        [DllImport("UHFReader_VC_64.dll", EntryPoint = "setBaudRate", CallingConvention = CallingConvention.Cdecl)]
        public static extern int setBaudRate(int fd, int nBaudRate, int address);

        /// <summary>
        /// The tests set 20 here through r101l_api on a second link and expect 0 back; the window
        /// then shows 20 only after it reads the parameters again.
        /// </summary>
        [DllImport("UHFReader_VC_64.dll", EntryPoint = "setPower", CallingConvention = CallingConvention.Cdecl)]
        public static extern int setPower(int fd,  int power, int address);

        [DllImport("UHFReader_VC_64.dll", EntryPoint = "setRegion", CallingConvention = CallingConvention.Cdecl)]
        public static extern int setRegion(int fd, int region, int address);

        [DllImport("UHFReader_VC_64.dll", EntryPoint = "setWorkMode", CallingConvention = CallingConvention.Cdecl)]
        public static extern int setWorkMode(int fd, int workmode, int address);

        [DllImport("UHFReader_VC_64.dll", EntryPoint = "getBasicParam", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getBasicParam(int fd, int address);

        /// <summary>
        /// ref passes a pointer to the caller's structure, laid out as 30 bytes in declaration
        /// order; a field added or moved there shifts every value the driver sees.
        /// </summary>
        [DllImport("UHFReader_VC_64.dll", EntryPoint = "setBasicParam", CallingConvention = CallingConvention.Cdecl)]
        public static extern int setBasicParam(int fd, ref tagReaderBasicParam pParam, int address);

        [DllImport("UHFReader_VC_64.dll", EntryPoint = "getAutoParam", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getAutoParam(int fd, int address);

        [DllImport("UHFReader_VC_64.dll", EntryPoint = "setDefault", CallingConvention = CallingConvention.Cdecl)]
        public static extern int setDefault(int fd, int address);

        [DllImport("UHFReader_VC_64.dll", EntryPoint = "setAutoParam", CallingConvention = CallingConvention.Cdecl)]
        public static extern int setAutoParam(int fd, ref tagReaderAutoParam pParam, int address);

        [DllImport("UHFReader_VC_64.dll", EntryPoint = "setFrequency", CallingConvention = CallingConvention.Cdecl)]
        public static extern int setFrequency(int fd, int Frequency, int address);

        /// <summary>
        /// A C# bool is marshaled as a four-byte Win32 BOOL by default, so the export must take a
        /// 32-bit value here, not a one-byte bool.
        /// </summary>
        [DllImport("UHFReader_VC_64.dll", EntryPoint = "turnOnAutoMode", CallingConvention = CallingConvention.Cdecl)]
        public static extern int turnOnAutoMode(int fd, bool onOroff, int address);

        [DllImport("UHFReader_VC_64.dll", EntryPoint = "getInvParam", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getInvParam(int fd, int address);

        [DllImport("UHFReader_VC_64.dll", EntryPoint = "setInvParam", CallingConvention = CallingConvention.Cdecl)]
        public static extern int setInvParam(int fd, ref InvParam pParam, int address);

        /// <summary>
        /// This is the one getter that takes a structure by ref, so values can come back through it
        /// as well as through the status.
        /// </summary>
        [DllImport("UHFReader_VC_64.dll", EntryPoint = "getGpio", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getGpio(int fd, ref gpioinfo_s gpioinfo, int address);

        [DllImport("UHFReader_VC_64.dll", EntryPoint = "setGpio", CallingConvention = CallingConvention.Cdecl)]
        public static extern int setGpio(int fd, ref gpioinfo_s gpioinfo, int address);

        [DllImport("UHFReader_VC_64.dll", EntryPoint = "inventoryOnce", CallingConvention = CallingConvention.Cdecl)]
        public static extern int inventoryOnce(int fd, int address);

        [DllImport("UHFReader_VC_64.dll", EntryPoint = "inventoryStart", CallingConvention = CallingConvention.Cdecl)]
        public static extern int inventoryStart(int fd, int address);

        [DllImport("UHFReader_VC_64.dll", EntryPoint = "inventoryStop", CallingConvention = CallingConvention.Cdecl)]
        public static extern int inventoryStop(int fd, int address);

        /// <summary>
        /// epcLen is the number of bytes of epc passed along with it. password, bank, offset and
        /// len go to the driver unchanged, since this declaration does no range checks.
        /// </summary>
        [DllImport("UHFReader_VC_64.dll", EntryPoint = "readTagData", CallingConvention = CallingConvention.Cdecl)]
        public static extern int readTagData(int fd, int epcLen, byte[] epc, byte[] password, int bank, int offset, int len, int address);

        /// <summary>
        /// Same arguments as readTagData plus data, the bytes to write; nothing here ties the
        /// length of data to len.
        /// </summary>
        [DllImport("UHFReader_VC_64.dll", EntryPoint = "writeTagData", CallingConvention = CallingConvention.Cdecl)]
        public static extern int writeTagData(int fd, int epcLen, byte[] epc, byte[] password, int bank, int offset, int len, byte[] data, int address);

        /// <summary>
        /// Unlike the tag access calls it takes no password, only epc with its length plus offset
        /// and len.
        /// </summary>
        [DllImport("UHFReader_VC_64.dll", EntryPoint = "inventorySelectStart", CallingConvention = CallingConvention.Cdecl)]
        public static extern int inventorySelectStart(int fd, int epcLen, byte[] epc, int offset, int len, int address);

        /// <summary>
        /// flag is a single int, so the caller must already have packed the chosen bank and lock
        /// state into it.
        /// </summary>
        [DllImport("UHFReader_VC_64.dll", EntryPoint = "lockTag", CallingConvention = CallingConvention.Cdecl)]
        public static extern int lockTag(int fd, int epcLen, byte[] epc, byte[] password, int flag, int address);

        /// <summary>
        /// Takes no bank, offset or len, only the tag's EPC with its length and a password.
        /// </summary>
        [DllImport("UHFReader_VC_64.dll", EntryPoint = "killTag", CallingConvention = CallingConvention.Cdecl)]
        public static extern int killTag(int fd, int epcLen, byte[] epc, byte[] password, int address);

        /// <summary>
        /// Takes the same argument list as readTagData.
        /// </summary>
        [DllImport("UHFReader_VC_64.dll", EntryPoint = "blockEraseTagData", CallingConvention = CallingConvention.Cdecl)]
        public static extern int blockEraseTagData(int fd, int epcLen, byte[] epc, byte[] password, int bank, int offset, int len, int address);

        /// <summary>
        /// Takes the same argument list as writeTagData.
        /// </summary>
        [DllImport("UHFReader_VC_64.dll", EntryPoint = "blockWriteTagData", CallingConvention = CallingConvention.Cdecl)]
        public static extern int blockWriteTagData(int fd, int epcLen, byte[] epc, byte[] password, int bank, int offset, int len, byte[] data, int address);
    }
}
