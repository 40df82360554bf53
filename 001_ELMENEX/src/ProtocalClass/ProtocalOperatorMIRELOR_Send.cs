/*
 * Builds outgoing platform command frames for login, upgrade checks, firmware transfer and
 * replies. Each method packs its fields into a payload array and hands that array to the base
 * class's CreatePlatFormCommand, together with a command type, an identifier array and a sequence
 * array. Multi-byte numbers are packed high byte first. SendUpgradeData and SendPrepareUpgrade
 * take the identifier and sequence from the caller; every other method here passes fresh
 * zero-filled arrays of 6 and 2 bytes.
 */
using System;


namespace ELMENEX.ProtocalClass
{
    public class ProtocalOperatorMIRELOR_Send : ProtocalOperatorMIRELOR_Base
    {

        /// <summary>
        /// Inputs for one upgrade data packet. CurrentPackageNo counts from 1, and UpgradeData
        /// holds the whole file, from which SendUpgradeData slices the current package.
        /// </summary>
        public struct StructSendUpgradeData
        {
            public byte UpgradeType;
            public string ProgramVersion;
            public int DataPackageSize;
            public int CurrentPackageNo;
            public int TotalPackagesNum;
            public byte[] UpgradeData;
            public DateTime SendPackageDataTime;
            public int SendPackageTryTimes;
        };
        public struct StructSendPrepareUpgrade
        {
            public byte UpgradeType;
            public string ProgramVersion;
            public byte StopFlag;
            public int UpgradeFileSize;
        };
        /// <summary>
        /// 发送下载升级数据包
        /// </summary>
        /// <param name="sctSUD"></param>
        /// <param name="arrASPVID"></param>
        /// <param name="arrMessageSequNo"></param>
        /// <returns></returns>
        public byte[] SendUpgradeData(StructSendUpgradeData sctSUD, byte[] arrASPVID, byte[] arrMessageSequNo)
        {
            int nDataLen;
            // Every package before the last is full size, and the last carries the remainder. For
            // example, 1000 bytes in packages of 256 with 4 packages gives 1000 − 3 × 256 = 232
            // for package 4.
            if (sctSUD.CurrentPackageNo < sctSUD.TotalPackagesNum)
                nDataLen = sctSUD.DataPackageSize;
            else
                nDataLen = sctSUD.UpgradeData.Length - (sctSUD.CurrentPackageNo - 1) * sctSUD.DataPackageSize;

            // Payload layout: type (1), version length (1), version bytes, data size (4, high byte
            // first), then the data. The array is sized from one GetStringBytes call and filled
            // from a second, so both calls must return the same length for the version.
            byte[] data = new byte[6 + GetStringBytes(sctSUD.ProgramVersion).Length + nDataLen];
            data[0] = sctSUD.UpgradeType;               // 升级类型
            byte[] arrPV = GetStringBytes(sctSUD.ProgramVersion);
            // The version length is sent as a single byte, so the encoded version must stay within
            // 255 bytes.
            data[1] = (byte)arrPV.Length;               // 程序版本号字节数
            for (int i = 0; i <= arrPV.Length - 1; i++)
            {
                data[2 + i] = arrPV[i];                 // 程序版本号， byte数组
            }
            data[2+arrPV.Length] = (byte)((nDataLen & 0xFF000000) >> 24);     // 单个数据包的实际数据大小
            data[3 + arrPV.Length] = (byte)((nDataLen & 0xFF0000) >> 16);     // 单个数据包的实际数据大小
            data[4 + arrPV.Length] = (byte)((nDataLen & 0xFF00) >> 8);     // 单个数据包的实际数据大小
            data[5+arrPV.Length] = (byte)(nDataLen & 0xFF);     // 单个数据包的实际数据大小

            for (int i = 0; i <= nDataLen - 1; i++)
            {
                // The source offset is (package − 1) × package size, matching the remainder rule
                // above.
                data[6+arrPV.Length + i] = sctSUD.UpgradeData[(sctSUD.CurrentPackageNo - 1) * sctSUD.DataPackageSize + i];
            }

            // Unlike the other commands here, this one also passes the package number and the
            // total to CreatePlatFormCommand.
            return CreatePlatFormCommand((int)EnumProtocalCommandType.SEND_UPGRADE_DATA, arrASPVID, arrMessageSequNo,
                data, sctSUD.CurrentPackageNo, sctSUD.TotalPackagesNum);

        }
        public byte[] SendPrepareUpgrade(StructSendPrepareUpgrade sctSPU, byte[] arrASPVID, byte[] arrMessageSequNo)
        {
            // Payload: type, version length, version bytes, stop flag, then the file size as four
            // bytes, high byte first. That makes 7 fixed bytes plus the version.
            byte[] data = new byte[7 + GetStringBytes(sctSPU.ProgramVersion).Length];
            data[0] = sctSPU.UpgradeType;               // 升级类型
            byte[] arrPV = GetStringBytes(sctSPU.ProgramVersion);
            data[1] = (byte)arrPV.Length;          // 程序版本号字节数
            for (int i = 0; i <= arrPV.Length - 1; i++)
            {
                data[2 + i] = arrPV[i];            // 程序版本号， byte数组
            }

            data[2 + arrPV.Length] = sctSPU.StopFlag;     //传输方式：0x00为连续传输，0x01为间断传输
            data[3 + arrPV.Length] = (byte)((sctSPU.UpgradeFileSize & 0xFF000000) >> 24);     // 程序文件大小
            data[4 + arrPV.Length] = (byte)((sctSPU.UpgradeFileSize & 0xFF0000) >> 16);     // 程序文件大小
            data[5 + arrPV.Length] = (byte)((sctSPU.UpgradeFileSize & 0xFF00) >> 8);     // 程序文件大小
            data[6 + arrPV.Length] = (byte)(sctSPU.UpgradeFileSize & 0xFF);     // 程序文件大小
            return CreatePlatFormCommand((int)EnumProtocalCommandType.SEND_PREPARE_UPGRADE, arrASPVID, arrMessageSequNo,
                data);

        }
        /// <summary>
        /// 登录请求
        /// </summary>
        /// <returns></returns>
        public byte[] SendLogin()
        {
            byte[] arrMessageSequNo = new byte[2];
            byte[] arrASVID = new byte[6];
            // The one-byte payload stays zero, the value a new array gets.
            byte[] data = new byte[1];
            return CreatePlatFormCommand((int)EnumProtocalCommandType.SEND_LOGIN, arrASVID, arrMessageSequNo, data);
        }

        /// <summary>
        /// 升级检测
        /// </summary>
        /// <returns></returns>
        public byte[] SendUpgradeRequest(byte[] deviceType, byte[] programVersion)
        {
            byte[] arrMessageSequNo = new byte[2];
            byte[] arrASVID = new byte[6];
            // deviceType needs at least 2 bytes and programVersion at least 3; only those bytes
            // are copied.
            byte[] data = new byte[5];
            data[0] = deviceType[0];
            data[1] = deviceType[1];
            data[2] = programVersion[0];
            data[3] = programVersion[1];
            data[4] = programVersion[2];
            return CreatePlatFormCommand((int)EnumProtocalCommandType.SEND_UPGRADE_REQUEST, arrASVID, arrMessageSequNo, data);

        }
        /// <summary>
        /// 设备通用应答
        /// </summary>
        /// <returns></returns>
        public byte[] SendDeviceCommonResp(int cmd, int result)
        {
            byte[] arrMessageSequNo = new byte[2];
            byte[] arrASVID = new byte[6];
            byte[] data = new byte[3];
            // The command is sent as 16 bits, high byte first. The result keeps only its low 8
            // bits.
            data[0] = (byte)((cmd & 0xFF00) >> 8);
            data[1] = (byte)(cmd & 0xFF);
            data[2] = (byte)(result);
            return CreatePlatFormCommand((int)EnumProtocalCommandType.SEND_DEVICE_COMMON_RESP, arrASVID, arrMessageSequNo, data);
        }
        /// <summary>
        /// 设备程序包温应答 
        /// </summary>
        /// <returns></returns>
        public byte[] SendUpgradeDataResp(int currentPackageNo, int result)
        {
            byte[] arrMessageSequNo = new byte[2];
            byte[] arrASVID = new byte[6];
            byte[] data = new byte[3];
            // The package number is sent as 16 bits, high byte first, so it must stay at or below
            // 65535.
            data[0] = (byte)((currentPackageNo & 0xFF00) >> 8);
            data[1] = (byte)(currentPackageNo & 0xFF);
            data[2] = (byte)(result);
            return CreatePlatFormCommand((int)EnumProtocalCommandType.SEND_UPGRADE_DATA_RESP, arrASVID, arrMessageSequNo, data);
        }
        /// <summary>
        /// 升级升级结果通知
        /// </summary>
        /// <returns></returns>
        public byte[] SendUpgradeResult(int result)
        {
            byte[] arrMessageSequNo = new byte[2];
            byte[] arrASVID = new byte[6];
            byte[] data = new byte[2];
            // The first payload byte is always 0x01, and the result follows it as one byte.
            data[0] = 0x01;
            data[1] = (byte)(result);
            return CreatePlatFormCommand((int)EnumProtocalCommandType.SEND_UPGRADE_RESULT, arrASVID, arrMessageSequNo, data);
        }
    }
}
