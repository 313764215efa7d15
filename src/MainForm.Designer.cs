namespace B1Client
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO.Ports;
    using System.Windows.Forms;
    
    public partial class MainForm : Form
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RichTextBox rtbConsole;
        private System.Windows.Forms.GroupBox gbConsole;
        private System.Windows.Forms.CheckBox cbAutoScroll;
        private System.Windows.Forms.CheckBox cbIncludeData;
        private System.Windows.Forms.CheckBox cbIncludeTimestamp;
        private System.Windows.Forms.TabControl tbTx;
        private System.Windows.Forms.TabPage tbSimpleCommands;
        private System.Windows.Forms.TabPage tbRfidMemory;
        private System.Windows.Forms.Button btnWakeUp;
        private System.Windows.Forms.Button btnSendResetCommand;
        private System.Windows.Forms.Button btnSendEnterSleepModeCommand;
        private System.Windows.Forms.Button btnSendDummyCommand;
        private System.Windows.Forms.TabPage tbIo;
        private System.Windows.Forms.TabPage tbConfig;
        private System.Windows.Forms.GroupBox gbComPortConfig;
        private System.Windows.Forms.ComboBox cbBaudRate;
        private System.Windows.Forms.Label lblComPort;
        private System.Windows.Forms.ComboBox cbComPort;
        private System.Windows.Forms.GroupBox gbHeaderType;
        private System.Windows.Forms.RadioButton rbB;
        private System.Windows.Forms.RadioButton rbA;
        private System.Windows.Forms.GroupBox gbDataType;
        private System.Windows.Forms.RadioButton rbEncrypted;
        private System.Windows.Forms.RadioButton rbPlain;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Button btnReadIo0;
        private System.Windows.Forms.ComboBox cbSetIo0;
        private System.Windows.Forms.Label lblIo0;
        private System.Windows.Forms.Button btnReadIo3;
        private System.Windows.Forms.ComboBox cbSetIo3;
        private System.Windows.Forms.Label lblIo3;
        private System.Windows.Forms.Button btnReadIo2;
        private System.Windows.Forms.ComboBox cbSetIo2;
        private System.Windows.Forms.Label lblIo2;
        private System.Windows.Forms.Button btnReadIo1;
        private System.Windows.Forms.ComboBox cbSetIo1;
        private System.Windows.Forms.Label lblIo1;
        private System.Windows.Forms.Button btnReadAdc;
        private System.Windows.Forms.ComboBox cbAdcSource;
        private System.Windows.Forms.Label lblAdc;
        private System.Windows.Forms.ComboBox cbAdcDataFormat;
        private System.Windows.Forms.Button btnClearConsole;
        private System.Windows.Forms.Label lblBaudRate;
        private System.Windows.Forms.Button btnReadTemperature;
        private System.Windows.Forms.ComboBox cbTemperature;
        private System.Windows.Forms.Label lblTemperature;
        private System.Windows.Forms.TextBox tbIdacCurrent;
        private System.Windows.Forms.Button btnSetIdac;
        private System.Windows.Forms.ComboBox cbIdac;
        private System.Windows.Forms.Label lblIdac;
        private System.Windows.Forms.TextBox tbCmpDivider;
        private System.Windows.Forms.ComboBox cbCmpOutputPin;
        private System.Windows.Forms.Button btnSetCmp;
        private System.Windows.Forms.ComboBox cbCmpNegativeInput;
        private System.Windows.Forms.Label lblCmp;
        private System.Windows.Forms.ComboBox cbPwmOutput;
        private System.Windows.Forms.Label lblPwm;
        private System.Windows.Forms.Button btnSetIo3;
        private System.Windows.Forms.Button btnSetIo2;
        private System.Windows.Forms.Button btnSetIo1;
        private System.Windows.Forms.Button btnSetIo0;
        private System.Windows.Forms.TextBox tbPwmPeriodFrequency;
        private System.Windows.Forms.TextBox tbPwmDutyCycle;
        private System.Windows.Forms.ComboBox cbPwmFrequencyFormat;
        private System.Windows.Forms.Button btnSetPwm;
        private System.Windows.Forms.ComboBox cbCmpAsyncPacketEdgeSens;
        private System.Windows.Forms.ComboBox cbIntType;
        private System.Windows.Forms.Button btnSetInt;
        private System.Windows.Forms.ComboBox cbIntIo;
        private System.Windows.Forms.Label lblInt;
        private System.Windows.Forms.Button btnSetBaudRate;
        private System.Windows.Forms.ComboBox cbSetBaudRate;
        private System.Windows.Forms.Label lblSetBaudRate;
        private System.Windows.Forms.Button btnSetHeaderType;
        private System.Windows.Forms.ComboBox cbSetHeaderType;
        private System.Windows.Forms.Label lblHeaderType;
        private System.Windows.Forms.Button btnSetDataType;
        private System.Windows.Forms.ComboBox cbSetDataType;
        private System.Windows.Forms.Label lblDataType;
        private System.Windows.Forms.TextBox tbAesKey;
        private System.Windows.Forms.Label lblAesKey;
        private System.Windows.Forms.Button btnSetAesIV;
        private System.Windows.Forms.Button btnReadAesIV;
        private System.Windows.Forms.TextBox tbAesIV;
        private System.Windows.Forms.Label lblAesIV;
        private System.Windows.Forms.Button btnSetAesKey;
        private System.Windows.Forms.Button btnReadAesKey;
        private System.Windows.Forms.Button btnUseAesIv;
        private System.Windows.Forms.Button btnUseAesKey;
        private System.Windows.Forms.Button btnCheckTimeout;
        private System.Windows.Forms.DataGridView dgvRfidMemory;
        private System.Windows.Forms.DataGridViewTextBoxColumn AddressHex;
        private System.Windows.Forms.DataGridViewTextBoxColumn AddressDec;
        private System.Windows.Forms.DataGridViewTextBoxColumn SizeBytes;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn Access;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value;
        private System.Windows.Forms.TabPage tbRfidCommands;
        private System.Windows.Forms.Button btnExecute;
        private System.Windows.Forms.GroupBox gbRfidCommandParameters;
        private System.Windows.Forms.Label lblRfidCommandParameter5;
        private System.Windows.Forms.Label lblRfidCommandParameter4;
        private System.Windows.Forms.Label lblRfidCommandParameter3;
        private System.Windows.Forms.TextBox tbRfidParameter5;
        private System.Windows.Forms.TextBox tbRfidParameter4;
        private System.Windows.Forms.TextBox tbRfidParameter3;
        private System.Windows.Forms.TextBox tbRfidParameter2;
        private System.Windows.Forms.TextBox tbRfidParameter1;
        private System.Windows.Forms.Label lblRfidCommandParameter2;
        private System.Windows.Forms.Label lblRfidCommandParameter1;
        private System.Windows.Forms.ComboBox cbRfidCommands;
        private System.Windows.Forms.Label lblRfidCommand;
        private TabPage tbRfidInfo;
        private Label lblResult;
        private Label lblTagType;
        private Label lblTagUidSize;
        private Label lblTagUid;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Windows Form Designer generated code
        
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.rtbConsole = new System.Windows.Forms.RichTextBox();
            this.gbConsole = new System.Windows.Forms.GroupBox();
            this.btnClearConsole = new System.Windows.Forms.Button();
            this.cbAutoScroll = new System.Windows.Forms.CheckBox();
            this.cbIncludeData = new System.Windows.Forms.CheckBox();
            this.cbIncludeTimestamp = new System.Windows.Forms.CheckBox();
            this.tbTx = new System.Windows.Forms.TabControl();
            this.tbSimpleCommands = new System.Windows.Forms.TabPage();
            this.btnCheckTimeout = new System.Windows.Forms.Button();
            this.btnWakeUp = new System.Windows.Forms.Button();
            this.btnSendResetCommand = new System.Windows.Forms.Button();
            this.btnSendEnterSleepModeCommand = new System.Windows.Forms.Button();
            this.btnSendDummyCommand = new System.Windows.Forms.Button();
            this.tbConfig = new System.Windows.Forms.TabPage();
            this.btnUseAesIv = new System.Windows.Forms.Button();
            this.btnUseAesKey = new System.Windows.Forms.Button();
            this.btnSetAesIV = new System.Windows.Forms.Button();
            this.btnReadAesIV = new System.Windows.Forms.Button();
            this.tbAesIV = new System.Windows.Forms.TextBox();
            this.lblAesIV = new System.Windows.Forms.Label();
            this.btnSetAesKey = new System.Windows.Forms.Button();
            this.btnReadAesKey = new System.Windows.Forms.Button();
            this.tbAesKey = new System.Windows.Forms.TextBox();
            this.lblAesKey = new System.Windows.Forms.Label();
            this.btnSetHeaderType = new System.Windows.Forms.Button();
            this.cbSetHeaderType = new System.Windows.Forms.ComboBox();
            this.lblHeaderType = new System.Windows.Forms.Label();
            this.btnSetDataType = new System.Windows.Forms.Button();
            this.cbSetDataType = new System.Windows.Forms.ComboBox();
            this.lblDataType = new System.Windows.Forms.Label();
            this.btnSetBaudRate = new System.Windows.Forms.Button();
            this.cbSetBaudRate = new System.Windows.Forms.ComboBox();
            this.lblSetBaudRate = new System.Windows.Forms.Label();
            this.tbIo = new System.Windows.Forms.TabPage();
            this.cbIntType = new System.Windows.Forms.ComboBox();
            this.btnSetInt = new System.Windows.Forms.Button();
            this.cbIntIo = new System.Windows.Forms.ComboBox();
            this.lblInt = new System.Windows.Forms.Label();
            this.cbCmpAsyncPacketEdgeSens = new System.Windows.Forms.ComboBox();
            this.btnSetIo3 = new System.Windows.Forms.Button();
            this.btnSetIo2 = new System.Windows.Forms.Button();
            this.btnSetIo1 = new System.Windows.Forms.Button();
            this.btnSetIo0 = new System.Windows.Forms.Button();
            this.tbPwmPeriodFrequency = new System.Windows.Forms.TextBox();
            this.tbPwmDutyCycle = new System.Windows.Forms.TextBox();
            this.cbPwmFrequencyFormat = new System.Windows.Forms.ComboBox();
            this.btnSetPwm = new System.Windows.Forms.Button();
            this.cbPwmOutput = new System.Windows.Forms.ComboBox();
            this.lblPwm = new System.Windows.Forms.Label();
            this.tbCmpDivider = new System.Windows.Forms.TextBox();
            this.cbCmpOutputPin = new System.Windows.Forms.ComboBox();
            this.btnSetCmp = new System.Windows.Forms.Button();
            this.cbCmpNegativeInput = new System.Windows.Forms.ComboBox();
            this.lblCmp = new System.Windows.Forms.Label();
            this.tbIdacCurrent = new System.Windows.Forms.TextBox();
            this.btnSetIdac = new System.Windows.Forms.Button();
            this.cbIdac = new System.Windows.Forms.ComboBox();
            this.lblIdac = new System.Windows.Forms.Label();
            this.btnReadTemperature = new System.Windows.Forms.Button();
            this.cbTemperature = new System.Windows.Forms.ComboBox();
            this.lblTemperature = new System.Windows.Forms.Label();
            this.cbAdcDataFormat = new System.Windows.Forms.ComboBox();
            this.btnReadAdc = new System.Windows.Forms.Button();
            this.cbAdcSource = new System.Windows.Forms.ComboBox();
            this.lblAdc = new System.Windows.Forms.Label();
            this.btnReadIo3 = new System.Windows.Forms.Button();
            this.cbSetIo3 = new System.Windows.Forms.ComboBox();
            this.lblIo3 = new System.Windows.Forms.Label();
            this.btnReadIo2 = new System.Windows.Forms.Button();
            this.cbSetIo2 = new System.Windows.Forms.ComboBox();
            this.lblIo2 = new System.Windows.Forms.Label();
            this.btnReadIo1 = new System.Windows.Forms.Button();
            this.cbSetIo1 = new System.Windows.Forms.ComboBox();
            this.lblIo1 = new System.Windows.Forms.Label();
            this.btnReadIo0 = new System.Windows.Forms.Button();
            this.cbSetIo0 = new System.Windows.Forms.ComboBox();
            this.lblIo0 = new System.Windows.Forms.Label();
            this.tbRfidCommands = new System.Windows.Forms.TabPage();
            this.btnExecute = new System.Windows.Forms.Button();
            this.gbRfidCommandParameters = new System.Windows.Forms.GroupBox();
            this.lblRfidCommandParameter5 = new System.Windows.Forms.Label();
            this.lblRfidCommandParameter4 = new System.Windows.Forms.Label();
            this.lblRfidCommandParameter3 = new System.Windows.Forms.Label();
            this.tbRfidParameter5 = new System.Windows.Forms.TextBox();
            this.tbRfidParameter4 = new System.Windows.Forms.TextBox();
            this.tbRfidParameter3 = new System.Windows.Forms.TextBox();
            this.tbRfidParameter2 = new System.Windows.Forms.TextBox();
            this.tbRfidParameter1 = new System.Windows.Forms.TextBox();
            this.lblRfidCommandParameter2 = new System.Windows.Forms.Label();
            this.lblRfidCommandParameter1 = new System.Windows.Forms.Label();
            this.cbRfidCommands = new System.Windows.Forms.ComboBox();
            this.lblRfidCommand = new System.Windows.Forms.Label();
            this.tbRfidMemory = new System.Windows.Forms.TabPage();
            this.dgvRfidMemory = new System.Windows.Forms.DataGridView();
            this.AddressHex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AddressDec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SizeBytes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Access = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbRfidInfo = new System.Windows.Forms.TabPage();
            this.lblTagUid = new System.Windows.Forms.Label();
            this.lblTagUidSize = new System.Windows.Forms.Label();
            this.lblTagType = new System.Windows.Forms.Label();
            this.lblResult = new System.Windows.Forms.Label();
            this.gbComPortConfig = new System.Windows.Forms.GroupBox();
            this.cbBaudRate = new System.Windows.Forms.ComboBox();
            this.lblBaudRate = new System.Windows.Forms.Label();
            this.lblComPort = new System.Windows.Forms.Label();
            this.cbComPort = new System.Windows.Forms.ComboBox();
            this.gbHeaderType = new System.Windows.Forms.GroupBox();
            this.rbB = new System.Windows.Forms.RadioButton();
            this.rbA = new System.Windows.Forms.RadioButton();
            this.gbDataType = new System.Windows.Forms.GroupBox();
            this.rbEncrypted = new System.Windows.Forms.RadioButton();
            this.rbPlain = new System.Windows.Forms.RadioButton();
            this.btnConnect = new System.Windows.Forms.Button();
            this.gbConsole.SuspendLayout();
            this.tbTx.SuspendLayout();
            this.tbSimpleCommands.SuspendLayout();
            this.tbConfig.SuspendLayout();
            this.tbIo.SuspendLayout();
            this.tbRfidCommands.SuspendLayout();
            this.gbRfidCommandParameters.SuspendLayout();
            this.tbRfidMemory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRfidMemory)).BeginInit();
            this.tbRfidInfo.SuspendLayout();
            this.gbComPortConfig.SuspendLayout();
            this.gbHeaderType.SuspendLayout();
            this.gbDataType.SuspendLayout();
            this.SuspendLayout();
            // 
            // rtbConsole
            // 
            this.rtbConsole.Location = new System.Drawing.Point(6, 139);
            this.rtbConsole.Name = "rtbConsole";
            this.rtbConsole.Size = new System.Drawing.Size(505, 364);
            this.rtbConsole.TabIndex = 0;
            this.rtbConsole.Text = "";
            this.rtbConsole.TextChanged += new System.EventHandler(this.RtbConsoleTextChanged);
            // 
            // gbConsole
            // 
            this.gbConsole.Controls.Add(this.btnClearConsole);
            this.gbConsole.Controls.Add(this.cbAutoScroll);
            this.gbConsole.Controls.Add(this.cbIncludeData);
            this.gbConsole.Controls.Add(this.cbIncludeTimestamp);
            this.gbConsole.Controls.Add(this.rtbConsole);
            this.gbConsole.Location = new System.Drawing.Point(644, 12);
            this.gbConsole.Name = "gbConsole";
            this.gbConsole.Size = new System.Drawing.Size(517, 509);
            this.gbConsole.TabIndex = 1;
            this.gbConsole.TabStop = false;
            this.gbConsole.Text = "Console";
            // 
            // btnClearConsole
            // 
            this.btnClearConsole.Location = new System.Drawing.Point(436, 110);
            this.btnClearConsole.Name = "btnClearConsole";
            this.btnClearConsole.Size = new System.Drawing.Size(75, 23);
            this.btnClearConsole.TabIndex = 4;
            this.btnClearConsole.Text = "Clear";
            this.btnClearConsole.UseVisualStyleBackColor = true;
            this.btnClearConsole.Click += new System.EventHandler(this.BtnClearConsoleClick);
            // 
            // cbAutoScroll
            // 
            this.cbAutoScroll.Checked = true;
            this.cbAutoScroll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAutoScroll.Location = new System.Drawing.Point(6, 80);
            this.cbAutoScroll.Name = "cbAutoScroll";
            this.cbAutoScroll.Size = new System.Drawing.Size(131, 24);
            this.cbAutoScroll.TabIndex = 3;
            this.cbAutoScroll.Text = "Auto scroll";
            this.cbAutoScroll.UseVisualStyleBackColor = true;
            // 
            // cbIncludeData
            // 
            this.cbIncludeData.Checked = true;
            this.cbIncludeData.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIncludeData.Location = new System.Drawing.Point(6, 20);
            this.cbIncludeData.Name = "cbIncludeData";
            this.cbIncludeData.Size = new System.Drawing.Size(131, 24);
            this.cbIncludeData.TabIndex = 2;
            this.cbIncludeData.Text = "Include data";
            this.cbIncludeData.UseVisualStyleBackColor = true;
            // 
            // cbIncludeTimestamp
            // 
            this.cbIncludeTimestamp.Checked = true;
            this.cbIncludeTimestamp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIncludeTimestamp.Location = new System.Drawing.Point(6, 50);
            this.cbIncludeTimestamp.Name = "cbIncludeTimestamp";
            this.cbIncludeTimestamp.Size = new System.Drawing.Size(131, 24);
            this.cbIncludeTimestamp.TabIndex = 1;
            this.cbIncludeTimestamp.Text = "Include timestamp";
            this.cbIncludeTimestamp.UseVisualStyleBackColor = true;
            // 
            // TbTx
            // 
            this.tbTx.Controls.Add(this.tbSimpleCommands);
            this.tbTx.Controls.Add(this.tbConfig);
            this.tbTx.Controls.Add(this.tbIo);
            this.tbTx.Controls.Add(this.tbRfidCommands);
            this.tbTx.Controls.Add(this.tbRfidMemory);
            this.tbTx.Controls.Add(this.tbRfidInfo);
            this.tbTx.Enabled = false;
            this.tbTx.Location = new System.Drawing.Point(12, 129);
            this.tbTx.Name = "tbTx";
            this.tbTx.SelectedIndex = 0;
            this.tbTx.Size = new System.Drawing.Size(626, 392);
            this.tbTx.TabIndex = 2;
            this.tbTx.SelectedIndexChanged += new System.EventHandler(this.TbTxSelectedIndexChanged);
            // 
            // tbSimpleCommands
            // 
            this.tbSimpleCommands.Controls.Add(this.btnCheckTimeout);
            this.tbSimpleCommands.Controls.Add(this.btnWakeUp);
            this.tbSimpleCommands.Controls.Add(this.btnSendResetCommand);
            this.tbSimpleCommands.Controls.Add(this.btnSendEnterSleepModeCommand);
            this.tbSimpleCommands.Controls.Add(this.btnSendDummyCommand);
            this.tbSimpleCommands.Location = new System.Drawing.Point(4, 22);
            this.tbSimpleCommands.Name = "tbSimpleCommands";
            this.tbSimpleCommands.Padding = new System.Windows.Forms.Padding(3);
            this.tbSimpleCommands.Size = new System.Drawing.Size(618, 366);
            this.tbSimpleCommands.TabIndex = 0;
            this.tbSimpleCommands.Text = "Simple Commands";
            this.tbSimpleCommands.UseVisualStyleBackColor = true;
            // 
            // btnCheckTimeout
            // 
            this.btnCheckTimeout.Location = new System.Drawing.Point(16, 136);
            this.btnCheckTimeout.Name = "btnCheckTimeout";
            this.btnCheckTimeout.Size = new System.Drawing.Size(187, 23);
            this.btnCheckTimeout.TabIndex = 5;
            this.btnCheckTimeout.Text = "Check Timeout";
            this.btnCheckTimeout.UseVisualStyleBackColor = true;
            this.btnCheckTimeout.Click += new System.EventHandler(this.BtnCheckTimeoutClick);
            // 
            // btnWakeUp
            // 
            this.btnWakeUp.Location = new System.Drawing.Point(16, 78);
            this.btnWakeUp.Name = "btnWakeUp";
            this.btnWakeUp.Size = new System.Drawing.Size(187, 23);
            this.btnWakeUp.TabIndex = 4;
            this.btnWakeUp.Text = "Wake up";
            this.btnWakeUp.UseVisualStyleBackColor = true;
            this.btnWakeUp.Click += new System.EventHandler(this.BtnWakeUpClick);
            // 
            // btnSendResetCommand
            // 
            this.btnSendResetCommand.Location = new System.Drawing.Point(16, 107);
            this.btnSendResetCommand.Name = "btnSendResetCommand";
            this.btnSendResetCommand.Size = new System.Drawing.Size(187, 23);
            this.btnSendResetCommand.TabIndex = 3;
            this.btnSendResetCommand.Text = "Send Reset Command";
            this.btnSendResetCommand.UseVisualStyleBackColor = true;
            this.btnSendResetCommand.Click += new System.EventHandler(this.BtnSendResetCommandClick);
            // 
            // btnSendEnterSleepModeCommand
            // 
            this.btnSendEnterSleepModeCommand.Location = new System.Drawing.Point(16, 49);
            this.btnSendEnterSleepModeCommand.Name = "btnSendEnterSleepModeCommand";
            this.btnSendEnterSleepModeCommand.Size = new System.Drawing.Size(187, 23);
            this.btnSendEnterSleepModeCommand.TabIndex = 1;
            this.btnSendEnterSleepModeCommand.Text = "Send Enter Sleep Mode Command";
            this.btnSendEnterSleepModeCommand.UseVisualStyleBackColor = true;
            this.btnSendEnterSleepModeCommand.Click += new System.EventHandler(this.BtnSendEnterSleepModeCommandClick);
            // 
            // btnSendDummyCommand
            // 
            this.btnSendDummyCommand.Location = new System.Drawing.Point(16, 20);
            this.btnSendDummyCommand.Name = "btnSendDummyCommand";
            this.btnSendDummyCommand.Size = new System.Drawing.Size(187, 23);
            this.btnSendDummyCommand.TabIndex = 0;
            this.btnSendDummyCommand.Text = "Send Dummy Command";
            this.btnSendDummyCommand.UseVisualStyleBackColor = true;
            this.btnSendDummyCommand.Click += new System.EventHandler(this.BtnSendDummyCommandClick);
            // 
            // tbConfig
            // 
            this.tbConfig.Controls.Add(this.btnUseAesIv);
            this.tbConfig.Controls.Add(this.btnUseAesKey);
            this.tbConfig.Controls.Add(this.btnSetAesIV);
            this.tbConfig.Controls.Add(this.btnReadAesIV);
            this.tbConfig.Controls.Add(this.tbAesIV);
            this.tbConfig.Controls.Add(this.lblAesIV);
            this.tbConfig.Controls.Add(this.btnSetAesKey);
            this.tbConfig.Controls.Add(this.btnReadAesKey);
            this.tbConfig.Controls.Add(this.tbAesKey);
            this.tbConfig.Controls.Add(this.lblAesKey);
            this.tbConfig.Controls.Add(this.btnSetHeaderType);
            this.tbConfig.Controls.Add(this.cbSetHeaderType);
            this.tbConfig.Controls.Add(this.lblHeaderType);
            this.tbConfig.Controls.Add(this.btnSetDataType);
            this.tbConfig.Controls.Add(this.cbSetDataType);
            this.tbConfig.Controls.Add(this.lblDataType);
            this.tbConfig.Controls.Add(this.btnSetBaudRate);
            this.tbConfig.Controls.Add(this.cbSetBaudRate);
            this.tbConfig.Controls.Add(this.lblSetBaudRate);
            this.tbConfig.Location = new System.Drawing.Point(4, 22);
            this.tbConfig.Name = "tbConfig";
            this.tbConfig.Size = new System.Drawing.Size(618, 366);
            this.tbConfig.TabIndex = 3;
            this.tbConfig.Text = "UART Config";
            this.tbConfig.UseVisualStyleBackColor = true;
            // 
            // btnUseAesIv
            // 
            this.btnUseAesIv.Location = new System.Drawing.Point(463, 133);
            this.btnUseAesIv.Name = "btnUseAesIv";
            this.btnUseAesIv.Size = new System.Drawing.Size(75, 23);
            this.btnUseAesIv.TabIndex = 54;
            this.btnUseAesIv.Text = "Use";
            this.btnUseAesIv.UseVisualStyleBackColor = true;
            this.btnUseAesIv.Click += new System.EventHandler(this.BtnUseAesIvClick);
            // 
            // btnUseAesKey
            // 
            this.btnUseAesKey.Location = new System.Drawing.Point(463, 104);
            this.btnUseAesKey.Name = "btnUseAesKey";
            this.btnUseAesKey.Size = new System.Drawing.Size(75, 23);
            this.btnUseAesKey.TabIndex = 53;
            this.btnUseAesKey.Text = "Use";
            this.btnUseAesKey.UseVisualStyleBackColor = true;
            this.btnUseAesKey.Click += new System.EventHandler(this.BtnUseAesKeyClick);
            // 
            // btnSetAesIV
            // 
            this.btnSetAesIV.Location = new System.Drawing.Point(382, 133);
            this.btnSetAesIV.Name = "btnSetAesIV";
            this.btnSetAesIV.Size = new System.Drawing.Size(75, 23);
            this.btnSetAesIV.TabIndex = 52;
            this.btnSetAesIV.Text = "Set";
            this.btnSetAesIV.UseVisualStyleBackColor = true;
            this.btnSetAesIV.Click += new System.EventHandler(this.BtnSetAesIVClick);
            // 
            // btnReadAesIV
            // 
            this.btnReadAesIV.Location = new System.Drawing.Point(301, 133);
            this.btnReadAesIV.Name = "btnReadAesIV";
            this.btnReadAesIV.Size = new System.Drawing.Size(75, 23);
            this.btnReadAesIV.TabIndex = 51;
            this.btnReadAesIV.Text = "Read";
            this.btnReadAesIV.UseVisualStyleBackColor = true;
            this.btnReadAesIV.Click += new System.EventHandler(this.BtnReadAesIVClick);
            // 
            // tbAesIV
            // 
            this.tbAesIV.Location = new System.Drawing.Point(93, 135);
            this.tbAesIV.Name = "tbAesIV";
            this.tbAesIV.Size = new System.Drawing.Size(202, 20);
            this.tbAesIV.TabIndex = 50;
            // 
            // lblAesIV
            // 
            this.lblAesIV.Location = new System.Drawing.Point(3, 133);
            this.lblAesIV.Name = "lblAesIV";
            this.lblAesIV.Size = new System.Drawing.Size(84, 23);
            this.lblAesIV.TabIndex = 49;
            this.lblAesIV.Text = "AES IV:";
            this.lblAesIV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSetAesKey
            // 
            this.btnSetAesKey.Location = new System.Drawing.Point(382, 104);
            this.btnSetAesKey.Name = "btnSetAesKey";
            this.btnSetAesKey.Size = new System.Drawing.Size(75, 23);
            this.btnSetAesKey.TabIndex = 48;
            this.btnSetAesKey.Text = "Set";
            this.btnSetAesKey.UseVisualStyleBackColor = true;
            this.btnSetAesKey.Click += new System.EventHandler(this.BtnSetAesKeyClick);
            // 
            // btnReadAesKey
            // 
            this.btnReadAesKey.Location = new System.Drawing.Point(301, 104);
            this.btnReadAesKey.Name = "btnReadAesKey";
            this.btnReadAesKey.Size = new System.Drawing.Size(75, 23);
            this.btnReadAesKey.TabIndex = 47;
            this.btnReadAesKey.Text = "Read";
            this.btnReadAesKey.UseVisualStyleBackColor = true;
            this.btnReadAesKey.Click += new System.EventHandler(this.BtnReadAesKeyClick);
            // 
            // tbAesKey
            // 
            this.tbAesKey.Location = new System.Drawing.Point(93, 106);
            this.tbAesKey.Name = "tbAesKey";
            this.tbAesKey.Size = new System.Drawing.Size(202, 20);
            this.tbAesKey.TabIndex = 46;
            // 
            // lblAesKey
            // 
            this.lblAesKey.Location = new System.Drawing.Point(3, 104);
            this.lblAesKey.Name = "lblAesKey";
            this.lblAesKey.Size = new System.Drawing.Size(84, 23);
            this.lblAesKey.TabIndex = 45;
            this.lblAesKey.Text = "AES Key:";
            this.lblAesKey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSetHeaderType
            // 
            this.btnSetHeaderType.Location = new System.Drawing.Point(220, 77);
            this.btnSetHeaderType.Name = "btnSetHeaderType";
            this.btnSetHeaderType.Size = new System.Drawing.Size(75, 23);
            this.btnSetHeaderType.TabIndex = 44;
            this.btnSetHeaderType.Text = "Set";
            this.btnSetHeaderType.UseVisualStyleBackColor = true;
            this.btnSetHeaderType.Click += new System.EventHandler(this.BtnSetHeaderTypeClick);
            // 
            // cbSetHeaderType
            // 
            this.cbSetHeaderType.FormattingEnabled = true;
            this.cbSetHeaderType.Items.AddRange(new object[] {
            "Type A",
            "Type B"});
            this.cbSetHeaderType.Location = new System.Drawing.Point(93, 79);
            this.cbSetHeaderType.Name = "cbSetHeaderType";
            this.cbSetHeaderType.Size = new System.Drawing.Size(121, 21);
            this.cbSetHeaderType.TabIndex = 43;
            // 
            // lblHeaderType
            // 
            this.lblHeaderType.Location = new System.Drawing.Point(3, 77);
            this.lblHeaderType.Name = "lblHeaderType";
            this.lblHeaderType.Size = new System.Drawing.Size(84, 23);
            this.lblHeaderType.TabIndex = 42;
            this.lblHeaderType.Text = "Header Type:";
            this.lblHeaderType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSetDataType
            // 
            this.btnSetDataType.Location = new System.Drawing.Point(220, 48);
            this.btnSetDataType.Name = "btnSetDataType";
            this.btnSetDataType.Size = new System.Drawing.Size(75, 23);
            this.btnSetDataType.TabIndex = 41;
            this.btnSetDataType.Text = "Set";
            this.btnSetDataType.UseVisualStyleBackColor = true;
            this.btnSetDataType.Click += new System.EventHandler(this.BtnSetDataTypeClick);
            // 
            // cbSetDataType
            // 
            this.cbSetDataType.FormattingEnabled = true;
            this.cbSetDataType.Items.AddRange(new object[] {
            "Plain",
            "Encrypted"});
            this.cbSetDataType.Location = new System.Drawing.Point(93, 50);
            this.cbSetDataType.Name = "cbSetDataType";
            this.cbSetDataType.Size = new System.Drawing.Size(121, 21);
            this.cbSetDataType.TabIndex = 40;
            // 
            // lblDataType
            // 
            this.lblDataType.Location = new System.Drawing.Point(3, 48);
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.Size = new System.Drawing.Size(84, 23);
            this.lblDataType.TabIndex = 39;
            this.lblDataType.Text = "Data Type:";
            this.lblDataType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSetBaudRate
            // 
            this.btnSetBaudRate.Location = new System.Drawing.Point(220, 19);
            this.btnSetBaudRate.Name = "btnSetBaudRate";
            this.btnSetBaudRate.Size = new System.Drawing.Size(75, 23);
            this.btnSetBaudRate.TabIndex = 38;
            this.btnSetBaudRate.Text = "Set";
            this.btnSetBaudRate.UseVisualStyleBackColor = true;
            this.btnSetBaudRate.Click += new System.EventHandler(this.BtnSetBaudRateClick);
            // 
            // cbSetBaudRate
            // 
            this.cbSetBaudRate.FormattingEnabled = true;
            this.cbSetBaudRate.Items.AddRange(new object[] {
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cbSetBaudRate.Location = new System.Drawing.Point(93, 21);
            this.cbSetBaudRate.Name = "cbSetBaudRate";
            this.cbSetBaudRate.Size = new System.Drawing.Size(121, 21);
            this.cbSetBaudRate.TabIndex = 8;
            // 
            // lblSetBaudRate
            // 
            this.lblSetBaudRate.Location = new System.Drawing.Point(3, 19);
            this.lblSetBaudRate.Name = "lblSetBaudRate";
            this.lblSetBaudRate.Size = new System.Drawing.Size(84, 23);
            this.lblSetBaudRate.TabIndex = 7;
            this.lblSetBaudRate.Text = "Baud Rate:";
            this.lblSetBaudRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbIo
            // 
            this.tbIo.Controls.Add(this.cbIntType);
            this.tbIo.Controls.Add(this.btnSetInt);
            this.tbIo.Controls.Add(this.cbIntIo);
            this.tbIo.Controls.Add(this.lblInt);
            this.tbIo.Controls.Add(this.cbCmpAsyncPacketEdgeSens);
            this.tbIo.Controls.Add(this.btnSetIo3);
            this.tbIo.Controls.Add(this.btnSetIo2);
            this.tbIo.Controls.Add(this.btnSetIo1);
            this.tbIo.Controls.Add(this.btnSetIo0);
            this.tbIo.Controls.Add(this.tbPwmPeriodFrequency);
            this.tbIo.Controls.Add(this.tbPwmDutyCycle);
            this.tbIo.Controls.Add(this.cbPwmFrequencyFormat);
            this.tbIo.Controls.Add(this.btnSetPwm);
            this.tbIo.Controls.Add(this.cbPwmOutput);
            this.tbIo.Controls.Add(this.lblPwm);
            this.tbIo.Controls.Add(this.tbCmpDivider);
            this.tbIo.Controls.Add(this.cbCmpOutputPin);
            this.tbIo.Controls.Add(this.btnSetCmp);
            this.tbIo.Controls.Add(this.cbCmpNegativeInput);
            this.tbIo.Controls.Add(this.lblCmp);
            this.tbIo.Controls.Add(this.tbIdacCurrent);
            this.tbIo.Controls.Add(this.btnSetIdac);
            this.tbIo.Controls.Add(this.cbIdac);
            this.tbIo.Controls.Add(this.lblIdac);
            this.tbIo.Controls.Add(this.btnReadTemperature);
            this.tbIo.Controls.Add(this.cbTemperature);
            this.tbIo.Controls.Add(this.lblTemperature);
            this.tbIo.Controls.Add(this.cbAdcDataFormat);
            this.tbIo.Controls.Add(this.btnReadAdc);
            this.tbIo.Controls.Add(this.cbAdcSource);
            this.tbIo.Controls.Add(this.lblAdc);
            this.tbIo.Controls.Add(this.btnReadIo3);
            this.tbIo.Controls.Add(this.cbSetIo3);
            this.tbIo.Controls.Add(this.lblIo3);
            this.tbIo.Controls.Add(this.btnReadIo2);
            this.tbIo.Controls.Add(this.cbSetIo2);
            this.tbIo.Controls.Add(this.lblIo2);
            this.tbIo.Controls.Add(this.btnReadIo1);
            this.tbIo.Controls.Add(this.cbSetIo1);
            this.tbIo.Controls.Add(this.lblIo1);
            this.tbIo.Controls.Add(this.btnReadIo0);
            this.tbIo.Controls.Add(this.cbSetIo0);
            this.tbIo.Controls.Add(this.lblIo0);
            this.tbIo.Location = new System.Drawing.Point(4, 22);
            this.tbIo.Name = "tbIo";
            this.tbIo.Size = new System.Drawing.Size(618, 366);
            this.tbIo.TabIndex = 2;
            this.tbIo.Text = "IO";
            this.tbIo.UseVisualStyleBackColor = true;
            // 
            // cbIntType
            // 
            this.cbIntType.FormattingEnabled = true;
            this.cbIntType.Items.AddRange(new object[] {
            "Falling Edge",
            "Rising Edge",
            "Any Edge",
            "Disable"});
            this.cbIntType.Location = new System.Drawing.Point(171, 281);
            this.cbIntType.Name = "cbIntType";
            this.cbIntType.Size = new System.Drawing.Size(121, 21);
            this.cbIntType.TabIndex = 45;
            // 
            // btnSetInt
            // 
            this.btnSetInt.Location = new System.Drawing.Point(298, 279);
            this.btnSetInt.Name = "btnSetInt";
            this.btnSetInt.Size = new System.Drawing.Size(75, 23);
            this.btnSetInt.TabIndex = 44;
            this.btnSetInt.Text = "Set";
            this.btnSetInt.UseVisualStyleBackColor = true;
            this.btnSetInt.Click += new System.EventHandler(this.BtnSetIntClick);
            // 
            // cbIntIo
            // 
            this.cbIntIo.FormattingEnabled = true;
            this.cbIntIo.Items.AddRange(new object[] {
            "IO0",
            "IO1",
            "IO2",
            "IO3"});
            this.cbIntIo.Location = new System.Drawing.Point(44, 281);
            this.cbIntIo.Name = "cbIntIo";
            this.cbIntIo.Size = new System.Drawing.Size(121, 21);
            this.cbIntIo.TabIndex = 43;
            // 
            // lblInt
            // 
            this.lblInt.Location = new System.Drawing.Point(3, 279);
            this.lblInt.Name = "lblInt";
            this.lblInt.Size = new System.Drawing.Size(35, 23);
            this.lblInt.TabIndex = 42;
            this.lblInt.Text = "Int:";
            this.lblInt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbCmpAsyncPacketEdgeSens
            // 
            this.cbCmpAsyncPacketEdgeSens.FormattingEnabled = true;
            this.cbCmpAsyncPacketEdgeSens.Items.AddRange(new object[] {
            "Disabled",
            "Falling Edge",
            "Rising Edge",
            "Any Edge"});
            this.cbCmpAsyncPacketEdgeSens.Location = new System.Drawing.Point(298, 224);
            this.cbCmpAsyncPacketEdgeSens.Name = "cbCmpAsyncPacketEdgeSens";
            this.cbCmpAsyncPacketEdgeSens.Size = new System.Drawing.Size(121, 21);
            this.cbCmpAsyncPacketEdgeSens.TabIndex = 41;
            // 
            // btnSetIo3
            // 
            this.btnSetIo3.Location = new System.Drawing.Point(252, 106);
            this.btnSetIo3.Name = "btnSetIo3";
            this.btnSetIo3.Size = new System.Drawing.Size(75, 23);
            this.btnSetIo3.TabIndex = 40;
            this.btnSetIo3.Text = "Set";
            this.btnSetIo3.UseVisualStyleBackColor = true;
            this.btnSetIo3.Click += new System.EventHandler(this.BtnSetIo3Click);
            // 
            // btnSetIo2
            // 
            this.btnSetIo2.Location = new System.Drawing.Point(252, 77);
            this.btnSetIo2.Name = "btnSetIo2";
            this.btnSetIo2.Size = new System.Drawing.Size(75, 23);
            this.btnSetIo2.TabIndex = 39;
            this.btnSetIo2.Text = "Set";
            this.btnSetIo2.UseVisualStyleBackColor = true;
            this.btnSetIo2.Click += new System.EventHandler(this.BtnSetIo2Click);
            // 
            // btnSetIo1
            // 
            this.btnSetIo1.Location = new System.Drawing.Point(252, 48);
            this.btnSetIo1.Name = "btnSetIo1";
            this.btnSetIo1.Size = new System.Drawing.Size(75, 23);
            this.btnSetIo1.TabIndex = 38;
            this.btnSetIo1.Text = "Set";
            this.btnSetIo1.UseVisualStyleBackColor = true;
            this.btnSetIo1.Click += new System.EventHandler(this.BtnSetIo1Click);
            // 
            // btnSetIo0
            // 
            this.btnSetIo0.Location = new System.Drawing.Point(252, 19);
            this.btnSetIo0.Name = "btnSetIo0";
            this.btnSetIo0.Size = new System.Drawing.Size(75, 23);
            this.btnSetIo0.TabIndex = 37;
            this.btnSetIo0.Text = "Set";
            this.btnSetIo0.UseVisualStyleBackColor = true;
            this.btnSetIo0.Click += new System.EventHandler(this.BtnSetIo0Click);
            // 
            // tbPwmPeriodFrequency
            // 
            this.tbPwmPeriodFrequency.Location = new System.Drawing.Point(298, 253);
            this.tbPwmPeriodFrequency.Name = "tbPwmPeriodFrequency";
            this.tbPwmPeriodFrequency.Size = new System.Drawing.Size(75, 20);
            this.tbPwmPeriodFrequency.TabIndex = 36;
            // 
            // tbPwmDutyCycle
            // 
            this.tbPwmDutyCycle.Location = new System.Drawing.Point(379, 254);
            this.tbPwmDutyCycle.Name = "tbPwmDutyCycle";
            this.tbPwmDutyCycle.Size = new System.Drawing.Size(75, 20);
            this.tbPwmDutyCycle.TabIndex = 35;
            // 
            // cbPwmFrequencyFormat
            // 
            this.cbPwmFrequencyFormat.FormattingEnabled = true;
            this.cbPwmFrequencyFormat.Items.AddRange(new object[] {
            "uint32 Hz",
            "float Hz",
            "uint32 microseconds",
            "float seconds"});
            this.cbPwmFrequencyFormat.Location = new System.Drawing.Point(171, 254);
            this.cbPwmFrequencyFormat.Name = "cbPwmFrequencyFormat";
            this.cbPwmFrequencyFormat.Size = new System.Drawing.Size(121, 21);
            this.cbPwmFrequencyFormat.TabIndex = 34;
            // 
            // btnSetPwm
            // 
            this.btnSetPwm.Location = new System.Drawing.Point(460, 252);
            this.btnSetPwm.Name = "btnSetPwm";
            this.btnSetPwm.Size = new System.Drawing.Size(75, 23);
            this.btnSetPwm.TabIndex = 33;
            this.btnSetPwm.Text = "Set";
            this.btnSetPwm.UseVisualStyleBackColor = true;
            this.btnSetPwm.Click += new System.EventHandler(this.BtnSetPwmClick);
            // 
            // cbPwmOutput
            // 
            this.cbPwmOutput.FormattingEnabled = true;
            this.cbPwmOutput.Items.AddRange(new object[] {
            "IO0",
            "IO1",
            "IO2"});
            this.cbPwmOutput.Location = new System.Drawing.Point(44, 254);
            this.cbPwmOutput.Name = "cbPwmOutput";
            this.cbPwmOutput.Size = new System.Drawing.Size(121, 21);
            this.cbPwmOutput.TabIndex = 32;
            // 
            // lblPwm
            // 
            this.lblPwm.Location = new System.Drawing.Point(3, 254);
            this.lblPwm.Name = "lblPwm";
            this.lblPwm.Size = new System.Drawing.Size(35, 23);
            this.lblPwm.TabIndex = 31;
            this.lblPwm.Text = "Pwm:";
            this.lblPwm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbCmpDivider
            // 
            this.tbCmpDivider.Location = new System.Drawing.Point(425, 224);
            this.tbCmpDivider.Name = "tbCmpDivider";
            this.tbCmpDivider.Size = new System.Drawing.Size(75, 20);
            this.tbCmpDivider.TabIndex = 30;
            // 
            // cbCmpOutputPin
            // 
            this.cbCmpOutputPin.FormattingEnabled = true;
            this.cbCmpOutputPin.Items.AddRange(new object[] {
            "Disabled",
            "Enabled",
            "Enabled and Negated"});
            this.cbCmpOutputPin.Location = new System.Drawing.Point(171, 224);
            this.cbCmpOutputPin.Name = "cbCmpOutputPin";
            this.cbCmpOutputPin.Size = new System.Drawing.Size(121, 21);
            this.cbCmpOutputPin.TabIndex = 29;
            // 
            // btnSetCmp
            // 
            this.btnSetCmp.Location = new System.Drawing.Point(506, 222);
            this.btnSetCmp.Name = "btnSetCmp";
            this.btnSetCmp.Size = new System.Drawing.Size(75, 23);
            this.btnSetCmp.TabIndex = 28;
            this.btnSetCmp.Text = "Set";
            this.btnSetCmp.UseVisualStyleBackColor = true;
            this.btnSetCmp.Click += new System.EventHandler(this.BtnSetCmpClick);
            // 
            // cbCmpNegativeInput
            // 
            this.cbCmpNegativeInput.FormattingEnabled = true;
            this.cbCmpNegativeInput.Items.AddRange(new object[] {
            "1.25V",
            "2.5V",
            "Divided Vdd",
            "Disabled"});
            this.cbCmpNegativeInput.Location = new System.Drawing.Point(44, 224);
            this.cbCmpNegativeInput.Name = "cbCmpNegativeInput";
            this.cbCmpNegativeInput.Size = new System.Drawing.Size(121, 21);
            this.cbCmpNegativeInput.TabIndex = 27;
            // 
            // lblCmp
            // 
            this.lblCmp.Location = new System.Drawing.Point(3, 222);
            this.lblCmp.Name = "lblCmp";
            this.lblCmp.Size = new System.Drawing.Size(35, 23);
            this.lblCmp.TabIndex = 26;
            this.lblCmp.Text = "Cmp:";
            this.lblCmp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbIdacCurrent
            // 
            this.tbIdacCurrent.Location = new System.Drawing.Point(171, 195);
            this.tbIdacCurrent.Name = "tbIdacCurrent";
            this.tbIdacCurrent.Size = new System.Drawing.Size(121, 20);
            this.tbIdacCurrent.TabIndex = 25;
            // 
            // btnSetIdac
            // 
            this.btnSetIdac.Location = new System.Drawing.Point(298, 193);
            this.btnSetIdac.Name = "btnSetIdac";
            this.btnSetIdac.Size = new System.Drawing.Size(75, 23);
            this.btnSetIdac.TabIndex = 24;
            this.btnSetIdac.Text = "Set";
            this.btnSetIdac.UseVisualStyleBackColor = true;
            this.btnSetIdac.Click += new System.EventHandler(this.BtnSetIdacClick);
            // 
            // cbIdac
            // 
            this.cbIdac.FormattingEnabled = true;
            this.cbIdac.Items.AddRange(new object[] {
            "int32 nanoamps",
            "float nanoamps",
            "float microamps"});
            this.cbIdac.Location = new System.Drawing.Point(44, 195);
            this.cbIdac.Name = "cbIdac";
            this.cbIdac.Size = new System.Drawing.Size(121, 21);
            this.cbIdac.TabIndex = 23;
            // 
            // lblIdac
            // 
            this.lblIdac.Location = new System.Drawing.Point(3, 193);
            this.lblIdac.Name = "lblIdac";
            this.lblIdac.Size = new System.Drawing.Size(35, 23);
            this.lblIdac.TabIndex = 22;
            this.lblIdac.Text = "IDac:";
            this.lblIdac.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnReadTemperature
            // 
            this.btnReadTemperature.Location = new System.Drawing.Point(171, 164);
            this.btnReadTemperature.Name = "btnReadTemperature";
            this.btnReadTemperature.Size = new System.Drawing.Size(75, 23);
            this.btnReadTemperature.TabIndex = 21;
            this.btnReadTemperature.Text = "Read";
            this.btnReadTemperature.UseVisualStyleBackColor = true;
            this.btnReadTemperature.Click += new System.EventHandler(this.BtnReadTemperatureClick);
            // 
            // cbTemperature
            // 
            this.cbTemperature.FormattingEnabled = true;
            this.cbTemperature.Items.AddRange(new object[] {
            "int32 milicelsius",
            "float milicelsius",
            "float Celsius",
            "int32 milifahrenheit",
            "float milifahrenheit",
            "float Fahrenheit"});
            this.cbTemperature.Location = new System.Drawing.Point(44, 166);
            this.cbTemperature.Name = "cbTemperature";
            this.cbTemperature.Size = new System.Drawing.Size(121, 21);
            this.cbTemperature.TabIndex = 20;
            // 
            // lblTemperature
            // 
            this.lblTemperature.Location = new System.Drawing.Point(3, 164);
            this.lblTemperature.Name = "lblTemperature";
            this.lblTemperature.Size = new System.Drawing.Size(35, 23);
            this.lblTemperature.TabIndex = 19;
            this.lblTemperature.Text = "Tmp:";
            this.lblTemperature.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbAdcDataFormat
            // 
            this.cbAdcDataFormat.FormattingEnabled = true;
            this.cbAdcDataFormat.Items.AddRange(new object[] {
            "uint32 milivolts",
            "float milivolts",
            "float volts"});
            this.cbAdcDataFormat.Location = new System.Drawing.Point(171, 137);
            this.cbAdcDataFormat.Name = "cbAdcDataFormat";
            this.cbAdcDataFormat.Size = new System.Drawing.Size(121, 21);
            this.cbAdcDataFormat.TabIndex = 18;
            // 
            // btnReadAdc
            // 
            this.btnReadAdc.Location = new System.Drawing.Point(298, 135);
            this.btnReadAdc.Name = "btnReadAdc";
            this.btnReadAdc.Size = new System.Drawing.Size(75, 23);
            this.btnReadAdc.TabIndex = 17;
            this.btnReadAdc.Text = "Read";
            this.btnReadAdc.UseVisualStyleBackColor = true;
            this.btnReadAdc.Click += new System.EventHandler(this.BtnReadAdcClick);
            // 
            // cbAdcSource
            // 
            this.cbAdcSource.FormattingEnabled = true;
            this.cbAdcSource.Items.AddRange(new object[] {
            "ADC Pin",
            "Power Supply"});
            this.cbAdcSource.Location = new System.Drawing.Point(44, 137);
            this.cbAdcSource.Name = "cbAdcSource";
            this.cbAdcSource.Size = new System.Drawing.Size(121, 21);
            this.cbAdcSource.TabIndex = 16;
            // 
            // lblAdc
            // 
            this.lblAdc.Location = new System.Drawing.Point(3, 135);
            this.lblAdc.Name = "lblAdc";
            this.lblAdc.Size = new System.Drawing.Size(35, 23);
            this.lblAdc.TabIndex = 15;
            this.lblAdc.Text = "Adc:";
            this.lblAdc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnReadIo3
            // 
            this.btnReadIo3.Location = new System.Drawing.Point(171, 106);
            this.btnReadIo3.Name = "btnReadIo3";
            this.btnReadIo3.Size = new System.Drawing.Size(75, 23);
            this.btnReadIo3.TabIndex = 14;
            this.btnReadIo3.Text = "Read";
            this.btnReadIo3.UseVisualStyleBackColor = true;
            this.btnReadIo3.Click += new System.EventHandler(this.BtnReadIo3Click);
            // 
            // cbSetIo3
            // 
            this.cbSetIo3.FormattingEnabled = true;
            this.cbSetIo3.Items.AddRange(new object[] {
            "Disabled / Hi-Z",
            "Input",
            "Output Low",
            "Output High"});
            this.cbSetIo3.Location = new System.Drawing.Point(44, 108);
            this.cbSetIo3.Name = "cbSetIo3";
            this.cbSetIo3.Size = new System.Drawing.Size(121, 21);
            this.cbSetIo3.TabIndex = 13;
            // 
            // lblIo3
            // 
            this.lblIo3.Location = new System.Drawing.Point(3, 106);
            this.lblIo3.Name = "lblIo3";
            this.lblIo3.Size = new System.Drawing.Size(35, 23);
            this.lblIo3.TabIndex = 12;
            this.lblIo3.Text = "IO3:";
            this.lblIo3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnReadIo2
            // 
            this.btnReadIo2.Location = new System.Drawing.Point(171, 77);
            this.btnReadIo2.Name = "btnReadIo2";
            this.btnReadIo2.Size = new System.Drawing.Size(75, 23);
            this.btnReadIo2.TabIndex = 10;
            this.btnReadIo2.Text = "Read";
            this.btnReadIo2.UseVisualStyleBackColor = true;
            this.btnReadIo2.Click += new System.EventHandler(this.BtnReadIo2Click);
            // 
            // cbSetIo2
            // 
            this.cbSetIo2.FormattingEnabled = true;
            this.cbSetIo2.Items.AddRange(new object[] {
            "Disabled / Hi-Z",
            "Input",
            "Output Low",
            "Output High"});
            this.cbSetIo2.Location = new System.Drawing.Point(44, 79);
            this.cbSetIo2.Name = "cbSetIo2";
            this.cbSetIo2.Size = new System.Drawing.Size(121, 21);
            this.cbSetIo2.TabIndex = 9;
            // 
            // lblIo2
            // 
            this.lblIo2.Location = new System.Drawing.Point(3, 77);
            this.lblIo2.Name = "lblIo2";
            this.lblIo2.Size = new System.Drawing.Size(35, 23);
            this.lblIo2.TabIndex = 8;
            this.lblIo2.Text = "IO2:";
            this.lblIo2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnReadIo1
            // 
            this.btnReadIo1.Location = new System.Drawing.Point(171, 48);
            this.btnReadIo1.Name = "btnReadIo1";
            this.btnReadIo1.Size = new System.Drawing.Size(75, 23);
            this.btnReadIo1.TabIndex = 6;
            this.btnReadIo1.Text = "Read";
            this.btnReadIo1.UseVisualStyleBackColor = true;
            this.btnReadIo1.Click += new System.EventHandler(this.BtnReadIo1Click);
            // 
            // cbSetIo1
            // 
            this.cbSetIo1.FormattingEnabled = true;
            this.cbSetIo1.Items.AddRange(new object[] {
            "Disabled / Hi-Z",
            "Input",
            "Output Low",
            "Output High"});
            this.cbSetIo1.Location = new System.Drawing.Point(44, 50);
            this.cbSetIo1.Name = "cbSetIo1";
            this.cbSetIo1.Size = new System.Drawing.Size(121, 21);
            this.cbSetIo1.TabIndex = 5;
            // 
            // lblIo1
            // 
            this.lblIo1.Location = new System.Drawing.Point(3, 48);
            this.lblIo1.Name = "lblIo1";
            this.lblIo1.Size = new System.Drawing.Size(35, 23);
            this.lblIo1.TabIndex = 4;
            this.lblIo1.Text = "IO1:";
            this.lblIo1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnReadIo0
            // 
            this.btnReadIo0.Location = new System.Drawing.Point(171, 19);
            this.btnReadIo0.Name = "btnReadIo0";
            this.btnReadIo0.Size = new System.Drawing.Size(75, 23);
            this.btnReadIo0.TabIndex = 2;
            this.btnReadIo0.Text = "Read";
            this.btnReadIo0.UseVisualStyleBackColor = true;
            this.btnReadIo0.Click += new System.EventHandler(this.BtnReadIo0Click);
            // 
            // cbSetIo0
            // 
            this.cbSetIo0.FormattingEnabled = true;
            this.cbSetIo0.Items.AddRange(new object[] {
            "Disabled / Hi-Z",
            "Input",
            "Output Low",
            "Output High"});
            this.cbSetIo0.Location = new System.Drawing.Point(44, 21);
            this.cbSetIo0.Name = "cbSetIo0";
            this.cbSetIo0.Size = new System.Drawing.Size(121, 21);
            this.cbSetIo0.TabIndex = 1;
            // 
            // lblIo0
            // 
            this.lblIo0.Location = new System.Drawing.Point(3, 19);
            this.lblIo0.Name = "lblIo0";
            this.lblIo0.Size = new System.Drawing.Size(35, 23);
            this.lblIo0.TabIndex = 0;
            this.lblIo0.Text = "IO0:";
            this.lblIo0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbRfidCommands
            // 
            this.tbRfidCommands.Controls.Add(this.btnExecute);
            this.tbRfidCommands.Controls.Add(this.gbRfidCommandParameters);
            this.tbRfidCommands.Controls.Add(this.cbRfidCommands);
            this.tbRfidCommands.Controls.Add(this.lblRfidCommand);
            this.tbRfidCommands.Location = new System.Drawing.Point(4, 22);
            this.tbRfidCommands.Name = "tbRfidCommands";
            this.tbRfidCommands.Size = new System.Drawing.Size(618, 366);
            this.tbRfidCommands.TabIndex = 4;
            this.tbRfidCommands.Text = "RFID Commands";
            this.tbRfidCommands.UseVisualStyleBackColor = true;
            // 
            // btnExecute
            // 
            this.btnExecute.Location = new System.Drawing.Point(294, 10);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(75, 23);
            this.btnExecute.TabIndex = 3;
            this.btnExecute.Text = "Execute";
            this.btnExecute.UseVisualStyleBackColor = true;
            this.btnExecute.Click += new System.EventHandler(this.BtnExecuteClick);
            // 
            // gbRfidCommandParameters
            // 
            this.gbRfidCommandParameters.Controls.Add(this.lblRfidCommandParameter5);
            this.gbRfidCommandParameters.Controls.Add(this.lblRfidCommandParameter4);
            this.gbRfidCommandParameters.Controls.Add(this.lblRfidCommandParameter3);
            this.gbRfidCommandParameters.Controls.Add(this.tbRfidParameter5);
            this.gbRfidCommandParameters.Controls.Add(this.tbRfidParameter4);
            this.gbRfidCommandParameters.Controls.Add(this.tbRfidParameter3);
            this.gbRfidCommandParameters.Controls.Add(this.tbRfidParameter2);
            this.gbRfidCommandParameters.Controls.Add(this.tbRfidParameter1);
            this.gbRfidCommandParameters.Controls.Add(this.lblRfidCommandParameter2);
            this.gbRfidCommandParameters.Controls.Add(this.lblRfidCommandParameter1);
            this.gbRfidCommandParameters.Enabled = false;
            this.gbRfidCommandParameters.Location = new System.Drawing.Point(3, 39);
            this.gbRfidCommandParameters.Name = "gbRfidCommandParameters";
            this.gbRfidCommandParameters.Size = new System.Drawing.Size(612, 324);
            this.gbRfidCommandParameters.TabIndex = 2;
            this.gbRfidCommandParameters.TabStop = false;
            this.gbRfidCommandParameters.Text = "Parameters";
            // 
            // lblRfidCommandParameter5
            // 
            this.lblRfidCommandParameter5.Location = new System.Drawing.Point(6, 120);
            this.lblRfidCommandParameter5.Name = "lblRfidCommandParameter5";
            this.lblRfidCommandParameter5.Size = new System.Drawing.Size(279, 23);
            this.lblRfidCommandParameter5.TabIndex = 9;
            this.lblRfidCommandParameter5.Text = "Parameter5";
            this.lblRfidCommandParameter5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRfidCommandParameter4
            // 
            this.lblRfidCommandParameter4.Location = new System.Drawing.Point(6, 94);
            this.lblRfidCommandParameter4.Name = "lblRfidCommandParameter4";
            this.lblRfidCommandParameter4.Size = new System.Drawing.Size(279, 23);
            this.lblRfidCommandParameter4.TabIndex = 8;
            this.lblRfidCommandParameter4.Text = "Parameter4";
            this.lblRfidCommandParameter4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRfidCommandParameter3
            // 
            this.lblRfidCommandParameter3.Location = new System.Drawing.Point(6, 68);
            this.lblRfidCommandParameter3.Name = "lblRfidCommandParameter3";
            this.lblRfidCommandParameter3.Size = new System.Drawing.Size(279, 23);
            this.lblRfidCommandParameter3.TabIndex = 7;
            this.lblRfidCommandParameter3.Text = "Parameter3";
            this.lblRfidCommandParameter3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbRfidParameter5
            // 
            this.tbRfidParameter5.Location = new System.Drawing.Point(291, 120);
            this.tbRfidParameter5.Name = "tbRfidParameter5";
            this.tbRfidParameter5.Size = new System.Drawing.Size(314, 20);
            this.tbRfidParameter5.TabIndex = 6;
            this.tbRfidParameter5.Leave += new System.EventHandler(this.TbRfidParameter5Leave);
            // 
            // tbRfidParameter4
            // 
            this.tbRfidParameter4.Location = new System.Drawing.Point(291, 96);
            this.tbRfidParameter4.Name = "tbRfidParameter4";
            this.tbRfidParameter4.Size = new System.Drawing.Size(314, 20);
            this.tbRfidParameter4.TabIndex = 5;
            this.tbRfidParameter4.Leave += new System.EventHandler(this.TbRfidParameter4Leave);
            // 
            // tbRfidParameter3
            // 
            this.tbRfidParameter3.Location = new System.Drawing.Point(291, 70);
            this.tbRfidParameter3.Name = "tbRfidParameter3";
            this.tbRfidParameter3.Size = new System.Drawing.Size(314, 20);
            this.tbRfidParameter3.TabIndex = 4;
            this.tbRfidParameter3.Leave += new System.EventHandler(this.TbRfidParameter3Leave);
            // 
            // tbRfidParameter2
            // 
            this.tbRfidParameter2.Location = new System.Drawing.Point(291, 44);
            this.tbRfidParameter2.Name = "tbRfidParameter2";
            this.tbRfidParameter2.Size = new System.Drawing.Size(314, 20);
            this.tbRfidParameter2.TabIndex = 3;
            this.tbRfidParameter2.Leave += new System.EventHandler(this.TbRfidParameter2Leave);
            // 
            // tbRfidParameter1
            // 
            this.tbRfidParameter1.Location = new System.Drawing.Point(291, 18);
            this.tbRfidParameter1.Name = "tbRfidParameter1";
            this.tbRfidParameter1.Size = new System.Drawing.Size(314, 20);
            this.tbRfidParameter1.TabIndex = 2;
            this.tbRfidParameter1.Leave += new System.EventHandler(this.TbRfidParameter1Leave);
            // 
            // lblRfidCommandParameter2
            // 
            this.lblRfidCommandParameter2.Location = new System.Drawing.Point(6, 42);
            this.lblRfidCommandParameter2.Name = "lblRfidCommandParameter2";
            this.lblRfidCommandParameter2.Size = new System.Drawing.Size(279, 23);
            this.lblRfidCommandParameter2.TabIndex = 1;
            this.lblRfidCommandParameter2.Text = "Parameter2";
            this.lblRfidCommandParameter2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRfidCommandParameter1
            // 
            this.lblRfidCommandParameter1.Location = new System.Drawing.Point(6, 16);
            this.lblRfidCommandParameter1.Name = "lblRfidCommandParameter1";
            this.lblRfidCommandParameter1.Size = new System.Drawing.Size(279, 23);
            this.lblRfidCommandParameter1.TabIndex = 0;
            this.lblRfidCommandParameter1.Text = "Parameter1";
            this.lblRfidCommandParameter1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbRfidCommands
            // 
            this.cbRfidCommands.FormattingEnabled = true;
            this.cbRfidCommands.Location = new System.Drawing.Point(77, 12);
            this.cbRfidCommands.Name = "cbRfidCommands";
            this.cbRfidCommands.Size = new System.Drawing.Size(211, 21);
            this.cbRfidCommands.TabIndex = 1;
            this.cbRfidCommands.SelectedIndexChanged += new System.EventHandler(this.CbRfidCommandsSelectedIndexChanged);
            // 
            // lblRfidCommand
            // 
            this.lblRfidCommand.Location = new System.Drawing.Point(3, 10);
            this.lblRfidCommand.Name = "lblRfidCommand";
            this.lblRfidCommand.Size = new System.Drawing.Size(68, 23);
            this.lblRfidCommand.TabIndex = 0;
            this.lblRfidCommand.Text = "Command:";
            this.lblRfidCommand.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbRfidMemory
            // 
            this.tbRfidMemory.Controls.Add(this.dgvRfidMemory);
            this.tbRfidMemory.Location = new System.Drawing.Point(4, 22);
            this.tbRfidMemory.Name = "tbRfidMemory";
            this.tbRfidMemory.Padding = new System.Windows.Forms.Padding(3);
            this.tbRfidMemory.Size = new System.Drawing.Size(618, 366);
            this.tbRfidMemory.TabIndex = 1;
            this.tbRfidMemory.Text = "RFID Memory";
            this.tbRfidMemory.UseVisualStyleBackColor = true;
            // 
            // dgvRfidMemory
            // 
            this.dgvRfidMemory.AllowUserToAddRows = false;
            this.dgvRfidMemory.AllowUserToDeleteRows = false;
            this.dgvRfidMemory.AllowUserToResizeColumns = false;
            this.dgvRfidMemory.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgvRfidMemory.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvRfidMemory.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvRfidMemory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRfidMemory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AddressHex,
            this.AddressDec,
            this.SizeBytes,
            this.Description,
            this.Access,
            this.Value});
            this.dgvRfidMemory.Location = new System.Drawing.Point(6, 6);
            this.dgvRfidMemory.Name = "dgvRfidMemory";
            this.dgvRfidMemory.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvRfidMemory.Size = new System.Drawing.Size(606, 354);
            this.dgvRfidMemory.TabIndex = 0;
            this.dgvRfidMemory.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvRfidMemoryCellEndEdit);
            // 
            // AddressHex
            // 
            this.AddressHex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.AddressHex.HeaderText = "Address [Hex]";
            this.AddressHex.Name = "AddressHex";
            this.AddressHex.ReadOnly = true;
            this.AddressHex.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.AddressHex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AddressHex.Width = 79;
            // 
            // AddressDec
            // 
            this.AddressDec.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.AddressDec.HeaderText = "Address [Dec]";
            this.AddressDec.Name = "AddressDec";
            this.AddressDec.ReadOnly = true;
            this.AddressDec.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.AddressDec.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AddressDec.Width = 80;
            // 
            // SizeBytes
            // 
            this.SizeBytes.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.SizeBytes.HeaderText = "Size [bytes]";
            this.SizeBytes.Name = "SizeBytes";
            this.SizeBytes.ReadOnly = true;
            this.SizeBytes.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SizeBytes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SizeBytes.Width = 67;
            // 
            // Description
            // 
            this.Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            this.Description.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Description.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Description.Width = 66;
            // 
            // Access
            // 
            this.Access.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Access.HeaderText = "Access";
            this.Access.Name = "Access";
            this.Access.ReadOnly = true;
            this.Access.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Access.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Access.Width = 48;
            // 
            // Value
            // 
            this.Value.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Value.HeaderText = "Value";
            this.Value.Name = "Value";
            this.Value.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Value.Width = 40;
            // 
            // tbRfidInfo
            // 
            this.tbRfidInfo.Controls.Add(this.lblTagUid);
            this.tbRfidInfo.Controls.Add(this.lblTagUidSize);
            this.tbRfidInfo.Controls.Add(this.lblTagType);
            this.tbRfidInfo.Controls.Add(this.lblResult);
            this.tbRfidInfo.Location = new System.Drawing.Point(4, 22);
            this.tbRfidInfo.Name = "tbRfidInfo";
            this.tbRfidInfo.Size = new System.Drawing.Size(618, 366);
            this.tbRfidInfo.TabIndex = 5;
            this.tbRfidInfo.Text = "RFID Info";
            this.tbRfidInfo.UseVisualStyleBackColor = true;
            // 
            // lblTagUid
            // 
            this.lblTagUid.Location = new System.Drawing.Point(3, 92);
            this.lblTagUid.Name = "lblTagUid";
            this.lblTagUid.Size = new System.Drawing.Size(612, 23);
            this.lblTagUid.TabIndex = 3;
            this.lblTagUid.Text = "Tag UID:";
            this.lblTagUid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTagUidSize
            // 
            this.lblTagUidSize.Location = new System.Drawing.Point(2, 69);
            this.lblTagUidSize.Name = "lblTagUidSize";
            this.lblTagUidSize.Size = new System.Drawing.Size(612, 23);
            this.lblTagUidSize.TabIndex = 2;
            this.lblTagUidSize.Text = "Tag UID Size:";
            this.lblTagUidSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTagType
            // 
            this.lblTagType.Location = new System.Drawing.Point(3, 46);
            this.lblTagType.Name = "lblTagType";
            this.lblTagType.Size = new System.Drawing.Size(612, 23);
            this.lblTagType.TabIndex = 1;
            this.lblTagType.Text = "Tag Type:";
            this.lblTagType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblResult
            // 
            this.lblResult.Location = new System.Drawing.Point(3, 23);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(612, 23);
            this.lblResult.TabIndex = 0;
            this.lblResult.Text = "Result:";
            this.lblResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbComPortConfig
            // 
            this.gbComPortConfig.Controls.Add(this.cbBaudRate);
            this.gbComPortConfig.Controls.Add(this.lblBaudRate);
            this.gbComPortConfig.Controls.Add(this.lblComPort);
            this.gbComPortConfig.Controls.Add(this.cbComPort);
            this.gbComPortConfig.Location = new System.Drawing.Point(12, 12);
            this.gbComPortConfig.Name = "gbComPortConfig";
            this.gbComPortConfig.Size = new System.Drawing.Size(292, 82);
            this.gbComPortConfig.TabIndex = 3;
            this.gbComPortConfig.TabStop = false;
            this.gbComPortConfig.Text = "Com Port Config";
            // 
            // cbBaudRate
            // 
            this.cbBaudRate.FormattingEnabled = true;
            this.cbBaudRate.Items.AddRange(new object[] {
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cbBaudRate.Location = new System.Drawing.Point(75, 45);
            this.cbBaudRate.Name = "cbBaudRate";
            this.cbBaudRate.Size = new System.Drawing.Size(199, 21);
            this.cbBaudRate.TabIndex = 6;
            // 
            // lblBaudRate
            // 
            this.lblBaudRate.Location = new System.Drawing.Point(6, 43);
            this.lblBaudRate.Name = "lblBaudRate";
            this.lblBaudRate.Size = new System.Drawing.Size(63, 23);
            this.lblBaudRate.TabIndex = 5;
            this.lblBaudRate.Text = "Baud Rate:";
            this.lblBaudRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblComPort
            // 
            this.lblComPort.Location = new System.Drawing.Point(6, 16);
            this.lblComPort.Name = "lblComPort";
            this.lblComPort.Size = new System.Drawing.Size(63, 23);
            this.lblComPort.TabIndex = 4;
            this.lblComPort.Text = "COM Port:";
            this.lblComPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbComPort
            // 
            this.cbComPort.FormattingEnabled = true;
            this.cbComPort.Location = new System.Drawing.Point(75, 18);
            this.cbComPort.Name = "cbComPort";
            this.cbComPort.Size = new System.Drawing.Size(199, 21);
            this.cbComPort.TabIndex = 3;
            this.cbComPort.DropDown += new System.EventHandler(this.CbComPortDropDown);
            // 
            // gbHeaderType
            // 
            this.gbHeaderType.Controls.Add(this.rbB);
            this.gbHeaderType.Controls.Add(this.rbA);
            this.gbHeaderType.Location = new System.Drawing.Point(411, 12);
            this.gbHeaderType.Name = "gbHeaderType";
            this.gbHeaderType.Size = new System.Drawing.Size(90, 82);
            this.gbHeaderType.TabIndex = 2;
            this.gbHeaderType.TabStop = false;
            this.gbHeaderType.Text = "Header Type";
            // 
            // rbB
            // 
            this.rbB.Location = new System.Drawing.Point(14, 49);
            this.rbB.Name = "rbB";
            this.rbB.Size = new System.Drawing.Size(42, 24);
            this.rbB.TabIndex = 1;
            this.rbB.Text = "B";
            this.rbB.UseVisualStyleBackColor = true;
            // 
            // rbA
            // 
            this.rbA.Checked = true;
            this.rbA.Location = new System.Drawing.Point(14, 19);
            this.rbA.Name = "rbA";
            this.rbA.Size = new System.Drawing.Size(42, 24);
            this.rbA.TabIndex = 0;
            this.rbA.TabStop = true;
            this.rbA.Text = "A";
            this.rbA.UseVisualStyleBackColor = true;
            this.rbA.CheckedChanged += new System.EventHandler(this.RbACheckedChanged);
            // 
            // gbDataType
            // 
            this.gbDataType.Controls.Add(this.rbEncrypted);
            this.gbDataType.Controls.Add(this.rbPlain);
            this.gbDataType.Location = new System.Drawing.Point(310, 12);
            this.gbDataType.Name = "gbDataType";
            this.gbDataType.Size = new System.Drawing.Size(95, 82);
            this.gbDataType.TabIndex = 0;
            this.gbDataType.TabStop = false;
            this.gbDataType.Text = "Data Type";
            // 
            // rbEncrypted
            // 
            this.rbEncrypted.Location = new System.Drawing.Point(14, 49);
            this.rbEncrypted.Name = "rbEncrypted";
            this.rbEncrypted.Size = new System.Drawing.Size(73, 24);
            this.rbEncrypted.TabIndex = 1;
            this.rbEncrypted.Text = "Encrypted";
            this.rbEncrypted.UseVisualStyleBackColor = true;
            // 
            // rbPlain
            // 
            this.rbPlain.Checked = true;
            this.rbPlain.Location = new System.Drawing.Point(14, 19);
            this.rbPlain.Name = "rbPlain";
            this.rbPlain.Size = new System.Drawing.Size(73, 24);
            this.rbPlain.TabIndex = 0;
            this.rbPlain.TabStop = true;
            this.rbPlain.Text = "Plain";
            this.rbPlain.UseVisualStyleBackColor = true;
            this.rbPlain.CheckedChanged += new System.EventHandler(this.RbPlainCheckedChanged);
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(12, 100);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(75, 23);
            this.btnConnect.TabIndex = 4;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.BtnConnectClick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1173, 533);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.gbComPortConfig);
            this.Controls.Add(this.tbTx);
            this.Controls.Add(this.gbConsole);
            this.Controls.Add(this.gbHeaderType);
            this.Controls.Add(this.gbDataType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "MainForm";
            this.Text = "B1Client v1.6";
            this.gbConsole.ResumeLayout(false);
            this.tbTx.ResumeLayout(false);
            this.tbSimpleCommands.ResumeLayout(false);
            this.tbConfig.ResumeLayout(false);
            this.tbConfig.PerformLayout();
            this.tbIo.ResumeLayout(false);
            this.tbIo.PerformLayout();
            this.tbRfidCommands.ResumeLayout(false);
            this.gbRfidCommandParameters.ResumeLayout(false);
            this.gbRfidCommandParameters.PerformLayout();
            this.tbRfidMemory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRfidMemory)).EndInit();
            this.tbRfidInfo.ResumeLayout(false);
            this.gbComPortConfig.ResumeLayout(false);
            this.gbHeaderType.ResumeLayout(false);
            this.gbDataType.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
