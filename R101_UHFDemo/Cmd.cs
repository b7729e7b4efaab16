/*
 * Names the command codes that the driver reports in its callback's cmd byte, and declares the
 * delegate through which a callback's raw arguments are passed on: descriptor, CAN ID, command,
 * error code, and a data pointer with its length.
 */
using System;

namespace R101_UHFDemo
{
    /// <summary>
    /// 回调中的命令码（与驱动一致）
    /// </summary>
    public static class Cmd
    {
        /// <summary>
        /// Because these are const, a handler can use them as case labels when it switches on the
        /// callback's cmd byte; codes 0x06 to 0x0A have no name here.
        /// </summary>
        public const byte GET_VERSION_CMD = 0x01;
        public const byte SET_CAN_ID_CMD = 0x02;
        public const byte SET_CAN_BAUDRATE_CMD = 0x03;
        public const byte GET_CAN_ID_CMD = 0x04;
        public const byte GET_CAN_BAUDRATE_CMD = 0x05;
        public const byte GET_BASICPARAM_CMD = 0x0B;
        public const byte SET_BASICPARAM_CMD = 0x0C;
        public const byte GET_AUTOPARAM_CMD = 0x0D;
        public const byte SET_DEFAULT_CMD = 0x0E;
        public const byte SET_AUTOPARAM_CMD = 0x0F;
        public const byte SET_FREQUENCY_CMD = 0x10;
        public const byte SET_TURNONAUTO_CMD = 0x11;
        public const byte GET_INVPARAM_CMD = 0x12;
        public const byte SET_INVPARAM_CMD = 0x13;
        public const byte GET_GPIO_CMD = 0x14;
        public const byte SET_GPIO_CMD = 0x15;
        public const byte INVENTORY_ONCE_CMD = 0x16;
        public const byte INVENTORY_START_CMD = 0x17;
        public const byte INVENTORY_STOP_CMD = 0x18;
        public const byte INVENTORY_DATA_CMD = 0x19;
        public const byte READ_TAG_CMD = 0x1A;
        public const byte WRITE_TAG_CMD = 0x1B;
        public const byte INVENTORY_FILTER_CMD = 0x1C;
        public const byte LOCK_TAG_CMD = 0x1D;
        public const byte KILL_TAG_CMD = 0x1E;
        public const byte TEST = 0x7F;
    }

    /// <summary>
    /// 把驱动的回调转给明细窗体
    /// </summary>
    public delegate void SendCallBackDelegateHandler(int fd, int canId, byte cmd, int err_code, int length, IntPtr data_IntPtr);
}
