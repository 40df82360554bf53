/*
 * Builds and parses the byte frames exchanged with the sensor. Every frame built here starts with
 * 0x7A 0x7B and then a length equal to the frame size minus those two bytes; that length is one
 * byte, or two big-endian bytes in the upgrade data and upgrade-done frames. A command byte and
 * the payload follow, then an XOR checksum over every byte from the length up to the end of the
 * payload, and a closing 0xBB. The parse methods work the other way on a frame already cut out of
 * the stream: they read fixed offsets from index 4 and turn sign-magnitude numbers into signed
 * ints or doubles. Enum values are written and read as single bytes, so their numeric values are
 * the codes on the wire.
 */
using System;
using System.Linq;

namespace ELMENEX
{
    public class CommunicationProtocol
    {
        #region Public Enum
        /// <summary>
        /// 加速度量程
        /// </summary>
        public enum EnumAccelerationRange : int
        {
            /// <summary>
            /// Explicit codes 0 to 3 are the byte written at offset 4 of the set-parameter frame
            /// and read back from the same offset.
            /// </summary>
            TwoG=0,
            FourG = 1,
            EightG = 2,
            SixteenG = 3
        }
        /// <summary>
        /// 角速度量程
        /// </summary>
        public enum EnumPalstanceRange : int
        {
            /// <summary>
            /// No explicit values, so the codes are 0 to 3 in declaration order. Reordering or
            /// inserting a member changes the byte sent at offset 5 and the meaning of the byte
            /// read back.
            /// </summary>
            P250,
            P500,
            P1000,
            P2000
        }
        /// <summary>
        /// 磁场量程
        /// </summary>
        public enum EnumMagneticRange : int
        {
            /// <summary>
            /// Codes 0 to 7 follow declaration order and go to offset 6. A member inserted in the
            /// middle shifts every code after it.
            /// </summary>
            M088,   // 0.88 Gauss
            M130,
            M190,
            M250,
            M400,
            M470,
            M560,
            M810
        }
        /// <summary>
        /// 输出数据类型
        /// </summary>
        public enum EnumOutputType : int
        {
            /// <summary>
            /// Codes 0, 1 and 2 in this order go to offset 7 of the parameter frames.
            /// </summary>
            ADC,    // 仅输出A/D值
            Attitude,// 仅输出姿态值
            Both    // 同时输出A/D值和姿态值
        }
        /// <summary>
        /// 帧频
        /// </summary>
        public enum EnumFrameFrequency : int
        {
            /// <summary>
            /// Codes 0 to 3 go to offset 8. The member comments give the frequency each code
            /// selects, not the code itself.
            /// </summary>
            F5,     // 5
            F10,    // 10
            F15,    // 15
            F20     // 20
        }
        /// <summary>
        /// 通信方式
        /// </summary>
        public enum EnumCommunicationType : int
        {
            /// <summary>
            /// Codes 0 to 3 in this order go to offset 9.
            /// </summary>
            UART,   // 串口，RS232/485
            IIC,    // I2C
            CAN_Standar,     // CAN标准帧
            CAN_Extend     // CAN扩展帧
        }
        /// <summary>
        /// 波特率
        /// </summary>
        public enum EnumBaudRate : int
        {
            /// <summary>
            /// Explicit codes 0 to 7 go to offset 10. The member name carries the baud rate, so
            /// BR115200 is sent as 7, not as 115200.
            /// </summary>
            BR2400=0,  // 2400
            BR4800=1,
            BR9600=2,
            BR14400=3,
            BR19200=4,
            BR38400=5,
            BR56000=6,
            BR115200=7
        }
        /// <summary>
        /// 校正数据类型指示
        /// </summary>
        public enum EnumCheckType : int
        {
            /// <summary>
            /// Each value is sent as the single payload byte of the calibration frame. The members
            /// are not listed in numeric order, so match them by name; 0xAB still fits in one byte.
            /// </summary>
            GyroscopeCheck=0x00,        // A
            NewMagneticAndAccelerationCheck =0x03,  // D
            EndMagneticCheck=0x02,      // C
            BeginMagneticCheck=0x01,    // B
            HorizontalCheck = 0xAB      // S
        }
        #endregion

        #region Structure Definition
        /// <summary>
        /// 传感器的配置参数
        /// </summary>
        public struct SensorParam
        {
            /// <summary>
            /// 加速度量程
            /// </summary>
            public EnumAccelerationRange AcceleraionRange;
            /// <summary>
            /// 角速度量程
            /// </summary>
            public EnumPalstanceRange PalstanceRange ;
            /// <summary>
            /// 磁场量程
            /// </summary>
            public EnumMagneticRange MagneticRange ;
            /// <summary>
            /// 输出数据类型
            /// </summary>
            public EnumOutputType OutputType;
            /// <summary>
            /// 帧频
            /// </summary>
            public EnumFrameFrequency FrameFrequency;
            /// <summary>
            /// 通信方式
            /// </summary>
            public EnumCommunicationType CommunicationType;
            /// <summary>
            /// 波特率
            /// </summary>
            public EnumBaudRate BaudRate;
        }
        /// <summary>
        /// A/D 数据输出结构体定义
        /// </summary>
        public struct SensorOutputData_ADC
        {
            /// <summary>
            /// protocol first byte flag 0X7A
            /// </summary>
            public int FirstFlag;
            /// <summary>
            /// protocol second byte flag 0X7B
            /// </summary>
            public int SecondFlag;
            /// <summary>
            /// data len from payload
            /// </summary>
            public int DataLen; 
            /// <summary>
            /// data type 
            /// </summary>
            public int DataType;
            /// <summary>
            /// x axis acceleration data
            /// </summary>
            public int Ax;
            /// <summary>
            /// Y axis acceleration data
            /// </summary>
            public int Ay;
            /// <summary>
            /// z axis acceleration data
            /// </summary>
            public int Az;
            /// <summary>
            /// x axix palstance data
            /// </summary>
            public int Px;
            /// <summary>
            /// y axis palstance data
            /// </summary>
            public int Py;
            /// <summary>
            /// z axis palstance data
            /// </summary>
            public int Pz;
            /// <summary>
            /// x axis magnectic data
            /// </summary>
            public int Mx;
            /// <summary>
            /// y axis magnetic data
            /// </summary>
            public int My;
            /// <summary>
            /// z axis magnetic data
            /// </summary>
            public int Mz;
            /// <summary>
            /// tempreture data
            /// </summary>
            public int Tempreture;
        }
        /// <summary>
        /// 姿态输出结构体定义
        /// </summary>
        public struct SensorOutputData_Attitude
        {
            /// <summary>
            /// protocol first byte flag 0X7A
            /// </summary>
            public int FirstFlag;
            /// <summary>
            /// protocol second byte flag 0X7B
            /// </summary>
            public int SecondFlag;
            /// <summary>
            /// data len from payload
            /// </summary>
            public int DataLen; 
            /// <summary>
            /// data type 
            /// </summary>
            public int DataType;   
            /// <summary>
            /// heading data -18000~18000
            /// </summary>
            public double Yaw;
            /// <summary>
            /// pitch data -9000~9000
            /// </summary>
            public double Pitch;
            /// <summary>
            /// roll data -18000~18000
            /// </summary>
            public double Roll;
            /// <summary>
            /// dip -9000~9000
            /// </summary>
            public double Dip;
            /// <summary>
            /// calculate speed
            /// </summary>
            public int cacuSpeed;
        }
        /// <summary>
        /// 磁场强度最大值最小值输出结构体定义
        /// </summary>
        public struct SensorOutputData_MagneticMinMax
        {
            /// <summary>
            /// protocol first byte flag 0X7A
            /// </summary>
            public int FirstFlag;
            /// <summary>
            /// protocol second byte flag 0X7B
            /// </summary>
            public int SecondFlag;
            /// <summary>
            /// data len from payload
            /// </summary>
            public int DataLen; 
            /// <summary>
            /// data type 
            /// </summary>
            public int DataType;    
            /// <summary>
            /// x axis magnectic data min
            /// </summary>
            public int XMin;
            /// <summary>
            /// x axis magnectic data max
            /// </summary>
            public int XMax;
            /// <summary>
            /// y axis magnectic data min
            /// </summary>
            public int YMin;
            /// <summary>
            /// y axis magnectic data max
            /// </summary>
            public int YMax;
            /// <summary>
            /// z axis magnectic data min
            /// </summary>
            public int ZMin;
            /// <summary>
            /// z axis magnectic data max
            /// </summary>
            public int ZMax;
        }
        #endregion

        #region Data Frame Operation



        /// <summary>
        /// 设置传感器配置
        /// </summary>
        /// <param name="sp"></param>
        /// <returns></returns>
        public static byte[] GetProtocolData_SetSensorParam(SensorParam sp)
        {
            // 13-byte frame: header, length 11 (13 minus the two header bytes), command 0xB2, the
            // seven parameters at offsets 4 to 10 in struct order, checksum and tail.
            // GetProtocolData_ParamConfigOutput reads the parameters back from the same offsets.
            byte[] src = new byte[13];
            src[0] = 0x7A;
            src[1] = 0x7B;
            src[2] = 0x0B;  // 11
            src[3] = 0xB2;
            // Each enum is cast straight to a byte, so its numeric value is what the sensor
            // receives.
            src[4] = (byte)sp.AcceleraionRange;
            src[5] = (byte)sp.PalstanceRange;
            src[6] = (byte)sp.MagneticRange;
            src[7] = (byte)sp.OutputType;
            src[8] = (byte)sp.FrameFrequency;
            src[9] = (byte)sp.CommunicationType;
            src[10] = (byte)sp.BaudRate;
            // XOR of every byte from offset 2 to offset 10. Any change to the payload layout has
            // to keep this span in step with the bytes written above.
            src[11] = (byte)(src[2] ^ src[3] ^ src[4] ^ src[5] ^ src[6] ^ src[7] ^ src[8] ^ src[9] ^ src[10]);
            src[12] = 0xBB;
            return src;
        }
        /// <summary>
        /// 获取当前传感器参数
        /// </summary>
        /// <returns>固定格式的通信帧的字节流</returns>
        public static byte[] GetProtocolData_GetSensorParam()
        {
            // Fixed six-byte request with no payload: length 4, command 0xB5, and checksum 0xB1,
            // which is 0x04 XOR 0xB5.
            return new byte[] { 0x7A, 0x7B, 0x04, 0xB5, 0xB1, 0xBB };
        }
        /// <summary>
        /// 启动校正
        /// </summary>
        /// <param name="checkType"></param>
        /// <returns></returns>
        public static byte[] GetProtocolData_Check(EnumCheckType checkType)
        {
            // Seven-byte frame whose only payload byte is the calibration code. For example,
            // BeginMagneticCheck gives 7A 7B 05 B3 01 B7 BB, because 0x05 ^ 0xB3 = 0xB6 and 0xB6 ^
            // 0x01 = 0xB7.
            byte[] src = new byte[7];
            src[0] = 0x7A;
            src[1] = 0x7B;
            src[2] = 0x05;
            src[3] = 0xB3;
            src[4] = (byte)checkType;
            src[5] = (byte)(src[2] ^ src[3] ^ src[4]);
            src[6] = 0xBB;
            return src;
        }
        /// <summary>
        /// 获取ADC输出信息结构体
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static SensorOutputData_ADC GetProtocolData_ADCOutput(byte[] data)
        {
            // Needs at least 16 bytes; a shorter array makes the indexing below throw
            // IndexOutOfRangeException. The four header bytes are copied exactly as read, and none
            // of them is compared with an expected value here.
            SensorOutputData_ADC sod = new SensorOutputData_ADC();
            sod.FirstFlag = data[0];
            sod.SecondFlag = data[1];
            sod.DataLen = data[2];
            sod.DataType = data[3];
            
            // x axis acceleraion
            int accx = ((data[4]&0xFF)<<8) + (data[5]&0xFF);
            // Each axis takes two bytes, high byte first, in sign-magnitude form: bit 15 is the
            // sign and bits 0 to 14 are the size. Example: 0x80 0x05 gives 0x8005, the sign bit is
            // set, so the result is -5. 0x00 0x05 gives 5, and 0x8000 gives 0 rather than -32768.
            if (((accx & 0x8000) >> 15) == 1)
                accx = (-1) * (accx & 0x7FFF);
            // y axis acceleraion
            int accy = ((data[6] & 0xFF) << 8) + (data[7] & 0xFF);
            if (((accy & 0x8000) >> 15) == 1)
                accy = (-1) * (accy & 0x7FFF);
            // z axis acceleraion
            int accz = ((data[8] & 0xFF) << 8) + (data[9] & 0xFF);
            if (((accz & 0x8000) >> 15) == 1)
                accz = (-1) * (accz & 0x7FFF);

            // x axis palstance
            int pax = ((data[10] & 0xFF) << 8) + (data[11] & 0xFF);
            if (((pax & 0x8000) >> 15) == 1)
                pax = (-1) * (pax & 0x7FFF);
            // y axis palstance
            int pay = ((data[12] & 0xFF) << 8) + (data[13] & 0xFF);
            if (((pay & 0x8000) >> 15) == 1)
                pay = (-1) * (pay & 0x7FFF);
            // z axis palstance
            int paz = ((data[14] & 0xFF) << 8) + (data[15] & 0xFF);
            if (((paz & 0x8000) >> 15) == 1)
                paz = (-1) * (paz & 0x7FFF);

            sod.Ax = accx;
            sod.Ay = accy;
            sod.Az = accz;

            sod.Px = pax;
            sod.Py = pay;
            sod.Pz = paz;

            return sod;
        }
        /// <summary>
        /// 姿态输出解析
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static SensorOutputData_Attitude GetProtocolData_AttitudeOutput(byte[] data)
        {
            // Needs at least 15 bytes: three angles of three bytes each at offsets 4 to 12, then
            // the speed at offsets 13 to 14.
            SensorOutputData_Attitude sod = new SensorOutputData_Attitude();
            sod.FirstFlag = data[0];
            sod.SecondFlag = data[1];
            sod.DataLen = data[2];
            sod.DataType = data[3];

            // 24-bit sign-magnitude, high byte first, with bit 23 as the sign. Example: 0x80 0x27
            // 0x10 has magnitude 0x2710 = 10000 with the sign set, so it becomes -10000 and then
            // -1.0 after scaling.
            int pitchRaw = ((data[4] & 0xFF) << 16) + ((data[5] & 0xFF) << 8) +(data[6] & 0xFF);
            if (((pitchRaw & 0x800000) >> 23) == 1)
                pitchRaw = (-1) * (pitchRaw & 0x7FFFFF);
            // Dividing by 10000.0 rather than 10000 keeps the fraction. Integer division would
            // turn 12345 into 1 instead of 1.2345.
            double pitch = pitchRaw / 10000.0;

            // Roll follows pitch at offsets 7 to 9 and is decoded the same way.
            int rollRaw = ((data[7] & 0xFF) << 16) + ((data[8] & 0xFF) << 8) + (data[9] & 0xFF);
            if (((rollRaw & 0x800000) >> 23) == 1)
                rollRaw = (-1) * (rollRaw & 0x7FFFFF);
            double roll = rollRaw / 10000.0;

            // Dip sits at offsets 10 to 12 and is decoded the same way.
            int dipRaw = ((data[10] & 0xFF) << 16) + ((data[11] & 0xFF)<< 8) + (data[12] & 0xFF);
            if (((dipRaw & 0x800000) >> 23) == 1)
                dipRaw = (-1) * (dipRaw & 0x7FFFFF);
            double dip = dipRaw / 10000.0;

            // Speed is plain unsigned 16-bit big-endian with no sign handling, so it ranges from 0
            // to 65535.
            int speed = ((data[13] & 0xFF) << 8) + (data[14] & 0xFF);

            sod.Pitch = pitch;
            sod.Roll = roll;
            sod.Dip = dip;
            sod.cacuSpeed = speed;
            return sod;
        }
        /// <summary>
        /// 磁场强度数据输出解析
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static SensorOutputData_MagneticMinMax GetProtocolData_MagneticMinMaxOutput(byte[] data)
        {
            // Needs at least 16 bytes: three axes, each written as a maximum field followed by a
            // minimum field, two bytes each, in the same sign-magnitude form as the ADC parser.
            SensorOutputData_MagneticMinMax sod = new SensorOutputData_MagneticMinMax();
            sod.FirstFlag = data[0];
            sod.SecondFlag = data[1];
            sod.DataLen = data[2];
            sod.DataType = data[3];

            // The X maximum comes first at offsets 4 to 5 and the minimum at 6 to 7. The same
            // max-then-min order holds for Y at 8 to 11 and for Z at 12 to 15, so swapping the
            // order here would swap min and max.
            int xmax = ((data[4] & 0xFF) << 8) + (data[5] & 0xFF);
            if (((xmax & 0x8000) >> 15) == 1)
                xmax = (-1) * (xmax & 0x7FFF);
            int xmin = ((data[6] & 0xFF) << 8) + (data[7] & 0xFF);
            if (((xmin & 0x8000) >> 15) == 1)
                xmin = (-1) * (xmin & 0x7FFF);

            int ymax = ((data[8] & 0xFF) << 8) + (data[9] & 0xFF);
            if (((ymax & 0x8000) >> 15) == 1)
                ymax = (-1) * (ymax & 0x7FFF);

            int ymin = ((data[10] & 0xFF) << 8) + (data[11] & 0xFF);
            if (((ymin & 0x8000) >> 15) == 1)
                ymin = (-1) * (ymin & 0x7FFF);
            int zmax = ((data[12] & 0xFF) << 8) + (data[13] & 0xFF);
            if (((zmax & 0x8000) >> 15) == 1)
                zmax = (-1) * (zmax & 0x7FFF);

            int zmin = ((data[14] & 0xFF) << 8) + (data[15] & 0xFF);
            if (((zmin & 0x8000) >> 15) == 1)
                zmin = (-1) * (zmin & 0x7FFF);

            sod.XMin = xmin;
            sod.XMax = xmax;
            sod.YMin = ymin;
            sod.YMax = ymax;
            sod.ZMin = zmin;
            sod.ZMax=zmax;
            return sod;
        }
        /// <summary>
        /// 参数配置信息解析
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static SensorParam GetProtocolData_ParamConfigOutput(byte[] data)
        {
            // Reads the seven parameter bytes from the offsets the set frame writes (4 to 10).
            // Casting a byte to an enum never fails, so an out-of-range code such as 9 for the
            // baud rate comes back as an unnamed value; Enum.IsDefined can tell whether it is one
            // of the declared members.
            return new SensorParam()
            {
                AcceleraionRange = (EnumAccelerationRange)data[4],
                PalstanceRange = (EnumPalstanceRange)data[5],
                MagneticRange = (EnumMagneticRange)data[6] ,
                OutputType = (EnumOutputType)data[7],
                FrameFrequency = (EnumFrameFrequency)data[8],
                CommunicationType = (EnumCommunicationType)data[9],
                BaudRate = (EnumBaudRate)data[10]
            };
        }
        /// <summary>
        ///下载升级程序
        /// </summary>
        /// <param name="arrBinData"></param>
        /// <returns></returns>
        public static byte[] GetProtocolData_UpgradeProgram(byte[] arrBinData, int totalPackages, int currentPackageNo,int upgradeDataPackageSize)
        {

            // Packages are numbered from 1. The last package carries only what is left: with 1000
            // bytes and a package size of 256, package 4 gives 4 × 256 = 1024 > 1000, so it takes
            // 1000 − 768 = 232 bytes, while packages 1 to 3 take 256 each.
            int nBytesNum = 0;
            if ((currentPackageNo * upgradeDataPackageSize) > arrBinData.Length)
                nBytesNum = arrBinData.Length - (currentPackageNo - 1) * upgradeDataPackageSize;
            else
                nBytesNum = upgradeDataPackageSize;
            // Thirteen bytes of framing surround the data: header (2), two-byte length (2),
            // command (1), total packages (2), package number (2), data size (2), checksum (1) and
            // tail (1).
            byte[] src = new byte[nBytesNum + 13];
            src[0] = 0x7A;
            src[1] = 0x7B;
            // The length is two bytes, big-endian, and equals nBytesNum + 11, which is the frame
            // size minus the header. For example, 232 data bytes give 243, written as 0x00 0xF3.
            src[2] = (byte)(((nBytesNum + 11) & 0xFF00) >> 8);     // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[3] = (byte)((nBytesNum + 11) & 0xFF);
            src[4] = 0xB7;
            // The total, the package number and the data size are each kept to 16 bits, high byte
            // first, so they must stay at or below 65535.
            src[5] = (byte)((totalPackages & 0xFF00) >> 8);     // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[6] = (byte)(totalPackages & 0xFF);
            src[7] = (byte)((currentPackageNo & 0xFF00) >> 8);     // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[8] = (byte)(currentPackageNo & 0xFF);
            src[9] = (byte)((nBytesNum & 0xFF00) >> 8);     // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[10] = (byte)(nBytesNum & 0xFF);
            // Starts with the XOR of offsets 2 to 10 and then folds in each data byte as it is
            // copied. The result covers everything between the 0x7A 0x7B header and the checksum
            // slot.
            byte checksum = (byte)(src[2] ^ src[3] ^ src[4] ^ src[5] ^ src[6]^ src[7]^ src[8]^ src[9] ^ src[10]);
            for (int i=0;i<nBytesNum;i++)
            {
                // The source offset is (package − 1) × package size, the same step used above to
                // size the last package.
                src[11 + i] = arrBinData[(currentPackageNo - 1) * upgradeDataPackageSize + i];
                checksum = (byte)(checksum ^ src[11 + i]);
            }
            // Checksum and tail land right after the data, at offsets 11 + n and 12 + n.
            src[11 + nBytesNum] = checksum;
            src[12 + nBytesNum] = 0xBB;
            return src;
        }
        /// <summary>
        /// 下载程序前准备
        /// </summary>
        /// <returns></returns>
        public static byte[] GetProtocolData_PrepareUpgradeProgram(byte[] arrDeviceType,byte[] arrProgramVersion,long totalBytes)
        {
            // 15-byte frame: length 13, command 0xB6, two device-type bytes, three version bytes,
            // the total size as four big-endian bytes, checksum and tail. arrDeviceType needs at
            // least 2 bytes and arrProgramVersion at least 3.
            byte[] src = new byte[15];
            src[0] = 0x7A;
            src[1] = 0x7B;
            src[2] = 13;
            src[3] = 0xB6;
            src[4] = arrDeviceType[0];
            src[5] = arrDeviceType[1];
            src[6] = arrProgramVersion[0];
            src[7] = arrProgramVersion[1];
            src[8] = arrProgramVersion[2];
            // Only the low 32 bits of totalBytes are sent, high byte first. For example, 70000 =
            // 0x00011170 gives 00 01 11 70.
            src[9] = (byte)((totalBytes & 0xFF000000) >> 24);     // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[10] = (byte)((totalBytes & 0xFF0000) >> 16);
            src[11] = (byte)((totalBytes & 0xFF00) >> 8);
            src[12] = (byte)(totalBytes & 0xFF);
            // The XOR also takes in src[13], which is still zero at this point, so the result
            // equals the XOR of offsets 2 to 12.
            src[13] = (byte)(src[2] ^ src[3] ^ src[4] ^ src[5] ^ src[6] ^ src[7] ^ src[8] ^ src[9] ^ src[10] ^ src[11] ^ src[12] ^src[13]);
            src[14] = 0xBB;
            return src;
        }
        /// <summary>
        /// 升级结束，如果是serial口需要切换过波特率后完成最后一条校验命令
        /// </summary>
        /// <returns></returns>
        public static byte[] GetProtocolData_UpgradeProgramDone(int result)
        {
            // Eight-byte frame with a two-byte length of 0x0006, like the upgrade data frame,
            // followed by command 0xB6 and the result. Casting the result to a byte keeps only its
            // low 8 bits.
            byte[] src = new byte[8];
            src[0] = 0x7A;
            src[1] = 0x7B;
            src[2] = 0x00;
            src[3] = 0x06;
            src[4] = 0xB6;
            src[5] = (byte)result;
            // The checksum covers both length bytes, the command and the result.
            src[6] = (byte)(src[2] ^ src[3] ^ src[4] ^ src[5]);
            src[7] = 0xBB;
            return src;
        }
        /// <summary>
        /// 写KLM参数
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="p3"></param>
        /// <param name="p4"></param>
        /// <param name="p5"></param>
        /// <param name="p6"></param>
        /// <param name="p7"></param>
        /// <param name="q1"></param>
        /// <param name="q2"></param>
        /// <param name="q3"></param>
        /// <param name="q4"></param>
        /// <param name="q5"></param>
        /// <param name="q6"></param>
        /// <param name="q7"></param>
        /// <param name="q8"></param>
        /// <param name="q9"></param>
        /// <param name="r1"></param>
        /// <param name="r2"></param>
        /// <param name="r3"></param>
        /// <param name="r4"></param>
        /// <param name="r5"></param>
        /// <param name="r6"></param>
        /// <param name="w1"></param>
        /// <param name="w2"></param>
        /// <param name="w3"></param>
        /// <returns></returns>
        public static byte[] GetProtocolData_KLMParamSet(int p1, int p2, int p3, int p4, int p5, int p6, int p7, 
            int q1, int q2, int q3, int q4, int q5, int q6, int q7, int q8, int q9,
            int r1, int r2, int r3, int r4, int r5, int r6,
            int w1, int w2, int w3)
        {
            // 65-byte frame: length 63, command 0xB9. The seven p and nine q values take two
            // big-endian bytes each (offsets 4 to 35). The six r and three w values take three
            // big-endian bytes each (offsets 36 to 62).
            byte[] src = new byte[65];
            src[0] = 0x7A;
            src[1] = 0x7B;
            src[2] = 63;
            src[3] = 0xB9;

            // Only the low 16 bits of each p and q value are kept, so a negative int is sent as
            // its two's-complement low half; for example, -1 becomes FF FF.
            src[4] = (byte)((p1 & 0xFF00) >> 8);      // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[5] = (byte)(p1 & 0xFF);
            src[6] = (byte)((p2 & 0xFF00) >> 8);     // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[7] = (byte)(p2 & 0xFF);
            src[8] = (byte)((p3 & 0xFF00) >> 8);     // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[9] = (byte)(p3 & 0xFF);
            src[10] = (byte)((p4 & 0xFF00) >> 8);     // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[11] = (byte)(p4 & 0xFF);
            src[12] = (byte)((p5 & 0xFF00) >> 8);     // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[13] = (byte)(p5 & 0xFF);
            src[14] = (byte)((p6 & 0xFF00) >> 8);        // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[15] = (byte)(p6 & 0xFF);
            src[16] = (byte)((p7 & 0xFF00) >> 8);     // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[17] = (byte)(p7 & 0xFF);

            
            src[18] = (byte)((q1 & 0xFF00) >> 8);       // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[19] = (byte)(q1 & 0xFF);
            src[20] = (byte)((q2 & 0xFF00) >> 8);      // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[21] = (byte)(q2 & 0xFF);
            src[22] = (byte)((q3 & 0xFF00) >> 8);     // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[23] = (byte)(q3 & 0xFF);
            src[24] = (byte)((q4 & 0xFF00) >> 8);     // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[25] = (byte)(q4 & 0xFF);
            src[26] = (byte)((q5 & 0xFF00) >> 8);      // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[27] = (byte)(q5 & 0xFF);
            src[28] = (byte)((q6 & 0xFF00) >> 8);     // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[29] = (byte)(q6 & 0xFF);
            src[30] = (byte)((q7 & 0xFF00) >> 8);      // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[31] = (byte)(q7 & 0xFF);
            src[32] = (byte)((q8 & 0xFF00) >> 8);     // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[33] = (byte)(q8 & 0xFF);
            src[34] = (byte)((q9 & 0xFF00) >> 8);     // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[35] = (byte)(q9 & 0xFF);

            // Each r and w value keeps its low 24 bits. For example, r1 = 100000 = 0x0186A0 gives
            // 01 86 A0.
            src[36] = (byte)((r1 & 0xFF0000) >> 16);      // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[37] = (byte)((r1 & 0xFF00) >> 8);      // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[38] = (byte)((r1 & 0xFF) );
            src[39] = (byte)((r2 & 0xFF0000) >> 16);      // ">>"右移操作符， "&"与操作符
            src[40] = (byte)((r2 & 0xFF00) >> 8);     // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[41] = (byte)(r2 & 0xFF);
            src[42] = (byte)((r3 & 0xFF0000) >> 16);     // ">>"右移操作符， "&"与操作符
            src[43] = (byte)((r3 & 0xFF00) >> 8);      // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[44] = (byte)(r3 & 0xFF);
            src[45] = (byte)((r4 & 0xFF0000) >> 16);      // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[46] = (byte)((r4 & 0xFF00) >> 8);     // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[47] = (byte)(r4 & 0xFF);
            src[48] = (byte)((r5 & 0xFF0000) >> 16);      // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[49] = (byte)((r5 & 0xFF00) >> 8);      // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[50] = (byte)(r5 & 0xFF);
            src[51] = (byte)((r6 & 0xFF0000) >> 16);      // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[52] = (byte)((r6 & 0xFF00) >> 8);     // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[53] = (byte)(r6 & 0xFF);

            src[54] = (byte)((w1 & 0xFF0000) >> 16);      // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[55] = (byte)((w1 & 0xFF00) >> 8);     // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[56] = (byte)(w1 & 0xFF);
            src[57] = (byte)((w2 & 0xFF0000) >> 16);      // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[58] = (byte)((w2 & 0xFF00) >> 8);     // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[59] = (byte)(w2 & 0xFF);
            src[60] = (byte)((w3 & 0xFF0000) >> 16);      // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[61] = (byte)((w3 & 0xFF00) >> 8);     // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[62] = (byte)(w3 & 0xFF);
            // i runs from 0 to 60, so the XOR spans offsets 2 to 62: the length, the command and
            // all 59 value bytes.
            byte checksum = 0;
            for (int i = 0; i <= 60; i++)
                checksum = (byte)(checksum^src[2+i]);
            src[63] = checksum;      
            src[64] = 0xBB;
            return src;
        }
        /// <summary>
        /// 新的传感器系数校正整数移位所需系数
        /// </summary>
        /// <returns></returns>
        public static byte[] GetProtocolData_NewCheckSensorParamSet(double Kx,double Ky,double Kz,double Kxy,double Kyz,double Kxz
            ,double OFFx,double OFFy,double OFFz)
        {
            // Works on absolute values and adds the sign back later as bit 7 of each field's high
            // byte. This produces the same sign-magnitude form that the parsers above decode.
            double Kx1 = Kx;
            double Ky1 = Ky;
            double Kz1 = Kz;
            double Kxy1 = Kxy;
            double Kyz1 = Kyz;
            double Kxz1 = Kxz;
            double OFFx1 = OFFx;
            double OFFy1 = OFFy;
            double OFFz1 = OFFz;
            if (Kx < 0)
                Kx1 = (-1) * Kx;
            if (Ky < 0)
                Ky1 = (-1) * Ky;
            if (Kz < 0)
                Kz1 = (-1) * Kz;
            if (Kxy < 0)
                Kxy1 = (-1) * Kxy;
            if (Kyz < 0)
                Kyz1 = (-1) * Kyz;
            if (Kxz < 0)
                Kxz1 = (-1) * Kxz;
            if (OFFx < 0)
                OFFx1 = (-1) * OFFx;
            if (OFFy < 0)
                OFFy1 = (-1) * OFFy;
            if (OFFz < 0)
                OFFz1 = (-1) * OFFz;
            // 24-byte frame: length 22, command 0xB4, six coefficients scaled by 1,000,000 and
            // three offsets scaled by 10, each written as two bytes, high byte first.
            byte[] src = new byte[24];
            src[0] = 0x7A;
            src[1] = 0x7B;
            src[2] = 22;
            src[3] = 0xB4;

            // Scale, truncate to int, keep 16 bits. Kx = -0.002 becomes 2000 = 0x07D0, and the
            // sign bit then makes it 0x87 0xD0. For bit 15 to carry only the sign, a scaled
            // magnitude has to stay below 32768, which means a coefficient below 0.032768.
            src[4] = (byte)(((int)(Kx1 * 1000000) & 0xFF00) >> 8);      // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[5] = (byte)((int)(Kx1 * 1000000) & 0xFF);
            if (Kx<0)
                src[4] = (byte)(src[4] | 0x80);
            src[6] = (byte)(((int)(Ky1 * 1000000) & 0xFF00) >> 8);     // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[7] = (byte)((int)(Ky1 * 1000000) & 0xFF);
            if (Ky < 0)
                src[6] = (byte)(src[6] | 0x80);
            src[8] = (byte)(((int)(Kz1 * 1000000) & 0xFF00) >> 8);     // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[9] = (byte)((int)(Kz1 * 1000000) & 0xFF);
            if (Kz < 0)
                src[8] = (byte)(src[8] | 0x80);
            src[10] = (byte)(((int)(Kxy1 * 1000000) & 0xFF00) >> 8);        // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[11] = (byte)((int)(Kxy1 * 1000000) & 0xFF);
            if (Kxy < 0)
                src[10] = (byte)(src[10] | 0x80);
            src[12] = (byte)(((int)(Kyz1 * 1000000) & 0xFF00) >> 8);     // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[13] = (byte)((int)(Kyz1 * 1000000) & 0xFF);
            if (Kyz < 0)
                src[12] = (byte)(src[12] | 0x80);
            src[14] = (byte)(((int)(Kxz1 * 1000000) & 0xFF00) >> 8);      // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[15] = (byte)((int)(Kxz1 * 1000000) & 0xFF);
            if (Kxz < 0)
                src[14] = (byte)(src[14] | 0x80);
            // Offsets use a factor of 10, so one decimal place survives. OFFx = -12.5 gives 125 =
            // 0x007D, sent as 0x80 0x7D; the magnitude times 10 must stay below 32768.
            src[16] = (byte)(((int)(OFFx1 * 10) & 0xFF00) >> 8);        // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[17] = (byte)((int)(OFFx1 * 10) & 0xFF);
            if (OFFx < 0)
                src[16] = (byte)(src[16] | 0x80);
            src[18] = (byte)(((int)(OFFy1 * 10) & 0xFF00) >> 8);        // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[19] = (byte)((int)(OFFy1 * 10) & 0xFF);
            if (OFFy < 0)
                src[18] = (byte)(src[18] | 0x80);
            src[20] = (byte)(((int)(OFFz1 * 10) & 0xFF00) >> 8);        // ">>"右移操作符， "&"与操作符，"<<"左移操作符
            src[21] = (byte)((int)(OFFz1 * 10) & 0xFF);
            if (OFFz < 0)
                src[20] = (byte)(src[20] | 0x80);            

            // The loop also takes in src[22], which is still zero here, so the checksum equals the
            // XOR of offsets 2 to 21.
            byte checksum = 0;
            for (int i = 0; i <= 20; i++)
                checksum = (byte)(checksum ^ src[2 + i]);
            src[22] = checksum;
            src[23] = 0xBB;
            return src;
        }
        #endregion

    }
}
