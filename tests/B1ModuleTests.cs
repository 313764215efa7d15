namespace B1Client.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using Xunit;

    /// <summary>
    /// B1Module's frames against bytes worked out by hand from the protocol: the CRC-16 of
    /// polynomial 0x1021 from 0xFFFF, low byte first; header A's length and header CRC; header B's
    /// stuffing of 02, 03 and 10; and the encrypted block L lo | L hi | payload | CRC | zero fill
    /// under AES-128-CBC, here with the key 00..0F and the vector F0..FE 02.
    /// </summary>
    public class B1ModuleTests
    {
        private List<byte[]> Requests = new List<byte[]>();

        private List<ResponseArgs> Responses = new List<ResponseArgs>();

        private B1Module Open(HeaderTypeT HeaderType, DataTypeT DataType)
        {
            B1Module Module = new B1Module();
            Module.HeaderType = HeaderType;
            Module.DataType = DataType;
            Module.AESKey = Hex("000102030405060708090A0B0C0D0E0F");
            Module.AESIV = Hex("F0F1F2F3F4F5F6F7F8F9FAFBFCFDFE02");
            Module.Request += (sender, e) => this.Requests.Add(((RequestArgs)e).Data);
            Module.Response += (sender, e) => this.Responses.Add((ResponseArgs)e);
            return Module;
        }

        private static byte[] Hex(string Text)
        {
            return Enumerable.Range(0, Text.Length / 2).Select(i => Convert.ToByte(Text.Substring(2 * i, 2), 16)).ToArray();
        }

        [Fact]
        public void CrcHasTheProtocolsCheckValue()
        {
            Assert.Equal(0x29B1, B1Module.Crc16(Encoding.ASCII.GetBytes("123456789"), 0, 9));
        }

        /// <summary>
        /// Writing 10 at 0x0302 is the payload 01 02 03 01 00 10. Fed back, the same frame reads as
        /// status 01 with the data 02 03 01 00 10: after a stray byte, split, and joined to the next.
        /// </summary>
        [Theory]
        [InlineData(HeaderTypeT.A, DataTypeT.Plain, "020800552B010203010010EEB1")]
        [InlineData(HeaderTypeT.B, DataTypeT.Plain, "02011012101301001020EEB103")]
        [InlineData(HeaderTypeT.A, DataTypeT.Encrypted, "0210008FA1FE107B4B3BC49FD9C9055337E2FAD26F")]
        [InlineData(HeaderTypeT.B, DataTypeT.Encrypted, "02FE10207B4B3BC49FD9C9055337E2FAD26F03")]
        public void FramesAreBuiltAndParsedInEachFraming(HeaderTypeT HeaderType, DataTypeT DataType, string Frame)
        {
            B1Module Module = this.Open(HeaderType, DataType);

            Module.SendWriteToRFIDMemoryCommand(0x0302, new byte[] { 0x10 });
            Assert.Equal(Frame, MainForm.ByteArrayToString(this.Requests.Single()));

            byte[] Bytes = Hex(Frame);
            Module.SupplyRxData(new byte[] { 0x55 }.Concat(Bytes.Take(3)).ToArray());
            Assert.Empty(this.Responses);
            Module.SupplyRxData(Bytes.Skip(3).Concat(Bytes).ToArray());

            Assert.Equal(2, this.Responses.Count);
            Assert.All(this.Responses, Response =>
            {
                Assert.Equal(ResponseT.InvalidCommand, Response.Response);
                Assert.Equal("0203010010", MainForm.ByteArrayToString(Response.Parameters));
            });
            Assert.Empty(Module.FlushRxBuffer());
        }

        [Fact]
        public void ParametersFollowEachCommandsLayout()
        {
            B1Module Module = this.Open(HeaderTypeT.A, DataTypeT.Plain);

            Module.SendSetIdacCurrentCommand(CurrentFormatT.Int32_nA, -5);
            Module.SendSetIdacCurrentCommand(CurrentFormatT.Float_uA, 1.5f);
            Module.SendEnablePwmCommand(PWMConfigFormatT.Uint32_us, 1000u, GpioT.Gpio2, 50);
            Module.SendEnableComparatorCommand(ComparatorReferenceVoltageT.Ref2V5, ComparatorOutputPinT.EnabledNegated, ComparatorAsyncPacketEdgeSensitivityT.RisingEdge, 63);
            Module.SendSetBaudRateCommand(115200);
            Module.SendReadFromRFIDMemoryCommand(0, 728);
            Module.SendMeasureDieTemperatureCommand(TemperatureFormatT.Float_F);

            string[] Payloads = this.Requests.Select(Frame => MainForm.ByteArrayToString(Frame.Skip(5).Take(Frame.Length - 7).ToArray())).ToArray();
            Assert.Equal(new[] { "0D00FBFFFFFF", "0D020000C03F", "10023202E8030000", "0E0102023F", "0500C20100", "020000D802", "0C05" }, Payloads);
        }

        /// <summary>
        /// A bad payload CRC, a bad header CRC, a ciphertext that decrypts to a bad CRC, and an
        /// encrypted section that is not a whole number of blocks.
        /// </summary>
        [Theory]
        [InlineData(HeaderTypeT.A, DataTypeT.Plain, "020800552B010203010010EEB0")]
        [InlineData(HeaderTypeT.A, DataTypeT.Plain, "020800552A010203010010EEB1")]
        [InlineData(HeaderTypeT.B, DataTypeT.Encrypted, "02FE10207B4B3BC49FD9C9055337E2FAD26E03")]
        [InlineData(HeaderTypeT.A, DataTypeT.Encrypted, "020F00C2B2FE107B4B3BC49FD9C9055337E2FAD2")]
        public void DamagedFramesRaiseInvalidPacket(HeaderTypeT HeaderType, DataTypeT DataType, string Frame)
        {
            B1Module Module = this.Open(HeaderType, DataType);

            Module.SupplyRxData(Hex(Frame));

            Assert.NotEmpty(this.Responses);
            Assert.All(this.Responses, Response => Assert.Equal(ResponseT.InvalidPacket, Response.Response));
        }

        [Fact]
        public void StalledFrameIsDroppedWithClientTimeout()
        {
            B1Module Module = this.Open(HeaderTypeT.A, DataTypeT.Plain);
            byte[] Frame = Hex("020800552B010203010010EEB1");

            Module.SupplyRxData(Frame.Take(6).ToArray());
            Thread.Sleep(700);
            Module.SupplyRxData(Frame);

            Assert.Equal(new[] { ResponseT.ClientTimeout, ResponseT.InvalidCommand }, this.Responses.Select(Response => Response.Response).ToArray());
        }
    }
}
