/*
 * Static helpers for hex text, byte slicing, IP formatting and a checksum. It also holds a shared
 * static list of queried parameters.
 */
using ContentCore.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ContentCore.Util
{
    /// <summary>
    /// 公共方法
    /// </summary>
    public static class publicFun
    {
        /// <summary>
        /// 读取到的参数
        /// </summary>
        public static List<QueryParam> lisqueryParams = new List<QueryParam>();

        /// <summary>
        /// 字节数组转16进制字符串，如"FF 01 05 4B"
        /// </summary>
        public static string ByteToHexStr(byte[] bytes)
        {
            // BitConverter gives "FF-01", and the dashes become spaces. Null gives an empty
            // string, not an exception.
            return bytes == null ? string.Empty : BitConverter.ToString(bytes).Replace("-", " ");
        }

        /// <summary>
        /// 16进制字符串转文本
        /// </summary>
        public static string ConvertHexToString(string hex)
        {
            // The decoded bytes are read as UTF-8. Malformed hex throws through
            // HexStringToByteArray.
            return Encoding.UTF8.GetString(HexStringToByteArray(hex));
        }

        /// <summary>
        /// 16进制字符串(可含空格)转字节数组，非16进制字符时抛出FormatException
        /// </summary>
        public static byte[] HexStringToByteArray(string hex)
        {
            // Spaces are removed first, so "FF 01" and "FF01" parse the same. An odd count of
            // remaining characters throws.
            hex = hex.Replace(" ", "");
            if (hex.Length % 2 != 0)
            {
                throw new FormatException(hex);
            }
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                // Each pair of characters is parsed in base 16. For example, "4B" becomes 75.
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return bytes;
        }

        /// <summary>
        /// 截取字节数组
        /// </summary>
        public static byte[] subBytes(byte[] bytes, int start, int length)
        {
            byte[] result = new byte[length];
            // Array.Copy throws if start plus length runs past the source.
            Array.Copy(bytes, start, result, 0, length);
            return result;
        }

        /// <summary>
        /// 4字节转IP地址；reverse为true时字节为倒序存放(模块参数中的地址)
        /// </summary>
        public static string byteArryToIP(byte[] bytes, bool reverse)
        {
            return string.Join(".", (reverse ? bytes.Reverse() : bytes).Select(b => b.ToString()));
        }

        /// <summary>
        /// LRC校验：帧头0xFF之后各字节之和的补码
        /// </summary>
        public static byte LRC(byte[] pack)
        {
            // Byte addition wraps modulo 256, and index 0 is skipped. For {FF,01,02} the sum is 3
            // and the result is 0xFD, so bytes 1 onward plus the checksum total 0 modulo 256.
            byte sum = 0;
            for (int i = 1; i < pack.Length; i++)
            {
                sum += pack[i];
            }
            return (byte)(0 - sum);
        }
    }
}
