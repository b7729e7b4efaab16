/*
 * Converts between byte arrays and text: decimal or two-digit uppercase hex values joined by a
 * separator, and a hex string parsed back two characters per byte; the methods share no state.
 */
using System;
using System.Linq;

namespace R101_UHFDemo
{
    /// <summary>
    /// 字节与字符串的转换
    /// </summary>
    public static class BccParityUtil
    {
        /// <summary>
        /// 字节的十进制值以分隔符连接，例如版本号 2.16.62.12
        /// </summary>
        public static string bytesToStr(byte[] bytes, string separator)
        {
            // Bytes print as 0 to 255 without padding, so {2, 16} with "." gives "2.16"; an empty
            // array gives an empty string.
            return string.Join(separator, bytes.Select(b => b.ToString()));
        }

        /// <summary>
        /// 每个字节两位大写十六进制，以分隔符连接
        /// </summary>
        public static string ToHexString2Format(byte[] bytes, string separator)
        {
            // X2 pads each byte to two digits: {0x0A, 0xFF} with " " gives "0A FF".
            return string.Join(separator, bytes.Select(b => b.ToString("X2")));
        }

        /// <summary>
        /// 每两位十六进制数转成一个字节；长度为奇数或含非十六进制字符时抛出 FormatException
        /// </summary>
        public static byte[] strToHexByte(string hexString)
        {
            // An empty string passes this check and yields an empty array.
            if (hexString.Length % 2 != 0)
            {
                throw new FormatException("hex string length must be even: " + hexString);
            }
            byte[] bytes = new byte[hexString.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                string pair = hexString.Substring(i * 2, 2);
                if (!Uri.IsHexDigit(pair[0]) || !Uri.IsHexDigit(pair[1]))
                {
                    throw new FormatException("not a hex byte: " + pair);
                }
                // Example: "0A1F" gives {0x0A, 0x1F}.
                bytes[i] = Convert.ToByte(pair, 16);
            }
            return bytes;
        }
    }
}
