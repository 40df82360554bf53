namespace ELMENEX.ProtocalClass
{
    /// <summary>
    /// 平台通信命令字（CreatePlatFormCommand 按高8位、低8位写入两个字节）
    /// </summary>
    public enum EnumProtocalCommandType : int
    {
        /// <summary>
        /// 设备通用应答
        /// </summary>
        SEND_DEVICE_COMMON_RESP = 0x0001,
        /// <summary>
        /// 登录请求
        /// </summary>
        SEND_LOGIN = 0x0102,
        /// <summary>
        /// 升级检测
        /// </summary>
        SEND_UPGRADE_REQUEST = 0x0103,
        /// <summary>
        /// 下载程序前准备
        /// </summary>
        SEND_PREPARE_UPGRADE = 0x0104,
        /// <summary>
        /// 下载升级数据包
        /// </summary>
        SEND_UPGRADE_DATA = 0x0105,
        /// <summary>
        /// 升级数据包应答
        /// </summary>
        SEND_UPGRADE_DATA_RESP = 0x0106,
        /// <summary>
        /// 升级结果通知
        /// </summary>
        SEND_UPGRADE_RESULT = 0x0107
    }
}
