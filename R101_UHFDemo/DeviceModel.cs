using System;

namespace R101_UHFDemo
{
    /// <summary>
    /// 设备列表中的一台设备（表格按属性名绑定）
    /// </summary>
    public class DeviceModel
    {
        public string guid { get; set; } = Guid.NewGuid().ToString();

        /// <summary>
        /// 设备ID（CAN ID 或 RS485 地址；TCP/IP 为 0）
        /// </summary>
        public int ID { get; set; }

        public string IP { get; set; }

        public int PORT { get; set; }

        /// <summary>
        /// 网络ID（驱动返回的描述符）；-1 表示没有连接过
        /// </summary>
        public int FD { get; set; } = -1;

        public string Status { get; set; } = "";
    }
}
