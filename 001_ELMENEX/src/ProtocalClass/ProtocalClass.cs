using System;
using System.Text;

namespace ELMENEX.ProtocalClass
{
    /// <summary>
    /// 协议操作基类-主要通过后者实现对应协议的生成和解析操作
    /// </summary>
    public class ProtocalOperatorBase
    {
        /// <summary>
        /// 将字符转化为对应的GBK字符数组
        /// </summary>
        public byte[] GetStringBytes(String strData)
        {
            return Encoding.GetEncoding("GBK").GetBytes(strData);
        }
    }

    /// <summary>
    /// 自定义协议-旧格式（报文的校验位是一个字节）
    /// </summary>
    public class ProtocalOperatorMIRELOR_Base : ProtocalOperatorBase
    {
        /// <summary>
        /// 去掉转义
        /// </summary>
        public byte[] DeTransferDefinition(byte[] arrSource)
        {
            byte[] arrDest = new byte[arrSource.Length];
            int nDestIndex = 0;
            for (int i = 0; i <= arrSource.Length - 1; i++)
            {
                if (arrSource[i] == Convert.ToByte(0x7b) && i < arrSource.Length - 1 && arrSource[i + 1] == 1)
                {
                    arrDest[nDestIndex] = Convert.ToByte(0x7a);
                    i += 1;
                }
                else if (arrSource[i] == Convert.ToByte(0x7b) && i < arrSource.Length - 1 && arrSource[i + 1] == 2)
                {
                    arrDest[nDestIndex] = Convert.ToByte(0x7b);
                    i += 1;
                }
                else
                {
                    arrDest[nDestIndex] = arrSource[i];
                }
                nDestIndex++;
            }
            byte[] arrNewDest = new byte[nDestIndex];
            for (int i = 0; i <= nDestIndex - 1; i++)
            {
                arrNewDest[i] = arrDest[i];
            }
            return arrNewDest;
        }

        /// <summary>
        /// 进行转义
        /// </summary>
        public byte[] TransferDefinition(byte[] msgSource)
        {
            byte[] arrDTU = new byte[1024 * 10];
            int destIndex = 0;
            for (int i = 1; i <= msgSource.Length - 2; i++)
            {
                if (msgSource[i] == Convert.ToByte(0x7A))
                {
                    arrDTU[destIndex++] = Convert.ToByte(0x7B);
                    arrDTU[destIndex] = 1;
                }
                else if (msgSource[i] == Convert.ToByte(0x7B))
                {
                    arrDTU[destIndex++] = Convert.ToByte(0x7B);
                    arrDTU[destIndex] = 2;
                }
                else
                {
                    arrDTU[destIndex] = msgSource[i];
                }
                destIndex++;
            }
            byte[] arrDestTrans = new byte[destIndex + 2];
            arrDestTrans[0] = Convert.ToByte(0x7A);//头位;
            for (int i = 0; i <= destIndex - 1; i++)
            {
                arrDestTrans[i + 1] = arrDTU[i];
            }
            arrDestTrans[destIndex + 1] = Convert.ToByte(0x7A);//尾位
            return arrDestTrans;
        }


        /// <summary>
        /// 创建平台间通信的字节
        /// </summary>
        public byte[] CreatePlatFormCommand(int cmd, byte[] arrASPVID, byte[] arrMessageSequNo, byte[] sendMessageBody)
        {

            //构造协议数据(长度为16+消息体的长度)
            byte[] byteSendContent_NoPack = new byte[16 + sendMessageBody.Length];

            //头位和命令字
            byteSendContent_NoPack[0] = Convert.ToByte(122);
            byteSendContent_NoPack[1] = Convert.ToByte((cmd & 0xFF00) >> 8);     //cmd高8位
            byteSendContent_NoPack[2] = Convert.ToByte(cmd & 0xFF);     //cmd低8位

            //MIRELOR ID
            for (int n = 0; n <= arrASPVID.Length - 1; n++)
            {
                byteSendContent_NoPack[3 + n] = arrASPVID[n];
            }

            //消息序号
            for (int n = 0; n <= arrMessageSequNo.Length - 1; n++)
            {
                byteSendContent_NoPack[3 + arrASPVID.Length + n] = arrMessageSequNo[n];
            }

            //消息体长度            
            byteSendContent_NoPack[11] = Convert.ToByte((sendMessageBody.Length & 0xFF00) >> 8);//消息体长度高8位
            byteSendContent_NoPack[12] = Convert.ToByte(sendMessageBody.Length & 0xFF);             //消息体长度低8位

            byteSendContent_NoPack[13] = Convert.ToByte(0);
            //消息体内容
            for (int n = 0; n <= sendMessageBody.Length - 1; n++)
            {
                byteSendContent_NoPack[14 + n] = sendMessageBody[n];
            }

            byte byteCheck = 0;
            for (int n = 1; n <= sendMessageBody.Length + 13; n++)
            {
                byteCheck = Convert.ToByte(byteCheck ^ byteSendContent_NoPack[n]);//校验和的值
            }
            byteSendContent_NoPack[14 + sendMessageBody.Length] = byteCheck;
            byteSendContent_NoPack[14 + sendMessageBody.Length + 1] = 122;

            byteSendContent_NoPack = this.TransferDefinition(byteSendContent_NoPack);
            return byteSendContent_NoPack;
        }

        /// <summary>
        /// 创建平台间通信的字节
        /// </summary>
        /// <param name="arrASPVID">四字节的ASVID</param>
        /// <param name="arrMessageSequNo">四字节消息序号</param>
        /// <param name="sendMessageBody">消息体</param>
        /// <param name="currentPackageNo">当前包的序号</param>
        /// <param name="totalPackageNum">总包数</param>
        /// <returns></returns>
        public byte[] CreatePlatFormCommand(int cmd, byte[] arrASPVID, byte[] arrMessageSequNo, byte[] sendMessageBody, int currentPackageNo, int totalPackageNum)
        {
            //构造协议数据(长度为20+消息体的长度)
            byte[] byteSendContent_NoPack = new byte[20 + sendMessageBody.Length];

            //头位和命令字
            byteSendContent_NoPack[0] = Convert.ToByte(122);
            byteSendContent_NoPack[1] = Convert.ToByte((cmd & 0xFF00) >> 8);     //cmd高8位
            byteSendContent_NoPack[2] = Convert.ToByte(cmd & 0xFF);     //cmd低8位

            //MIRELOR ID
            for (int n = 0; n <= arrASPVID.Length - 1; n++)
            {
                byteSendContent_NoPack[3 + n] = arrASPVID[n];
            }

            //消息序号
            for (int n = 0; n <= arrMessageSequNo.Length - 1; n++)
            {
                byteSendContent_NoPack[3 + arrASPVID.Length + n] = arrMessageSequNo[n];
            }

            //消息体长度            
            byteSendContent_NoPack[11] = Convert.ToByte((sendMessageBody.Length & 0xFF00) >> 8);//消息体长度高8位
            byteSendContent_NoPack[12] = Convert.ToByte(sendMessageBody.Length & 0xFF);             //消息体长度低8位

            byteSendContent_NoPack[13] = Convert.ToByte(128);

            //总的包数长度
            byteSendContent_NoPack[14] = Convert.ToByte((totalPackageNum & 0xFF00) >> 8);
            byteSendContent_NoPack[15] = Convert.ToByte(totalPackageNum & 0xFF);

            //当前包的序号
            byteSendContent_NoPack[16] = Convert.ToByte((currentPackageNo & 0xFF00) >> 8);
            byteSendContent_NoPack[17] = Convert.ToByte(currentPackageNo & 0xFF);

            //消息体内容
            for (int n = 0; n <= sendMessageBody.Length - 1; n++)
            {
                byteSendContent_NoPack[18 + n] = sendMessageBody[n];
            }


            byte byteCheck = 0;
            for (int n = 1; n <= sendMessageBody.Length + 17; n++)
            {
                byteCheck = Convert.ToByte(byteCheck ^ byteSendContent_NoPack[n]);//校验和的值
            }
            byteSendContent_NoPack[18 + sendMessageBody.Length] = byteCheck;
            byteSendContent_NoPack[18 + sendMessageBody.Length + 1] = 122;

            byteSendContent_NoPack = this.TransferDefinition(byteSendContent_NoPack);

            return byteSendContent_NoPack;
        }
    }
}
