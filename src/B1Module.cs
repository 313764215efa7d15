namespace B1Client
{
    using System;
    using System.Collections.Generic;
    using System.Security.Cryptography;

    /// <summary>
    /// Arguments of the Response event: one frame received from the module, or a status the client
    /// raises for itself.
    /// </summary>
    public class ResponseArgs : EventArgs
    {
        /// <summary> Status byte of the frame. </summary>
        public ResponseT Response { get; private set; }

        /// <summary> Data after the status byte; empty when the frame has none. </summary>
        public byte[] Parameters { get; private set; }

        public ResponseArgs(ResponseT Response, byte[] Parameters)
        {
            this.Response = Response;
            this.Parameters = Parameters;
        }
    }

    /// <summary>
    /// Arguments of the Request event: the bytes to put on the serial line.
    /// </summary>
    public class RequestArgs : EventArgs
    {
        /// <summary> Whole frame, or a single byte, to be transmitted. </summary>
        public byte[] Data { get; private set; }

        public RequestArgs(byte[] Data)
        {
            this.Data = Data;
        }
    }

    /// <summary>
    /// Driver of the B1 module's UART protocol: builds the request frames, hands them on through the
    /// Request event, and turns the received bytes back into Response events.
    /// </summary>
    public class B1Module : IB1Client
    {
        /// <summary> Start of a frame. </summary>
        private const byte Stx = 0x02;

        /// <summary> End of a frame of header type B. </summary>
        private const byte Etx = 0x03;

        /// <summary> Escape byte of header type B's byte stuffing. </summary>
        private const byte Dle = 0x10;

        /// <summary> Size of the header of type A: STX, length and header CRC. </summary>
        private const int HeaderASize = 5;

        /// <summary> Milliseconds after which a begun frame that receives nothing more is dropped. </summary>
        private const int RxTimeout = 500;

        /// <summary> Bytes received and not yet parsed. </summary>
        private List<byte> RxBuffer = new List<byte>();

        /// <summary> Time the last bytes were received. </summary>
        private DateTime LastRxTime = DateTime.MinValue;

        /// <summary> Type of content inside the frame. </summary>
        public DataTypeT DataType { get; set; }

        /// <summary> Type of preamble format. </summary>
        public HeaderTypeT HeaderType { get; set; }

        /// <summary> AES-128 key of encrypted frames. </summary>
        public byte[] AESKey { get; set; }

        /// <summary> AES-128 init vector of encrypted frames; it restarts for every frame. </summary>
        public byte[] AESIV { get; set; }

        /// <summary> Event issued when a response is received. </summary>
        public event EventHandler Response;

        /// <summary> Event issued when a frame is transmitted. </summary>
        public event EventHandler Request;

        public B1Module()
        {
            this.DataType = DataTypeT.Plain;
            this.HeaderType = HeaderTypeT.A;
            this.AESKey = new byte[16];
            this.AESIV = new byte[16];
        }

        /// <summary>
        /// CRC-16 with polynomial 0x1021 and start value 0xFFFF, not reflected.
        /// </summary>
        /// <param name="Data">   Bytes to be checked. </param>
        /// <param name="Offset"> Index of the first byte. </param>
        /// <param name="Count">  Number of bytes. </param>
        /// <returns> The CRC. </returns>
        public static ushort Crc16(byte[] Data, int Offset, int Count)
        {
            ushort Crc = 0xFFFF;

            for (int i = Offset; i < Offset + Count; i++)
            {
                Crc ^= (ushort)(Data[i] << 8);

                for (int Bit = 0; Bit < 8; Bit++)
                {
                    Crc = (Crc & 0x8000) != 0 ? (ushort)((Crc << 1) ^ 0x1021) : (ushort)(Crc << 1);
                }
            }

            return Crc;
        }

        /// <summary>
        /// Creates the AES-128 CBC cipher of the current key and init vector, without padding.
        /// </summary>
        private Aes CreateAes()
        {
            Aes Cipher = Aes.Create();
            Cipher.Mode = CipherMode.CBC;
            Cipher.Padding = PaddingMode.None;
            Cipher.Key = this.AESKey;
            Cipher.IV = this.AESIV;
            return Cipher;
        }

        /// <summary>
        /// Builds the data section of a payload for the current data type.
        /// </summary>
        /// <param name="Payload"> Command or status byte and its parameters. </param>
        /// <returns> Payload and CRC, encrypted when the data type says so. </returns>
        private byte[] BuildDataSection(byte[] Payload)
        {
            if (this.DataType == DataTypeT.Plain)
            {
                byte[] Section = new byte[Payload.Length + 2];
                Buffer.BlockCopy(Payload, 0, Section, 0, Payload.Length);
                Buffer.BlockCopy(BitConverter.GetBytes(Crc16(Payload, 0, Payload.Length)), 0, Section, Payload.Length, 2);
                return Section;
            }

            // L counts its own two bytes, the payload and the CRC; the zero fill follows them.
            int Length = Payload.Length + 4;
            byte[] Block = new byte[(Length + 15) / 16 * 16];
            Buffer.BlockCopy(BitConverter.GetBytes((ushort)Length), 0, Block, 0, 2);
            Buffer.BlockCopy(Payload, 0, Block, 2, Payload.Length);
            Buffer.BlockCopy(BitConverter.GetBytes(Crc16(Block, 0, Length - 2)), 0, Block, Length - 2, 2);

            using (Aes Cipher = this.CreateAes())
            using (ICryptoTransform Encryptor = Cipher.CreateEncryptor())
            {
                return Encryptor.TransformFinalBlock(Block, 0, Block.Length);
            }
        }

        /// <summary>
        /// Builds a whole frame of a payload for the current header type and data type.
        /// </summary>
        /// <param name="Payload"> Command byte and its parameters. </param>
        /// <returns> Frame to be transmitted. </returns>
        private byte[] BuildFrame(byte[] Payload)
        {
            byte[] Section = this.BuildDataSection(Payload);
            List<byte> Frame = new List<byte>();
            Frame.Add(Stx);

            if (this.HeaderType == HeaderTypeT.A)
            {
                Frame.AddRange(BitConverter.GetBytes((ushort)Section.Length));
                Frame.AddRange(BitConverter.GetBytes(Crc16(Frame.ToArray(), 0, 3)));
                Frame.AddRange(Section);
            }
            else
            {
                foreach (byte b in Section)
                {
                    if (b == Stx || b == Etx || b == Dle)
                    {
                        Frame.Add(Dle);
                        Frame.Add((byte)(b + 0x10));
                    }
                    else
                    {
                        Frame.Add(b);
                    }
                }

                Frame.Add(Etx);
            }

            return Frame.ToArray();
        }

        /// <summary>
        /// Raises the Request event with the given bytes.
        /// </summary>
        private void Transmit(byte[] Data)
        {
            if (this.Request != null)
            {
                this.Request(this, new RequestArgs(Data));
            }
        }

        /// <summary>
        /// Frames a command with its parameters and transmits it.
        /// </summary>
        /// <param name="Command">    Command code. </param>
        /// <param name="Parameters"> Parameters, already in wire order. </param>
        private void SendCommand(UartCommandT Command, params byte[][] Parameters)
        {
            List<byte> Payload = new List<byte>();
            Payload.Add((byte)Command);

            foreach (byte[] Parameter in Parameters)
            {
                Payload.AddRange(Parameter);
            }

            this.Transmit(this.BuildFrame(Payload.ToArray()));
        }

        /// <summary>
        /// Four little-endian bytes of a value passed as object: a Single, a UInt32 or an Int32.
        /// </summary>
        private static byte[] GetValueBytes(object Value)
        {
            if (Value is Single)
            {
                return BitConverter.GetBytes((Single)Value);
            }

            if (Value is UInt32)
            {
                return BitConverter.GetBytes((UInt32)Value);
            }

            return BitConverter.GetBytes(Convert.ToInt32(Value));
        }

        /// <summary>
        /// Single-byte parameters.
        /// </summary>
        private static byte[] Bytes(params int[] Values)
        {
            return Array.ConvertAll(Values, v => (byte)v);
        }

        public byte[] FlushRxBuffer()
        {
            byte[] Data = this.RxBuffer.ToArray();
            this.RxBuffer.Clear();
            return Data;
        }

        public void SendDummyCommand()
        {
            this.SendCommand(UartCommandT.Dummy);
        }

        public void SendWriteToRFIDMemoryCommand(ushort Address, byte[] Data)
        {
            this.SendCommand(UartCommandT.WriteToRfidMemory, BitConverter.GetBytes(Address), BitConverter.GetBytes((ushort)Data.Length), Data);
        }

        public void SendReadFromRFIDMemoryCommand(ushort Address, ushort DataSize)
        {
            this.SendCommand(UartCommandT.ReadFromRfidMemory, BitConverter.GetBytes(Address), BitConverter.GetBytes(DataSize));
        }

        public void SendEnterSleepModeCommand()
        {
            this.SendCommand(UartCommandT.EnterSleepMode);
        }

        public void SendResetCommand()
        {
            this.SendCommand(UartCommandT.Reset);
        }

        public void SendSetBaudRateCommand(uint BaudRate)
        {
            this.SendCommand(UartCommandT.SetBaudRate, BitConverter.GetBytes(BaudRate));
        }

        public void SendSetDataTypeCommand(DataTypeT DataType)
        {
            this.SendCommand(UartCommandT.SetDataType, Bytes((int)DataType));
        }

        public void SendSetHeaderTypeCommand(HeaderTypeT HeaderType)
        {
            this.SendCommand(UartCommandT.SetHeaderType, Bytes((int)HeaderType));
        }

        public void SendSetIoStateCommand(GpioT Gpio, GpioStateT GpioState)
        {
            this.SendCommand(UartCommandT.SetIoState, Bytes((int)Gpio, (int)GpioState));
        }

        public void SendReadIoStateCommand(GpioT Gpio)
        {
            this.SendCommand(UartCommandT.ReadIoState, Bytes((int)Gpio));
        }

        public void SendSetIoInterruptCommand(GpioT Gpio, GpioInterruptT GpioInterrupt)
        {
            this.SendCommand(UartCommandT.SetIoInterrupt, Bytes((int)Gpio, (int)GpioInterrupt));
        }

        public void SendMeasureVoltageCommand(AdcSourceT AdcSource, VoltageFormatT VoltageFormat)
        {
            this.SendCommand(UartCommandT.MeasureVoltage, Bytes((int)AdcSource, (int)VoltageFormat));
        }

        public void SendMeasureDieTemperatureCommand(TemperatureFormatT TemperatureFormat)
        {
            this.SendCommand(UartCommandT.MeasureDieTemperature, Bytes((int)TemperatureFormat));
        }

        public void SendSetIdacCurrentCommand(CurrentFormatT CurrentFormat, object Current)
        {
            this.SendCommand(UartCommandT.SetIdacCurrent, Bytes((int)CurrentFormat), GetValueBytes(Current));
        }

        public void SendEnableComparatorCommand(ComparatorReferenceVoltageT ReferenceVoltage, ComparatorOutputPinT OutputPin, ComparatorAsyncPacketEdgeSensitivityT EdgeSensitivity, byte PowerSupplyDivider)
        {
            this.SendCommand(UartCommandT.EnableComparator, Bytes((int)ReferenceVoltage, (int)OutputPin, (int)EdgeSensitivity, PowerSupplyDivider));
        }

        public void SendDisableComparatorCommand()
        {
            this.SendCommand(UartCommandT.DisableComparator);
        }

        public void SendEnablePwmCommand(PWMConfigFormatT PWMConfigFormat, object Value, GpioT Gpio, byte DutyCycle)
        {
            this.SendCommand(UartCommandT.EnablePWM, Bytes((int)Gpio, DutyCycle, (int)PWMConfigFormat), GetValueBytes(Value));
        }

        public void SendSetAesInitVectorCommand(byte[] InitVector)
        {
            this.SendCommand(UartCommandT.SetAesInitVector, InitVector);
        }

        public void SendSetAesKeyCommand(byte[] AesKey)
        {
            this.SendCommand(UartCommandT.SetAesKey, AesKey);
        }

        public void SendReadAesInitVectorCommand()
        {
            this.SendCommand(UartCommandT.ReadAesInitVector);
        }

        public void SendReadAesKeyCommand()
        {
            this.SendCommand(UartCommandT.ReadAesKey);
        }

        public void SendWakeUpByte()
        {
            this.Transmit(new byte[] { 0x00 });
        }

        public void SendStxByte()
        {
            this.Transmit(new byte[] { Stx });
        }

        /// <summary>
        /// Raises the Response event.
        /// </summary>
        private void RaiseResponse(ResponseT Status, byte[] Parameters)
        {
            if (this.Response != null)
            {
                this.Response(this, new ResponseArgs(Status, Parameters));
            }
        }

        /// <summary>
        /// Checks and decodes a data section, and raises the Response event with its payload.
        /// </summary>
        /// <param name="Section"> Data section as received, unstuffed. </param>
        private void DecodeDataSection(byte[] Section)
        {
            byte[] Block = Section;
            int Start = 0;
            int Length = Section.Length;

            if (this.DataType == DataTypeT.Encrypted)
            {
                if (Section.Length == 0 || Section.Length % 16 != 0)
                {
                    this.RaiseResponse(ResponseT.InvalidPacket, new byte[0]);
                    return;
                }

                using (Aes Cipher = this.CreateAes())
                using (ICryptoTransform Decryptor = Cipher.CreateDecryptor())
                {
                    Block = Decryptor.TransformFinalBlock(Section, 0, Section.Length);
                }

                // L counts its own two bytes, which the CRC covers too.
                Length = BitConverter.ToUInt16(Block, 0);
                Start = 2;

                if (Length > Block.Length)
                {
                    this.RaiseResponse(ResponseT.InvalidPacket, new byte[0]);
                    return;
                }
            }

            // The payload holds at least the status byte.
            int PayloadSize = Length - Start - 2;

            if (PayloadSize < 1 || Crc16(Block, 0, Length - 2) != BitConverter.ToUInt16(Block, Length - 2))
            {
                this.RaiseResponse(ResponseT.InvalidPacket, new byte[0]);
                return;
            }

            byte[] Parameters = new byte[PayloadSize - 1];
            Buffer.BlockCopy(Block, Start + 1, Parameters, 0, Parameters.Length);
            this.RaiseResponse((ResponseT)Block[Start], Parameters);
        }

        /// <summary>
        /// Takes the first complete frame out of the receive buffer, which starts with STX.
        /// </summary>
        /// <returns> Its unstuffed data section, or null while the frame is not complete. </returns>
        private byte[] TakeFrame()
        {
            if (this.HeaderType == HeaderTypeT.A)
            {
                if (this.RxBuffer.Count < HeaderASize)
                {
                    return null;
                }

                byte[] Header = this.RxBuffer.GetRange(0, HeaderASize).ToArray();

                if (Crc16(Header, 0, 3) != BitConverter.ToUInt16(Header, 3))
                {
                    // Not a header: an empty section is decoded as an invalid packet, and the
                    // search for the next STX goes on after this one.
                    this.RxBuffer.RemoveAt(0);
                    return new byte[0];
                }

                int Length = BitConverter.ToUInt16(Header, 1);

                if (this.RxBuffer.Count < HeaderASize + Length)
                {
                    return null;
                }

                byte[] Section = this.RxBuffer.GetRange(HeaderASize, Length).ToArray();
                this.RxBuffer.RemoveRange(0, HeaderASize + Length);
                return Section;
            }

            int End = this.RxBuffer.IndexOf(Etx);

            if (End < 0)
            {
                return null;
            }

            List<byte> Unstuffed = new List<byte>();

            for (int i = 1; i < End; i++)
            {
                if (this.RxBuffer[i] == Dle && i + 1 < End)
                {
                    i++;
                    Unstuffed.Add((byte)(this.RxBuffer[i] - 0x10));
                }
                else
                {
                    Unstuffed.Add(this.RxBuffer[i]);
                }
            }

            this.RxBuffer.RemoveRange(0, End + 1);
            return Unstuffed.ToArray();
        }

        public void SupplyRxData(byte[] Data)
        {
            DateTime Now = DateTime.Now;

            // Only a begun frame is kept in the buffer, so anything left in it has stalled when
            // nothing arrived for the timeout.
            if (this.RxBuffer.Count > 0 && (Now - this.LastRxTime).TotalMilliseconds > RxTimeout)
            {
                this.RxBuffer.Clear();
                this.RaiseResponse(ResponseT.ClientTimeout, new byte[0]);
            }

            this.LastRxTime = Now;
            this.RxBuffer.AddRange(Data);

            while (true)
            {
                // Bytes before an STX belong to no frame.
                int Begin = this.RxBuffer.IndexOf(Stx);
                this.RxBuffer.RemoveRange(0, Begin < 0 ? this.RxBuffer.Count : Begin);

                byte[] Section = this.TakeFrame();

                if (Section == null)
                {
                    return;
                }

                this.DecodeDataSection(Section);
            }
        }
    }
}
