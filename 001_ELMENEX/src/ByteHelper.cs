/*
 * Converts between hex text and bytes, and cuts a byte stream into frames that each start at a
 * 0x7A 0x7B pair. SplitBy7A7B first records every position of that pair. It then copies each span
 * from one pair up to the next pair, or to the end of the input, so any bytes before the first
 * pair are dropped.
 */
using System;
using System.Collections.Generic;



public static class ByteHelper
{
    public static byte[] HexToBytes(string hexStr)
    {
        // A null or empty string returns an empty array instead of throwing.
        if (string.IsNullOrEmpty(hexStr)) return new byte[0];
        if (hexStr.Length % 2 != 0) throw new ArgumentException("16进制字符串长度必须为偶数");

        byte[] bytes = new byte[hexStr.Length / 2];
        for (int i = 0; i < bytes.Length; i++)
        {
            string byteStr = hexStr.Substring(i * 2, 2);
            // Each pair of characters is parsed as base 16, so "0A" gives 10, and a pair that is
            // not hex makes Convert.ToByte throw.
            bytes[i] = Convert.ToByte(byteStr, 16);
        }
        return bytes;
    }

    /// <summary>
    /// 按协议起始标志（0x7A 0x7B）分割字节数组，返回多个子数组
    /// </summary>
    /// <param name="source">原始字节数组（对应CByteArray/CArray<BYTE,BYTE>）</param>
    /// <returns>分割后的字节数组集合（对应std::vector<CByteArray>）</returns>
    public static List<byte[]> SplitBy7A7B(byte[] source)
    {
        // 1. 先找到所有7A7B的位置（记录起始索引）
        List<int> splitIndexes = new List<int>();
        byte prefix1 = 0x7A;
        byte prefix2 = 0x7B;

        // 遍历源数组，定位7A7B
        for (int i = 0; i < source.Length - 1; i++)
        {
            if (source[i] == prefix1 && source[i + 1] == prefix2)
            {
                splitIndexes.Add(i); // 记录7A的索引（子数组起始位置）
            }
        }

        // 2. 没找到7A7B→返回空集合（和C++逻辑一致）
        List<byte[]> result = new List<byte[]>();
        if (splitIndexes.Count == 0)
            return result;

        // 3. 按索引分割数组，生成多个子数组
        for (int i = 0; i < splitIndexes.Count; i++)
        {
            int start = splitIndexes[i];
            // 确定当前子数组的结束位置：下一个7A7B的索引 或 源数组末尾
            int end = (i < splitIndexes.Count - 1) ? splitIndexes[i + 1] : source.Length;
            int length = end - start;

            // 分割子数组（替代CArray<BYTE,BYTE>）
            byte[] subArray = new byte[length];
            Array.Copy(source, start, subArray, 0, length);
            result.Add(subArray);
        }

        return result;
    }

    /// <summary>
    /// 将字节数组转换为16进制字符串（无分隔符）
    /// </summary>
    /// <param name="data">字节数组</param>
    /// <returns>16进制字符串</returns>
    public static string BytesToHex(byte[] data)
    {
        // BitConverter writes "0A-FF". Removing the dashes leaves upper-case "0AFF".
        return BitConverter.ToString(data).Replace("-", "");
    }
}
