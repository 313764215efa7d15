using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace B1Client
{
    #region OTHER RELATED ENUMERATIONS
    #region RESPONSE STATUSES
    /// <summary>
    /// Status byte carried in a module response; the numeric values are part of the wire protocol,
    /// so members must not be renumbered or reordered.
    /// </summary>
    public enum ResponseT :int
    {
        ACK          = 0x00,
        InvalidCommand  = 0x01,
        InvalidParameter   = 0x02,
        ProtocolError   = 0x03,
        MemoryError = 0x04,
        SystemError  = 0x05,
        ModuleTimeout   = 0x06,
        Overflow   = 0x07,
        /// <summary>
        /// AsyncPacket marks a frame the module sends on its own, not as a reply to a request, so
        /// it should not be matched to an outstanding command.
        /// </summary>
        AsyncPacket    = 0x08,
        Busy = 0x09,
        /// <summary>
        /// SystemStart is the status seen after a reset or wake-up, so it can arrive without any
        /// command having been sent.
        /// </summary>
        SystemStart = 0x0A,
        /// <summary>
        /// InvalidPacket and ClientTimeout sit at the top of the byte range, apart from the module
        /// statuses 0x00 to 0x0A, so that codes the client produces for itself stay distinct from
        /// codes the module sends.
        /// </summary>
        InvalidPacket  = 0xFE,
        ClientTimeout  = 0xFF,
    }
    #endregion RESPONSE STATUSES
    #region General
    /// <summary>
    /// Members rely on implicit numbering from zero, so inserting or reordering a member changes
    /// the value sent for every later member.
    /// </summary>
    public enum TemperatureFormatT : int
    {
        Int32_mC, //!< Output in milli-Celsius (as 32-bit signed integer).
        Float_mC, //!< Output in milli-Celsius (as 32-bit floating point value).
        Float_C, //!< Output in Celsius (as 32-bit floating point value).
        Int32_mF, //!< Output in milli-Fahrenheit (as 32-bit signed integer).
        Float_mF, //!< Output in milli-Fahrenheit (as 32-bit floating point value).
        Float_F, //!< Output in Fahrenheit (as 32-bit floating point value).
    };

    /// <summary>
    /// Implicitly numbered from zero; the order matches the format index the module expects, so
    /// keep it stable.
    /// </summary>
    public enum VoltageFormatT : int
    {
        Uint32_mv, //!< Output in milli-Volts (as 32-bit unsigned integer).
        Float_mV, //!< Output in milli-Volts (as 32-bit floating point value).
        Float_V, //!< Output in Volts (as 32-bit floating point value).
    };

    /// <summary>
    /// Implicitly numbered from zero; keep the order stable because the value is sent as the format
    /// selector.
    /// </summary>
    public enum CurrentFormatT : int
    {
        Int32_nA, //!< Input in nano-Amperes (as 32-bit signed integer).
        Float_nA, //!< Input in nano-Amperes (as 32-bit floating point value).
        Float_uA, //!< Input in micro-Amperes (as 32-bit floating point value).
    };

    /// <summary>
    /// Pin numbers go straight into command parameters; only pins 0 to 3 exist here.
    /// </summary>
    public enum GpioT : int
    {
        Gpio0 = 0x00, //!< I/O pin 0.
        Gpio1 = 0x01, //!< I/O pin 1.
        Gpio2 = 0x02, //!< I/O pin 2.
        Gpio3 = 0x03, //!< I/O pin 3.
    };

    #endregion General

    #region UART
    public enum DataTypeT : int
    {
        Plain, //!< Packets are in plain-text.
        Encrypted, //!< Packets are encrypted.
    };

    /// <summary>
    /// Header type decides the preamble length, 4 bytes for A and 8 bytes for B, so changing it on
    /// the module and in the client must stay in step or frames will be misparsed.
    /// </summary>
    public enum HeaderTypeT : int
    {
        A, //!< Header type A is a 4-bytes preamble, without the address and magic bytes.
        B, //!< Header type B is a 8-bytes preamble. An authentic frame (with correct address and magic bytes) is silenced. An unauthentic (incorrect address or magic byte) frame is responded with a busy response.
    };

    /// <summary>
    /// Command codes are the first payload byte of each request; values are fixed by the module and
    /// must not be renumbered.
    /// </summary>
    public enum UartCommandT : int
    {
        Dummy = 0x00, //!< Command code for the Dummy command.
        WriteToRfidMemory = 0x01, //!< Command code for the Write To RFID Memory command.
        ReadFromRfidMemory = 0x02, //!< Command code for the Read From RFID Memory command.
        EnterSleepMode = 0x03, //!< Command code for the Enter Sleep Mode command.
        Reset = 0x04, //!< Command code for the Reset command.
        SetBaudRate = 0x05, //!< Command code for the Set Baud Rate command.
        SetDataType = 0x06, //!< Command code for the Set Data Type command.
        SetHeaderType = 0x07, //!< Command code for the Set Header Type command.
        SetIoState = 0x08, //!< Command code for the Set IO State command.
        ReadIoState = 0x09, //!< Command code for the Read IO State command.
        SetIoInterrupt = 0x0A, //!< Command code for the Set IO Interrupt command.
        MeasureVoltage = 0x0B, //!< Command code for the Measure Voltage command.
        MeasureDieTemperature = 0x0C, //!< Command code for the Measure Die Temperature command.
        SetIdacCurrent = 0x0D, //!< Command code for the Set IDAC Current command.
        EnableComparator = 0x0E, //!< Command code for the Enable Comparator command.
        DisableComparator = 0x0F, //!< Command code for the Disable Comparator command.
        EnablePWM = 0x10, //!< Command code for the Enable PWM command.
        SetAesInitVector = 0x11, //!< Command code for the Set AES Init Vector command.
        SetAesKey = 0x12, //!< Command code for the Set AES Key command.
        ReadAesInitVector = 0x13, //!< Command code for the Read AES Init Vector command.
        ReadAesKey = 0x14, //!< Command code for the Read AES Key command.
    };

    /// <summary>
    /// Values 0 to 3 are the raw state codes the module takes for a pin.
    /// </summary>
    public enum GpioStateT : int
    {
        DisabledHiZ = 0x00, //!< Input disabled.
        Input = 0x01, //!< Input enabled.
        OutputLow = 0x02, //!< Output with low-level logic.
        OutputHigh = 0x03, //!< Output with high-level logic.
    };
    
    /// <summary>
    /// The encoding differs from ComparatorAsyncPacketEdgeSensitivityT: here Disabled is 0x03 and
    /// FallingEdge is 0x00, so the two enums must not be cast into each other.
    /// </summary>
    public enum GpioInterruptT : int
    {
        FallingEdge = 0x00, //!< Falling edge detection interrupt is enabled.
        RisingEdge = 0x01, //!< Rising edge detection interrupt is enabled.
        AnyEdge = 0x02, //!< Both falling and rising edge detection interrupts are enabled.
        Disabled = 0x03, //!< Edge detection interrupts are disabled.
    };
    
    /// <summary>
    /// Selects what the ADC samples; PowerSupply measures the module's own supply instead of a pin.
    /// </summary>
    public enum AdcSourceT : int
    {
        AdcPin = 0x00, //!< Sample from one of the of the ADC pins.
        PowerSupply = 0x01, //!< Sample from the power supply.
    };
    /// <summary>
    /// RefDivVdd takes its level from the PowerSupplyDivider argument of the enable comparator
    /// command; the other two ignore that divider.
    /// </summary>
    public enum ComparatorReferenceVoltageT : int
    {
        Ref1V25 = 0x00, //!< Reference voltage of 1.25 V.
        Ref2V5 = 0x01, //!< Reference voltage of 2.5 V.
        RefDivVdd = 0x02, //!< Reference voltage set by the power supply divider.
    };
    
    public enum ComparatorOutputPinT : int
    {
        Disabled = 0x00, //!< Digital output pin is disabled.
        Enabled = 0x01, //!< Digital output pin is enabled.
        EnabledNegated = 0x02, //!< Digital output pin is enabled with output logic inversion.
    };
    
    /// <summary>
    /// Here Disabled is 0x00, unlike GpioInterruptT, where it is 0x03.
    /// </summary>
    public enum ComparatorAsyncPacketEdgeSensitivityT : int
    {
        Disabled = 0x00, //!< Edge detection is disabled.
        FallingEdge = 0x01, //!< Output falling edge is detected.
        RisingEdge = 0x02, //!< Output rising edge is detected.
        AnyEdge = 0x03, //!< Both output falling and rising edges are detected.
    };
    
    /// <summary>
    /// Implicitly numbered from zero; the chosen format decides how the Value object of the enable
    /// PWM command is read, as a frequency or a period, and as an integer or a float.
    /// </summary>
    public enum PWMConfigFormatT : int
    {
        Uint32_Hz, //!< Configures PWM with frequency in Hertz (as 32-bit unsigned integer).
        Float_Hz, //!< Configures PWM with frequency in Hertz (as 32-bit floating point value).
        Uint32_us, //!< Configures PWM with period in micro-seconds (as 32-bit unsigned integer).
        Float_s, //!< Configures PWM with period in seconds (as 32-bit floating point value).
    };
    #endregion UART
    #endregion OTHER RELATED ENUMERATIONS
    
    #region Related functions
    /// <summary>
    /// Contract for a client driving the module over a serial line; each Send method builds and
    /// sends one request frame, and replies come back through the Response event.
    /// </summary>
    internal interface IB1Client
    {
        /// <summary>
        /// Type of content inside the frame
        /// </summary>
        DataTypeT DataType { get; set; }

        /// <summary>
        /// Type of preamble format
        /// </summary>
        HeaderTypeT HeaderType { get; set; }

        /// <summary>
        /// Event issued when a response is received
        /// </summary>
        event EventHandler Response;

        /// <summary>
        /// Event issued when a frame is transmitted
        /// </summary>
        event EventHandler Request;

        /// <summary>
        /// Flushes the receive buffer in the client and returns its content.
        /// </summary>
        byte[] FlushRxBuffer();

        /// <summary>
        /// This command is used to check whether the client can correctly communicate with the B1 Module.
        /// This command is useful for not performing any action on the system and can be used for a Ping function.
        /// </summary>
        void SendDummyCommand();

        /// <summary>
        /// Sends a command to write to RFID AIR memory.
        /// </summary>
        /// <param name="Address">Address within AIR memory where data will be written to (ranging from 0 to 1117).</param>
        /// <param name="Data">Data will be written to the provided memory address.</param>
        void SendWriteToRFIDMemoryCommand(ushort Address, byte[] Data);

        /// <summary>
        /// Sends a command to fetch data from RFID AIR memory.
        /// </summary>
        /// <param name="Address">Address within AIR memory where data will be fetched from (ranging from 0 to 1117).</param>
        /// <param name="DataSize">Size of data block to be fetched from the AIR memory. </param>
        void SendReadFromRFIDMemoryCommand(ushort Address, ushort DataSize);

        /// <summary>
        /// Sends a command to put the module in sleep mode.
        /// <para>The module sends an async packet containing a 'Normal Start' (0x00)
        /// status when exiting the sleep mode.</para>
        /// </summary>
        void SendEnterSleepModeCommand();

        /// <summary>
        /// Sends a command to reset the module.
        /// </summary>
        void SendResetCommand();

        /// <summary>
        /// Sends a command to set the UART baud rate.
        /// </summary>
        /// <param name="BaudRate"> Desired baud rate.</param>
        void SendSetBaudRateCommand(uint BaudRate);

        /// <summary>
        /// Sends a command to set the UART data type.
        /// </summary>
        /// <param name="DataType">Desired data type.</param>
        void SendSetDataTypeCommand(DataTypeT DataType);

        /// <summary>
        /// Sends a command to set the UART header type.
        /// </summary>
        /// <param name="HeaderType">Desired header type.</param>
        void SendSetHeaderTypeCommand(HeaderTypeT HeaderType);

        /// <summary>
        /// Sends a command to set GPIO state.
        /// </summary>
        /// <param name="Gpio">Specified GPIO pin for giving GPIO state.</param>
        /// <param name="GpioState">GPIO pin state.</param>
        void SendSetIoStateCommand(GpioT Gpio, GpioStateT GpioState);

        /// <summary>
        /// Sends a command to read GPIO state.
        /// </summary>
        /// <param name="Gpio">Specified GPIO pin to read GPIO state.</param>
        void SendReadIoStateCommand(GpioT Gpio);

        /// <summary>
        /// Sends a command to set GPIO interrupt state.
        /// </summary>
        /// <param name="Gpio">Specified GPIO pin to set GPIO interrupt.</param>
        /// <param name="GpioInterrupt">GPIO interrupt state.</param>
        void SendSetIoInterruptCommand(GpioT Gpio, GpioInterruptT GpioInterrupt);

        /// <summary>
        /// Sends a command to measure voltage.
        /// </summary>
        /// <param name="AdcSource">Source to measure voltage. Either from ADC pin, or from power supply.</param>
        /// <param name="VoltageFormat">Format of measured voltage.</param>
        void SendMeasureVoltageCommand(AdcSourceT AdcSource, VoltageFormatT VoltageFormat);

        /// <summary>
        /// Sends a command to measure die temperature.
        /// </summary>
        /// <param name="TemperatureFormat">Temperature format.</param>
        void SendMeasureDieTemperatureCommand(TemperatureFormatT TemperatureFormat);

        /// <summary>
        /// Sends a command to set the Idac current.
        /// </summary>
        /// <param name="CurrentFormat">Format of Idac current value to be set.</param>
        /// <param name="Current">Idac current</param>
        void SendSetIdacCurrentCommand(CurrentFormatT CurrentFormat, object Current);

        /// <summary>
        /// Sends a command to enable the comparator.
        /// </summary>
        /// <param name="ReferenceVoltage">Voltage level to be compared with.</param>
        /// <param name="OutputPin">GPIO 1 output pin setting.</param>
        /// <param name="EdgeSensitivity">Output edge sensititvity setting for asynchronous packet.</param>
        /// <param name="PowerSupplyDivider">Sets the divider term if referencevoltage is set to RefDivVdd 0x02. Only 4 MSBs will be used and 4 LSBs of this parameter will be ignored.</param>
        void SendEnableComparatorCommand(ComparatorReferenceVoltageT ReferenceVoltage, ComparatorOutputPinT OutputPin, ComparatorAsyncPacketEdgeSensitivityT EdgeSensitivity, byte PowerSupplyDivider);

        /// <summary>
        /// Transmits disable comparator command.
        /// </summary>
        void SendDisableComparatorCommand();

        /// <summary>
        /// Value must be the type chosen by PWMConfigFormat, a uint for the Uint32 formats and a
        /// float for the Float formats, because it is passed as object.
        /// </summary>
        void SendEnablePwmCommand(PWMConfigFormatT PWMConfigFormat, object Value, GpioT Gpio, byte DutyCycle);
        /// <summary>
        /// The init vector length is expected to match what the module's AES mode takes; it is
        /// passed as a raw byte array with no size in the signature.
        /// </summary>
        void SendSetAesInitVectorCommand(byte[] InitVector);
        void SendSetAesKeyCommand(byte[] AesKey);
        /// <summary>
        /// The reply arrives through the Response event, not as a return value.
        /// </summary>
        void SendReadAesInitVectorCommand();
        void SendReadAesKeyCommand();
        /// <summary>
        /// Sent before a request so that a sleeping module wakes before the frame starts.
        /// </summary>
        void SendWakeUpByte();
        /// <summary>
        /// Sends only the start-of-frame byte, with no command attached.
        /// </summary>
        void SendStxByte();

        /// <summary>
        /// Frame parser. Completes the RxData buffer and attempts to decode it if it is
        /// properly terminated.
        /// </summary>
        void SupplyRxData(byte[] Data);
    }
    #endregion
}
