using ELMENEX.ProtocalClass;
using Xunit;

namespace ELMENEX.Tests
{
    // Platform frames: 7A, command (2), ID (6), sequence (2), body length (2), flag, [total and
    // current package (2 + 2)], body, XOR of the bytes from the command to the last body byte, 7A;
    // 7A and 7B between head and tail are escaped as 7B 01 and 7B 02.
    public class PlatformProtocolTests
    {
        readonly ProtocalOperatorMIRELOR_Send m_send = new ProtocalOperatorMIRELOR_Send();

        static byte[] Frame(string hex)
        {
            return ByteHelper.HexToBytes(hex.Replace(" ", ""));
        }

        [Fact]
        public void EscapedBytesRoundTrip()
        {
            byte[] raw = Frame("7A 01 7A 7B 02 7A");
            byte[] escaped = m_send.TransferDefinition(raw);

            Assert.Equal(Frame("7A 01 7B01 7B02 02 7A"), escaped);
            Assert.Equal(raw, m_send.DeTransferDefinition(escaped));
        }

        [Fact]
        public void SinglePackageCommandIsChecksummedAndEscaped()
        {
            byte[] frame = m_send.CreatePlatFormCommand(0x0001, new byte[] { 1, 2, 3, 4, 5, 6 },
                new byte[] { 0, 7 }, new byte[] { 0x7A, 0x7B });

            Assert.Equal(Frame("7A 0001 010203040506 0007 0002 00 7B01 7B02 02 7A"), frame);
        }

        [Fact]
        public void MultiPackageCommandCarriesTotalAndCurrentPackage()
        {
            byte[] frame = m_send.CreatePlatFormCommand(0x0105, new byte[6], new byte[2], new byte[] { 0xAA }, 2, 3);

            Assert.Equal(Frame("7A 0105 000000000000 0000 0001 80 0003 0002 AA 2E 7A"), frame);
        }

        [Fact]
        public void VersionStringsAreGbk()
        {
            Assert.Equal(Frame("B0E6 B1BE 31"), m_send.GetStringBytes("版本1"));
        }

        [Fact]
        public void FixedMessagesCarryTheirCommandAndBody()
        {
            Assert.Equal(Frame("7A 0102 000000000000 0000 0001 00 00 02 7A"), m_send.SendLogin());
            Assert.Equal(Frame("7A 0103 000000000000 0000 0005 00 1234 010203 21 7A"),
                m_send.SendUpgradeRequest(new byte[] { 0x12, 0x34 }, new byte[] { 1, 2, 3 }));
            Assert.Equal(Frame("7A 0001 000000000000 0000 0003 00 0102 01 00 7A"), m_send.SendDeviceCommonResp(0x0102, 1));
            Assert.Equal(Frame("7A 0106 000000000000 0000 0003 00 0203 00 05 7A"), m_send.SendUpgradeDataResp(0x0203, 0));
            Assert.Equal(Frame("7A 0107 000000000000 0000 0002 00 01 01 04 7A"), m_send.SendUpgradeResult(1));
        }

        [Fact]
        public void PrepareUpgradeCountsTheGbkBytesOfTheVersion()
        {
            var prepare = new ProtocalOperatorMIRELOR_Send.StructSendPrepareUpgrade
            {
                UpgradeType = 1, ProgramVersion = "版本1", StopFlag = 0, UpgradeFileSize = 0x010203
            };

            Assert.Equal(Frame("7A 0104 000000000000 0001 000C 00 01 05 B0E6B1BE31 00 00010203 64 7A"),
                m_send.SendPrepareUpgrade(prepare, new byte[6], new byte[] { 0, 1 }));
        }

        [Fact]
        public void LastUpgradePackageHoldsOnlyWhatIsLeft()
        {
            var data = new ProtocalOperatorMIRELOR_Send.StructSendUpgradeData
            {
                UpgradeType = 2, ProgramVersion = "V1", DataPackageSize = 2, CurrentPackageNo = 2,
                TotalPackagesNum = 2, UpgradeData = new byte[] { 0x10, 0x7A, 0x30 }
            };

            Assert.Equal(Frame("7A 0105 000000000000 0000 0009 80 0002 0002 02 02 5631 00000001 30 DB 7A"),
                m_send.SendUpgradeData(data, new byte[6], new byte[2]));
        }
    }
}
