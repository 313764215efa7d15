/*
 * Drives a serial-attached B1 module from a Windows Forms window. Button handlers call B1Module
 * send methods, B1Module raises Request with framed bytes that PacketSendRequestEventHandler
 * writes to ComPort, and bytes read from ComPort go back into B1Module.SupplyRxData, which raises
 * Response. Responses are marshalled to the UI thread and printed to the console box; when a
 * memory read was requested, they are also unpacked into a 75-row table covering the module's
 * 728-byte RFID memory. The RFID Commands tab is driven by the Commands table built in
 * InitializeCommands: typed parameters are packed into bytes, prefixed with the command number and
 * written to memory address 1. The RFIDMemoryDataReply flag is the only link between a memory read
 * request and its reply, so the next packet received is treated as that reply.
 */
namespace B1Client
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO.Ports;
    using System.Text;
    using System.Windows.Forms;

    public partial class MainForm : Form
    {
        /// <summary> RFID Memory size. </summary>
        private const UInt16 RFIDMemorySize = 728;
        

        /// <summary>
        /// Type of a command's individual parameter.
        /// </summary>
        private enum ParameterType : int
        {
            /// <summary>
            /// Member values follow declaration order from 0. ExecuteRfidCommand packs a uint8
            /// parameter as one byte parsed from decimal text.
            /// </summary>
            uint8,
            /// <summary>
            /// Packed as 2 bytes in host byte order by BitConverter, so on a little-endian machine
            /// 300 becomes 2C 01.
            /// </summary>
            uint16,
            /// <summary>
            /// Packed as 4 bytes in host byte order, so 1 becomes 01 00 00 00 on a little-endian
            /// machine.
            /// </summary>
            uint32,
            /// <summary>
            /// Packed as one byte, but the text is parsed with Convert.ToByte, so the range this
            /// parameter accepts is 0 to 255, the same as uint8.
            /// </summary>
            int8,
            /// <summary>
            /// Packed as 2 bytes from Int16.Parse, so -1 becomes FF FF.
            /// </summary>
            int16,
            /// <summary>
            /// Packed as 4 bytes from Int32.Parse. Used for the value and delta parameters of the
            /// value-block commands.
            /// </summary>
            int32,
            /// <summary>
            /// Typed as exactly 8 hex digits and packed as 4 bytes in the order typed.
            /// </summary>
            ByteArray4,
            /// <summary>
            /// Typed as exactly 12 hex digits and packed as 6 bytes. Used for every authentication
            /// key parameter in the table.
            /// </summary>
            ByteArray6,
            /// <summary>
            /// Typed as exactly 16 hex digits and packed as 8 bytes.
            /// </summary>
            ByteArray8,
            /// <summary>
            /// Its length comes from the parameter just before it, read as a decimal byte count.
            /// The hex text must have twice that many digits, and the packed array grows by that
            /// count when this parameter is reached.
            /// </summary>
            ByteArrayVariable
        }

        /// <summary>
        /// Command's parameter structure.
        /// </summary>
        private struct ParameterT
        {
            /// <summary> Parameter display name. </summary>
            public String name;
            /// <summary> Parameter type. </summary>
            public ParameterType type;
            /// <summary> Parameter value. </summary>
            public String value;
        }
        
        /// <summary>
        /// Command 
        /// </summary>
        private class CommandT
        {
            /// <summary> Command display name. </summary>
            public String name;
            /// <summary> Command param</summary>
            public ParameterT[] Parameters;
        }

        /// <summary> Array of available commands. </summary>
        private CommandT[] Commands = new CommandT[33];

        /// <summary> Parameter edit boxes of the RFID Commands tab, in order. </summary>
        TextBox[] tbParameters = new TextBox[5];

        /// <summary> Parameter labels of the RFID Commands tab, in order. </summary>
        Label[] lblLabels = new Label[5];

        /// <summary> True when PacketReceived is supposed to read the RFID Memory values. </summary>
        private bool RFIDMemoryDataReply;

        /// <summary> Event arguments for Execute Event </summary>
        private class ExecuteEventArgs : EventArgs
        {
            /// <summary>
            /// One slot per parameter, filled by the caller. It stays null when the parameterless
            /// constructor is used.
            /// </summary>
            public Object[] Parameters;

            /// <summary>
            /// Allocates NoParameters slots, all initially null.
            /// </summary>
            public ExecuteEventArgs(int NoParameters)
            {
                this.Parameters = new Object[NoParameters];
            }

            /// <summary>
            /// Leaves Parameters null rather than an empty array, so anything reading it must check
            /// for null.
            /// </summary>
            public ExecuteEventArgs()
            {
                this.Parameters = null;
            }
        }

        /// <summary> B1 module object. </summary>
        private B1Module B1Module;

        /// <summary> Com Port object </summary>
        private SerialPort ComPort;

        /// <summary>
        /// Main Form Constructor.
        /// </summary>
        public MainForm()
        {
            // Load Forms
            this.InitializeComponent();

            // Instantiate B1 Module Driver
            this.B1Module = new B1Module();
            // Response carries the ResponseArgs that B1Module decodes from bytes fed through
            // SupplyRxData. The handler may be called off the UI thread, and it marshals itself
            // onto the UI thread.
            this.B1Module.Response += new EventHandler(this.PacketReceivedEventHandler);
            // Request is how every Send call on B1Module reaches the wire: the event hands over
            // the framed bytes and this form writes them to ComPort. A send made while the port is
            // closed therefore ends in the Unable to send message box.
            this.B1Module.Request += new EventHandler(this.PacketSendRequestEventHandler);

            // Create table with RFID Memory lines
            this.CreateDataGridView();


            // Instantiate Com Port
            this.ComPort = new SerialPort();
            // The frame format is fixed at 8 data bits, no parity, one stop bit, no flow control
            // and RTS low. Only PortName and BaudRate come from the UI, set in BtnConnectClick
            // just before Open.
            this.ComPort.Parity = Parity.None;
            this.ComPort.StopBits = StopBits.One;
            this.ComPort.DataBits = 8;
            this.ComPort.Handshake = Handshake.None;
            this.ComPort.RtsEnable = false;
            // A threshold of 1 raises DataReceived for every arriving byte, leaving framing to
            // B1Module. Mono supports neither, so there a timer polls the port instead.
            if (Type.GetType("Mono.Runtime") == null)
            {
                this.ComPort.ReceivedBytesThreshold = 1;
                this.ComPort.DataReceived += ComPortDataReceivedEventHandler;
            }
            else
            {
                // A Windows Forms timer raises Tick on the UI thread, so on this path
                // ComPortDataReceivedEventHandler and SupplyRxData run on the thread that owns the
                // controls.
                Timer PollTimer = new Timer();
                // Ticks every 10 ms, and the loop below drains all bytes waiting at each tick.
                PollTimer.Interval = 10;
                PollTimer.Tick += (sender, e) =>
                {
                    // IsOpen is tested first because BytesToRead throws on a closed port. The loop
                    // ends once a read leaves nothing pending.
                    while (this.ComPort.IsOpen && this.ComPort.BytesToRead > 0)
                    {
                        // The event arguments are passed as null; the handler never reads them.
                        this.ComPortDataReceivedEventHandler(sender, null);
                    }
                };
                // The timer starts before any port is opened. The IsOpen test makes ticks without
                // an open port do nothing.
                PollTimer.Start();
            }

            // Must run after InitializeComponent, because it stores references to the designer's
            // parameter boxes and labels and fills cbRfidCommands, whose selection handler reads
            // Commands.
            this.InitializeCommands();
        }


        /// <summary>
        /// Serial Data Handler.
        /// </summary>
        /// <param name="sender">         Event Source </param>
        /// <param name="e">              Event Arguments </param>
        private void ComPortDataReceivedEventHandler(Object sender, SerialDataReceivedEventArgs e)
        {
            // Runs on a serial-port worker thread, or on Mono on the UI thread from the polling
            // timer. It reads exactly the bytes available now, which may be part of a packet or
            // several packets; B1Module.SupplyRxData is left to reassemble them.
            Byte[] DataReceived = new Byte[ComPort.BytesToRead];

            ComPort.Read(DataReceived, 0, DataReceived.Length);

            B1Module.SupplyRxData(DataReceived);
        }



        /// <summary>
        /// Get Timestamp string.
        /// </summary>
        /// <returns> " " or " Time " </returns>
        private string GetTimeStamp()
        {
            // Read on every message, so toggling the check box affects only lines printed
            // afterwards.
            if (this.cbIncludeTimestamp.Checked == true)
            {
                // DateTime.Now.ToString() uses the current culture's general date and time
                // pattern, so the timestamp layout depends on system settings.
                return " " + DateTime.Now.ToString() + " ";
            }
            else
            {
                // A single space keeps the bracket layout intact, giving [RX ]: or [TX ]: without
                // a timestamp.
                return " ";
            }
        }

        /// <summary>
        /// Reformat byte array to string.
        /// </summary>
        /// <param name="ba"> Byte array. </param>
        /// <returns> String. </returns>
        static public String ByteArrayToString(byte[] ba)
        {
            // Null and empty input both give an empty string, so GetParameters prints {} for a
            // packet without parameters.
            if (ba == null || ba.Length == 0)
            {
                return "";
            }

            // Capacity is exact: two characters per byte.
            StringBuilder hex = new StringBuilder(ba.Length * 2);
            // X2 gives two uppercase hex digits with a leading zero and no separator, so {0x0A,
            // 0xFF} becomes 0AFF. UpdateRfidMemoryTable stores this form in the table, and the
            // RFID Info tab parses it back with NumberStyles.HexNumber.
            foreach (byte b in ba)
                hex.AppendFormat("{0:X2}", b);
            return hex.ToString();
        }

        /// <summary>
        /// Get packet parameters string. 
        /// </summary>
        /// <param name="Packet"> Packet Arguments </param>
        /// <returns> Packet Parameters String </returns>
        /// <returns> " {00 00 00 00 00 00}" or "" </returns>
        private string GetParameters(ResponseArgs Packet)
        {
            // When unchecked, the whole brace block is left out, not just its contents.
            if (this.cbIncludeData.Checked == true)
            {
                return " {" + ByteArrayToString(Packet.Parameters) + "}";
            }
            else
            {
                return "";
            }
        }


        /// <summary>
        /// Returns a string which allows a universal Response header.
        /// </summary>
        /// <param name="Packet"> Packet Arguments </param>
        /// <returns> [RX] Response {P1 P2 ...} \n </returns>
        private string FormatResponse(ResponseArgs Packet)
        {
            // With both check boxes set this gives, for example, [RX <time> ]:<response> {0102}
            // followed by a new line. The response part is Packet.Response printed through
            // ToString.
            return "[RX" + this.GetTimeStamp() + "]:" + Packet.Response.ToString() + this.GetParameters(Packet) + Environment.NewLine;
        }

        /// <summary>
        /// Echoes an outgoing request to the console. Callers print after their B1Module call
        /// returns, and where they wrap that call in try/catch, a thrown exception skips the line.
        /// </summary>
        private void PrintCommand(String Message)
        {
            this.rtbConsole.AppendText("[TX" + this.GetTimeStamp() + "]:" + Message + Environment.NewLine);
        }

        /// <summary>
        /// Add RFID Memory Cell value.
        /// </summary>
        /// <param name="RowIndex"> Edit cell row number. </param>
        /// <param name="Memory">   Cell value. </param>
        private void AddCellValue(int RowIndex, byte[] Memory, int MemoryIndex, int Size)
        {
            // Copies Size bytes starting at MemoryIndex. GetRange throws if the range runs past
            // the end of Memory, which the 728-byte length check in PacketReceived rules out for
            // the fixed rows.
            Byte[] CellData = new List<byte>(Memory).GetRange(MemoryIndex, Size).ToArray();

            // Column 5 is Value, the only column the designer does not mark ReadOnly.
            this.dgvRfidMemory.Rows[RowIndex].Cells[5].Value = ByteArrayToString(CellData);
        }

        /// <summary>
        /// Create Data Grid View.
        /// </summary>
        private void CreateDataGridView()
        {
            // Clearing first means the table is rebuilt from scratch if this method runs again.
            this.dgvRfidMemory.Rows.Clear();

            // Creates 75 fixed rows. Each row's decimal address plus its size equals the next
            // row's address, so the rows tile memory without gaps from 0 up to 728.
            this.dgvRfidMemory.Rows.Add(75);

            // Column 0 is display only. Code that reads or writes memory parses the decimal
            // address in column 1, so the two columns must be kept equal by hand.
            this.dgvRfidMemory.Rows[0].Cells[0].Value = "0x0000";
            this.dgvRfidMemory.Rows[1].Cells[0].Value = "0x0001";
            this.dgvRfidMemory.Rows[2].Cells[0].Value = "0x0002";
            this.dgvRfidMemory.Rows[3].Cells[0].Value = "0x0014";
            this.dgvRfidMemory.Rows[4].Cells[0].Value = "0x001E";
            this.dgvRfidMemory.Rows[5].Cells[0].Value = "0x001F";
            this.dgvRfidMemory.Rows[6].Cells[0].Value = "0x0020";
            this.dgvRfidMemory.Rows[7].Cells[0].Value = "0x0030";
            this.dgvRfidMemory.Rows[8].Cells[0].Value = "0x0040";
            this.dgvRfidMemory.Rows[9].Cells[0].Value = "0x0050";
            this.dgvRfidMemory.Rows[10].Cells[0].Value = "0x0060";
            this.dgvRfidMemory.Rows[11].Cells[0].Value = "0x0070";
            this.dgvRfidMemory.Rows[12].Cells[0].Value = "0x0080";
            this.dgvRfidMemory.Rows[13].Cells[0].Value = "0x0090";
            this.dgvRfidMemory.Rows[14].Cells[0].Value = "0x00A0";
            this.dgvRfidMemory.Rows[15].Cells[0].Value = "0x00B0";
            this.dgvRfidMemory.Rows[16].Cells[0].Value = "0x00C0";
            this.dgvRfidMemory.Rows[17].Cells[0].Value = "0x00D0";
            this.dgvRfidMemory.Rows[18].Cells[0].Value = "0x00E0";
            this.dgvRfidMemory.Rows[19].Cells[0].Value = "0x00F0";
            this.dgvRfidMemory.Rows[20].Cells[0].Value = "0x0100";
            this.dgvRfidMemory.Rows[21].Cells[0].Value = "0x0110";
            this.dgvRfidMemory.Rows[22].Cells[0].Value = "0x0120";
            this.dgvRfidMemory.Rows[23].Cells[0].Value = "0x0128";
            this.dgvRfidMemory.Rows[24].Cells[0].Value = "0x0138";
            this.dgvRfidMemory.Rows[25].Cells[0].Value = "0x0148";
            this.dgvRfidMemory.Rows[26].Cells[0].Value = "0x0158";
            this.dgvRfidMemory.Rows[27].Cells[0].Value = "0x0168";
            this.dgvRfidMemory.Rows[28].Cells[0].Value = "0x016E";
            this.dgvRfidMemory.Rows[29].Cells[0].Value = "0x0174";
            this.dgvRfidMemory.Rows[30].Cells[0].Value = "0x017A";
            this.dgvRfidMemory.Rows[31].Cells[0].Value = "0x0180";
            this.dgvRfidMemory.Rows[32].Cells[0].Value = "0x0186";
            this.dgvRfidMemory.Rows[33].Cells[0].Value = "0x018C";
            this.dgvRfidMemory.Rows[34].Cells[0].Value = "0x0192";
            this.dgvRfidMemory.Rows[35].Cells[0].Value = "0x0198";
            this.dgvRfidMemory.Rows[36].Cells[0].Value = "0x019E";
            this.dgvRfidMemory.Rows[37].Cells[0].Value = "0x01A4";
            this.dgvRfidMemory.Rows[38].Cells[0].Value = "0x01AA";
            this.dgvRfidMemory.Rows[39].Cells[0].Value = "0x01B0";
            this.dgvRfidMemory.Rows[40].Cells[0].Value = "0x01B6";
            this.dgvRfidMemory.Rows[41].Cells[0].Value = "0x01BC";
            this.dgvRfidMemory.Rows[42].Cells[0].Value = "0x01C2";
            this.dgvRfidMemory.Rows[43].Cells[0].Value = "0x01C8";
            this.dgvRfidMemory.Rows[44].Cells[0].Value = "0x01CE";
            this.dgvRfidMemory.Rows[45].Cells[0].Value = "0x01D4";
            this.dgvRfidMemory.Rows[46].Cells[0].Value = "0x01DA";
            this.dgvRfidMemory.Rows[47].Cells[0].Value = "0x01E0";
            this.dgvRfidMemory.Rows[48].Cells[0].Value = "0x01E6";
            this.dgvRfidMemory.Rows[49].Cells[0].Value = "0x01EC";
            this.dgvRfidMemory.Rows[50].Cells[0].Value = "0x01F2";
            this.dgvRfidMemory.Rows[51].Cells[0].Value = "0x01F8";
            this.dgvRfidMemory.Rows[52].Cells[0].Value = "0x01FE";
            this.dgvRfidMemory.Rows[53].Cells[0].Value = "0x0204";
            this.dgvRfidMemory.Rows[54].Cells[0].Value = "0x020A";
            this.dgvRfidMemory.Rows[55].Cells[0].Value = "0x0210";
            this.dgvRfidMemory.Rows[56].Cells[0].Value = "0x0216";
            this.dgvRfidMemory.Rows[57].Cells[0].Value = "0x021C";
            this.dgvRfidMemory.Rows[58].Cells[0].Value = "0x0222";
            this.dgvRfidMemory.Rows[59].Cells[0].Value = "0x0228";
            this.dgvRfidMemory.Rows[60].Cells[0].Value = "0x022E";
            this.dgvRfidMemory.Rows[61].Cells[0].Value = "0x0234";
            this.dgvRfidMemory.Rows[62].Cells[0].Value = "0x023A";
            this.dgvRfidMemory.Rows[63].Cells[0].Value = "0x0240";
            this.dgvRfidMemory.Rows[64].Cells[0].Value = "0x0246";
            this.dgvRfidMemory.Rows[65].Cells[0].Value = "0x024C";
            this.dgvRfidMemory.Rows[66].Cells[0].Value = "0x0252";
            this.dgvRfidMemory.Rows[67].Cells[0].Value = "0x0258";
            this.dgvRfidMemory.Rows[68].Cells[0].Value = "0x0268";
            this.dgvRfidMemory.Rows[69].Cells[0].Value = "0x0278";
            this.dgvRfidMemory.Rows[70].Cells[0].Value = "0x0288";
            this.dgvRfidMemory.Rows[71].Cells[0].Value = "0x0298";
            this.dgvRfidMemory.Rows[72].Cells[0].Value = "0x02A8";
            this.dgvRfidMemory.Rows[73].Cells[0].Value = "0x02B8";
            // The last row starts at 0x02C8, which is 712, and holds 16 bytes, so it ends at 728,
            // which is RFIDMemorySize.
            this.dgvRfidMemory.Rows[74].Cells[0].Value = "0x02C8";

            // These decimal addresses are parsed with Int32.Parse by UpdateRfidMemoryTable and
            // with UInt16.Parse by DgvRfidMemoryCellEndEdit, so they must stay plain decimal text.
            this.dgvRfidMemory.Rows[0].Cells[1].Value = "0";
            this.dgvRfidMemory.Rows[1].Cells[1].Value = "1";
            this.dgvRfidMemory.Rows[2].Cells[1].Value = "2";
            // Row 3 starts at 20, which is 2 + 18, directly after the Command Parameters bytes of
            // row 2.
            this.dgvRfidMemory.Rows[3].Cells[1].Value = "20";
            this.dgvRfidMemory.Rows[4].Cells[1].Value = "30";
            this.dgvRfidMemory.Rows[5].Cells[1].Value = "31";
            this.dgvRfidMemory.Rows[6].Cells[1].Value = "32";
            this.dgvRfidMemory.Rows[7].Cells[1].Value = "48";
            this.dgvRfidMemory.Rows[8].Cells[1].Value = "64";
            this.dgvRfidMemory.Rows[9].Cells[1].Value = "80";
            this.dgvRfidMemory.Rows[10].Cells[1].Value = "96";
            this.dgvRfidMemory.Rows[11].Cells[1].Value = "112";
            this.dgvRfidMemory.Rows[12].Cells[1].Value = "128";
            this.dgvRfidMemory.Rows[13].Cells[1].Value = "144";
            this.dgvRfidMemory.Rows[14].Cells[1].Value = "160";
            this.dgvRfidMemory.Rows[15].Cells[1].Value = "176";
            this.dgvRfidMemory.Rows[16].Cells[1].Value = "192";
            this.dgvRfidMemory.Rows[17].Cells[1].Value = "208";
            this.dgvRfidMemory.Rows[18].Cells[1].Value = "224";
            this.dgvRfidMemory.Rows[19].Cells[1].Value = "240";
            this.dgvRfidMemory.Rows[20].Cells[1].Value = "256";
            this.dgvRfidMemory.Rows[21].Cells[1].Value = "272";
            this.dgvRfidMemory.Rows[22].Cells[1].Value = "288";
            this.dgvRfidMemory.Rows[23].Cells[1].Value = "296";
            this.dgvRfidMemory.Rows[24].Cells[1].Value = "312";
            this.dgvRfidMemory.Rows[25].Cells[1].Value = "328";
            this.dgvRfidMemory.Rows[26].Cells[1].Value = "344";
            this.dgvRfidMemory.Rows[27].Cells[1].Value = "360";
            this.dgvRfidMemory.Rows[28].Cells[1].Value = "366";
            this.dgvRfidMemory.Rows[29].Cells[1].Value = "372";
            this.dgvRfidMemory.Rows[30].Cells[1].Value = "378";
            this.dgvRfidMemory.Rows[31].Cells[1].Value = "384";
            this.dgvRfidMemory.Rows[32].Cells[1].Value = "390";
            this.dgvRfidMemory.Rows[33].Cells[1].Value = "396";
            this.dgvRfidMemory.Rows[34].Cells[1].Value = "402";
            this.dgvRfidMemory.Rows[35].Cells[1].Value = "408";
            this.dgvRfidMemory.Rows[36].Cells[1].Value = "414";
            this.dgvRfidMemory.Rows[37].Cells[1].Value = "420";
            this.dgvRfidMemory.Rows[38].Cells[1].Value = "426";
            this.dgvRfidMemory.Rows[39].Cells[1].Value = "432";
            this.dgvRfidMemory.Rows[40].Cells[1].Value = "438";
            this.dgvRfidMemory.Rows[41].Cells[1].Value = "444";
            this.dgvRfidMemory.Rows[42].Cells[1].Value = "450";
            this.dgvRfidMemory.Rows[43].Cells[1].Value = "456";
            this.dgvRfidMemory.Rows[44].Cells[1].Value = "462";
            this.dgvRfidMemory.Rows[45].Cells[1].Value = "468";
            this.dgvRfidMemory.Rows[46].Cells[1].Value = "474";
            this.dgvRfidMemory.Rows[47].Cells[1].Value = "480";
            this.dgvRfidMemory.Rows[48].Cells[1].Value = "486";
            this.dgvRfidMemory.Rows[49].Cells[1].Value = "492";
            this.dgvRfidMemory.Rows[50].Cells[1].Value = "498";
            this.dgvRfidMemory.Rows[51].Cells[1].Value = "504";
            this.dgvRfidMemory.Rows[52].Cells[1].Value = "510";
            this.dgvRfidMemory.Rows[53].Cells[1].Value = "516";
            this.dgvRfidMemory.Rows[54].Cells[1].Value = "522";
            this.dgvRfidMemory.Rows[55].Cells[1].Value = "528";
            this.dgvRfidMemory.Rows[56].Cells[1].Value = "534";
            this.dgvRfidMemory.Rows[57].Cells[1].Value = "540";
            this.dgvRfidMemory.Rows[58].Cells[1].Value = "546";
            this.dgvRfidMemory.Rows[59].Cells[1].Value = "552";
            this.dgvRfidMemory.Rows[60].Cells[1].Value = "558";
            this.dgvRfidMemory.Rows[61].Cells[1].Value = "564";
            this.dgvRfidMemory.Rows[62].Cells[1].Value = "570";
            this.dgvRfidMemory.Rows[63].Cells[1].Value = "576";
            this.dgvRfidMemory.Rows[64].Cells[1].Value = "582";
            this.dgvRfidMemory.Rows[65].Cells[1].Value = "588";
            this.dgvRfidMemory.Rows[66].Cells[1].Value = "594";
            this.dgvRfidMemory.Rows[67].Cells[1].Value = "600";
            this.dgvRfidMemory.Rows[68].Cells[1].Value = "616";
            this.dgvRfidMemory.Rows[69].Cells[1].Value = "632";
            this.dgvRfidMemory.Rows[70].Cells[1].Value = "648";
            this.dgvRfidMemory.Rows[71].Cells[1].Value = "664";
            this.dgvRfidMemory.Rows[72].Cells[1].Value = "680";
            this.dgvRfidMemory.Rows[73].Cells[1].Value = "696";
            this.dgvRfidMemory.Rows[74].Cells[1].Value = "712";

            // Sizes in bytes. Each size sets how many reply bytes go into its row and exactly how
            // many hex digits an edit of that row must contain, twice the size.
            this.dgvRfidMemory.Rows[0].Cells[2].Value = "1";
            this.dgvRfidMemory.Rows[1].Cells[2].Value = "1";
            // SendRfidCommand writes a command byte to address 1 with its parameters following
            // from address 2, so packed parameters land in these 18 bytes. The largest fixed
            // parameter set in InitializeCommands packs to 13 bytes.
            this.dgvRfidMemory.Rows[2].Cells[2].Value = "18";
            this.dgvRfidMemory.Rows[3].Cells[2].Value = "10";
            this.dgvRfidMemory.Rows[4].Cells[2].Value = "1";
            this.dgvRfidMemory.Rows[5].Cells[2].Value = "1";
            this.dgvRfidMemory.Rows[6].Cells[2].Value = "16";
            this.dgvRfidMemory.Rows[7].Cells[2].Value = "16";
            this.dgvRfidMemory.Rows[8].Cells[2].Value = "16";
            this.dgvRfidMemory.Rows[9].Cells[2].Value = "16";
            this.dgvRfidMemory.Rows[10].Cells[2].Value = "16";
            this.dgvRfidMemory.Rows[11].Cells[2].Value = "16";
            this.dgvRfidMemory.Rows[12].Cells[2].Value = "16";
            this.dgvRfidMemory.Rows[13].Cells[2].Value = "16";
            this.dgvRfidMemory.Rows[14].Cells[2].Value = "16";
            this.dgvRfidMemory.Rows[15].Cells[2].Value = "16";
            this.dgvRfidMemory.Rows[16].Cells[2].Value = "16";
            this.dgvRfidMemory.Rows[17].Cells[2].Value = "16";
            this.dgvRfidMemory.Rows[18].Cells[2].Value = "16";
            this.dgvRfidMemory.Rows[19].Cells[2].Value = "16";
            this.dgvRfidMemory.Rows[20].Cells[2].Value = "16";
            this.dgvRfidMemory.Rows[21].Cells[2].Value = "16";
            // Row 22 is 8 bytes long, so an edit of its value must contain exactly 16 hex digits.
            this.dgvRfidMemory.Rows[22].Cells[2].Value = "8";
            this.dgvRfidMemory.Rows[23].Cells[2].Value = "16";
            this.dgvRfidMemory.Rows[24].Cells[2].Value = "16";
            this.dgvRfidMemory.Rows[25].Cells[2].Value = "16";
            this.dgvRfidMemory.Rows[26].Cells[2].Value = "16";
            this.dgvRfidMemory.Rows[27].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[28].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[29].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[30].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[31].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[32].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[33].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[34].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[35].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[36].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[37].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[38].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[39].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[40].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[41].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[42].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[43].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[44].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[45].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[46].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[47].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[48].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[49].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[50].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[51].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[52].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[53].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[54].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[55].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[56].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[57].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[58].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[59].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[60].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[61].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[62].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[63].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[64].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[65].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[66].Cells[2].Value = "6";
            this.dgvRfidMemory.Rows[67].Cells[2].Value = "16";
            this.dgvRfidMemory.Rows[68].Cells[2].Value = "16";
            this.dgvRfidMemory.Rows[69].Cells[2].Value = "16";
            this.dgvRfidMemory.Rows[70].Cells[2].Value = "16";
            this.dgvRfidMemory.Rows[71].Cells[2].Value = "16";
            this.dgvRfidMemory.Rows[72].Cells[2].Value = "16";
            this.dgvRfidMemory.Rows[73].Cells[2].Value = "16";
            this.dgvRfidMemory.Rows[74].Cells[2].Value = "16";

            // The RFID Info tab reads rows 0, 3, 4 and 5 by position, so the Result, Tag UID, Tag
            // Type and Tag UID Size rows must keep these indexes.
            this.dgvRfidMemory.Rows[0].Cells[3].Value = "Result";
            this.dgvRfidMemory.Rows[1].Cells[3].Value = "Command";
            this.dgvRfidMemory.Rows[2].Cells[3].Value = "Command Parameters";
            this.dgvRfidMemory.Rows[3].Cells[3].Value = "Tag UID";
            this.dgvRfidMemory.Rows[4].Cells[3].Value = "Tag Type";
            this.dgvRfidMemory.Rows[5].Cells[3].Value = "Tag UID Size";
            this.dgvRfidMemory.Rows[6].Cells[3].Value = "Data Buffer";
            this.dgvRfidMemory.Rows[7].Cells[3].Value = "Data Buffer";
            this.dgvRfidMemory.Rows[8].Cells[3].Value = "Data Buffer";
            this.dgvRfidMemory.Rows[9].Cells[3].Value = "Data Buffer";
            this.dgvRfidMemory.Rows[10].Cells[3].Value = "Data Buffer";
            this.dgvRfidMemory.Rows[11].Cells[3].Value = "Data Buffer";
            this.dgvRfidMemory.Rows[12].Cells[3].Value = "Data Buffer";
            this.dgvRfidMemory.Rows[13].Cells[3].Value = "Data Buffer";
            this.dgvRfidMemory.Rows[14].Cells[3].Value = "Data Buffer";
            this.dgvRfidMemory.Rows[15].Cells[3].Value = "Data Buffer";
            this.dgvRfidMemory.Rows[16].Cells[3].Value = "Data Buffer";
            this.dgvRfidMemory.Rows[17].Cells[3].Value = "Data Buffer";
            this.dgvRfidMemory.Rows[18].Cells[3].Value = "Data Buffer";
            this.dgvRfidMemory.Rows[19].Cells[3].Value = "Data Buffer";
            this.dgvRfidMemory.Rows[20].Cells[3].Value = "Data Buffer";
            this.dgvRfidMemory.Rows[21].Cells[3].Value = "Data Buffer";
            this.dgvRfidMemory.Rows[22].Cells[3].Value = "Password";
            this.dgvRfidMemory.Rows[23].Cells[3].Value = "AES Initialization Vector 0";
            this.dgvRfidMemory.Rows[24].Cells[3].Value = "AES Initialization Vector 1";
            this.dgvRfidMemory.Rows[25].Cells[3].Value = "AES Key 0";
            this.dgvRfidMemory.Rows[26].Cells[3].Value = "AES Key 1";
            this.dgvRfidMemory.Rows[27].Cells[3].Value = "Authentication Key / Password 0";
            this.dgvRfidMemory.Rows[28].Cells[3].Value = "Authentication Key / Password 1";
            this.dgvRfidMemory.Rows[29].Cells[3].Value = "Authentication Key / Password 2";
            this.dgvRfidMemory.Rows[30].Cells[3].Value = "Authentication Key / Password 3";
            this.dgvRfidMemory.Rows[31].Cells[3].Value = "Authentication Key / Password 4";
            this.dgvRfidMemory.Rows[32].Cells[3].Value = "Authentication Key / Password 5";
            this.dgvRfidMemory.Rows[33].Cells[3].Value = "Authentication Key / Password 6";
            this.dgvRfidMemory.Rows[34].Cells[3].Value = "Authentication Key / Password 7";
            this.dgvRfidMemory.Rows[35].Cells[3].Value = "Authentication Key / Password 8";
            this.dgvRfidMemory.Rows[36].Cells[3].Value = "Authentication Key / Password 9";
            this.dgvRfidMemory.Rows[37].Cells[3].Value = "Authentication Key / Password 10";
            this.dgvRfidMemory.Rows[38].Cells[3].Value = "Authentication Key / Password 11";
            this.dgvRfidMemory.Rows[39].Cells[3].Value = "Authentication Key / Password 12";
            this.dgvRfidMemory.Rows[40].Cells[3].Value = "Authentication Key / Password 13";
            this.dgvRfidMemory.Rows[41].Cells[3].Value = "Authentication Key / Password 14";
            this.dgvRfidMemory.Rows[42].Cells[3].Value = "Authentication Key / Password 15";
            this.dgvRfidMemory.Rows[43].Cells[3].Value = "Authentication Key / Password 16";
            this.dgvRfidMemory.Rows[44].Cells[3].Value = "Authentication Key / Password 17";
            this.dgvRfidMemory.Rows[45].Cells[3].Value = "Authentication Key / Password 18";
            this.dgvRfidMemory.Rows[46].Cells[3].Value = "Authentication Key / Password 19";
            this.dgvRfidMemory.Rows[47].Cells[3].Value = "Authentication Key / Password 20";
            this.dgvRfidMemory.Rows[48].Cells[3].Value = "Authentication Key / Password 21";
            this.dgvRfidMemory.Rows[49].Cells[3].Value = "Authentication Key / Password 22";
            this.dgvRfidMemory.Rows[50].Cells[3].Value = "Authentication Key / Password 23";
            this.dgvRfidMemory.Rows[51].Cells[3].Value = "Authentication Key / Password 24";
            this.dgvRfidMemory.Rows[52].Cells[3].Value = "Authentication Key / Password 25";
            this.dgvRfidMemory.Rows[53].Cells[3].Value = "Authentication Key / Password 26";
            this.dgvRfidMemory.Rows[54].Cells[3].Value = "Authentication Key / Password 27";
            this.dgvRfidMemory.Rows[55].Cells[3].Value = "Authentication Key / Password 28";
            this.dgvRfidMemory.Rows[56].Cells[3].Value = "Authentication Key / Password 29";
            this.dgvRfidMemory.Rows[57].Cells[3].Value = "Authentication Key / Password 30";
            this.dgvRfidMemory.Rows[58].Cells[3].Value = "Authentication Key / Password 31";
            this.dgvRfidMemory.Rows[59].Cells[3].Value = "Authentication Key / Password 32";
            this.dgvRfidMemory.Rows[60].Cells[3].Value = "Authentication Key / Password 33";
            this.dgvRfidMemory.Rows[61].Cells[3].Value = "Authentication Key / Password 34";
            this.dgvRfidMemory.Rows[62].Cells[3].Value = "Authentication Key / Password 35";
            this.dgvRfidMemory.Rows[63].Cells[3].Value = "Authentication Key / Password 36";
            this.dgvRfidMemory.Rows[64].Cells[3].Value = "Authentication Key / Password 37";
            this.dgvRfidMemory.Rows[65].Cells[3].Value = "Authentication Key / Password 38";
            this.dgvRfidMemory.Rows[66].Cells[3].Value = "Authentication Key / Password 39";
            this.dgvRfidMemory.Rows[67].Cells[3].Value = "User Memory";
            this.dgvRfidMemory.Rows[68].Cells[3].Value = "User Memory";
            this.dgvRfidMemory.Rows[69].Cells[3].Value = "User Memory";
            this.dgvRfidMemory.Rows[70].Cells[3].Value = "User Memory";
            this.dgvRfidMemory.Rows[71].Cells[3].Value = "User Memory";
            this.dgvRfidMemory.Rows[72].Cells[3].Value = "User Memory";
            this.dgvRfidMemory.Rows[73].Cells[3].Value = "User Memory";
            this.dgvRfidMemory.Rows[74].Cells[3].Value = "User Memory";

            // Rows marked Read Only here get their Value cell locked in UpdateRfidMemoryTable,
            // after the first accepted memory reply. The text is compared exactly there, so its
            // spelling matters.
            this.dgvRfidMemory.Rows[0].Cells[4].Value = "Read Only";
            this.dgvRfidMemory.Rows[1].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[2].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[3].Cells[4].Value = "Read Only";
            this.dgvRfidMemory.Rows[4].Cells[4].Value = "Read Only";
            this.dgvRfidMemory.Rows[5].Cells[4].Value = "Read Only";
            this.dgvRfidMemory.Rows[6].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[7].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[8].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[9].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[10].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[11].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[12].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[13].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[14].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[15].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[16].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[17].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[18].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[19].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[20].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[21].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[22].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[23].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[24].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[25].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[26].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[27].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[28].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[29].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[30].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[31].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[32].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[33].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[34].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[35].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[36].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[37].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[38].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[39].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[40].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[41].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[42].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[43].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[44].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[45].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[46].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[47].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[48].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[49].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[50].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[51].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[52].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[53].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[54].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[55].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[56].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[57].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[58].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[59].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[60].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[61].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[62].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[63].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[64].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[65].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[66].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[67].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[68].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[69].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[70].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[71].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[72].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[73].Cells[4].Value = "R / W";
            this.dgvRfidMemory.Rows[74].Cells[4].Value = "R / W";
        }

        
        /// <summary>
        /// Update RFID memory data grid.
        /// </summary>
        /// <param name="Memory"> Memory Data Array. </param>
        private void UpdateRfidMemoryTable(byte[] Memory)
        {
            // Walks every row and slices the reply using that row's decimal address and size from
            // columns 1 and 2. The hex address in column 0 plays no part.
            for (int i = 0; i < dgvRfidMemory.Rows.Count; i++)
            {
                // Example: row 3 yields index 20 and size 10, so reply bytes 20 to 29 become its
                // 20-digit hex value.
                int tempMemIndex = Int32.Parse((String)dgvRfidMemory.Rows[i].Cells[1].Value);
                int tempMemSize = Int32.Parse((String)dgvRfidMemory.Rows[i].Cells[2].Value);

                this.AddCellValue(i, Memory, tempMemIndex, tempMemSize);

                // Locking happens here rather than at table creation, so every Value cell can be
                // edited until the first reply arrives. Nothing in this file sets ReadOnly back to
                // false.
                if ((String)dgvRfidMemory.Rows[i].Cells[4].Value == "Read Only")
                {
                    dgvRfidMemory.Rows[i].Cells[5].ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// Request RFID Memory Data.
        /// </summary>
        private void RefreshRfidMemoryTable()
        {

            // Marks the next received packet as the memory reply. PacketReceived clears the flag
            // on whichever packet arrives first.
            RFIDMemoryDataReply = true;

            // Reads the full map from address 0: the length that the check in PacketReceived expects.
            this.B1Module.SendReadFromRFIDMemoryCommand(0, RFIDMemorySize);

            PrintCommand("Read all B1 memory");
        }



        /// <summary>
        /// Packet Receive Event. It is being invoked in the correct execution context.
        /// </summary>
        /// <param name="Packet"> Packet Arguments </param>
        private void PacketReceived(ResponseArgs Packet)
        {
            // Every packet is echoed first, including the memory reply, before any table update.
            this.rtbConsole.AppendText(this.FormatResponse(Packet));

            if (RFIDMemoryDataReply)
            {
                // Cleared before the length check. A reply of the wrong length, or an unrelated
                // packet arriving first, uses up the request, and the table keeps its old values.
                RFIDMemoryDataReply = false;
                // Only a reply of exactly 728 bytes is unpacked, which guarantees that every row's
                // slice lies inside it.
                if (Packet.Parameters.Length == RFIDMemorySize)
                {
                    UpdateRfidMemoryTable(Packet.Parameters);
                }
            }

            // An AsyncPacket with exactly one parameter byte whose 0x20 bit is set triggers a
            // fresh full read. For example, 0x20 and 0x21 qualify, while 0x01 does not, and
            // neither does a packet with two parameter bytes.
            if (Packet.Response == ResponseT.AsyncPacket && Packet.Parameters.Length == 1 && (Packet.Parameters[0] & 0x20) != 0)
            {
                // Runs on the UI thread, so the flag is set and the read is sent before the next
                // queued packet is handled.
                RefreshRfidMemoryTable();
            }
        }

        /// <summary>
        /// Packet Receive Event. It assures that the packet is handled on the thread that created this display (main) thread.
        /// </summary>
        /// <param name="sender"> Event Source </param>
        /// <param name="Packet"> Packet Arguments </param>
        private void PacketReceivedEventHandler(Object sender, EventArgs Packet)
        {
            // The response event can be raised from the serial-port thread. Controls may only be
            // touched on the UI thread, so the call is marshalled with BeginInvoke.
            if (this.InvokeRequired == true)
            {
                try
                {
                    // BeginInvoke queues the packet for the UI thread and returns, so the serial
                    // thread never waits for the UI thread, which may be waiting for it in
                    // ComPort.Close. Exceptions in queuing, for example after the form has been
                    // disposed, are only written to the debug output.
                    this.BeginInvoke((MethodInvoker)delegate
                    {
                        this.PacketReceived((ResponseArgs)Packet);
                    });
                }
                catch (Exception Ex)
                {
                    Debug.WriteLine(Ex.ToString());
                }
            }
            else
            {
                // Already on the UI thread, so the packet is handled synchronously without
                // queuing.
                this.PacketReceived((ResponseArgs)Packet);
            }
        }

        /// <summary>
        /// Event wrapper of packet transmit request.
        /// </summary>
        /// <param name="sender">   Invoker Object </param>
        /// <param name="Request">  Request Arguments </param>
        private void PacketSendRequestEventHandler(Object sender, EventArgs Request)
        {
            // Writes the whole framed buffer in one call. Any exception, such as a write to a
            // closed port, is turned into a message box instead of propagating.
            try
            {
                ComPort.Write(((RequestArgs)Request).Data, 0, ((RequestArgs)Request).Data.Length);
            }
            catch
            {
                // Because every exception stops here, write failures never reach the try/catch
                // blocks that some button handlers place around their B1Module calls.
                MessageBox.Show("Unable to send via Com Port");
            }
        }
        

        /// <summary>
        /// Drop down menu event assuring only available serial ports can be selected.
        /// </summary>
        /// <param name="sender"> Event Source </param>
        /// <param name="e">      Event Arguments </param>
        private void CbComPortDropDown(object sender, EventArgs e)
        {
            // The list is rebuilt each time it drops down, so ports that appear after start-up
            // become selectable.
            String[] Ports = SerialPort.GetPortNames();

            // With no ports the list is emptied, which also drops any selection.
            if (Ports.Length == 0)
            {
                this.cbComPort.Items.Clear();
                return;
            }

            // With nothing selected there is no choice to keep, so the list is simply refilled.
            if (this.cbComPort.SelectedIndex == -1)
            {
                this.cbComPort.Items.Clear();

                foreach (String Port in Ports)
                {
                    this.cbComPort.Items.Add(Port);
                }
            }
            else
            {
                // The selection is remembered before clearing, because Items.Clear resets it.
                String Selected = (String)this.cbComPort.SelectedItem;

                this.cbComPort.Items.Clear();

                foreach (String Port in Ports)
                {
                    this.cbComPort.Items.Add(Port);
                }

                // FindIndex over Ports gives the same index as in the freshly filled list. If the
                // remembered port is gone, it returns -1 and the selection is cleared.
                this.cbComPort.SelectedIndex = Array.FindIndex(Ports, (item => item == Selected));
            }
        }


        /// <summary>
        /// Dummy Command Button Event.
        /// </summary>
        /// <param name="sender"> Event Source </param>
        /// <param name="e">      Event Arguments </param>
        private void BtnSendDummyCommandClick(object sender, EventArgs e)
        {
            // Like the other simple command buttons, this does not check that the port is open.
            // With it closed, the write fails in PacketSendRequestEventHandler.
            this.B1Module.SendDummyCommand();
            PrintCommand("Dummy Command");
        }


        /// <summary>
        /// Handles selection of Header Type A.
        /// </summary>
        /// <param name="sender"> Event Source </param>
        /// <param name="e">      Event Arguments </param>
        private void RbACheckedChanged(object sender, EventArgs e)
        {
            // Wired only to rbA. Because rbA and rbB share gbHeaderType, checking rbB unchecks rbA
            // and raises this event, which then selects B.
            if (this.rbA.Checked == true)
            {
                // Changes only how this client frames packets. The module's own setting is changed
                // by BtnSetHeaderTypeClick, and the two must be matched by hand.
                this.B1Module.HeaderType = HeaderTypeT.A;
            }
            else
            {
                this.B1Module.HeaderType = HeaderTypeT.B;
            }
        }


        /// <summary>
        /// Handles selection of Plain text.
        /// </summary>
        /// <param name="sender"> Event Source </param>
        /// <param name="e">      Event Arguments </param>
        private void RbPlainCheckedChanged(object sender, EventArgs e)
        {
            // Only rbPlain is wired. Checking rbEncrypted reaches the else branch through rbPlain
            // being unchecked.
            if (this.rbPlain.Checked == true)
            {
                this.B1Module.DataType = DataTypeT.Plain;
            }
            else
            {
                // Local framing only. The key and IV used with it are the ones installed by the
                // Use buttons.
                this.B1Module.DataType = DataTypeT.Encrypted;
            }
        }

        /// <summary>
        /// Handles clicks on BtnConnect.
        /// </summary>
        /// <param name="sender"> Event Source </param>
        /// <param name="e">      Event Arguments </param>
        private void BtnConnectClick(object sender, EventArgs e)
        {
            // Handles three states: port open (close it), button reading Disconnect with the port
            // already closed (only reset the UI), and disconnected (try to open). The final line
            // then enables tbTx exactly when the port settings group is disabled.
            if (this.ComPort.IsOpen == true)
            {
                this.btnConnect.Text = "Connect";
                
                this.gbComPortConfig.Enabled = true;

                // Clearing the port selection forces a new pick from the drop-down, which rescans
                // the ports, before the next connect.
                this.cbComPort.SelectedIndex = -1;

                try
                {
                    // A close error only shows a message. The UI has already been put back in the
                    // disconnected state by then.
                    this.ComPort.Close();
                }
                catch
                {
                    MessageBox.Show("Error during disconnecting");
                }
            } 
            else if (this.btnConnect.Text == "Disconnect") // Allows to reconfigure the module even if ComPort is not open. Helpful for debugging purposes when e.g. B1's configuration had to be reverted by module's reset
            {
                // This branch resets the UI without touching the port, which is already closed
                // here.
                this.btnConnect.Text = "Connect";

                this.gbComPortConfig.Enabled = true;

                this.cbComPort.SelectedIndex = -1;
            }
            else if (this.cbComPort.SelectedIndex == -1 || this.cbBaudRate.SelectedIndex == -1)
            {
                // Without both a port and a baud rate, the click only keeps the disconnected
                // state.
                this.btnConnect.Text = "Connect";

                this.gbComPortConfig.Enabled = true;

                this.cbComPort.SelectedIndex = -1;
            }
            else
            {
                try
                {
                    // PortName and BaudRate are set only while the port is closed, just before
                    // Open.
                    this.ComPort.PortName = (String)this.cbComPort.SelectedItem;
                    // Parses the selected item text. The combo items are all plain decimal strings
                    // such as 115200.
                    this.ComPort.BaudRate = Int32.Parse((String)this.cbBaudRate.SelectedItem);
                    // Open throws for a missing, busy or invalid port. Any exception lands in the
                    // catch and leaves the UI disconnected.
                    this.ComPort.Open();
                }
                catch
                {
                    this.btnConnect.Text = "Connect";

                    this.gbComPortConfig.Enabled = true;

                    this.cbComPort.SelectedIndex = -1;

                    MessageBox.Show("Unable to open port.");
                    // Returns before the final line. tbTx is already disabled from the earlier
                    // disconnected state, so nothing is left to update.
                    return;
                }

                // The button text also serves as the state flag tested by the second branch above.
                this.btnConnect.Text = "Disconnect";

                this.gbComPortConfig.Enabled = false;
            }

            // Applies to every branch that falls through. Only the open-failure branch returns
            // before it.
            this.tbTx.Enabled = !this.gbComPortConfig.Enabled;
        }


        /// <summary>
        /// Wake Up Button Click Event.
        /// </summary>
        /// <param name="sender"> Event Source </param>
        /// <param name="e">      Event Arguments </param>
        private void BtnWakeUpClick(object sender, EventArgs e)
        {
            // Sends the wake byte through B1Module. Anything the module returns is only printed by
            // PacketReceived.
            this.B1Module.SendWakeUpByte();
            PrintCommand("Wake Up Byte");
        }

        /// <summary>
        /// Send Enter Sleep Mode Command Button Click Event.
        /// </summary>
        /// <param name="sender"> Event Source </param>
        /// <param name="e">      Event Arguments </param>
        private void BtnSendEnterSleepModeCommandClick(object sender, EventArgs e)
        {
            // Any reply arrives later through PacketReceived and is only printed to the console.
            this.B1Module.SendEnterSleepModeCommand();
            PrintCommand("Enter Sleep Mode Command");
        }



        /// <summary>
        /// Send Reset Command Button Click Event.
        /// </summary>
        /// <param name="sender"> Event Source </param>
        /// <param name="e">      Event Arguments </param>
        private void BtnSendResetCommandClick(object sender, EventArgs e)
        {
            // As with the other simple commands, no reply is awaited here. A later response only
            // shows up in the console.
            this.B1Module.SendResetCommand();
            PrintCommand("Reset Command");
        }


        /// <summary>
        /// Read Io0 State Click Event.
        /// </summary>
        /// <param name="sender"> Event Source </param>
        /// <param name="e">      Event Arguments </param>
        private void BtnReadIo0Click(object sender, EventArgs e)
        {
            // The reply is not decoded anywhere. The pin state appears only as raw bytes in the
            // console line.
            this.B1Module.SendReadIoStateCommand(GpioT.Gpio0);
            PrintCommand("Read IO0 State Command");
        }

        /// <summary>
        /// Read Io1 State Click Event.
        /// </summary>
        /// <param name="sender"> Event Source </param>
        /// <param name="e">      Event Arguments </param>
        private void BtnReadIo1Click(object sender, EventArgs e)
        {
            this.B1Module.SendReadIoStateCommand(GpioT.Gpio1);
            PrintCommand("Read IO1 State Command");
        }

        /// <summary>
        /// Read Io2 State Click Event.
        /// </summary>
        /// <param name="sender"> Event Source </param>
        /// <param name="e">      Event Arguments </param>
        private void BtnReadIo2Click(object sender, EventArgs e)
        {
            this.B1Module.SendReadIoStateCommand(GpioT.Gpio2);
            PrintCommand("Read IO2 State Command");
        }

        /// <summary>
        /// Read Io3 State Click Event.
        /// </summary>
        /// <param name="sender"> Event Source </param>
        /// <param name="e">      Event Arguments </param>
        private void BtnReadIo3Click(object sender, EventArgs e)
        {
            this.B1Module.SendReadIoStateCommand(GpioT.Gpio3);
            PrintCommand("Read IO3 State Command");
        }


        /// <summary>
        /// Maps the four cbSetIo0 items, in list order, to GpioStateT. With nothing selected (index
        /// -1) no case matches, so nothing is sent or printed.
        /// </summary>
        private void BtnSetIo0Click(object sender, EventArgs e)
        {
            switch (this.cbSetIo0.SelectedIndex)
            {
                case 0: // Disabled / Hi-Z
                    this.B1Module.SendSetIoStateCommand(GpioT.Gpio0, GpioStateT.DisabledHiZ);
                    PrintCommand("Set IO0 in disabled / Hi-Z state");
                    break;
                case 1: // Input
                    this.B1Module.SendSetIoStateCommand(GpioT.Gpio0, GpioStateT.Input);
                    PrintCommand("Set IO0 in input state");
                    break;
                case 2: // Output Low
                    this.B1Module.SendSetIoStateCommand(GpioT.Gpio0, GpioStateT.OutputLow);
                    PrintCommand("Set IO0 in output low state");
                    break;
                case 3: // Output High
                    this.B1Module.SendSetIoStateCommand(GpioT.Gpio0, GpioStateT.OutputHigh);
                    PrintCommand("Set IO0 in output high state");
                    break;
            }
        }

        /// <summary>
        /// Same mapping as BtnSetIo0Click, applied to IO1 and cbSetIo1.
        /// </summary>
        private void BtnSetIo1Click(object sender, EventArgs e)
        {
            switch (this.cbSetIo1.SelectedIndex)
            {
                case 0: // Disabled / Hi-Z
                    this.B1Module.SendSetIoStateCommand(GpioT.Gpio1, GpioStateT.DisabledHiZ);
                    PrintCommand("Set IO1 in disabled / Hi-Z state");
                    break;
                case 1: // Input
                    this.B1Module.SendSetIoStateCommand(GpioT.Gpio1, GpioStateT.Input);
                    PrintCommand("Set IO1 in input state");
                    break;
                case 2: // Output Low
                    this.B1Module.SendSetIoStateCommand(GpioT.Gpio1, GpioStateT.OutputLow);
                    PrintCommand("Set IO1 in output low state");
                    break;
                case 3: // Output High
                    this.B1Module.SendSetIoStateCommand(GpioT.Gpio1, GpioStateT.OutputHigh);
                    PrintCommand("Set IO1 in output high state");
                    break;
            }
        }

        /// <summary>
        /// Same mapping as BtnSetIo0Click, applied to IO2 and cbSetIo2.
        /// </summary>
        private void BtnSetIo2Click(object sender, EventArgs e)
        {
            switch (this.cbSetIo2.SelectedIndex)
            {
                case 0: // Disabled / Hi-Z
                    this.B1Module.SendSetIoStateCommand(GpioT.Gpio2, GpioStateT.DisabledHiZ);
                    PrintCommand("Set IO2 in disabled / Hi-Z state");
                    break;
                case 1: // Input
                    this.B1Module.SendSetIoStateCommand(GpioT.Gpio2, GpioStateT.Input);
                    PrintCommand("Set IO2 in input state");
                    break;
                case 2: // Output Low
                    this.B1Module.SendSetIoStateCommand(GpioT.Gpio2, GpioStateT.OutputLow);
                    PrintCommand("Set IO2 in output low state");
                    break;
                case 3: // Output High
                    this.B1Module.SendSetIoStateCommand(GpioT.Gpio2, GpioStateT.OutputHigh);
                    PrintCommand("Set IO2 in output high state");
                    break;
            }
        }

        /// <summary>
        /// Same mapping as BtnSetIo0Click, applied to IO3 and cbSetIo3.
        /// </summary>
        private void BtnSetIo3Click(object sender, EventArgs e)
        {
            switch (this.cbSetIo3.SelectedIndex)
            {
                case 0: // Disabled / Hi-Z
                    this.B1Module.SendSetIoStateCommand(GpioT.Gpio3, GpioStateT.DisabledHiZ);
                    PrintCommand("Set IO3 in disabled / Hi-Z state");
                    break;
                case 1: // Input
                    this.B1Module.SendSetIoStateCommand(GpioT.Gpio3, GpioStateT.Input);
                    PrintCommand("Set IO3 in input state");
                    break;
                case 2: // Output Low
                    this.B1Module.SendSetIoStateCommand(GpioT.Gpio3, GpioStateT.OutputLow);
                    PrintCommand("Set IO3 in output low state");
                    break;
                case 3: // Output High
                    this.B1Module.SendSetIoStateCommand(GpioT.Gpio3, GpioStateT.OutputHigh);
                    PrintCommand("Set IO3 in output high state");
                    break;
            }
        }

        /// <summary>
        /// Both a source and a data format must be selected. If either is missing, the handler
        /// returns silently without sending.
        /// </summary>
        private void BtnReadAdcClick(object sender, EventArgs e)
        {
            AdcSourceT Source;
            VoltageFormatT Format;
            string SourceStr, FormatStr;

            switch (this.cbAdcSource.SelectedIndex)
            {
                case 0: // ADC Pin
                    Source = AdcSourceT.AdcPin;
                    SourceStr = " ADC Pin ";
                    break;
                case 1: // Power Supply
                    Source = AdcSourceT.PowerSupply;
                    SourceStr = " Power Supply ";
                    break;
                default:
                    return;
            }

            // The three list items map in order to VoltageFormatT values. The text form is only
            // used for the console line.
            switch (this.cbAdcDataFormat.SelectedIndex)
            {
                case 0: // uint32 milivolts
                    Format = VoltageFormatT.Uint32_mv;
                    FormatStr = "unsigned 32 bit milivolts";
                    break;
                case 1: // float milivolts
                    Format = VoltageFormatT.Float_mV;
                    FormatStr = "float 32 bit milivolts";
                    break;
                case 2: // float volts
                    Format = VoltageFormatT.Float_V;
                    FormatStr = "float 32 bit volts";
                    break;
                default:
                    return;
            }

            // The measured value comes back in a later response and is shown only as raw bytes in
            // the console.
            this.B1Module.SendMeasureVoltageCommand(Source, Format);
            PrintCommand("Measure Voltage on" + SourceStr + "in " + FormatStr);
        }

        /// <summary>
        /// Clearing raises TextChanged. With auto scroll on, that only moves the caret to position
        /// 0.
        /// </summary>
        private void BtnClearConsoleClick(object sender, EventArgs e)
        {
            this.rtbConsole.Clear();
        }

        /// <summary>
        /// The six format items map in order to TemperatureFormatT. With no selection nothing is
        /// sent.
        /// </summary>
        private void BtnReadTemperatureClick(object sender, EventArgs e)
        {
            TemperatureFormatT Format;
            String FormatStr;

            switch (this.cbTemperature.SelectedIndex)
            {
                case 0: // int32 milicelsius
                    Format = TemperatureFormatT.Int32_mC;
                    FormatStr = "signed 32 bit milicelsius";
                    break;
                case 1: // float milicelsius
                    Format = TemperatureFormatT.Float_mC;
                    FormatStr = "float 32 bit milicelsius";
                    break;
                case 2: // float Celsius
                    Format = TemperatureFormatT.Float_C;
                    FormatStr = "float 32 bit Celsius";
                    break;
                case 3: // int32 milifahrenheit
                    Format = TemperatureFormatT.Int32_mF;
                    FormatStr = "signed 32 bit milifahrenheit";
                    break;
                case 4: // float milifahrenheit
                    Format = TemperatureFormatT.Float_mF;
                    FormatStr = "float 32 bit milifahrenheit";
                    break;
                case 5: // float Fahrenheit
                    Format = TemperatureFormatT.Float_F;
                    FormatStr = "float 32 bit fahrenheit";
                    break;
                default:
                    return;
            }

            // The temperature arrives in a later response and, like other replies, is shown only
            // as raw bytes.
            this.B1Module.SendMeasureDieTemperatureCommand(Format);
            PrintCommand("Measure die temperature in " + FormatStr);
        }



        /// <summary>
        /// Parses tbIdacCurrent according to the unit chosen in cbIdac. Parsing uses the current
        /// culture, so float input follows the system's decimal separator. With no unit selected
        /// nothing happens.
        /// </summary>
        private void BtnSetIdacClick(object sender, EventArgs e)
        {
            Int32 Int32value;
            Single Floatvalue;

            switch (this.cbIdac.SelectedIndex)
            {
                case 0: // int32 nanoamps
                    // Empty text is rejected before parsing. Negative values are accepted, since
                    // the target type is Int32.
                    if (tbIdacCurrent.Text.Length == 0 || !Int32.TryParse(tbIdacCurrent.Text, out Int32value))
                    {
                        MessageBox.Show("Invalid uint32 format.");
                        return;
                    }

                    this.B1Module.SendSetIdacCurrentCommand(CurrentFormatT.Int32_nA, Int32value);
                    PrintCommand("Set IDAC current to " + Int32value.ToString() + "[nA]");
                    break;
                case 1: // float nanoamps
                    if (tbIdacCurrent.Text.Length == 0 || !Single.TryParse(tbIdacCurrent.Text, out Floatvalue))
                    {
                        MessageBox.Show("Invalid float format.");
                        return;
                    }

                    // Sends the parsed Single as is. No range check is made here.
                    this.B1Module.SendSetIdacCurrentCommand(CurrentFormatT.Float_nA, Floatvalue);
                    PrintCommand("Set IDAC current to " + Floatvalue.ToString() + "[nA]");
                    break;
                case 2: // float uamps
                    if (tbIdacCurrent.Text.Length == 0 || !Single.TryParse(tbIdacCurrent.Text, out Floatvalue))
                    {
                        MessageBox.Show("Invalid float format.");
                        return;
                    }

                    this.B1Module.SendSetIdacCurrentCommand(CurrentFormatT.Float_uA, Floatvalue);
                    PrintCommand("Set IDAC current to " + Floatvalue.ToString() + "[uA]");
                    break;
            }
        }

        /// <summary>
        /// Builds one enable command from three combo boxes and the divider text, or sends a
        /// disable command when the negative input is Disabled. Any missing selection returns
        /// without sending.
        /// </summary>
        private void BtnSetCmpClick(object sender, EventArgs e)
        {
            ComparatorReferenceVoltageT ReferenceVoltage;
            ComparatorOutputPinT OutputPin;
            ComparatorAsyncPacketEdgeSensitivityT AsyncPacketEdge = ComparatorAsyncPacketEdgeSensitivityT.Disabled;
            String ReferenceVoltageStr, OutputPinStr, AsyncPacketEdgeStr;

            // Stays 0 unless Divided Vdd is chosen, and is sent as 0 with the fixed references.
            UInt32 Divider = 0;

            // Tested before the other selections, so disabling needs no output pin, edge or
            // divider choice.
            if (this.cbCmpNegativeInput.SelectedIndex == 3) // Disabled
            {
                this.B1Module.SendDisableComparatorCommand();
                PrintCommand("Disable comparator.");

                return;
            }

            switch (this.cbCmpNegativeInput.SelectedIndex)
            {
                case 0: // 1.25V
                    ReferenceVoltage = ComparatorReferenceVoltageT.Ref1V25;
                    ReferenceVoltageStr = "1.25V";
                    break;
                case 1: // 2.5V
                    ReferenceVoltage = ComparatorReferenceVoltageT.Ref2V5;
                    ReferenceVoltageStr = "2.5V";
                    break;
                case 2: // Divided Vdd
                    // The divider text is read only for the Divided Vdd choice. Otherwise any text
                    // in the box is ignored.
                    if (this.tbCmpDivider.Text.Length == 0 || !UInt32.TryParse(this.tbCmpDivider.Text, out Divider))
                    {
                        MessageBox.Show("Invalid uint32 format.");
                        return;
                    }

                    // Accepts 0 to 63, so the later cast to Byte never truncates.
                    if (Divider > 63)
                    {
                        MessageBox.Show("Divider value has to be between 0 and 63.");
                        return;
                    }
                    
                    ReferenceVoltage = ComparatorReferenceVoltageT.RefDivVdd;
                    // The ratio only appears in the console text: a divider of 63 prints Vdd * 1,
                    // and 0 prints Vdd * 0.
                    ReferenceVoltageStr = "Vdd * " + (Divider / 63.0f).ToString();

                    break;
                default:
                    return;
            }

            switch (this.cbCmpOutputPin.SelectedIndex)
            {
                case 0: // Disabled
                    OutputPin = ComparatorOutputPinT.Disabled;
                    OutputPinStr = "disabled";
                    break;
                case 1: // Enabled
                    OutputPin = ComparatorOutputPinT.Enabled;
                    OutputPinStr = "enabled";
                    break;
                case 2: // Enabled and Negated
                    OutputPin = ComparatorOutputPinT.EnabledNegated;
                    OutputPinStr = "enabled and negated";
                    break;
                default:
                    return;
            }

            // All four edge items, including Disabled, lead to an enable command. Only the async
            // packet setting differs.
            switch (this.cbCmpAsyncPacketEdgeSens.SelectedIndex)
            {
                case 0: // Disabled
                    AsyncPacketEdge = ComparatorAsyncPacketEdgeSensitivityT.Disabled;
                    AsyncPacketEdgeStr = "disabled";
                    break;
                case 1: // Falling Edge
                    AsyncPacketEdge = ComparatorAsyncPacketEdgeSensitivityT.FallingEdge;
                    AsyncPacketEdgeStr = "enabled on falling edge";
                    break;
                case 2: // Rising Edge
                    AsyncPacketEdge = ComparatorAsyncPacketEdgeSensitivityT.RisingEdge;
                    AsyncPacketEdgeStr = "enabled on rising edge";
                    break;
                case 3: // Any Edge
                    AsyncPacketEdge = ComparatorAsyncPacketEdgeSensitivityT.AnyEdge;
                    AsyncPacketEdgeStr = "enabled on any edge";
                    break;
                default:
                    return;
            }

            // The four values are passed to B1Module in this order, with the divider cast to Byte.
            this.B1Module.SendEnableComparatorCommand(ReferenceVoltage, OutputPin, AsyncPacketEdge, (Byte)Divider);
            PrintCommand("Enable comparator with output pin " + OutputPinStr + ", async packet " + AsyncPacketEdgeStr + "and set reference voltage to " + ReferenceVoltageStr);
        }

        /// <summary>
        /// Checks the duty cycle first, then the output pin, then parses the period or frequency in
        /// the selected format. Each failure shows a message or returns silently, and nothing is
        /// sent.
        /// </summary>
        private void BtnSetPwmClick(object sender, EventArgs e)
        {
            UInt32 DutyCycle;
            UInt32 Uint32value;
            Single Floatvalue;

            if (this.tbPwmDutyCycle.Text.Length == 0 || !UInt32.TryParse(this.tbPwmDutyCycle.Text, out DutyCycle))
            {
                MessageBox.Show("Invalid uint32 format.");
                return;
            }

            // Example: 50 passes, while 0 and 100 are rejected, so the later Byte cast is exact.
            if (DutyCycle < 1 || DutyCycle > 99)
            {
                MessageBox.Show("Duty cycle value should be between 1 and 99.");
                return;
            }

            // With no output pin selected, the handler returns silently after the duty cycle has
            // already been checked.
            if (this.cbPwmOutput.SelectedIndex == -1)
            {
                return;
            }
            
            // The list index is cast straight to GpioT: index 0 becomes (GpioT)0, and so on. The
            // IO0 to IO2 items must therefore stay in GpioT's order.
            GpioT IoNum = (GpioT)this.cbPwmOutput.SelectedIndex;

            // The uint32 formats send a UInt32 and the float formats a Single, each tagged with
            // its own PWMConfigFormatT. The same text box therefore holds a frequency or a period
            // depending on this choice.
            switch (this.cbPwmFrequencyFormat.SelectedIndex)
            {
                case 0: // uint32 Hz
                    if (this.tbPwmPeriodFrequency.Text.Length == 0 || !UInt32.TryParse(this.tbPwmPeriodFrequency.Text, out Uint32value))
                    {
                        MessageBox.Show("Invalid uint32 format.");
                        return;
                    }

                    this.B1Module.SendEnablePwmCommand(PWMConfigFormatT.Uint32_Hz, Uint32value, IoNum, (Byte)DutyCycle);
                    // IoNum.ToString prints the GpioT member name, such as Gpio0, not the combo
                    // box text.
                    PrintCommand("Enable PWM on " + IoNum.ToString() + " with duty cycle " + DutyCycle.ToString() + "[%] and frequency " + Uint32value.ToString() + "[Hz]");
                    break;
                case 1: // float Hz
                    if (this.tbPwmPeriodFrequency.Text.Length == 0 || !Single.TryParse(this.tbPwmPeriodFrequency.Text, out Floatvalue))
                    {
                        MessageBox.Show("Invalid float format.");
                        return;
                    }

                    this.B1Module.SendEnablePwmCommand(PWMConfigFormatT.Float_Hz, Floatvalue, IoNum, (Byte)DutyCycle);
                    PrintCommand("Enable PWM on " + IoNum.ToString() + " with duty cycle " + DutyCycle.ToString() + "[%] and frequency " + Floatvalue.ToString() + "[Hz]");
                    break;
                case 2: // uint32 us
                    if (this.tbPwmPeriodFrequency.Text.Length == 0 || !UInt32.TryParse(this.tbPwmPeriodFrequency.Text, out Uint32value))
                    {
                        MessageBox.Show("Invalid uint32 format.");
                        return;
                    }

                    this.B1Module.SendEnablePwmCommand(PWMConfigFormatT.Uint32_us, Uint32value, IoNum, (Byte)DutyCycle);
                    PrintCommand("Enable PWM on " + IoNum.ToString() + " with duty cycle " + DutyCycle.ToString() + "[%] and period " + Uint32value.ToString() + "[us]");
                    break;
                case 3: // float s
                    if (this.tbPwmPeriodFrequency.Text.Length == 0 || !Single.TryParse(this.tbPwmPeriodFrequency.Text, out Floatvalue))
                    {
                        MessageBox.Show("Invalid float format.");
                        return;
                    }

                    this.B1Module.SendEnablePwmCommand(PWMConfigFormatT.Float_s, Floatvalue, IoNum, (Byte)DutyCycle);
                    PrintCommand("Enable PWM on " + IoNum.ToString() + " with duty cycle " + DutyCycle.ToString() + " [%] and period " + Floatvalue.ToString() + " [s]");
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Needs both an IO and an interrupt type. The last type item sends GpioInterruptT.Disabled
        /// and changes only the wording of the console line.
        /// </summary>
        private void BtnSetIntClick(object sender, EventArgs e)
        {
            GpioT IoNum;
            GpioInterruptT IntType;
            String IoStr, IntTypeStr;

            switch (this.cbIntIo.SelectedIndex)
            {
                case 0: // IO0
                    IoNum = GpioT.Gpio0;
                    IoStr = "IO0";
                    break;
                case 1: // IO1
                    IoNum = GpioT.Gpio1;
                    IoStr = "IO1";
                    break;
                case 2: // IO2
                    IoNum = GpioT.Gpio2;
                    IoStr = "IO2";
                    break;
                case 3: // IO3
                    IoNum = GpioT.Gpio3;
                    IoStr = "IO3";
                    break;
                default:
                    return;
            }

            // List order here is falling, rising, any, then disable, which differs from the
            // comparator edge list where Disabled comes first.
            switch (this.cbIntType.SelectedIndex)
            {
                case 0: // Falling Edge
                    IntType = GpioInterruptT.FallingEdge;
                    IntTypeStr = "falling edge";
                    break;
                case 1: // Rising Edge
                    IntType = GpioInterruptT.RisingEdge;
                    IntTypeStr = "rising edge";
                    break;
                case 2: // Any Edge
                    IntType = GpioInterruptT.AnyEdge;
                    IntTypeStr = "any edge";
                    break;
                case 3: // Disabled
                    IntType = GpioInterruptT.Disabled;
                    // Left empty because the disable branch below prints its own text.
                    IntTypeStr = "";
                    break;
                default:
                    return;
            }

            // The command is sent before the console line is chosen, and both paths send the same
            // call.
            this.B1Module.SendSetIoInterruptCommand(IoNum, IntType);

            if (this.cbIntType.SelectedIndex == 3)
            {
                PrintCommand("Disable " + IoStr + " interrupt");
            }
            else
            {
                PrintCommand("Enable " + IoStr + " interrupt on " + IntTypeStr);
            }
        }

        /// <summary>
        /// Changes only the module's baud rate. ComPort keeps the rate chosen at connect, so
        /// talking at the new rate takes a reconnect with that rate selected.
        /// </summary>
        private void BtnSetBaudRateClick(object sender, EventArgs e)
        {
            UInt32 NewBaudRate;

            // Index order matches the cbSetBaudRate items, 2400 through 115200.
            switch (this.cbSetBaudRate.SelectedIndex)
            {
                case 0:
                    NewBaudRate = 2400;
                    break;
                case 1:
                    NewBaudRate = 4800;
                    break;
                case 2:
                    NewBaudRate = 9600;
                    break;
                case 3:
                    NewBaudRate = 14400;
                    break;
                case 4:
                    NewBaudRate = 19200;
                    break;
                case 5:
                    NewBaudRate = 38400;
                    break;
                case 6:
                    NewBaudRate = 57600;
                    break;
                case 7:
                    NewBaudRate = 115200;
                    break;
                default:
                    return;
            }

            // An exception from the send skips the TX line. Write failures are caught in
            // PacketSendRequestEventHandler and never arrive here.
            try
            {
                this.B1Module.SendSetBaudRateCommand(NewBaudRate);
            }
            catch
            {
                MessageBox.Show("COM Port error.");
                return;
            }

            PrintCommand("Set baud rate to " + NewBaudRate);
        }

        /// <summary>
        /// Changes the module's data type only. The local framing still follows rbPlain and
        /// rbEncrypted.
        /// </summary>
        private void BtnSetDataTypeClick(object sender, EventArgs e)
        {
            DataTypeT NewDataType;

            switch (this.cbSetDataType.SelectedIndex)
            {
                case 0:
                    NewDataType = DataTypeT.Plain;
                    break;
                case 1:
                    NewDataType = DataTypeT.Encrypted;
                    break;
                default:
                    return;
            }

            try
            {
                this.B1Module.SendSetDataTypeCommand(NewDataType);
            }
            catch
            {
                MessageBox.Show("COM Port error.");
                return;
            }

            // NewDataType.ToString prints the member name, Plain or Encrypted.
            PrintCommand("Set data type to " + NewDataType.ToString());
        }

        /// <summary>
        /// Changes the module's header type only. The local framing still follows rbA and rbB.
        /// </summary>
        private void BtnSetHeaderTypeClick(object sender, EventArgs e)
        {
            HeaderTypeT NewHeaderType;

            switch (this.cbSetHeaderType.SelectedIndex)
            {
                case 0:
                    NewHeaderType = HeaderTypeT.A;
                    break;
                case 1:
                    NewHeaderType = HeaderTypeT.B;
                    break;
                default:
                    return;
            }

            try
            {
                this.B1Module.SendSetHeaderTypeCommand(NewHeaderType);
            }
            catch
            {
                MessageBox.Show("COM Port error.");
                return;
            }
            PrintCommand("Set header type to " + NewHeaderType.ToString());
        }

        /// <summary>
        /// The key comes back in a later response and appears only as raw bytes in the console.
        /// tbAesKey is not filled from it.
        /// </summary>
        private void BtnReadAesKeyClick(object sender, EventArgs e)
        {
            try
            {
                this.B1Module.SendReadAesKeyCommand();
            }
            catch
            {
                MessageBox.Show("COM Port error.");
                return;
            }
            PrintCommand("Read AES Key");
        }

        /// <summary>
        /// As with the key, the IV reply is only printed to the console and does not fill tbAesIV.
        /// </summary>
        private void BtnReadAesIVClick(object sender, EventArgs e)
        {
            try
            {
                this.B1Module.SendReadAesInitVectorCommand();
            }
            catch
            {
                MessageBox.Show("COM Port error.");
                return;
            }
            PrintCommand("Read AES IV");
        }

        /// <summary>
        /// Convert hex string to 16-byte array.
        /// </summary>
        /// <param name="Text"> Hex String </param>
        /// <returns> 16-byte array </returns>
        private Byte[] Get16ByteArrayFromHexString(String Text)
        {
            // Requires exactly 32 hex digits with no spaces or prefix: 16 bytes, two digits each.
            if (Text == null || Text.Length != 32)
                return null;

            Byte[] BA = new Byte[16];
            
            try
            {
                // Byte i comes from characters 2i and 2i+1, so text starting 00FF yields 0x00 then
                // 0xFF.
                for (int i = 0; i < 16; i++)
                    BA[i] = Convert.ToByte(Text.Substring(2 * i, 2), 16);
            }
            catch
            {
                // A non-hex pair makes Convert.ToByte throw. The whole result is then null, never
                // a partly filled array.
                return null;
            }

            return BA;

        }

        /// <summary>
        /// Convert hex string to ByteSize byte array.
        /// </summary>
        /// <param name="Text"> Hex String </param>
        /// <returns> ByteSize byte array </returns>
        private Byte[] GetByteArrayFromHexString(String Text, int ByteSize)
        {
            // Same rule for any size: the text must be exactly 2 * ByteSize digits. A ByteSize of
            // 0 with empty text gives an empty array, and a negative ByteSize always gives null.
            if (Text == null || Text.Length != 2 * ByteSize)
                return null;

            Byte[] BA = new Byte[ByteSize];
            
            try
            {
                for (int i = 0; i < ByteSize; i++)
                    BA[i] = Convert.ToByte(Text.Substring(2 * i, 2), 16);
            }
            catch
            {
                // ExecuteRfidCommand passes a null result straight to Buffer.BlockCopy, whose
                // exception becomes its parse error message. DgvRfidMemoryCellEndEdit checks for
                // null instead.
                return null;
            }

            return BA;

        }

        /// <summary>
        /// Sends the key to the module. It does not change the key this client uses;
        /// BtnUseAesKeyClick does that.
        /// </summary>
        private void BtnSetAesKeyClick(object sender, EventArgs e)
        {
            Byte[] ba = Get16ByteArrayFromHexString(this.tbAesKey.Text);

            if (ba == null)
            {
                MessageBox.Show("Couldn't parse AES Key.");
                return;
            }

            this.B1Module.SendSetAesKeyCommand(ba);

            // The key is echoed in full to the console.
            PrintCommand("Set AES Key to " + ByteArrayToString(ba));
        }

        /// <summary>
        /// IV counterpart of BtnSetAesKeyClick, using the same 32-digit parse rule.
        /// </summary>
        private void BtnSetAesIVClick(object sender, EventArgs e)
        {
            Byte[] ba = Get16ByteArrayFromHexString(this.tbAesIV.Text);

            if (ba == null)
            {
                MessageBox.Show("Couldn't parse AES IV.");
                return;
            }

            this.B1Module.SendSetAesInitVectorCommand(ba);

            PrintCommand("Set AES IV to " + ByteArrayToString(ba));
        }

        /// <summary>
        /// Changes only the local B1Module.AESKey, and nothing is sent. The same tbAesKey text can
        /// be sent with Set and installed with Use so that both sides hold the same key.
        /// </summary>
        private void BtnUseAesKeyClick(object sender, EventArgs e)
        {
            Byte[] ba = Get16ByteArrayFromHexString(this.tbAesKey.Text);

            if (ba == null)
            {
                MessageBox.Show("Couldn't parse AES Key.");
                return;
            }

            // The parsed array is handed over as is; no copy is made here.
            this.B1Module.AESKey = ba;

            MessageBox.Show("AES Key " + ByteArrayToString(ba) + " will be used when communicating with module.");
            return;
        }

        /// <summary>
        /// IV counterpart of BtnUseAesKeyClick: sets only the local B1Module.AESIV.
        /// </summary>
        private void BtnUseAesIvClick(object sender, EventArgs e)
        {
            Byte[] ba = Get16ByteArrayFromHexString(this.tbAesIV.Text);

            if (ba == null)
            {
                MessageBox.Show("Couldn't parse AES IV.");
                return;
            }

            this.B1Module.AESIV = ba;

            MessageBox.Show("AES IV " + ByteArrayToString(ba) + " will be used when communicating with module.");
            return;
        }

        /// <summary>
        /// Fires on every append. Moving the caret to the end and scrolling to it keeps the newest
        /// line visible. When unchecked, the view stays where the user left it.
        /// </summary>
        private void RtbConsoleTextChanged(object sender, EventArgs e)
        {
            if (this.cbAutoScroll.Checked == true)
            {
                this.rtbConsole.SelectionStart = this.rtbConsole.Text.Length;
                this.rtbConsole.ScrollToCaret();
            }
        }

        /// <summary>
        /// Sends only the STX byte through B1Module and prints nothing to the console.
        /// </summary>
        private void BtnCheckTimeoutClick(object sender, EventArgs e)
        {
            this.B1Module.SendStxByte();
        }

        /// <summary>
        /// Send RFID Command.
        /// </summary>
        /// <param name="Command">Command Id</param>
        /// <param name="Parameters">Command Parameters array. Can be null.</param>
        private void SendRfidCommand(Byte Command, Byte[] Parameters)
        {
            // This local is named Buffer, so the copy below has to write System.Buffer to reach
            // the static class.
            Byte[] Buffer;

            if (Parameters == null)
            {
                // Without parameters, the write is the single command byte.
                Buffer = new Byte[1];
            }
            else
            {
                Buffer = new Byte[1 + Parameters.Length];
                // Parameters start at offset 1, after the command byte.
                System.Buffer.BlockCopy(Parameters, 0, Buffer, 1, Parameters.Length);
            }

            Buffer[0] = Command;
            // One write to memory address 1, which covers the Command row and continues into
            // Command Parameters from address 2. Example: Halt, at command index 23, sends {0x18}.
            B1Module.SendWriteToRFIDMemoryCommand(0x0001, Buffer);
        }

        /// <summary>
        /// Sends RFID Command according to the Commands array and GUI content.
        /// </summary>
        /// <param name="CommandIndex"> Array memeber index </param>
        private void ExecuteRfidCommand(int CommandIndex)
        {
            // Makes two passes over the command's parameter list. The first sums the fixed byte
            // sizes to allocate ParamArray; the second parses each text box into it at a running
            // offset. Example: Read Block has four uint8 parameters and one ByteArray6, so 4 + 6 =
            // 10 bytes, and 11 bytes go out with the command byte.
            int i;

            // Create Parameter array
            int NoParam;
            int LengthParam = 0;

            int p;

            // Commands with null Parameters send only the command byte.
            if (Commands[CommandIndex].Parameters == null)
            {
                NoParam = 0;
            }
            else
            {
                NoParam = Commands[CommandIndex].Parameters.Length;
            }


            // For every parameter add correct byte size
            for (i = 0; i < NoParam; i++)
            {
                switch (Commands[CommandIndex].Parameters[i].type)
                {
                    case ParameterType.uint8:
                        LengthParam += 1;
                        break;
                    case ParameterType.uint16:
                        LengthParam += 2;
                        break;
                    case ParameterType.uint32:
                        LengthParam += 4;
                        break;
                    case ParameterType.int8:
                        LengthParam += 1;
                        break;
                    case ParameterType.int16:
                        LengthParam += 2;
                        break;
                    case ParameterType.int32:
                        LengthParam += 4;
                        break;
                    case ParameterType.ByteArray4:
                        LengthParam += 4;
                        break;
                    case ParameterType.ByteArray6:
                        LengthParam += 6;
                        break;
                    case ParameterType.ByteArray8:
                        LengthParam += 8;
                        break;
                    case ParameterType.ByteArrayVariable:
                        // Variable arrays add nothing to the size here. The second pass grows
                        // ParamArray when it reaches one.
                        continue;
                }
            }

            Byte[] ParamArray = new Byte[LengthParam];

            p = 0;
            
            // Convert every parameter to byte array
            int index = 0;

            // Every parse error, null hex array or out-of-range copy below lands in the single
            // catch, and nothing is sent.
            try
            {
                // Reads the live text box contents, not the values stored by the Leave handlers.
                for (p = 0; p < NoParam; p++)
                {
                    switch (Commands[CommandIndex].Parameters[p].type)
                    {
                        case ParameterType.uint8:
                            // Convert.ToByte throws for values outside 0 to 255, and the catch
                            // below reports it.
                            ParamArray[index] = Convert.ToByte(this.tbParameters[p].Text);
                            index++;
                            break;
                        case ParameterType.uint16:
                            // BitConverter writes in host byte order, so on a little-endian
                            // machine 300 is packed as 2C 01.
                            Buffer.BlockCopy(BitConverter.GetBytes(UInt16.Parse(this.tbParameters[p].Text)), 0, ParamArray, index, 2);
                            index += 2;
                            break;
                        case ParameterType.uint32:
                            Buffer.BlockCopy(BitConverter.GetBytes(UInt32.Parse(this.tbParameters[p].Text)), 0, ParamArray, index, 4);
                            index += 4;
                            break;
                        case ParameterType.int8:
                            // Same parse as uint8, so a negative entry throws and is reported as a
                            // parse error.
                            ParamArray[index] = Convert.ToByte(this.tbParameters[p].Text);
                            index++;
                            break;
                        case ParameterType.int16:
                            Buffer.BlockCopy(BitConverter.GetBytes(Int16.Parse(this.tbParameters[p].Text)), 0, ParamArray, index, 2);
                            index += 2;
                            break;
                        case ParameterType.int32:
                            Buffer.BlockCopy(BitConverter.GetBytes(Int32.Parse(this.tbParameters[p].Text)), 0, ParamArray, index, 4);
                            index += 4;
                            break;

                        case ParameterType.ByteArray4:
                            // A wrong digit count makes GetByteArrayFromHexString return null, and
                            // BlockCopy then throws into the catch.
                            Buffer.BlockCopy(GetByteArrayFromHexString(this.tbParameters[p].Text, 4), 0, ParamArray, index, 4);
                            index += 4;
                            break;
                        case ParameterType.ByteArray6:
                            Buffer.BlockCopy(GetByteArrayFromHexString(this.tbParameters[p].Text, 6), 0, ParamArray, index, 6);
                            index += 6;
                            break;
                        case ParameterType.ByteArray8:
                            Buffer.BlockCopy(GetByteArrayFromHexString(this.tbParameters[p].Text, 8), 0, ParamArray, index, 8);
                            index += 8;
                            break;
                        case ParameterType.ByteArrayVariable:
                            // If variable array is not at the end of parameter list it will read wrong data an throw an exception
                            Int32 ByteSize = Int32.Parse(this.tbParameters[p - 1].Text);
                            
                            // Resize ParamArray by the size of variable array
                            Array.Resize(ref ParamArray, ParamArray.Length + ByteSize);

                            // Example for Select Tag: a size of 4 and the text 0A0B0C0D give
                            // ParamArray 04 0A 0B 0C 0D. ParamArray was 1 byte long and is resized
                            // to 5 before this copy.
                            Buffer.BlockCopy(GetByteArrayFromHexString(this.tbParameters[p].Text, ByteSize), 0, ParamArray, index, ByteSize);
                            index += ByteSize;
                            break;
                    }
                }
            }
            catch
            {
                // p still holds the index of the failing parameter, because it is declared outside
                // the loop; the message counts from 1.
                MessageBox.Show("Error parsing parameter number " + (p + 1).ToString());
                return;
            }

            // Execute command
            SendRfidCommand((Byte)(CommandIndex + 1), ParamArray);
            // Printed only after a successful send, using the display name with its hex command
            // number.
            PrintCommand(Commands[CommandIndex].name);
            
        }

        /// <summary>
        /// Selecting RFID Memory (tab index 4) requests a full read. Selecting RFID Info (tab index
        /// 5) only decodes what the table already holds and does not request a new read.
        /// </summary>
        private void TbTxSelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tbTx.SelectedIndex == 4) // RFID Memory
            {
                // Any exception from the request is dropped, so the tab still opens.
                try
                {
                    this.RefreshRfidMemoryTable();
                }
                catch
                {
                    return;
                }
            }
            else if (this.tbTx.SelectedIndex == 5) // RFID Info
            {
                int TagType, ResCode, UidSize;
                // Labels are reset first, so no stale text remains when decoding is abandoned
                // below.
                this.lblResult.Text = "Result: ";
                this.lblTagType.Text = "Tag Type: ";
                this.lblTagUidSize.Text = "Tag UID Size: ";
                this.lblTagUid.Text = "Tag UID: ";

                // If RFID Memory hasn't been read proper, just cancel
                if (this.dgvRfidMemory.RowCount == 0)
                    return;

                // Value cells stay null until the first accepted memory reply. Parsing then
                // throws, and the tab shows only the bare labels.
                try
                {
                    // Row 0 is Result, row 4 is Tag Type and row 5 is Tag UID Size. Each holds one
                    // byte stored as two hex digits, hence NumberStyles.HexNumber.
                    ResCode = Int32.Parse((String)this.dgvRfidMemory[5, 0].Value, NumberStyles.HexNumber);
                    TagType = Int32.Parse((String)this.dgvRfidMemory[5, 4].Value, NumberStyles.HexNumber);
                    UidSize = Int32.Parse((String)this.dgvRfidMemory[5, 5].Value, NumberStyles.HexNumber);
                }
                catch
                {
                    return;
                }

                // Codes 0x00 to 0x0F and 0xFF get a description. Any other value leaves only the
                // Result: prefix.
                switch (ResCode)
                {
                    case 0x00:
                        this.lblResult.Text += "no error (0x00)";
                        break;
                    case 0x01:
                        this.lblResult.Text += "invalid command (0x01)";
                        break;
                    case 0x02:
                        this.lblResult.Text += "invalid command parameter (0x02)";
                        break;
                    case 0x03:
                        this.lblResult.Text += "indexes out of rannge (0x03)";
                        break;
                    case 0x04:
                        this.lblResult.Text += "error when writing to non-volatile memory (0x04)";
                        break;
                    case 0x05:
                        this.lblResult.Text += "system error (0x05)";
                        break;
                    case 0x06:
                        this.lblResult.Text += "tag CRC error (0x06)";
                        break;
                    case 0x07:
                        this.lblResult.Text += "tag collision (0x07)";
                        break;
                    case 0x08:
                        this.lblResult.Text += "tag is not present (0x08)";
                        break;
                    case 0x09:
                        this.lblResult.Text += "tag authentication error (0x09)";
                        break;
                    case 0x0A:
                        this.lblResult.Text += "tag value block corrupted (0x0A)";
                        break;
                    case 0x0B:
                        this.lblResult.Text += "module overheated (0x0B)";
                        break;
                    case 0x0C:
                        this.lblResult.Text += "tag not supported (0x0C)";
                        break;
                    case 0x0D:
                        this.lblResult.Text += "tag communication error (0x0D)";
                        break;
                    case 0x0E:
                        this.lblResult.Text += "invalid password (0x0E)";
                        break;
                    case 0x0F:
                        this.lblResult.Text += "already locked (0x0F)";
                        break;
                    case 0xFF:
                        this.lblResult.Text += "module busy (0xFF)";
                        break;
                }

                // Type codes 0x00 to 0x10 get a name. Any other value leaves only the Tag Type:
                // prefix.
                switch (TagType)
                {
                    case 0x00: // No Tag
                        this.lblTagType.Text += "no tag (0x00)";
                        break;
                    case 0x01: // Incomplete Type
                        this.lblTagType.Text += "incomplete type (0x01)";
                        break;
                    case 0x02: // Ultralight
                        this.lblTagType.Text += "Ultralight (0x02)";
                        break;
                    case 0x03: // Ultralight EV1 80B
                        this.lblTagType.Text += "Ultralight EV1 80B (0x03)";
                        break;
                    case 0x04: // Ultralight EV1 164B
                        this.lblTagType.Text += "Ultralight EV1 164B (0x04)";
                        break;
                    case 0x05: // Classic Mini
                        this.lblTagType.Text += "Classic Mini (0x05)";
                        break;
                    case 0x06: // Classic 1k
                        this.lblTagType.Text += "Classic 1k (0x06)";
                        break;
                    case 0x07: // Classic 4k
                        this.lblTagType.Text += "Classic 4k (0x07)";
                        break;
                    case 0x08: // NTAG203F
                        this.lblTagType.Text += "NTAG203F (0x08)";
                        break;
                    case 0x09: // NTAG210
                        this.lblTagType.Text += "NTAG210 (0x09)";
                        break;
                    case 0x0A: // NTAG212
                        this.lblTagType.Text += "NTAG212 (0x0A)";
                        break;
                    case 0x0B: // TGAT213F
                        this.lblTagType.Text += "TGAT213F (0x0B)";
                        break;
                    case 0x0C: // NTAG216F
                        this.lblTagType.Text += "NTAG216F (0x0C)";
                        break;
                    case 0x0D: // NTAG213
                        this.lblTagType.Text += "NTAG213 (0x0D)";
                        break;
                    case 0x0E: // NTAG215
                        this.lblTagType.Text += "NTAG215 (0x0E)";
                        break;
                    case 0x0F: // NTAG216
                        this.lblTagType.Text += "NTAG216 (0x0F)";
                        break;
                    case 0x10: // Unknown
                        this.lblTagType.Text += "Unknown (0x10)";
                        break;
                }

                // The size is shown as the raw hex text from the table, for example 07, not
                // converted to decimal.
                this.lblTagUidSize.Text += (String)this.dgvRfidMemory[5, 5].Value;

                if (UidSize > 0)
                {
                    // Row 3 holds 10 bytes, or 20 hex digits, and the first UidSize bytes are
                    // shown; a size of 4 shows 0x followed by 8 digits. This relies on UidSize
                    // being at most 10.
                    this.lblTagUid.Text += "0x" + ((String)this.dgvRfidMemory[5, 3].Value).Substring(0, UidSize * 2);
                }
            }
        }

        /// <summary>
        /// Turns a finished edit of a Value cell into one memory write covering that row's whole
        /// region. The table is not re-read, so it keeps showing the typed text until the next
        /// refresh.
        /// </summary>
        private void DgvRfidMemoryCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

            // Only column 5 can be edited, and a RowIndex of -1 means the header row.
            if (e.ColumnIndex != 5 || e.RowIndex == -1)
            {
                return;
            }

            // The target comes from the decimal address column. Every address in the table is
            // below 728, so it fits in UInt16.
            UInt16 mem = UInt16.Parse((String)this.dgvRfidMemory.Rows[e.RowIndex].Cells[1].Value);
            int len = Int32.Parse((String)this.dgvRfidMemory.Rows[e.RowIndex].Cells[2].Value);
            String text = (String)this.dgvRfidMemory.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;

            // The text must contain exactly twice the row's size in hex digits; a 6-byte key row
            // needs 12. Shorter edits are not padded.
            Byte[] value = GetByteArrayFromHexString(text, len);


            if (value == null)
            {
                MessageBox.Show("Could not parse the value.");
                return;
            }


            // Writes every byte of the row, even if only one digit changed.
            this.B1Module.SendWriteToRFIDMemoryCommand(mem, value);
            PrintCommand("Write {" + ByteArrayToString(value) + "} to address 0x" + mem.ToString("X4"));
        }
       
        /// <summary>
        /// Disables and clears all text edit boxes and labels in RFID commands tab.
        /// </summary>
        private void DisableGbRfidCommandParameters()
        {
            // Clears and disables all five boxes and labels, but leaves the group box's own
            // Enabled state untouched.
            for (int i = 0; i < this.tbParameters.Length; i++)
            {
                this.tbParameters[i].Enabled = false;
                this.tbParameters[i].Text = "";
                
                this.lblLabels[i].Enabled = false;
                this.lblLabels[i].Text = "";
            }
        }

        /// <summary>
        /// Builds the 33-entry command table used by the RFID Commands tab. A command's position
        /// determines the command byte sent, position + 1, and the parameter order here is the
        /// order in which bytes are packed.
        /// </summary>
        private void InitializeCommands()
        {

            
            // Assign all text edit boxes and labels pointers to the corresponding arrays
            tbParameters[0] = this.tbRfidParameter1;
            // Index i in both arrays is parameter i of the selected command, so the loops in
            // CbRfidCommandsSelectedIndexChanged and ExecuteRfidCommand can address boxes by
            // position.
            tbParameters[1] = this.tbRfidParameter2;
            tbParameters[2] = this.tbRfidParameter3;
            tbParameters[3] = this.tbRfidParameter4;
            tbParameters[4] = this.tbRfidParameter5;
            
            lblLabels[0] = this.lblRfidCommandParameter1;
            lblLabels[1] = this.lblRfidCommandParameter2;
            lblLabels[2] = this.lblRfidCommandParameter3;
            lblLabels[3] = this.lblRfidCommandParameter4;
            lblLabels[4] = this.lblRfidCommandParameter5;

            // Prepare commands array
            for (int i = 0; i < Commands.Length; i++)
            {
                // Every slot gets an object first, because the fields below are assigned through
                // Commands[i].
                Commands[i] = new CommandT();
            }

            // Each name's hex suffix equals its index + 1, which is the command byte
            // ExecuteRfidCommand sends.
            Commands[0].name = "Get UID and Type (0x01)";
            Commands[1].name = "Read Block (0x02)";
            Commands[2].name = "Write Block (0x03)";
            Commands[3].name = "Read Data Block (0x04)";
            Commands[4].name = "Write Data Block (0x05)";
            Commands[5].name = "Read Page (0x06)";
            Commands[6].name = "Write Page (0x07)";
            Commands[7].name = "Encrypt Data (0x08)";
            Commands[8].name = "Decrypt Data (0x09)";
            Commands[9].name = "Read Value (0x0A)";
            Commands[10].name = "Write Value (0x0B)";
            Commands[11].name = "Increment Value (0x0C)";
            Commands[12].name = "Decrement Value (0x0D)";
            Commands[13].name = "Restore Value (0x0E)";
            Commands[14].name = "Transfer Value (0x0F)";
            Commands[15].name = "Recover Value (0x10)";
            Commands[16].name = "Get Version (0x11)";
            Commands[17].name = "Read Signature (0x12)";
            Commands[18].name = "Configure UID (0x13)";
            Commands[19].name = "Read Counter (0x14)";
            Commands[20].name = "Increment Counter (0x15)";
            Commands[21].name = "Check Tearing Event (0x16)";
            Commands[22].name = "Password Authentication (0x17)";
            Commands[23].name = "Halt (0x18)";
            Commands[24].name = "Calculate CRC (0x19)";
            Commands[25].name = "Copy Data (0x1A)";
            Commands[26].name = "Unlock (0x1B)";
            Commands[27].name = "Lock (0x1C)";
            Commands[28].name = "Get Module Version (0x1D)";
            Commands[29].name = "Reset to Defaults (0x1E)";
            Commands[30].name = "Enumerate Tags UID (0x1F)";
            Commands[31].name = "Enumerate Tags UID and Type (0x20)";
            Commands[32].name = "Select Tag (0x21)";

            // A null value, not an empty array, marks a command with no parameters, and every
            // consumer tests for null.
            Commands[0].Parameters = null;
            
            // No command may have more than five parameters, the number of text boxes and labels.
            Commands[1].Parameters = new ParameterT[5];
            Commands[1].Parameters[0].name = "Absolute Block Number [tag memory]";
            Commands[1].Parameters[0].type = ParameterType.uint8;
            Commands[1].Parameters[1].name = "Read Length [number of blocks]";
            Commands[1].Parameters[1].type = ParameterType.uint8;
            Commands[1].Parameters[2].name = "Data Buffer Offset [bytes shift in the Data Buffer]";
            Commands[1].Parameters[2].type = ParameterType.uint8;
            Commands[1].Parameters[3].name = "Authentication Key Number";
            Commands[1].Parameters[3].type = ParameterType.uint8;
            Commands[1].Parameters[4].name = "Authentication Key";
            Commands[1].Parameters[4].type = ParameterType.ByteArray6;

            Commands[2].Parameters = new ParameterT[5];
            Commands[2].Parameters[0].name = "Absolute Block Number [tag memory]";
            Commands[2].Parameters[0].type = ParameterType.uint8;
            Commands[2].Parameters[1].name = "Write Length [number of blocks]";
            Commands[2].Parameters[1].type = ParameterType.uint8;
            Commands[2].Parameters[2].name = "Data Buffer Offset [bytes shift in the Data Buffer]";
            Commands[2].Parameters[2].type = ParameterType.uint8;
            Commands[2].Parameters[3].name = "Authentication Key Number";
            Commands[2].Parameters[3].type = ParameterType.uint8;
            Commands[2].Parameters[4].name = "Authentication Key";
            Commands[2].Parameters[4].type = ParameterType.ByteArray6;

            Commands[3].Parameters = new ParameterT[5];
            Commands[3].Parameters[0].name = "Absolute Block Number [tag memory]";
            Commands[3].Parameters[0].type = ParameterType.uint8;
            Commands[3].Parameters[1].name = "Read Length [number of blocks]";
            Commands[3].Parameters[1].type = ParameterType.uint8;
            Commands[3].Parameters[2].name = "Data Buffer Offset [bytes shift in the Data Buffer]";
            Commands[3].Parameters[2].type = ParameterType.uint8;
            Commands[3].Parameters[3].name = "Authentication Key Number";
            Commands[3].Parameters[3].type = ParameterType.uint8;
            Commands[3].Parameters[4].name = "Authentication Key";
            Commands[3].Parameters[4].type = ParameterType.ByteArray6;

            Commands[4].Parameters = new ParameterT[5];
            Commands[4].Parameters[0].name = "Absolute Block Number [tag memory]";
            Commands[4].Parameters[0].type = ParameterType.uint8;
            Commands[4].Parameters[1].name = "Write Length [number of blocks]";
            Commands[4].Parameters[1].type = ParameterType.uint8;
            Commands[4].Parameters[2].name = "Data Buffer Offset [bytes shift in the Data Buffer]";
            Commands[4].Parameters[2].type = ParameterType.uint8;
            Commands[4].Parameters[3].name = "Authentication Key Number";
            Commands[4].Parameters[3].type = ParameterType.uint8;
            Commands[4].Parameters[4].name = "Authentication Key";
            Commands[4].Parameters[4].type = ParameterType.ByteArray6;

            Commands[5].Parameters = new ParameterT[3];
            Commands[5].Parameters[0].name = "Absolute Page Number [tag memory]";
            Commands[5].Parameters[0].type = ParameterType.uint8;
            Commands[5].Parameters[1].name = "Read Length [number of pages]";
            Commands[5].Parameters[1].type = ParameterType.uint8;
            Commands[5].Parameters[2].name = "Data Buffer Offset [bytes shift in the Data Buffer]";
            Commands[5].Parameters[2].type = ParameterType.uint8;

            Commands[6].Parameters = new ParameterT[3];
            Commands[6].Parameters[0].name = "Absolute Page Number [tag memory]";
            Commands[6].Parameters[0].type = ParameterType.uint8;
            Commands[6].Parameters[1].name = "Write Length [number of pages]";
            Commands[6].Parameters[1].type = ParameterType.uint8;
            Commands[6].Parameters[2].name = "Data Buffer Offset [bytes shift in the Data Buffer]";
            Commands[6].Parameters[2].type = ParameterType.uint8;

            // Offset and length for the encryption commands count 16-byte blocks, not bytes, but
            // still pack as one byte each.
            Commands[7].Parameters = new ParameterT[4];
            Commands[7].Parameters[0].name = "Encryption Key Number";
            Commands[7].Parameters[0].type = ParameterType.uint8;
            Commands[7].Parameters[1].name = "Initialization Vector Number";
            Commands[7].Parameters[1].type = ParameterType.uint8;
            Commands[7].Parameters[2].name = "Data Buffer Offset [16-bytes blocks]";
            Commands[7].Parameters[2].type = ParameterType.uint8;
            Commands[7].Parameters[3].name = "Data Length [16-bytes blocks]";
            Commands[7].Parameters[3].type = ParameterType.uint8;

            Commands[8].Parameters = new ParameterT[4];
            Commands[8].Parameters[0].name = "Decryption Key Number";
            Commands[8].Parameters[0].type = ParameterType.uint8;
            Commands[8].Parameters[1].name = "Initialization Vector Number";
            Commands[8].Parameters[1].type = ParameterType.uint8;
            Commands[8].Parameters[2].name = "Data Buffer Offset [16-bytes blocks]";
            Commands[8].Parameters[2].type = ParameterType.uint8;
            Commands[8].Parameters[3].name = "Data Length [16-bytes blocks]";
            Commands[8].Parameters[3].type = ParameterType.uint8;

            Commands[9].Parameters = new ParameterT[4];
            Commands[9].Parameters[0].name = "Absolute Block Number [tag memory]";
            Commands[9].Parameters[0].type = ParameterType.uint8;
            Commands[9].Parameters[1].name = "Data Buffer Offset [bytes shift in the Data Buffer]";
            Commands[9].Parameters[1].type = ParameterType.uint8;
            Commands[9].Parameters[2].name = "Authentication Key Number";
            Commands[9].Parameters[2].type = ParameterType.uint8;
            Commands[9].Parameters[3].name = "Authentication Key";
            Commands[9].Parameters[3].type = ParameterType.ByteArray6;

            // Packs to 1 + 4 + 1 + 1 + 6 = 13 bytes, the largest fixed set in this table, which
            // fits within the 18-byte Command Parameters region.
            Commands[10].Parameters = new ParameterT[5];
            Commands[10].Parameters[0].name = "Absolute Block Number [tag memory]";
            Commands[10].Parameters[0].type = ParameterType.uint8;
            Commands[10].Parameters[1].name = "Value";
            Commands[10].Parameters[1].type = ParameterType.int32;
            Commands[10].Parameters[2].name = "Store Block Address [absolute block number]";
            Commands[10].Parameters[2].type = ParameterType.uint8;
            Commands[10].Parameters[3].name = "Authentication Key Number";
            Commands[10].Parameters[3].type = ParameterType.uint8;
            Commands[10].Parameters[4].name = "Authentication Key";
            Commands[10].Parameters[4].type = ParameterType.ByteArray6;

            Commands[11].Parameters = new ParameterT[4];
            Commands[11].Parameters[0].name = "Absolute Block Number [tag memory]";
            Commands[11].Parameters[0].type = ParameterType.uint8;
            Commands[11].Parameters[1].name = "Delta Value";
            Commands[11].Parameters[1].type = ParameterType.int32;
            Commands[11].Parameters[2].name = "Authentication Key Number";
            Commands[11].Parameters[2].type = ParameterType.uint8;
            Commands[11].Parameters[3].name = "Authentication Key";
            Commands[11].Parameters[3].type = ParameterType.ByteArray6;

            Commands[12].Parameters = new ParameterT[4];
            Commands[12].Parameters[0].name = "Absolute Block Number [tag memory]";
            Commands[12].Parameters[0].type = ParameterType.uint8;
            Commands[12].Parameters[1].name = "Delta Value";
            Commands[12].Parameters[1].type = ParameterType.int32;
            Commands[12].Parameters[2].name = "Authentication Key Number";
            Commands[12].Parameters[2].type = ParameterType.uint8;
            Commands[12].Parameters[3].name = "Authentication Key";
            Commands[12].Parameters[3].type = ParameterType.ByteArray6;

            Commands[13].Parameters = new ParameterT[3];
            Commands[13].Parameters[0].name = "Absolute Block Number [tag memory]";
            Commands[13].Parameters[0].type = ParameterType.uint8;
            Commands[13].Parameters[1].name = "Authentication Key Number";
            Commands[13].Parameters[1].type = ParameterType.uint8;
            Commands[13].Parameters[2].name = "Authentication Key";
            Commands[13].Parameters[2].type = ParameterType.ByteArray6;

            Commands[14].Parameters = new ParameterT[3];
            Commands[14].Parameters[0].name = "Absolute Block Number [tag memory]";
            Commands[14].Parameters[0].type = ParameterType.uint8;
            Commands[14].Parameters[1].name = "Authentication Key Number";
            Commands[14].Parameters[1].type = ParameterType.uint8;
            Commands[14].Parameters[2].name = "Authentication Key";
            Commands[14].Parameters[2].type = ParameterType.ByteArray6;

            Commands[15].Parameters = new ParameterT[4];
            Commands[15].Parameters[0].name = "Absolute Block Number [tag memory]";
            Commands[15].Parameters[0].type = ParameterType.uint8;
            Commands[15].Parameters[1].name = "Data Buffer Offset [bytes shift in the Data Buffer]";
            Commands[15].Parameters[1].type = ParameterType.uint8;
            Commands[15].Parameters[2].name = "Authentication Key Number";
            Commands[15].Parameters[2].type = ParameterType.uint8;
            Commands[15].Parameters[3].name = "Authentication Key";
            Commands[15].Parameters[3].type = ParameterType.ByteArray6;

            Commands[16].Parameters = null;

            Commands[17].Parameters = null;

            Commands[18].Parameters = new ParameterT[3];
            Commands[18].Parameters[0].name = "UID Type";
            Commands[18].Parameters[0].type = ParameterType.uint8;
            Commands[18].Parameters[1].name = "Authentication Key Number";
            Commands[18].Parameters[1].type = ParameterType.uint8;
            Commands[18].Parameters[2].name = "Authentication Key";
            Commands[18].Parameters[2].type = ParameterType.ByteArray6;

            Commands[19].Parameters = new ParameterT[2];
            Commands[19].Parameters[0].name = "Counter Number";
            Commands[19].Parameters[0].type = ParameterType.uint8;
            Commands[19].Parameters[1].name = "Data Buffer Offset [bytes shift in the Data Buffer]";
            Commands[19].Parameters[1].type = ParameterType.uint8;

            Commands[20].Parameters = new ParameterT[2];
            Commands[20].Parameters[0].name = "Counter Number";
            Commands[20].Parameters[0].type = ParameterType.uint8;
            Commands[20].Parameters[1].name = "Increment Value";
            Commands[20].Parameters[1].type = ParameterType.uint32;

            Commands[21].Parameters = new ParameterT[2];
            Commands[21].Parameters[0].name = "Counter Number";
            Commands[21].Parameters[0].type = ParameterType.uint8;
            Commands[21].Parameters[1].name = "Data Buffer Offset [bytes shift in the Data Buffer]";
            Commands[21].Parameters[1].type = ParameterType.uint8;

            Commands[22].Parameters = new ParameterT[3];
            Commands[22].Parameters[0].name = "Data Buffer Offset [bytes shift in the Data Buffer]";
            Commands[22].Parameters[0].type = ParameterType.uint8;
            Commands[22].Parameters[1].name = "Password Number";
            Commands[22].Parameters[1].type = ParameterType.uint8;
            Commands[22].Parameters[2].name = "Password";
            Commands[22].Parameters[2].type = ParameterType.ByteArray4;

            Commands[23].Parameters = null;

            // The two uint16 parameters pack to 2 bytes each in host byte order, followed by one
            // byte, 5 in total.
            Commands[24].Parameters = new ParameterT[3];
            Commands[24].Parameters[0].name = "Memory Address [byte address]";
            Commands[24].Parameters[0].type = ParameterType.uint16;
            Commands[24].Parameters[1].name = "Data Length [bytes]";
            Commands[24].Parameters[1].type = ParameterType.uint16;
            Commands[24].Parameters[2].name = "Data Buffer Offset [bytes shift in the Data Buffer]";
            Commands[24].Parameters[2].type = ParameterType.uint8;

            Commands[25].Parameters = new ParameterT[3];
            Commands[25].Parameters[0].name = "Destination Address [byte address]";
            Commands[25].Parameters[0].type = ParameterType.uint16;
            Commands[25].Parameters[1].name = "Source Address [byte address]";
            Commands[25].Parameters[1].type = ParameterType.uint16;
            Commands[25].Parameters[2].name = "Data Length [bytes]";
            Commands[25].Parameters[2].type = ParameterType.uint16;

            // The single 8-byte password is typed as 16 hex digits.
            Commands[26].Parameters = new ParameterT[1];
            Commands[26].Parameters[0].name = "Password";
            Commands[26].Parameters[0].type = ParameterType.ByteArray8;

            Commands[27].Parameters = null;

            Commands[28].Parameters = null;

            Commands[29].Parameters = null;

            Commands[30].Parameters = null;

            Commands[31].Parameters = null;

            // The variable-length UID must come directly after its size, because
            // ExecuteRfidCommand reads the length from the box before it.
            Commands[32].Parameters = new ParameterT[2];
            Commands[32].Parameters[0].name = "UID Size [bytes]";
            Commands[32].Parameters[0].type = ParameterType.int8;
            Commands[32].Parameters[1].name = "UID";
            Commands[32].Parameters[1].type = ParameterType.ByteArrayVariable;


            // Populate command combo box
            foreach (CommandT c in Commands)
            {
                // Items are added in array order, so the combo box index equals the Commands index
                // used everywhere else.
                this.cbRfidCommands.Items.Add(c.name);

                if (c.Parameters != null)
                {
                    for (int i = 0; i < c.Parameters.Length; i++)
                    {
                        // Every stored value starts empty, so the first selection fills the boxes
                        // with empty text rather than null. Assigning through the array element
                        // changes the stored struct itself, not a copy.
                        c.Parameters[i].value = "";
                    }
                }
            }
        }

        /// <summary>
        /// Enables the group box and the first NoParams boxes and labels. A value of 0 or above 5
        /// changes nothing, so after a parameterless command the group box keeps whatever state it
        /// had.
        /// </summary>
        private void EnableGbRfidCommandParameters(int NoParams)
        {
            // C# cases cannot fall through, so each case enables every box up to its count
            // explicitly.
            switch (NoParams)
            {
                case 5:
                    this.gbRfidCommandParameters.Enabled = true;

                    this.lblRfidCommandParameter5.Enabled = true;
                    this.lblRfidCommandParameter4.Enabled = true;
                    this.lblRfidCommandParameter3.Enabled = true;
                    this.lblRfidCommandParameter2.Enabled = true;
                    this.lblRfidCommandParameter1.Enabled = true;

                    this.tbRfidParameter5.Enabled = true;
                    this.tbRfidParameter4.Enabled = true;
                    this.tbRfidParameter3.Enabled = true;
                    this.tbRfidParameter2.Enabled = true;
                    this.tbRfidParameter1.Enabled = true;
                    break;
                case 4:
                    this.gbRfidCommandParameters.Enabled = true;

                    this.lblRfidCommandParameter4.Enabled = true;
                    this.lblRfidCommandParameter3.Enabled = true;
                    this.lblRfidCommandParameter2.Enabled = true;
                    this.lblRfidCommandParameter1.Enabled = true;

                    this.tbRfidParameter4.Enabled = true;
                    this.tbRfidParameter3.Enabled = true;
                    this.tbRfidParameter2.Enabled = true;
                    this.tbRfidParameter1.Enabled = true;
                    break;
                case 3:
                    this.gbRfidCommandParameters.Enabled = true;

                    this.lblRfidCommandParameter3.Enabled = true;
                    this.lblRfidCommandParameter2.Enabled = true;
                    this.lblRfidCommandParameter1.Enabled = true;

                    this.tbRfidParameter3.Enabled = true;
                    this.tbRfidParameter2.Enabled = true;
                    this.tbRfidParameter1.Enabled = true;
                    break;
                case 2:
                    this.gbRfidCommandParameters.Enabled = true;

                    this.lblRfidCommandParameter2.Enabled = true;
                    this.lblRfidCommandParameter1.Enabled = true;

                    this.tbRfidParameter2.Enabled = true;
                    this.tbRfidParameter1.Enabled = true;

                    break;
                case 1:
                    this.gbRfidCommandParameters.Enabled = true;
                    this.lblRfidCommandParameter1.Enabled = true;

                    this.tbRfidParameter1.Enabled = true;
                    break;

            }
        }

    /// <summary>
    /// Resets all five boxes, then shows the selected command's labels and its last stored values
    /// in the first boxes. Unused boxes stay empty and disabled.
    /// </summary>
    private void CbRfidCommandsSelectedIndexChanged(object sender, EventArgs e)
    {
        DisableGbRfidCommandParameters();

        int index = this.cbRfidCommands.SelectedIndex;

        // With no selection or a parameterless command, every box stays disabled.
        if (index >= 0 && index < this.Commands.Length && this.Commands[index].Parameters != null)
        {
            this.EnableGbRfidCommandParameters(Commands[index].Parameters.Length);

            for (int i = 0; i < Commands[index].Parameters.Length; i++)
            {
                lblLabels[i].Text = Commands[index].Parameters[i].name + ":";
                lblLabels[i].Enabled = true;
                // Restores the text saved by the Leave handlers, so each command keeps its own
                // parameter values when the user switches between commands.
                tbParameters[i].Text = Commands[index].Parameters[i].value;
            }
        }
    }
        

        /// <summary>
        /// With no command selected, the click does nothing.
        /// </summary>
        private void BtnExecuteClick(object sender, EventArgs e)
        {
            int index = this.cbRfidCommands.SelectedIndex;

            if (index >= 0 && index < this.Commands.Length)
            {
                this.ExecuteRfidCommand(index);
            }

        }

        /// <summary>
        /// Saves the box text under the currently selected command when focus leaves. A disabled
        /// box belongs to no parameter and is skipped. Being enabled implies the selected command
        /// has at least one parameter, so the index below is in range.
        /// </summary>
        private void TbRfidParameter1Leave(object sender, EventArgs e)
        {
            if (this.tbRfidParameter1.Enabled == true)
            {
                int i = this.cbRfidCommands.SelectedIndex;
                // Parameters is an array of structs, so this assignment updates the stored element
                // in place.
                Commands[i].Parameters[0].value = this.tbRfidParameter1.Text;
            }
        }

        /// <summary>
        /// Same as TbRfidParameter1Leave, for parameter 2. An enabled box 2 means the selected
        /// command has at least two parameters.
        /// </summary>
        private void TbRfidParameter2Leave(object sender, EventArgs e)
        {
            if (this.tbRfidParameter2.Enabled == true)
            {
                int i = this.cbRfidCommands.SelectedIndex;
                Commands[i].Parameters[1].value = this.tbRfidParameter2.Text;
            }
        }

        /// <summary>
        /// Same as TbRfidParameter1Leave, for parameter 3. An enabled box 3 means the selected
        /// command has at least three parameters.
        /// </summary>
        private void TbRfidParameter3Leave(object sender, EventArgs e)
        {
            if (this.tbRfidParameter3.Enabled == true)
            {
                int i = this.cbRfidCommands.SelectedIndex;
                Commands[i].Parameters[2].value = this.tbRfidParameter3.Text;
            }
        }

        /// <summary>
        /// Same as TbRfidParameter1Leave, for parameter 4. An enabled box 4 means the selected
        /// command has at least four parameters.
        /// </summary>
        private void TbRfidParameter4Leave(object sender, EventArgs e)
        {
            if (this.tbRfidParameter4.Enabled == true)
            {
                int i = this.cbRfidCommands.SelectedIndex;
                Commands[i].Parameters[3].value = this.tbRfidParameter4.Text;
            }
        }

        /// <summary>
        /// Same as TbRfidParameter1Leave, for parameter 5. Only commands with five parameters
        /// enable this box.
        /// </summary>
        private void TbRfidParameter5Leave(object sender, EventArgs e)
        {
            if (this.tbRfidParameter5.Enabled == true)
            {
                int i = this.cbRfidCommands.SelectedIndex;
                Commands[i].Parameters[4].value = this.tbRfidParameter5.Text;
            }
        }
    }
}
