/*
 * Each test opens the main window and drives it only through its controls: it connects, picks
 * combo-box entries, types text, clicks buttons, and checks the replies the console logs and the
 * labels and memory grid show. The assembly attribute turns off xUnit's parallel runs, so every
 * test in this assembly, B1ModuleTests included, runs one at a time.
 */
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace B1Client.Tests
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// The window's jobs, driven through its controls against the stand-in module.
    /// </summary>
    public class MainFormTests
    {
        /// <summary>
        /// The data of the last reply that the console shows, as bytes.
        /// </summary>
        private static byte[] LastData(string Console)
        {
            // The regex picks the last braced group of upper-case hex digits in the console, so
            // for "]:ACK {0000A040}" the result is "0000A040"; an empty "{}" yields an empty
            // array.
            string Hex = Regex.Matches(Console, @"\{([0-9A-F]*)\}").Cast<Match>().Last().Groups[1].Value;
            // Each pair of hex digits becomes one byte, and an odd last digit is dropped because
            // Length / 2 rounds down.
            return Enumerable.Range(0, Hex.Length / 2).Select(i => Convert.ToByte(Hex.Substring(2 * i, 2), 16)).ToArray();
        }

        [Fact]
        public void ConnectsAndDisconnects()
        {
            using (Window Window = new Window())
            {
                Button Connect = Window.Find<Button>("btnConnect");

                // At each of the two rates the window connects, must answer a dummy command with
                // an ACK, then disconnects, and the enabled state of the controls must flip both
                // ways.
                foreach (string BaudRate in new[] { "115200", "14400" })
                {
                    Window.Connect(Window.Port, BaudRate);
                    Assert.Equal("Disconnect", Connect.Text);
                    Assert.True(Window.Find<TabControl>("tbTx").Enabled);
                    Window.Click("btnSendDummyCommand", "]:ACK");

                    Connect.PerformClick();
                    Assert.Equal("Connect", Connect.Text);
                    Assert.True(Window.Find<GroupBox>("gbComPortConfig").Enabled);
                    Assert.False(Window.Find<TabControl>("tbTx").Enabled);
                }

                // A port that cannot be opened leaves the window disconnected.
                ComboBox ComPort = Window.Find<ComboBox>("cbComPort");
                // A port name that cannot be opened is added to the list and chosen, and the click
                // goes through ClickClosingMessage because the connect attempt is expected to show
                // a message.
                ComPort.Items.Add("/dev/ttyUSB_missing");
                ComPort.SelectedItem = "/dev/ttyUSB_missing";
                Window.ClickClosingMessage("btnConnect");
                Assert.Equal("Connect", Connect.Text);
                Assert.True(Window.Find<GroupBox>("gbComPortConfig").Enabled);
                Assert.False(Window.Find<TabControl>("tbTx").Enabled);

                // On .NET a reply arrives on the serial thread, which Disconnect's Close waits for:
                // handing the reply over must not wait for the UI thread. Here an ACK frame.
                Window.Connect();
                int Start = Window.Console.Length;
                // Reflection reads MainForm's private B1Module field, so renaming that field
                // breaks this test only when it runs.
                B1Module Module = (B1Module)typeof(MainForm).GetField("B1Module", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Window.Form);
                // The bytes form a header A plain frame: STX, length 3 little-endian, the header
                // CRC, status 00 and then the payload CRC.
                Thread SerialThread = new Thread(() => Module.SupplyRxData(new byte[] { 0x02, 0x03, 0x00, 0xAF, 0xF7, 0x00, 0xF0, 0xE1 })) { IsBackground = true };
                SerialThread.Start();
                // The test thread is the form's UI thread and it is blocked in Join, so if
                // SupplyRxData had to wait for that thread, the join would time out after 2000 ms
                // and the assertion would fail.
                Assert.True(SerialThread.Join(2000), "The serial thread waits for the UI thread.");
                Connect.PerformClick();
                // Expect looks only at console text written after Start, so the ACK must appear
                // there even though the port was closed after the reply was handed over.
                Window.Expect(Start, "]:ACK");
            }
        }

        [Fact]
        public void SimpleCommandsAreAnswered()
        {
            using (Window Window = new Window())
            {
                Window.Connect();

                Window.Click("btnSendDummyCommand", "]:ACK");
                Window.Click("btnSendEnterSleepModeCommand", "]:ACK");
                Window.Click("btnWakeUp", "]:SystemStart {00}");
                // A reset is answered with an ACK and then with a SystemStart whose data is 00.
                Window.Click("btnSendResetCommand", "]:ACK", "]:SystemStart {00}");
                Window.Click("btnCheckTimeout", "]:ModuleTimeout");
            }
        }

        [Fact]
        public void UartConfigKeepsTheLinkInStep()
        {
            using (Window Window = new Window())
            {
                Window.Connect();

                // The module switches to header B before the client does: its ACK still comes in
                // header A, and only then is rbB checked so that the dummy command and its reply
                // use header B on both sides.
                Window.Choose("cbSetHeaderType", 1);
                Window.Click("btnSetHeaderType", "]:ACK");
                Window.Find<RadioButton>("rbB").Checked = true;
                Window.Click("btnSendDummyCommand", "]:ACK");

                // The key is set on the module and read back before the data type changes, so that
                // client and module already share it when frames become encrypted.
                Window.Type("tbAesKey", "00112233445566778899AABBCCDDEEFF");
                Window.Click("btnSetAesKey", "]:ACK");
                Window.Click("btnReadAesKey", "]:ACK {00112233445566778899AABBCCDDEEFF}");
                Window.ClickClosingMessage("btnUseAesKey");

                Window.Choose("cbSetDataType", 1);
                Window.Click("btnSetDataType", "]:ACK");
                Window.Find<RadioButton>("rbEncrypted").Checked = true;
                Window.Click("btnSendDummyCommand", "]:ACK");

                Window.Choose("cbSetBaudRate", 3);
                Window.Click("btnSetBaudRate", "]:ACK");
                // No InvalidPacket anywhere in the console shows that every reply across the
                // header, key, data type and baud rate changes was decoded.
                Assert.DoesNotContain("InvalidPacket", Window.Console);
            }
        }

        [Fact]
        public void IoCommandsAreAnswered()
        {
            using (Window Window = new Window())
            {
                Window.Connect();

                Window.Choose("cbSetIo2", 3);
                Window.Click("btnSetIo2", "]:ACK");
                Window.Click("btnReadIo2", "]:ACK {03}");

                Window.Choose("cbAdcSource", 1);
                Window.Choose("cbAdcDataFormat", 2);
                // With this source and format the reply data is read as a little-endian Single,
                // which must equal 3.3 to three decimal places.
                Assert.Equal(3.3f, BitConverter.ToSingle(LastData(Window.Click("btnReadAdc", "]:ACK {")), 0), 3);

                Window.Choose("cbTemperature", 3);
                // Here the first four data bytes are read as a little-endian Int32.
                Assert.Equal(77000, BitConverter.ToInt32(LastData(Window.Click("btnReadTemperature", "]:ACK {")), 0));

                Window.Choose("cbIdac", 1);
                // The value is formatted with the current culture, so the typed text uses that
                // machine's decimal separator.
                Window.Type("tbIdacCurrent", 1.5f.ToString(CultureInfo.CurrentCulture));
                Window.Click("btnSetIdac", "]:ACK");

                Window.Choose("cbCmpNegativeInput", 2);
                Window.Type("tbCmpDivider", "31");
                Window.Choose("cbCmpOutputPin", 1);
                Window.Choose("cbCmpAsyncPacketEdgeSens", 3);
                Window.Click("btnSetCmp", "]:ACK");
                Window.Choose("cbCmpNegativeInput", 3);
                Window.Click("btnSetCmp", "]:ACK");

                Window.Type("tbPwmDutyCycle", "50");
                Window.Choose("cbPwmOutput", 1);
                Window.Choose("cbPwmFrequencyFormat", 0);
                Window.Type("tbPwmPeriodFrequency", "1000");
                Window.Click("btnSetPwm", "]:ACK");

                Window.Choose("cbIntIo", 0);
                Window.Choose("cbIntType", 2);
                Window.Click("btnSetInt", "]:ACK");
            }
        }

        [Fact]
        public void RfidCommandsRunThroughTheMemory()
        {
            // The window gets a tag with a 14-digit hex UID, which is 7 bytes; the info tab
            // therefore shows UID size 07 and tag type 0x06.
            using (Window Window = new Window("--tag 04A1B2C3D4E5F6 --tag-type 6"))
            {
                Window.Connect();
                DataGridView Memory = Window.Find<DataGridView>("dgvRfidMemory");

                Window.Choose("cbRfidCommands", 0);
                Window.Click("btnExecute", "]:ACK", "]:AsyncPacket {20}", "]:ACK {");
                // WaitFor repeats the check until it holds or gives up, and grid cells fill only
                // after the replies have been processed.
                Assert.True(Window.WaitFor(() => (string)Memory[5, 5].Value == "07"));

                Window.ShowTab("tbRfidInfo");
                Assert.Equal("Result: no error (0x00)", Window.Find<Label>("lblResult").Text);
                Assert.Equal("Tag Type: Classic 1k (0x06)", Window.Find<Label>("lblTagType").Text);
                Assert.Equal("Tag UID Size: 07", Window.Find<Label>("lblTagUidSize").Text);
                Assert.Equal("Tag UID: 0x04A1B2C3D4E5F6", Window.Find<Label>("lblTagUid").Text);

                // Calculate CRC (0x19): address and length as uint16, offset as uint8.
                Window.Choose("cbRfidCommands", 24);
                Window.Type("tbRfidParameter1", "4660");
                Window.Type("tbRfidParameter2", "2");
                Window.Type("tbRfidParameter3", "7");
                Window.Click("btnExecute", "]:ACK", "]:AsyncPacket {20}", "]:ACK {");
                Assert.True(Window.WaitFor(() => (string)Memory[5, 1].Value == "19"));
                // 4660 is 0x1234, written low byte first as 3412; then the length 2 as 0200 and
                // the offset 7 as the single byte 07, and the rest of the row is zero.
                Assert.Equal("3412020007" + new string('0', 26), (string)Memory[5, 2].Value);
            }
        }

        [Fact]
        public void RfidMemoryIsShownAndEdited()
        {
            using (Window Window = new Window())
            {
                Window.Connect();
                DataGridView Memory = Window.Find<DataGridView>("dgvRfidMemory");

                Window.ShowTab("tbRfidMemory");
                Assert.True(Window.WaitFor(() => Memory.Rows.Cast<DataGridViewRow>().All(Row => Row.Cells[5].Value != null)));
                // Showing the memory tab reads every row, and the grid must then hold 75 rows,
                // each with data in column 5.
                Assert.Equal(75, Memory.Rows.Count);

                int Start = Window.Console.Length;
                Memory.CurrentCell = Memory[5, 67];
                Memory.BeginEdit(true);
                Memory.EditingControl.Text = "00112233445566778899AABBCCDDEEFF";
                Memory.EndEdit();
                // Ending the edit writes the cell's 16 bytes, and the console logs the write with
                // address 0x0258 before the module's ACK.
                Window.Expect(Start, "]:Write {00112233445566778899AABBCCDDEEFF} to address 0x0258", "]:ACK");

                Memory[5, 67].Value = null;
                Window.ShowTab("tbSimpleCommands");
                // Clearing the cell and leaving and reopening the tab makes the grid read again,
                // so the refilled value shows that the written bytes reached the module's memory.
                Window.ShowTab("tbRfidMemory");
                Assert.True(Window.WaitFor(() => (string)Memory[5, 67].Value == "00112233445566778899AABBCCDDEEFF"));
            }
        }

        [Fact]
        public void ConsoleFormatsAndClears()
        {
            using (Window Window = new Window())
            {
                Window.Connect();

                Assert.Matches(@"^\[RX \S.* \]:ACK \{\}$", Window.Click("btnSendDummyCommand", "]:ACK").Split('\n')[1]);

                Window.Find<CheckBox>("cbIncludeData").Checked = false;
                Window.Find<CheckBox>("cbIncludeTimestamp").Checked = false;
                // With data and timestamp unchecked, the same reply shrinks to "[RX ]:ACK".
                Assert.Equal("[RX ]:ACK", Window.Click("btnSendDummyCommand", "]:ACK").Split('\n')[1]);

                Window.Find<Button>("btnClearConsole").PerformClick();
                Assert.Equal("", Window.Console);
            }
        }
    }
}
