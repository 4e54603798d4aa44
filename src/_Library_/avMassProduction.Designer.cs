using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace _Library_
{
    partial class avMassProduction
    {
        private void InitializeComponent()
        {   
            components = new Container();
            AGaugeLabel aGaugeLabel1 = new AGaugeLabel();
            AGaugeRange aGaugeRange1 = new AGaugeRange();
            AGaugeRange aGaugeRange2 = new AGaugeRange();
            AGaugeRange aGaugeRange3 = new AGaugeRange();
            AGaugeLabel aGaugeLabel2 = new AGaugeLabel();
            AGaugeRange aGaugeRange5 = new AGaugeRange();
            AGaugeRange aGaugeRange6 = new AGaugeRange();
            AGaugeRange aGaugeRange7 = new AGaugeRange();
            AGaugeLabel aGaugeLabel3 = new AGaugeLabel();
            AGaugeRange aGaugeRange8 = new AGaugeRange();
            AGaugeRange aGaugeRange9 = new AGaugeRange();
            AGaugeRange aGaugeRange10 = new AGaugeRange();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(avMassProduction));
            this.cbComPorts = new ComboBox();
            this.btnOpen = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.btnAvALL = new Button();
            this.btnLpcALL = new Button();
            this.label3 = new Label();
            this.lbPump1 = new Label();
            this.lbPump2 = new Label();
            this.label6 = new Label();
            this.tbStirrer = new TrackBar();
            this.gauge_1 = new AGauge();
            this.gauge_2 = new AGauge();
            this.gauge_3 = new AGauge();
            this.tbPump1 = new TrackBar();
            this.tbPump2 = new TrackBar();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.textPump1 = new TextBox();
            this.textPump2 = new TextBox();
            this.textStirrer = new TextBox();
            this.btnSaveResult = new Button();
            this.tmrPeriodic = new Timer(this.components);
            this.label13 = new Label();
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.label14 = new Label();
            this.label16 = new Label();
            this.label22 = new Label();
            this.label23 = new Label();
            this.nudAvOff = new NumericUpDown();
            this.nudAvOn = new NumericUpDown();
            this.nudLpcOff = new NumericUpDown();
            this.nudLpcOn = new NumericUpDown();
            this.numericUpDown5 = new NumericUpDown();
            this.numericUpDown6 = new NumericUpDown();
            this.numericUpDown7 = new NumericUpDown();
            this.label24 = new Label();
            this.label25 = new Label();
            this.label26 = new Label();
            this.label27 = new Label();
            this.label28 = new Label();
            this.numericUpDown8 = new NumericUpDown();
            this.label29 = new Label();
            this.label30 = new Label();
            this.btnAutoTest = new Button();
            this.lbDateTime = new Label();
            this.label34 = new Label();
            this.cbTester = new ComboBox();
            this.btnTesterSave = new Button();
            this.pnlManual = new Panel();
            this.btnSerial_3 = new Button();
            this.label33 = new Label();
            this.btnSerial_2 = new Button();
            this.label19 = new Label();
            this.btnSerial_1 = new Button();
            this.label15 = new Label();
            this.btnSerial_0 = new Button();
            this.label12 = new Label();
            this.btnDetect = new Button();
            this.btnSdCard = new Button();
            this.btnRtc = new Button();
            this.btnEeprom = new Button();
            this.label35 = new Label();
            this.label20 = new Label();
            this.label32 = new Label();
            this.label21 = new Label();
            this.label31 = new Label();
            this.label17 = new Label();
            this.label18 = new Label();
            this.pnlResult = new Panel();
            this.btnResetResult = new Button();
            this.btnResultFolder = new Button();
            this.panel2 = new Panel();
            this.cbModel = new ComboBox();
            this.label43 = new Label();
            this.label42 = new Label();
            this.cbConfigFile = new ComboBox();
            this.label11 = new Label();
            this.btnSaveConfig = new Button();
            this.tmrManTest = new Timer(this.components);
            this.tmrAutoTest = new Timer(this.components);
            this.label44 = new Label();
            this.label45 = new Label();
            this.button4 = new Button();
            this.pnlConfig = new Panel();
            this.cbLPConly = new CheckBox();
            this.btnTesterDel = new Button();
            this.label36 = new Label();
            this.btnConsole = new Button();
            this.btnGetClock = new Button();
            this.btnVersion = new Button();
            this.btnSetClock = new Button();
            this.lbVersion = new Label();
            this.pnlFirmware = new Panel();
            this.stirTimer = new Timer(this.components);
            this.label4 = new Label();
            this.pnlFluidics = new Panel();
            this.btnStopFludics = new Button();
            this.btnComm = new Button();
            this.label5 = new Label();
            this.okng_Relay = new _Components_.BUTTON.OKNG_BUTTON();
            this.btnRelay_02 = new DIO_BUTTON();
            this.usrRB_SIMUL = new USR_RadioButton();
            this.btnRelay_01 = new DIO_BUTTON();
            this.okng_serial_3 = new _Components_.BUTTON.OKNG_BUTTON();
            this.okng_serial_2 = new _Components_.BUTTON.OKNG_BUTTON();
            this.okng_serial_1 = new _Components_.BUTTON.OKNG_BUTTON();
            this.okng_serial_0 = new _Components_.BUTTON.OKNG_BUTTON();
            this.okng_AvValve = new _Components_.BUTTON.OKNG_BUTTON();
            this.okng_LpcValve = new _Components_.BUTTON.OKNG_BUTTON();
            this.okng_Sensor = new _Components_.BUTTON.OKNG_BUTTON();
            this.okng_Stirrer = new _Components_.BUTTON.OKNG_BUTTON();
            this.okng_Pump_1 = new _Components_.BUTTON.OKNG_BUTTON();
            this.okng_SdCard = new _Components_.BUTTON.OKNG_BUTTON();
            this.okng_Rtc = new _Components_.BUTTON.OKNG_BUTTON();
            this.okng_Pump_2 = new _Components_.BUTTON.OKNG_BUTTON();
            this.okng_Eeprom = new _Components_.BUTTON.OKNG_BUTTON();
            this.btnLValve_13 = new DIO_BUTTON();
            this.btnLValve_12 = new DIO_BUTTON();
            this.btnAValve_11 = new DIO_BUTTON();
            this.btnAValve_10 = new DIO_BUTTON();
            this.btnAValve_06 = new DIO_BUTTON();
            this.btnAValve_01 = new DIO_BUTTON();
            this.btnAValve_07 = new DIO_BUTTON();
            this.btnAValve_02 = new DIO_BUTTON();
            this.btnSensor_1 = new DIO_BUTTON();
            this.btnLValve_01 = new DIO_BUTTON();
            this.btnSensor_2 = new DIO_BUTTON();
            this.btnLValve_02 = new DIO_BUTTON();
            this.btnLValve_06 = new DIO_BUTTON();
            this.btnAValve_09 = new DIO_BUTTON();
            this.btnAValve_04 = new DIO_BUTTON();
            this.btnLValve_07 = new DIO_BUTTON();
            this.btnSens_4 = new DIO_BUTTON();
            this.btnLValve_04 = new DIO_BUTTON();
            this.btnAValve_08 = new DIO_BUTTON();
            this.btnAValve_03 = new DIO_BUTTON();
            this.btnLValve_09 = new DIO_BUTTON();
            this.btnSensor_3 = new DIO_BUTTON();
            this.btnLValve_11 = new DIO_BUTTON();
            this.btnLValve_10 = new DIO_BUTTON();
            this.btnLValve_03 = new DIO_BUTTON();
            this.btnAValve_05 = new DIO_BUTTON();
            this.btnAValve_00 = new DIO_BUTTON();
            this.btnSensor_0 = new DIO_BUTTON();
            this.btnLValve_08 = new DIO_BUTTON();
            this.btnLValve_00 = new DIO_BUTTON();
            this.btnLValve_05 = new DIO_BUTTON();
            this.usR_Button1 = new USR_Button();
            ((ISupportInitialize)(this.tbStirrer)).BeginInit();
            ((ISupportInitialize)(this.tbPump1)).BeginInit();
            ((ISupportInitialize)(this.tbPump2)).BeginInit();
            ((ISupportInitialize)(this.nudAvOff)).BeginInit();
            ((ISupportInitialize)(this.nudAvOn)).BeginInit();
            ((ISupportInitialize)(this.nudLpcOff)).BeginInit();
            ((ISupportInitialize)(this.nudLpcOn)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown5)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown6)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown7)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown8)).BeginInit();
            this.pnlManual.SuspendLayout();
            this.pnlResult.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlConfig.SuspendLayout();
            this.pnlFirmware.SuspendLayout();
            this.pnlFluidics.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbComPorts
            // 
            this.cbComPorts.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbComPorts.FormattingEnabled = true;
            this.cbComPorts.Location = new System.Drawing.Point(37, 234);
            this.cbComPorts.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbComPorts.Name = "cbComPorts";
            this.cbComPorts.Size = new System.Drawing.Size(156, 27);
            this.cbComPorts.TabIndex = 12;
            this.cbComPorts.DropDown += new System.EventHandler(this.cbComPorts_DropDown);
            // 
            // btnOpen
            // 
            this.btnOpen.Font = new System.Drawing.Font("Segoe Print", 8F);
            this.btnOpen.Location = new System.Drawing.Point(36, 273);
            this.btnOpen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(117, 36);
            this.btnOpen.TabIndex = 11;
            this.btnOpen.Text = "열기";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOpen_MouseDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe Print", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(59, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 21);
            this.label1.TabIndex = 13;
            this.label1.Text = "a/v 밸브";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe Print", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(59, 105);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 21);
            this.label2.TabIndex = 13;
            this.label2.Text = "LPC 밸브";
            // 
            // btnAvALL
            // 
            this.btnAvALL.Font = new System.Drawing.Font("Segoe Print", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAvALL.Location = new System.Drawing.Point(711, 12);
            this.btnAvALL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAvALL.Name = "btnAvALL";
            this.btnAvALL.Size = new System.Drawing.Size(22, 34);
            this.btnAvALL.TabIndex = 11;
            this.btnAvALL.Text = "전체 ON";
            this.btnAvALL.UseVisualStyleBackColor = true;
            this.btnAvALL.Visible = false;
            this.btnAvALL.Click += new System.EventHandler(this.btnAvALL_Click);
            // 
            // btnLpcALL
            // 
            this.btnLpcALL.Font = new System.Drawing.Font("Segoe Print", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLpcALL.Location = new System.Drawing.Point(738, 12);
            this.btnLpcALL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnLpcALL.Name = "btnLpcALL";
            this.btnLpcALL.Size = new System.Drawing.Size(22, 34);
            this.btnLpcALL.TabIndex = 11;
            this.btnLpcALL.Text = "전체 ON";
            this.btnLpcALL.UseVisualStyleBackColor = true;
            this.btnLpcALL.Visible = false;
            this.btnLpcALL.Click += new System.EventHandler(this.btnLpcALL_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe Print", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(75, 172);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 21);
            this.label3.TabIndex = 13;
            this.label3.Text = "센서";
            // 
            // lbPump1
            // 
            this.lbPump1.AutoSize = true;
            this.lbPump1.Font = new System.Drawing.Font("Segoe Print", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPump1.Location = new System.Drawing.Point(105, 280);
            this.lbPump1.Name = "lbPump1";
            this.lbPump1.Size = new System.Drawing.Size(54, 21);
            this.lbPump1.TabIndex = 13;
            this.lbPump1.Text = "펌프 1";
            // 
            // lbPump2
            // 
            this.lbPump2.AutoSize = true;
            this.lbPump2.Font = new System.Drawing.Font("Segoe Print", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPump2.Location = new System.Drawing.Point(345, 278);
            this.lbPump2.Name = "lbPump2";
            this.lbPump2.Size = new System.Drawing.Size(54, 21);
            this.lbPump2.TabIndex = 13;
            this.lbPump2.Text = "펌프 2";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Segoe Print", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(601, 278);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 21);
            this.label6.TabIndex = 13;
            this.label6.Text = "스터러";
            // 
            // tbStirrer
            // 
            this.tbStirrer.Location = new System.Drawing.Point(554, 530);
            this.tbStirrer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbStirrer.Maximum = 100;
            this.tbStirrer.Name = "tbStirrer";
            this.tbStirrer.Size = new System.Drawing.Size(150, 45);
            this.tbStirrer.TabIndex = 19;
            this.tbStirrer.Visible = false;
            this.tbStirrer.ValueChanged += new System.EventHandler(this.tbStirrer_ValueChanged);
            // 
            // gauge_1
            // 
            this.gauge_1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gauge_1.BaseArcColor = System.Drawing.Color.Gray;
            this.gauge_1.BaseArcRadius = 80;
            this.gauge_1.BaseArcStart = 135;
            this.gauge_1.BaseArcSweep = 270;
            this.gauge_1.BaseArcWidth = 2;
            this.gauge_1.Center = new System.Drawing.Point(100, 100);
            aGaugeLabel1.Color = System.Drawing.SystemColors.WindowText;
            aGaugeLabel1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            aGaugeLabel1.Name = "GaugeLabel1";
            aGaugeLabel1.Position = new System.Drawing.Point(85, 130);
            aGaugeLabel1.Text = "0";
            this.gauge_1.GaugeLabels.Add(aGaugeLabel1);
            aGaugeRange1.Color = System.Drawing.Color.Red;
            aGaugeRange1.EndValue = 100F;
            aGaugeRange1.InnerRadius = 70;
            aGaugeRange1.InRange = false;
            aGaugeRange1.Name = "AlertRange";
            aGaugeRange1.OuterRadius = 80;
            aGaugeRange1.StartValue = 80F;
            aGaugeRange2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            aGaugeRange2.EndValue = 80F;
            aGaugeRange2.InnerRadius = 70;
            aGaugeRange2.InRange = false;
            aGaugeRange2.Name = "GaugeRange3";
            aGaugeRange2.OuterRadius = 75;
            aGaugeRange2.StartValue = 0F;
            aGaugeRange3.Color = System.Drawing.Color.Lime;
            aGaugeRange3.EndValue = 80F;
            aGaugeRange3.InnerRadius = 75;
            aGaugeRange3.InRange = false;
            aGaugeRange3.Name = "GaugeRange2";
            aGaugeRange3.OuterRadius = 80;
            aGaugeRange3.StartValue = 0F;
            this.gauge_1.GaugeRanges.Add(aGaugeRange1);
            this.gauge_1.GaugeRanges.Add(aGaugeRange2);
            this.gauge_1.GaugeRanges.Add(aGaugeRange3);
            this.gauge_1.Location = new System.Drawing.Point(32, 321);
            this.gauge_1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gauge_1.MaxValue = 100F;
            this.gauge_1.MinValue = 0F;
            this.gauge_1.Name = "gauge_1";
            this.gauge_1.NeedleColor1 = AGaugeNeedleColor.Yellow;
            this.gauge_1.NeedleColor2 = System.Drawing.Color.Olive;
            this.gauge_1.NeedleRadius = 80;
            this.gauge_1.NeedleType = NeedleType.Advance;
            this.gauge_1.NeedleWidth = 2;
            this.gauge_1.ScaleLinesInterColor = System.Drawing.Color.Black;
            this.gauge_1.ScaleLinesInterInnerRadius = 73;
            this.gauge_1.ScaleLinesInterOuterRadius = 80;
            this.gauge_1.ScaleLinesInterWidth = 1;
            this.gauge_1.ScaleLinesMajorColor = System.Drawing.Color.Black;
            this.gauge_1.ScaleLinesMajorInnerRadius = 70;
            this.gauge_1.ScaleLinesMajorOuterRadius = 80;
            this.gauge_1.ScaleLinesMajorStepValue = 20F;
            this.gauge_1.ScaleLinesMajorWidth = 2;
            this.gauge_1.ScaleLinesMinorColor = System.Drawing.Color.Gray;
            this.gauge_1.ScaleLinesMinorInnerRadius = 75;
            this.gauge_1.ScaleLinesMinorOuterRadius = 80;
            this.gauge_1.ScaleLinesMinorTicks = 9;
            this.gauge_1.ScaleLinesMinorWidth = 1;
            this.gauge_1.ScaleNumbersColor = System.Drawing.Color.Black;
            this.gauge_1.ScaleNumbersFormat = null;
            this.gauge_1.ScaleNumbersRadius = 95;
            this.gauge_1.ScaleNumbersRotation = 0;
            this.gauge_1.ScaleNumbersStartScaleLine = 0;
            this.gauge_1.ScaleNumbersStepScaleLines = 1;
            this.gauge_1.Size = new System.Drawing.Size(208, 199);
            this.gauge_1.TabIndex = 20;
            this.gauge_1.Text = "aGauge1";
            this.gauge_1.Value = 0F;
            // 
            // gauge_2
            // 
            this.gauge_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gauge_2.BaseArcColor = System.Drawing.Color.Gray;
            this.gauge_2.BaseArcRadius = 80;
            this.gauge_2.BaseArcStart = 135;
            this.gauge_2.BaseArcSweep = 270;
            this.gauge_2.BaseArcWidth = 2;
            this.gauge_2.Center = new System.Drawing.Point(100, 100);
            aGaugeLabel2.Color = System.Drawing.SystemColors.WindowText;
            aGaugeLabel2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            aGaugeLabel2.Name = "GaugeLabel1";
            aGaugeLabel2.Position = new System.Drawing.Point(85, 130);
            aGaugeLabel2.Text = "0";
            this.gauge_2.GaugeLabels.Add(aGaugeLabel2);
            aGaugeRange5.Color = System.Drawing.Color.Red;
            aGaugeRange5.EndValue = 100F;
            aGaugeRange5.InnerRadius = 70;
            aGaugeRange5.InRange = false;
            aGaugeRange5.Name = "AlertRange";
            aGaugeRange5.OuterRadius = 80;
            aGaugeRange5.StartValue = 80F;
            aGaugeRange6.Color = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            aGaugeRange6.EndValue = 80F;
            aGaugeRange6.InnerRadius = 70;
            aGaugeRange6.InRange = false;
            aGaugeRange6.Name = "GaugeRange3";
            aGaugeRange6.OuterRadius = 75;
            aGaugeRange6.StartValue = 0F;
            aGaugeRange7.Color = System.Drawing.Color.Lime;
            aGaugeRange7.EndValue = 80F;
            aGaugeRange7.InnerRadius = 75;
            aGaugeRange7.InRange = false;
            aGaugeRange7.Name = "GaugeRange2";
            aGaugeRange7.OuterRadius = 80;
            aGaugeRange7.StartValue = 0F;
            this.gauge_2.GaugeRanges.Add(aGaugeRange5);
            this.gauge_2.GaugeRanges.Add(aGaugeRange6);
            this.gauge_2.GaugeRanges.Add(aGaugeRange7);
            this.gauge_2.Location = new System.Drawing.Point(271, 321);
            this.gauge_2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gauge_2.MaxValue = 100F;
            this.gauge_2.MinValue = 0F;
            this.gauge_2.Name = "gauge_2";
            this.gauge_2.NeedleColor1 = AGaugeNeedleColor.Yellow;
            this.gauge_2.NeedleColor2 = System.Drawing.Color.Olive;
            this.gauge_2.NeedleRadius = 80;
            this.gauge_2.NeedleType = NeedleType.Advance;
            this.gauge_2.NeedleWidth = 2;
            this.gauge_2.ScaleLinesInterColor = System.Drawing.Color.Black;
            this.gauge_2.ScaleLinesInterInnerRadius = 73;
            this.gauge_2.ScaleLinesInterOuterRadius = 80;
            this.gauge_2.ScaleLinesInterWidth = 1;
            this.gauge_2.ScaleLinesMajorColor = System.Drawing.Color.Black;
            this.gauge_2.ScaleLinesMajorInnerRadius = 70;
            this.gauge_2.ScaleLinesMajorOuterRadius = 80;
            this.gauge_2.ScaleLinesMajorStepValue = 20F;
            this.gauge_2.ScaleLinesMajorWidth = 2;
            this.gauge_2.ScaleLinesMinorColor = System.Drawing.Color.Gray;
            this.gauge_2.ScaleLinesMinorInnerRadius = 75;
            this.gauge_2.ScaleLinesMinorOuterRadius = 80;
            this.gauge_2.ScaleLinesMinorTicks = 9;
            this.gauge_2.ScaleLinesMinorWidth = 1;
            this.gauge_2.ScaleNumbersColor = System.Drawing.Color.Black;
            this.gauge_2.ScaleNumbersFormat = null;
            this.gauge_2.ScaleNumbersRadius = 95;
            this.gauge_2.ScaleNumbersRotation = 0;
            this.gauge_2.ScaleNumbersStartScaleLine = 0;
            this.gauge_2.ScaleNumbersStepScaleLines = 1;
            this.gauge_2.Size = new System.Drawing.Size(213, 201);
            this.gauge_2.TabIndex = 20;
            this.gauge_2.Text = "aGauge1";
            this.gauge_2.Value = 0F;
            // 
            // gauge_3
            // 
            this.gauge_3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gauge_3.BaseArcColor = System.Drawing.Color.Gray;
            this.gauge_3.BaseArcRadius = 80;
            this.gauge_3.BaseArcStart = 135;
            this.gauge_3.BaseArcSweep = 270;
            this.gauge_3.BaseArcWidth = 2;
            this.gauge_3.Center = new System.Drawing.Point(100, 100);
            aGaugeLabel3.Color = System.Drawing.SystemColors.WindowText;
            aGaugeLabel3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            aGaugeLabel3.Name = "GaugeLabel1";
            aGaugeLabel3.Position = new System.Drawing.Point(85, 130);
            aGaugeLabel3.Text = "0";
            this.gauge_3.GaugeLabels.Add(aGaugeLabel3);
            aGaugeRange8.Color = System.Drawing.Color.Red;
            aGaugeRange8.EndValue = 100F;
            aGaugeRange8.InnerRadius = 70;
            aGaugeRange8.InRange = false;
            aGaugeRange8.Name = "AlertRange";
            aGaugeRange8.OuterRadius = 80;
            aGaugeRange8.StartValue = 80F;
            aGaugeRange9.Color = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            aGaugeRange9.EndValue = 80F;
            aGaugeRange9.InnerRadius = 70;
            aGaugeRange9.InRange = false;
            aGaugeRange9.Name = "GaugeRange3";
            aGaugeRange9.OuterRadius = 75;
            aGaugeRange9.StartValue = 0F;
            aGaugeRange10.Color = System.Drawing.Color.Lime;
            aGaugeRange10.EndValue = 80F;
            aGaugeRange10.InnerRadius = 75;
            aGaugeRange10.InRange = false;
            aGaugeRange10.Name = "GaugeRange2";
            aGaugeRange10.OuterRadius = 80;
            aGaugeRange10.StartValue = 0F;
            this.gauge_3.GaugeRanges.Add(aGaugeRange8);
            this.gauge_3.GaugeRanges.Add(aGaugeRange9);
            this.gauge_3.GaugeRanges.Add(aGaugeRange10);
            this.gauge_3.Location = new System.Drawing.Point(520, 321);
            this.gauge_3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gauge_3.MaxValue = 100F;
            this.gauge_3.MinValue = 0F;
            this.gauge_3.Name = "gauge_3";
            this.gauge_3.NeedleColor1 = AGaugeNeedleColor.Yellow;
            this.gauge_3.NeedleColor2 = System.Drawing.Color.Olive;
            this.gauge_3.NeedleRadius = 80;
            this.gauge_3.NeedleType = NeedleType.Advance;
            this.gauge_3.NeedleWidth = 2;
            this.gauge_3.ScaleLinesInterColor = System.Drawing.Color.Black;
            this.gauge_3.ScaleLinesInterInnerRadius = 73;
            this.gauge_3.ScaleLinesInterOuterRadius = 80;
            this.gauge_3.ScaleLinesInterWidth = 1;
            this.gauge_3.ScaleLinesMajorColor = System.Drawing.Color.Black;
            this.gauge_3.ScaleLinesMajorInnerRadius = 70;
            this.gauge_3.ScaleLinesMajorOuterRadius = 80;
            this.gauge_3.ScaleLinesMajorStepValue = 20F;
            this.gauge_3.ScaleLinesMajorWidth = 2;
            this.gauge_3.ScaleLinesMinorColor = System.Drawing.Color.Gray;
            this.gauge_3.ScaleLinesMinorInnerRadius = 75;
            this.gauge_3.ScaleLinesMinorOuterRadius = 80;
            this.gauge_3.ScaleLinesMinorTicks = 9;
            this.gauge_3.ScaleLinesMinorWidth = 1;
            this.gauge_3.ScaleNumbersColor = System.Drawing.Color.Black;
            this.gauge_3.ScaleNumbersFormat = null;
            this.gauge_3.ScaleNumbersRadius = 95;
            this.gauge_3.ScaleNumbersRotation = 0;
            this.gauge_3.ScaleNumbersStartScaleLine = 0;
            this.gauge_3.ScaleNumbersStepScaleLines = 1;
            this.gauge_3.Size = new System.Drawing.Size(213, 201);
            this.gauge_3.TabIndex = 20;
            this.gauge_3.Text = "aGauge1";
            this.gauge_3.Value = 0F;
            // 
            // tbPump1
            // 
            this.tbPump1.Location = new System.Drawing.Point(65, 530);
            this.tbPump1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbPump1.Maximum = 100;
            this.tbPump1.Name = "tbPump1";
            this.tbPump1.Size = new System.Drawing.Size(150, 45);
            this.tbPump1.TabIndex = 21;
            this.tbPump1.Visible = false;
            this.tbPump1.ValueChanged += new System.EventHandler(this.tbPump1_ValueChanged);
            // 
            // tbPump2
            // 
            this.tbPump2.Location = new System.Drawing.Point(306, 530);
            this.tbPump2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbPump2.Maximum = 100;
            this.tbPump2.Name = "tbPump2";
            this.tbPump2.Size = new System.Drawing.Size(150, 45);
            this.tbPump2.TabIndex = 22;
            this.tbPump2.Visible = false;
            this.tbPump2.ValueChanged += new System.EventHandler(this.tbPump2_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Segoe Print", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(35, 612);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 21);
            this.label7.TabIndex = 13;
            this.label7.Text = "SD 카드";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Segoe Print", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(163, 611);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 21);
            this.label8.TabIndex = 13;
            this.label8.Text = "RTC";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Segoe Print", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(253, 612);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(64, 21);
            this.label9.TabIndex = 13;
            this.label9.Text = "EEPROM";
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(176)))), ((int)(((byte)(37)))));
            this.label10.Location = new System.Drawing.Point(1009, 19);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(2, 830);
            this.label10.TabIndex = 24;
            // 
            // textPump1
            // 
            this.textPump1.Location = new System.Drawing.Point(118, 482);
            this.textPump1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textPump1.Name = "textPump1";
            this.textPump1.Size = new System.Drawing.Size(55, 25);
            this.textPump1.TabIndex = 25;
            this.textPump1.Text = "0";
            this.textPump1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textPump1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textPump1_KeyPress);
            // 
            // textPump2
            // 
            this.textPump2.Location = new System.Drawing.Point(358, 482);
            this.textPump2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textPump2.Name = "textPump2";
            this.textPump2.Size = new System.Drawing.Size(55, 25);
            this.textPump2.TabIndex = 25;
            this.textPump2.Text = "0";
            this.textPump2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textPump2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textPump2_KeyPress);
            // 
            // textStirrer
            // 
            this.textStirrer.Location = new System.Drawing.Point(608, 482);
            this.textStirrer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textStirrer.Name = "textStirrer";
            this.textStirrer.Size = new System.Drawing.Size(55, 25);
            this.textStirrer.TabIndex = 25;
            this.textStirrer.Text = "0";
            this.textStirrer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textStirrer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textStirrer_KeyPress);
            // 
            // btnSaveResult
            // 
            this.btnSaveResult.Font = new System.Drawing.Font("Segoe Print", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveResult.Location = new System.Drawing.Point(87, 670);
            this.btnSaveResult.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSaveResult.Name = "btnSaveResult";
            this.btnSaveResult.Size = new System.Drawing.Size(153, 42);
            this.btnSaveResult.TabIndex = 27;
            this.btnSaveResult.Text = "결과 저장";
            this.btnSaveResult.UseVisualStyleBackColor = true;
            this.btnSaveResult.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tmrPeriodic
            // 
            this.tmrPeriodic.Enabled = true;
            this.tmrPeriodic.Interval = 200;
            this.tmrPeriodic.Tick += new System.EventHandler(this.tmrPeriodic_Tick);
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(176)))), ((int)(((byte)(37)))));
            this.label13.Location = new System.Drawing.Point(773, 2);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(2, 857);
            this.label13.TabIndex = 28;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.button1.Enabled = false;
            this.button1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(176)))), ((int)(((byte)(37)))));
            this.button1.FlatAppearance.BorderSize = 2;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Segoe Print", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(2, 2);
            this.button1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(773, 50);
            this.button1.TabIndex = 27;
            this.button1.Text = "PCB 테스트";
            this.button1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button1.UseVisualStyleBackColor = false;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.button2.Enabled = false;
            this.button2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(176)))), ((int)(((byte)(37)))));
            this.button2.FlatAppearance.BorderSize = 2;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Font = new System.Drawing.Font("Segoe Print", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.Location = new System.Drawing.Point(767, 2);
            this.button2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(244, 50);
            this.button2.TabIndex = 27;
            this.button2.Text = "설정";
            this.button2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button2.UseVisualStyleBackColor = false;
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.button3.Enabled = false;
            this.button3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(176)))), ((int)(((byte)(37)))));
            this.button3.FlatAppearance.BorderSize = 2;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Font = new System.Drawing.Font("Segoe Print", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.Location = new System.Drawing.Point(1208, 2);
            this.button3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(338, 50);
            this.button3.TabIndex = 27;
            this.button3.Text = "결과";
            this.button3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button3.UseVisualStyleBackColor = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Segoe Print", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(16, 125);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(134, 21);
            this.label14.TabIndex = 13;
            this.label14.Text = "a/v, LPC 밸브 설정";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Segoe Print", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(16, 279);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(137, 21);
            this.label16.TabIndex = 13;
            this.label16.Text = "펌프 / 스터러 설정";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Segoe Print", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(114, 99);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(30, 21);
            this.label22.TabIndex = 13;
            this.label22.Text = "ON";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Segoe Print", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(239, 99);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(34, 21);
            this.label23.TabIndex = 13;
            this.label23.Text = "OFF";
            // 
            // nudAvOff
            // 
            this.nudAvOff.DecimalPlaces = 1;
            this.nudAvOff.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudAvOff.Location = new System.Drawing.Point(224, 139);
            this.nudAvOff.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nudAvOff.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudAvOff.Name = "nudAvOff";
            this.nudAvOff.Size = new System.Drawing.Size(88, 23);
            this.nudAvOff.TabIndex = 29;
            this.nudAvOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudAvOff.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            // 
            // nudAvOn
            // 
            this.nudAvOn.DecimalPlaces = 1;
            this.nudAvOn.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudAvOn.Location = new System.Drawing.Point(97, 139);
            this.nudAvOn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nudAvOn.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudAvOn.Name = "nudAvOn";
            this.nudAvOn.Size = new System.Drawing.Size(88, 23);
            this.nudAvOn.TabIndex = 29;
            this.nudAvOn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudAvOn.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            // 
            // nudLpcOff
            // 
            this.nudLpcOff.DecimalPlaces = 1;
            this.nudLpcOff.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudLpcOff.Location = new System.Drawing.Point(224, 186);
            this.nudLpcOff.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nudLpcOff.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudLpcOff.Name = "nudLpcOff";
            this.nudLpcOff.Size = new System.Drawing.Size(88, 23);
            this.nudLpcOff.TabIndex = 29;
            this.nudLpcOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudLpcOff.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            // 
            // nudLpcOn
            // 
            this.nudLpcOn.DecimalPlaces = 1;
            this.nudLpcOn.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudLpcOn.Location = new System.Drawing.Point(97, 186);
            this.nudLpcOn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nudLpcOn.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudLpcOn.Name = "nudLpcOn";
            this.nudLpcOn.Size = new System.Drawing.Size(88, 23);
            this.nudLpcOn.TabIndex = 29;
            this.nudLpcOn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudLpcOn.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            // 
            // numericUpDown5
            // 
            this.numericUpDown5.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown5.Location = new System.Drawing.Point(216, 388);
            this.numericUpDown5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numericUpDown5.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown5.Name = "numericUpDown5";
            this.numericUpDown5.Size = new System.Drawing.Size(88, 23);
            this.numericUpDown5.TabIndex = 29;
            this.numericUpDown5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown5.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // numericUpDown6
            // 
            this.numericUpDown6.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown6.Location = new System.Drawing.Point(216, 345);
            this.numericUpDown6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numericUpDown6.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown6.Name = "numericUpDown6";
            this.numericUpDown6.Size = new System.Drawing.Size(88, 23);
            this.numericUpDown6.TabIndex = 29;
            this.numericUpDown6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown6.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // numericUpDown7
            // 
            this.numericUpDown7.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown7.Location = new System.Drawing.Point(216, 431);
            this.numericUpDown7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numericUpDown7.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown7.Name = "numericUpDown7";
            this.numericUpDown7.Size = new System.Drawing.Size(88, 23);
            this.numericUpDown7.TabIndex = 29;
            this.numericUpDown7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown7.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Segoe Print", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(107, 346);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(69, 19);
            this.label24.TabIndex = 13;
            this.label24.Text = "시작 속도";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Segoe Print", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(107, 388);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(69, 19);
            this.label25.TabIndex = 13;
            this.label25.Text = "종료 속도";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Segoe Print", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(107, 432);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(69, 19);
            this.label26.TabIndex = 13;
            this.label26.Text = "속도 증가";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Segoe Print", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(313, 342);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(24, 28);
            this.label27.TabIndex = 13;
            this.label27.Text = "%";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Segoe Print", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(87, 475);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(83, 19);
            this.label28.TabIndex = 13;
            this.label28.Text = "속도별 시간";
            // 
            // numericUpDown8
            // 
            this.numericUpDown8.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown8.Location = new System.Drawing.Point(216, 472);
            this.numericUpDown8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numericUpDown8.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown8.Name = "numericUpDown8";
            this.numericUpDown8.Size = new System.Drawing.Size(88, 23);
            this.numericUpDown8.TabIndex = 29;
            this.numericUpDown8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown8.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Segoe Print", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(313, 385);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(24, 28);
            this.label29.TabIndex = 13;
            this.label29.Text = "%";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Segoe Print", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new System.Drawing.Point(313, 428);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(24, 28);
            this.label30.TabIndex = 13;
            this.label30.Text = "%";
            // 
            // btnAutoTest
            // 
            this.btnAutoTest.Font = new System.Drawing.Font("Segoe Print", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAutoTest.Location = new System.Drawing.Point(36, 375);
            this.btnAutoTest.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAutoTest.Name = "btnAutoTest";
            this.btnAutoTest.Size = new System.Drawing.Size(157, 42);
            this.btnAutoTest.TabIndex = 30;
            this.btnAutoTest.Text = "시작";
            this.btnAutoTest.UseVisualStyleBackColor = true;
            this.btnAutoTest.Click += new System.EventHandler(this.btnAutoTest_Click);
            // 
            // lbDateTime
            // 
            this.lbDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbDateTime.AutoSize = true;
            this.lbDateTime.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDateTime.Location = new System.Drawing.Point(48, 236);
            this.lbDateTime.Name = "lbDateTime";
            this.lbDateTime.Size = new System.Drawing.Size(115, 23);
            this.lbDateTime.TabIndex = 13;
            this.lbDateTime.Text = "2020년 10월 05일";
            this.lbDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbDateTime.UseCompatibleTextRendering = true;
            this.lbDateTime.Visible = false;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("Segoe Print", 9F);
            this.label34.Location = new System.Drawing.Point(87, 27);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(55, 21);
            this.label34.TabIndex = 13;
            this.label34.Text = "시험원";
            // 
            // cbTester
            // 
            this.cbTester.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbTester.FormattingEnabled = true;
            this.cbTester.Location = new System.Drawing.Point(37, 58);
            this.cbTester.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbTester.Name = "cbTester";
            this.cbTester.Size = new System.Drawing.Size(156, 27);
            this.cbTester.TabIndex = 31;
            // 
            // btnTesterSave
            // 
            this.btnTesterSave.Font = new System.Drawing.Font("Segoe Print", 8F);
            this.btnTesterSave.Location = new System.Drawing.Point(36, 97);
            this.btnTesterSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnTesterSave.Name = "btnTesterSave";
            this.btnTesterSave.Size = new System.Drawing.Size(157, 36);
            this.btnTesterSave.TabIndex = 11;
            this.btnTesterSave.Text = "등록";
            this.btnTesterSave.UseVisualStyleBackColor = true;
            this.btnTesterSave.Click += new System.EventHandler(this.btnTesterSave_Click);
            // 
            // pnlManual
            // 
            this.pnlManual.Controls.Add(this.tbStirrer);
            this.pnlManual.Controls.Add(this.btnSerial_3);
            this.pnlManual.Controls.Add(this.label33);
            this.pnlManual.Controls.Add(this.btnSerial_2);
            this.pnlManual.Controls.Add(this.label19);
            this.pnlManual.Controls.Add(this.btnSerial_1);
            this.pnlManual.Controls.Add(this.label15);
            this.pnlManual.Controls.Add(this.btnSerial_0);
            this.pnlManual.Controls.Add(this.label12);
            this.pnlManual.Controls.Add(this.btnLValve_13);
            this.pnlManual.Controls.Add(this.btnLValve_12);
            this.pnlManual.Controls.Add(this.btnAValve_11);
            this.pnlManual.Controls.Add(this.btnAValve_10);
            this.pnlManual.Controls.Add(this.label1);
            this.pnlManual.Controls.Add(this.btnAvALL);
            this.pnlManual.Controls.Add(this.btnDetect);
            this.pnlManual.Controls.Add(this.btnLpcALL);
            this.pnlManual.Controls.Add(this.btnSdCard);
            this.pnlManual.Controls.Add(this.btnRtc);
            this.pnlManual.Controls.Add(this.btnEeprom);
            this.pnlManual.Controls.Add(this.label2);
            this.pnlManual.Controls.Add(this.label3);
            this.pnlManual.Controls.Add(this.lbPump2);
            this.pnlManual.Controls.Add(this.label6);
            this.pnlManual.Controls.Add(this.btnAValve_06);
            this.pnlManual.Controls.Add(this.btnAValve_01);
            this.pnlManual.Controls.Add(this.btnAValve_07);
            this.pnlManual.Controls.Add(this.btnAValve_02);
            this.pnlManual.Controls.Add(this.btnSensor_1);
            this.pnlManual.Controls.Add(this.btnLValve_01);
            this.pnlManual.Controls.Add(this.btnSensor_2);
            this.pnlManual.Controls.Add(this.btnLValve_02);
            this.pnlManual.Controls.Add(this.btnLValve_06);
            this.pnlManual.Controls.Add(this.btnAValve_09);
            this.pnlManual.Controls.Add(this.btnAValve_04);
            this.pnlManual.Controls.Add(this.btnLValve_07);
            this.pnlManual.Controls.Add(this.btnSens_4);
            this.pnlManual.Controls.Add(this.btnLValve_04);
            this.pnlManual.Controls.Add(this.btnAValve_08);
            this.pnlManual.Controls.Add(this.btnAValve_03);
            this.pnlManual.Controls.Add(this.btnLValve_09);
            this.pnlManual.Controls.Add(this.textStirrer);
            this.pnlManual.Controls.Add(this.btnSensor_3);
            this.pnlManual.Controls.Add(this.textPump2);
            this.pnlManual.Controls.Add(this.btnLValve_11);
            this.pnlManual.Controls.Add(this.btnLValve_10);
            this.pnlManual.Controls.Add(this.textPump1);
            this.pnlManual.Controls.Add(this.btnLValve_03);
            this.pnlManual.Controls.Add(this.btnAValve_05);
            this.pnlManual.Controls.Add(this.btnAValve_00);
            this.pnlManual.Controls.Add(this.tbPump2);
            this.pnlManual.Controls.Add(this.btnSensor_0);
            this.pnlManual.Controls.Add(this.tbPump1);
            this.pnlManual.Controls.Add(this.btnLValve_08);
            this.pnlManual.Controls.Add(this.gauge_3);
            this.pnlManual.Controls.Add(this.btnLValve_00);
            this.pnlManual.Controls.Add(this.gauge_2);
            this.pnlManual.Controls.Add(this.btnLValve_05);
            this.pnlManual.Controls.Add(this.gauge_1);
            this.pnlManual.Controls.Add(this.lbPump1);
            this.pnlManual.Controls.Add(this.label7);
            this.pnlManual.Controls.Add(this.label9);
            this.pnlManual.Controls.Add(this.label8);
            this.pnlManual.Location = new System.Drawing.Point(5, 58);
            this.pnlManual.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlManual.Name = "pnlManual";
            this.pnlManual.Size = new System.Drawing.Size(763, 794);
            this.pnlManual.TabIndex = 32;
            // 
            // btnSerial_3
            // 
            this.btnSerial_3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSerial_3.BackgroundImage")));
            this.btnSerial_3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSerial_3.Font = new System.Drawing.Font("Segoe UI Symbol", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSerial_3.Location = new System.Drawing.Point(662, 668);
            this.btnSerial_3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSerial_3.Name = "btnSerial_3";
            this.btnSerial_3.Size = new System.Drawing.Size(80, 88);
            this.btnSerial_3.TabIndex = 35;
            this.btnSerial_3.UseVisualStyleBackColor = true;
            this.btnSerial_3.Click += new System.EventHandler(this.btnSerial_Click);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Segoe Print", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.Location = new System.Drawing.Point(661, 612);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(70, 21);
            this.label33.TabIndex = 36;
            this.label33.Text = "SERIAL 4";
            // 
            // btnSerial_2
            // 
            this.btnSerial_2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSerial_2.BackgroundImage")));
            this.btnSerial_2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSerial_2.Font = new System.Drawing.Font("Segoe UI Symbol", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSerial_2.Location = new System.Drawing.Point(563, 668);
            this.btnSerial_2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSerial_2.Name = "btnSerial_2";
            this.btnSerial_2.Size = new System.Drawing.Size(80, 88);
            this.btnSerial_2.TabIndex = 33;
            this.btnSerial_2.UseVisualStyleBackColor = true;
            this.btnSerial_2.Click += new System.EventHandler(this.btnSerial_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Segoe Print", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(565, 612);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(70, 21);
            this.label19.TabIndex = 34;
            this.label19.Text = "SERIAL 3";
            // 
            // btnSerial_1
            // 
            this.btnSerial_1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSerial_1.BackgroundImage")));
            this.btnSerial_1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSerial_1.Font = new System.Drawing.Font("Segoe UI Symbol", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSerial_1.Location = new System.Drawing.Point(466, 668);
            this.btnSerial_1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSerial_1.Name = "btnSerial_1";
            this.btnSerial_1.Size = new System.Drawing.Size(80, 88);
            this.btnSerial_1.TabIndex = 31;
            this.btnSerial_1.UseVisualStyleBackColor = true;
            this.btnSerial_1.Click += new System.EventHandler(this.btnSerial_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Segoe Print", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(467, 612);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(70, 21);
            this.label15.TabIndex = 32;
            this.label15.Text = "SERIAL 2";
            // 
            // btnSerial_0
            // 
            this.btnSerial_0.BackgroundImage = global::_Library_.Properties.ResourceLib.RS232;
            this.btnSerial_0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSerial_0.Font = new System.Drawing.Font("Segoe UI Symbol", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSerial_0.Location = new System.Drawing.Point(370, 668);
            this.btnSerial_0.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSerial_0.Name = "btnSerial_0";
            this.btnSerial_0.Size = new System.Drawing.Size(80, 88);
            this.btnSerial_0.TabIndex = 29;
            this.btnSerial_0.UseVisualStyleBackColor = true;
            this.btnSerial_0.Click += new System.EventHandler(this.btnSerial_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Segoe Print", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(371, 612);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(70, 21);
            this.label12.TabIndex = 30;
            this.label12.Text = "SERIAL 1";
            // 
            // btnDetect
            // 
            this.btnDetect.Font = new System.Drawing.Font("Segoe Print", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDetect.Location = new System.Drawing.Point(376, 162);
            this.btnDetect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDetect.Name = "btnDetect";
            this.btnDetect.Size = new System.Drawing.Size(109, 40);
            this.btnDetect.TabIndex = 11;
            this.btnDetect.TabStop = false;
            this.btnDetect.Text = "센서 감지";
            this.btnDetect.UseVisualStyleBackColor = true;
            this.btnDetect.Click += new System.EventHandler(this.btnDetect_Click);
            // 
            // btnSdCard
            // 
            this.btnSdCard.BackgroundImage = global::_Library_.Properties.ResourceLib.GrayCard;
            this.btnSdCard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSdCard.Font = new System.Drawing.Font("Segoe UI Symbol", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSdCard.Location = new System.Drawing.Point(26, 661);
            this.btnSdCard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSdCard.Name = "btnSdCard";
            this.btnSdCard.Size = new System.Drawing.Size(91, 100);
            this.btnSdCard.TabIndex = 11;
            this.btnSdCard.UseVisualStyleBackColor = true;
            this.btnSdCard.Click += new System.EventHandler(this.btnSdCard_Click);
            // 
            // btnRtc
            // 
            this.btnRtc.BackgroundImage = global::_Library_.Properties.ResourceLib.RTC;
            this.btnRtc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRtc.Font = new System.Drawing.Font("Segoe UI Symbol", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRtc.Location = new System.Drawing.Point(136, 661);
            this.btnRtc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnRtc.Name = "btnRtc";
            this.btnRtc.Size = new System.Drawing.Size(91, 100);
            this.btnRtc.TabIndex = 11;
            this.btnRtc.UseVisualStyleBackColor = true;
            this.btnRtc.Click += new System.EventHandler(this.btnRtc_Click);
            // 
            // btnEeprom
            // 
            this.btnEeprom.BackgroundImage = global::_Library_.Properties.ResourceLib.EEPROM;
            this.btnEeprom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEeprom.Font = new System.Drawing.Font("Segoe UI Symbol", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEeprom.Location = new System.Drawing.Point(246, 668);
            this.btnEeprom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnEeprom.Name = "btnEeprom";
            this.btnEeprom.Size = new System.Drawing.Size(91, 86);
            this.btnEeprom.TabIndex = 11;
            this.btnEeprom.UseVisualStyleBackColor = true;
            this.btnEeprom.Click += new System.EventHandler(this.btnEeprom_Click);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("Segoe Print", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.Location = new System.Drawing.Point(35, 84);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(55, 21);
            this.label35.TabIndex = 40;
            this.label35.Text = "릴레이";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Segoe Print", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(318, 142);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(23, 19);
            this.label20.TabIndex = 13;
            this.label20.Text = "초";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Segoe Print", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(16, 538);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(75, 21);
            this.label32.TabIndex = 13;
            this.label32.Text = "설정 파일";
            this.label32.Visible = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Segoe Print", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(318, 188);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(23, 19);
            this.label21.TabIndex = 13;
            this.label21.Text = "초";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Segoe Print", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new System.Drawing.Point(315, 474);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(23, 19);
            this.label31.TabIndex = 13;
            this.label31.Text = "초";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Segoe Print", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(192, 142);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(23, 19);
            this.label17.TabIndex = 13;
            this.label17.Text = "초";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Segoe Print", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(192, 189);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(23, 19);
            this.label18.TabIndex = 13;
            this.label18.Text = "초";
            // 
            // pnlResult
            // 
            this.pnlResult.Controls.Add(this.okng_serial_3);
            this.pnlResult.Controls.Add(this.okng_serial_2);
            this.pnlResult.Controls.Add(this.okng_serial_1);
            this.pnlResult.Controls.Add(this.okng_serial_0);
            this.pnlResult.Controls.Add(this.okng_AvValve);
            this.pnlResult.Controls.Add(this.okng_LpcValve);
            this.pnlResult.Controls.Add(this.okng_Sensor);
            this.pnlResult.Controls.Add(this.okng_Stirrer);
            this.pnlResult.Controls.Add(this.okng_Pump_1);
            this.pnlResult.Controls.Add(this.okng_SdCard);
            this.pnlResult.Controls.Add(this.btnResetResult);
            this.pnlResult.Controls.Add(this.btnSaveResult);
            this.pnlResult.Controls.Add(this.okng_Rtc);
            this.pnlResult.Controls.Add(this.btnResultFolder);
            this.pnlResult.Controls.Add(this.okng_Pump_2);
            this.pnlResult.Controls.Add(this.okng_Eeprom);
            this.pnlResult.Location = new System.Drawing.Point(1216, 54);
            this.pnlResult.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlResult.Name = "pnlResult";
            this.pnlResult.Size = new System.Drawing.Size(330, 796);
            this.pnlResult.TabIndex = 33;
            // 
            // btnResetResult
            // 
            this.btnResetResult.Font = new System.Drawing.Font("Segoe Print", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResetResult.Location = new System.Drawing.Point(87, 721);
            this.btnResetResult.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnResetResult.Name = "btnResetResult";
            this.btnResetResult.Size = new System.Drawing.Size(153, 42);
            this.btnResetResult.TabIndex = 27;
            this.btnResetResult.Text = "결과 초기화";
            this.btnResetResult.UseVisualStyleBackColor = true;
            this.btnResetResult.Click += new System.EventHandler(this.btnResetResult_Click);
            // 
            // btnResultFolder
            // 
            this.btnResultFolder.BackgroundImage = global::_Library_.Properties.ResourceLib.Folder;
            this.btnResultFolder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnResultFolder.FlatAppearance.BorderSize = 0;
            this.btnResultFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResultFolder.Font = new System.Drawing.Font("Segoe Print", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResultFolder.Location = new System.Drawing.Point(258, 672);
            this.btnResultFolder.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnResultFolder.Name = "btnResultFolder";
            this.btnResultFolder.Size = new System.Drawing.Size(37, 40);
            this.btnResultFolder.TabIndex = 27;
            this.btnResultFolder.UseVisualStyleBackColor = true;
            this.btnResultFolder.Click += new System.EventHandler(this.btnResultFolder_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label35);
            this.panel2.Controls.Add(this.okng_Relay);
            this.panel2.Controls.Add(this.btnRelay_02);
            this.panel2.Controls.Add(this.usrRB_SIMUL);
            this.panel2.Controls.Add(this.btnRelay_01);
            this.panel2.Controls.Add(this.cbModel);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.label43);
            this.panel2.Controls.Add(this.label42);
            this.panel2.Controls.Add(this.label22);
            this.panel2.Controls.Add(this.label32);
            this.panel2.Controls.Add(this.cbConfigFile);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.label24);
            this.panel2.Controls.Add(this.label25);
            this.panel2.Controls.Add(this.numericUpDown6);
            this.panel2.Controls.Add(this.label26);
            this.panel2.Controls.Add(this.numericUpDown8);
            this.panel2.Controls.Add(this.label28);
            this.panel2.Controls.Add(this.numericUpDown7);
            this.panel2.Controls.Add(this.label23);
            this.panel2.Controls.Add(this.numericUpDown5);
            this.panel2.Controls.Add(this.label27);
            this.panel2.Controls.Add(this.nudLpcOn);
            this.panel2.Controls.Add(this.btnSaveConfig);
            this.panel2.Controls.Add(this.label29);
            this.panel2.Controls.Add(this.nudLpcOff);
            this.panel2.Controls.Add(this.label30);
            this.panel2.Controls.Add(this.nudAvOn);
            this.panel2.Controls.Add(this.label20);
            this.panel2.Controls.Add(this.nudAvOff);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.label21);
            this.panel2.Controls.Add(this.label18);
            this.panel2.Controls.Add(this.label31);
            this.panel2.Controls.Add(this.label16);
            this.panel2.Location = new System.Drawing.Point(250, 315);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(63, 39);
            this.panel2.TabIndex = 34;
            this.panel2.Visible = false;
            // 
            // cbModel
            // 
            this.cbModel.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbModel.FormattingEnabled = true;
            this.cbModel.Location = new System.Drawing.Point(82, 8);
            this.cbModel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbModel.Name = "cbModel";
            this.cbModel.Size = new System.Drawing.Size(166, 27);
            this.cbModel.TabIndex = 31;
            this.cbModel.Visible = false;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("Segoe Print", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label43.Location = new System.Drawing.Point(35, 188);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(34, 21);
            this.label43.TabIndex = 13;
            this.label43.Text = "LPC";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("Segoe Print", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.Location = new System.Drawing.Point(38, 141);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(31, 21);
            this.label42.TabIndex = 13;
            this.label42.Text = "a/v";
            // 
            // cbConfigFile
            // 
            this.cbConfigFile.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cbConfigFile.FormattingEnabled = true;
            this.cbConfigFile.Location = new System.Drawing.Point(43, 584);
            this.cbConfigFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbConfigFile.Name = "cbConfigFile";
            this.cbConfigFile.Size = new System.Drawing.Size(222, 20);
            this.cbConfigFile.TabIndex = 31;
            this.cbConfigFile.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Segoe Print", 9F);
            this.label11.Location = new System.Drawing.Point(3, 12);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(40, 21);
            this.label11.TabIndex = 13;
            this.label11.Text = "모델";
            this.label11.Visible = false;
            // 
            // btnSaveConfig
            // 
            this.btnSaveConfig.Font = new System.Drawing.Font("Segoe Print", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveConfig.Location = new System.Drawing.Point(281, 575);
            this.btnSaveConfig.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSaveConfig.Name = "btnSaveConfig";
            this.btnSaveConfig.Size = new System.Drawing.Size(77, 38);
            this.btnSaveConfig.TabIndex = 11;
            this.btnSaveConfig.Text = "저장";
            this.btnSaveConfig.UseVisualStyleBackColor = true;
            this.btnSaveConfig.Visible = false;
            this.btnSaveConfig.Click += new System.EventHandler(this.btnAvALL_Click);
            // 
            // tmrManTest
            // 
            this.tmrManTest.Interval = 200;
            this.tmrManTest.Tick += new System.EventHandler(this.tmrManTest_Tick);
            // 
            // tmrAutoTest
            // 
            this.tmrAutoTest.Tick += new System.EventHandler(this.tmrAutoTest_Tick);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("Segoe Print", 9F);
            this.label44.Location = new System.Drawing.Point(78, 204);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(75, 21);
            this.label44.TabIndex = 13;
            this.label44.Text = "통신 포트";
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label45
            // 
            this.label45.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label45.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(176)))), ((int)(((byte)(37)))));
            this.label45.Location = new System.Drawing.Point(1544, 19);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(2, 830);
            this.label45.TabIndex = 35;
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.button4.Enabled = false;
            this.button4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(176)))), ((int)(((byte)(37)))));
            this.button4.FlatAppearance.BorderSize = 2;
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Font = new System.Drawing.Font("Segoe Print", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button4.Location = new System.Drawing.Point(1009, 2);
            this.button4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(210, 50);
            this.button4.TabIndex = 36;
            this.button4.Text = "약액부 테스트";
            this.button4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button4.UseVisualStyleBackColor = false;
            // 
            // pnlConfig
            // 
            this.pnlConfig.Controls.Add(this.cbLPConly);
            this.pnlConfig.Controls.Add(this.label34);
            this.pnlConfig.Controls.Add(this.btnOpen);
            this.pnlConfig.Controls.Add(this.btnTesterDel);
            this.pnlConfig.Controls.Add(this.btnTesterSave);
            this.pnlConfig.Controls.Add(this.cbComPorts);
            this.pnlConfig.Controls.Add(this.label36);
            this.pnlConfig.Controls.Add(this.label44);
            this.pnlConfig.Controls.Add(this.btnAutoTest);
            this.pnlConfig.Controls.Add(this.cbTester);
            this.pnlConfig.Controls.Add(this.btnConsole);
            this.pnlConfig.Location = new System.Drawing.Point(779, 56);
            this.pnlConfig.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlConfig.Name = "pnlConfig";
            this.pnlConfig.Size = new System.Drawing.Size(226, 470);
            this.pnlConfig.TabIndex = 37;
            // 
            // cbLPConly
            // 
            this.cbLPConly.AutoSize = true;
            this.cbLPConly.Checked = true;
            this.cbLPConly.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLPConly.Font = new System.Drawing.Font("Segoe Print", 9F);
            this.cbLPConly.Location = new System.Drawing.Point(54, 424);
            this.cbLPConly.Name = "cbLPConly";
            this.cbLPConly.Size = new System.Drawing.Size(123, 25);
            this.cbLPConly.TabIndex = 32;
            this.cbLPConly.Text = "LPC 밸브 전체";
            this.cbLPConly.UseVisualStyleBackColor = true;
            // 
            // btnTesterDel
            // 
            this.btnTesterDel.Font = new System.Drawing.Font("Segoe Print", 8F);
            this.btnTesterDel.Location = new System.Drawing.Point(36, 140);
            this.btnTesterDel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnTesterDel.Name = "btnTesterDel";
            this.btnTesterDel.Size = new System.Drawing.Size(157, 36);
            this.btnTesterDel.TabIndex = 11;
            this.btnTesterDel.Text = "삭제";
            this.btnTesterDel.UseVisualStyleBackColor = true;
            this.btnTesterDel.Click += new System.EventHandler(this.btnTesterDel_Click);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Segoe Print", 9F);
            this.label36.Location = new System.Drawing.Point(71, 344);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(90, 21);
            this.label36.TabIndex = 13;
            this.label36.Text = "자동 테스트";
            // 
            // btnConsole
            // 
            this.btnConsole.BackgroundImage = global::_Library_.Properties.ResourceLib.RS232;
            this.btnConsole.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnConsole.Font = new System.Drawing.Font("Segoe Print", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConsole.Location = new System.Drawing.Point(158, 273);
            this.btnConsole.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnConsole.Name = "btnConsole";
            this.btnConsole.Size = new System.Drawing.Size(37, 36);
            this.btnConsole.TabIndex = 27;
            this.btnConsole.UseVisualStyleBackColor = true;
            this.btnConsole.Click += new System.EventHandler(this.btnConsole_Click);
            // 
            // btnGetClock
            // 
            this.btnGetClock.Font = new System.Drawing.Font("Segoe Print", 8F);
            this.btnGetClock.Location = new System.Drawing.Point(35, 134);
            this.btnGetClock.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGetClock.Name = "btnGetClock";
            this.btnGetClock.Size = new System.Drawing.Size(157, 36);
            this.btnGetClock.TabIndex = 35;
            this.btnGetClock.Text = "보드 시간 확인";
            this.btnGetClock.UseVisualStyleBackColor = true;
            this.btnGetClock.Click += new System.EventHandler(this.btnGetClock_Click);
            // 
            // btnVersion
            // 
            this.btnVersion.Font = new System.Drawing.Font("Segoe Print", 8F);
            this.btnVersion.Location = new System.Drawing.Point(35, 18);
            this.btnVersion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnVersion.Name = "btnVersion";
            this.btnVersion.Size = new System.Drawing.Size(157, 36);
            this.btnVersion.TabIndex = 35;
            this.btnVersion.Text = "FW 버전 확인";
            this.btnVersion.UseVisualStyleBackColor = true;
            this.btnVersion.Click += new System.EventHandler(this.btnVersion_Click);
            // 
            // btnSetClock
            // 
            this.btnSetClock.Font = new System.Drawing.Font("Segoe Print", 8F);
            this.btnSetClock.Location = new System.Drawing.Point(35, 196);
            this.btnSetClock.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSetClock.Name = "btnSetClock";
            this.btnSetClock.Size = new System.Drawing.Size(157, 36);
            this.btnSetClock.TabIndex = 35;
            this.btnSetClock.Text = "보드 시간 설정";
            this.btnSetClock.UseVisualStyleBackColor = true;
            this.btnSetClock.Click += new System.EventHandler(this.btnSetClock_Click);
            // 
            // lbVersion
            // 
            this.lbVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbVersion.AutoSize = true;
            this.lbVersion.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbVersion.Location = new System.Drawing.Point(44, 58);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new System.Drawing.Size(51, 23);
            this.lbVersion.TabIndex = 13;
            this.lbVersion.Text = "Version";
            this.lbVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbVersion.UseCompatibleTextRendering = true;
            this.lbVersion.Visible = false;
            // 
            // pnlFirmware
            // 
            this.pnlFirmware.Controls.Add(this.btnGetClock);
            this.pnlFirmware.Controls.Add(this.btnVersion);
            this.pnlFirmware.Controls.Add(this.lbVersion);
            this.pnlFirmware.Controls.Add(this.lbDateTime);
            this.pnlFirmware.Controls.Add(this.panel2);
            this.pnlFirmware.Controls.Add(this.btnSetClock);
            this.pnlFirmware.Location = new System.Drawing.Point(779, 530);
            this.pnlFirmware.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlFirmware.Name = "pnlFirmware";
            this.pnlFirmware.Size = new System.Drawing.Size(226, 322);
            this.pnlFirmware.TabIndex = 38;
            // 
            // stirTimer
            // 
            this.stirTimer.Tick += new System.EventHandler(this.stirTimer_Tick);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(176)))), ((int)(((byte)(37)))));
            this.label4.Location = new System.Drawing.Point(195, -30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(2, 1129);
            this.label4.TabIndex = 39;
            // 
            // pnlFluidics
            // 
            this.pnlFluidics.Controls.Add(this.btnStopFludics);
            this.pnlFluidics.Controls.Add(this.btnComm);
            this.pnlFluidics.Controls.Add(this.label4);
            this.pnlFluidics.Location = new System.Drawing.Point(1014, 48);
            this.pnlFluidics.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlFluidics.Name = "pnlFluidics";
            this.pnlFluidics.Size = new System.Drawing.Size(191, 804);
            this.pnlFluidics.TabIndex = 40;
            // 
            // btnStopFludics
            // 
            this.btnStopFludics.BackgroundImage = global::_Library_.Properties.ResourceLib.stop;
            this.btnStopFludics.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnStopFludics.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnStopFludics.FlatAppearance.BorderSize = 0;
            this.btnStopFludics.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStopFludics.Font = new System.Drawing.Font("Segoe Print", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStopFludics.Location = new System.Drawing.Point(78, 670);
            this.btnStopFludics.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnStopFludics.Name = "btnStopFludics";
            this.btnStopFludics.Size = new System.Drawing.Size(37, 40);
            this.btnStopFludics.TabIndex = 40;
            this.btnStopFludics.UseVisualStyleBackColor = true;
            this.btnStopFludics.Visible = false;
            this.btnStopFludics.Click += new System.EventHandler(this.btnStopFludics_Click);
            // 
            // btnComm
            // 
            this.btnComm.Font = new System.Drawing.Font("Segoe Print", 8F);
            this.btnComm.Location = new System.Drawing.Point(18, 718);
            this.btnComm.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnComm.Name = "btnComm";
            this.btnComm.Size = new System.Drawing.Size(157, 36);
            this.btnComm.TabIndex = 41;
            this.btnComm.Text = "통신 테스트";
            this.btnComm.UseVisualStyleBackColor = true;
            this.btnComm.Click += new System.EventHandler(this.btnComm_Click);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(176)))), ((int)(((byte)(37)))));
            this.label5.Location = new System.Drawing.Point(1208, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(2, 830);
            this.label5.TabIndex = 35;
            // 
            // okng_Relay
            // 
            this.okng_Relay.BtnName = "릴레이";
            this.okng_Relay.Location = new System.Drawing.Point(23, 34);
            this.okng_Relay.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.okng_Relay.Name = "okng_Relay";
            this.okng_Relay.Size = new System.Drawing.Size(207, 45);
            this.okng_Relay.State_OkNg = false;
            this.okng_Relay.TabIndex = 32;
            // 
            // btnRelay_02
            // 
            this.btnRelay_02.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRelay_02.BackgroundImage")));
            this.btnRelay_02.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRelay_02.BtnUse = ENUM_CLASS.enDioButtonUse.USE_DIO;
            this.btnRelay_02.ButtonLock = false;
            this.btnRelay_02.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnRelay_02.FlatAppearance.BorderSize = 0;
            this.btnRelay_02.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRelay_02.IoState = false;
            this.btnRelay_02.Label = "";
            this.btnRelay_02.Location = new System.Drawing.Point(154, 78);
            this.btnRelay_02.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnRelay_02.Name = "btnRelay_02";
            this.btnRelay_02.ResultNg = false;
            this.btnRelay_02.Size = new System.Drawing.Size(34, 38);
            this.btnRelay_02.TabIndex = 39;
            this.btnRelay_02.Text = "2";
            this.btnRelay_02.Click += new System.EventHandler(this.btnRelay_02_Click);
            // 
            // usrRB_SIMUL
            // 
            this.usrRB_SIMUL.Appearance = System.Windows.Forms.Appearance.Button;
            this.usrRB_SIMUL.AutoSize = true;
            this.usrRB_SIMUL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(205)))), ((int)(((byte)(225)))));
            this.usrRB_SIMUL.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.usrRB_SIMUL.ComponentUseFor = CompPurpose.DIO;
            this.usrRB_SIMUL.Font = new System.Drawing.Font("Consolas", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.usrRB_SIMUL.Location = new System.Drawing.Point(281, 639);
            this.usrRB_SIMUL.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.usrRB_SIMUL.Name = "usrRB_SIMUL";
            this.usrRB_SIMUL.Size = new System.Drawing.Size(58, 27);
            this.usrRB_SIMUL.TabIndex = 32;
            this.usrRB_SIMUL.TabStop = true;
            this.usrRB_SIMUL.Text = "SIMUL";
            this.usrRB_SIMUL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.usrRB_SIMUL.UseVisualStyleBackColor = false;
            this.usrRB_SIMUL.Visible = false;
            // 
            // btnRelay_01
            // 
            this.btnRelay_01.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRelay_01.BackgroundImage")));
            this.btnRelay_01.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRelay_01.BtnUse = ENUM_CLASS.enDioButtonUse.USE_DIO;
            this.btnRelay_01.ButtonLock = false;
            this.btnRelay_01.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnRelay_01.FlatAppearance.BorderSize = 0;
            this.btnRelay_01.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRelay_01.IoState = false;
            this.btnRelay_01.Label = "";
            this.btnRelay_01.Location = new System.Drawing.Point(114, 78);
            this.btnRelay_01.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnRelay_01.Name = "btnRelay_01";
            this.btnRelay_01.ResultNg = false;
            this.btnRelay_01.Size = new System.Drawing.Size(34, 38);
            this.btnRelay_01.TabIndex = 37;
            this.btnRelay_01.Text = "1";
            this.btnRelay_01.Click += new System.EventHandler(this.btnRelay_01_Click);
            // 
            // okng_serial_3
            // 
            this.okng_serial_3.BtnName = "SERIAL 4";
            this.okng_serial_3.Location = new System.Drawing.Point(17, 602);
            this.okng_serial_3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.okng_serial_3.Name = "okng_serial_3";
            this.okng_serial_3.Size = new System.Drawing.Size(305, 45);
            this.okng_serial_3.State_OkNg = false;
            this.okng_serial_3.TabIndex = 31;
            // 
            // okng_serial_2
            // 
            this.okng_serial_2.BtnName = "SERIAL 3";
            this.okng_serial_2.Location = new System.Drawing.Point(17, 559);
            this.okng_serial_2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.okng_serial_2.Name = "okng_serial_2";
            this.okng_serial_2.Size = new System.Drawing.Size(305, 45);
            this.okng_serial_2.State_OkNg = false;
            this.okng_serial_2.TabIndex = 30;
            // 
            // okng_serial_1
            // 
            this.okng_serial_1.BtnName = "SERIAL 2";
            this.okng_serial_1.Location = new System.Drawing.Point(17, 518);
            this.okng_serial_1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.okng_serial_1.Name = "okng_serial_1";
            this.okng_serial_1.Size = new System.Drawing.Size(305, 45);
            this.okng_serial_1.State_OkNg = false;
            this.okng_serial_1.TabIndex = 29;
            // 
            // okng_serial_0
            // 
            this.okng_serial_0.BtnName = "SERIAL 1";
            this.okng_serial_0.Location = new System.Drawing.Point(17, 476);
            this.okng_serial_0.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.okng_serial_0.Name = "okng_serial_0";
            this.okng_serial_0.Size = new System.Drawing.Size(305, 45);
            this.okng_serial_0.State_OkNg = false;
            this.okng_serial_0.TabIndex = 28;
            // 
            // okng_AvValve
            // 
            this.okng_AvValve.BtnName = "a/v 밸브";
            this.okng_AvValve.Location = new System.Drawing.Point(17, 19);
            this.okng_AvValve.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.okng_AvValve.Name = "okng_AvValve";
            this.okng_AvValve.Size = new System.Drawing.Size(305, 45);
            this.okng_AvValve.State_OkNg = false;
            this.okng_AvValve.TabIndex = 26;
            // 
            // okng_LpcValve
            // 
            this.okng_LpcValve.BtnName = "LPC 밸브";
            this.okng_LpcValve.Location = new System.Drawing.Point(17, 60);
            this.okng_LpcValve.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.okng_LpcValve.Name = "okng_LpcValve";
            this.okng_LpcValve.Size = new System.Drawing.Size(305, 45);
            this.okng_LpcValve.State_OkNg = false;
            this.okng_LpcValve.TabIndex = 26;
            // 
            // okng_Sensor
            // 
            this.okng_Sensor.BtnName = "센서";
            this.okng_Sensor.Location = new System.Drawing.Point(17, 101);
            this.okng_Sensor.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.okng_Sensor.Name = "okng_Sensor";
            this.okng_Sensor.Size = new System.Drawing.Size(305, 45);
            this.okng_Sensor.State_OkNg = false;
            this.okng_Sensor.TabIndex = 26;
            // 
            // okng_Stirrer
            // 
            this.okng_Stirrer.BtnName = "스터러";
            this.okng_Stirrer.Location = new System.Drawing.Point(17, 248);
            this.okng_Stirrer.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.okng_Stirrer.Name = "okng_Stirrer";
            this.okng_Stirrer.Size = new System.Drawing.Size(305, 45);
            this.okng_Stirrer.State_OkNg = false;
            this.okng_Stirrer.TabIndex = 26;
            // 
            // okng_Pump_1
            // 
            this.okng_Pump_1.BtnName = "펌프 1";
            this.okng_Pump_1.Location = new System.Drawing.Point(17, 165);
            this.okng_Pump_1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.okng_Pump_1.Name = "okng_Pump_1";
            this.okng_Pump_1.Size = new System.Drawing.Size(305, 45);
            this.okng_Pump_1.State_OkNg = false;
            this.okng_Pump_1.TabIndex = 26;
            // 
            // okng_SdCard
            // 
            this.okng_SdCard.BtnName = "SD 카드";
            this.okng_SdCard.Location = new System.Drawing.Point(17, 316);
            this.okng_SdCard.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.okng_SdCard.Name = "okng_SdCard";
            this.okng_SdCard.Size = new System.Drawing.Size(305, 45);
            this.okng_SdCard.State_OkNg = false;
            this.okng_SdCard.TabIndex = 26;
            // 
            // okng_Rtc
            // 
            this.okng_Rtc.BtnName = "RTC";
            this.okng_Rtc.Location = new System.Drawing.Point(17, 358);
            this.okng_Rtc.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.okng_Rtc.Name = "okng_Rtc";
            this.okng_Rtc.Size = new System.Drawing.Size(305, 45);
            this.okng_Rtc.State_OkNg = false;
            this.okng_Rtc.TabIndex = 26;
            // 
            // okng_Pump_2
            // 
            this.okng_Pump_2.BtnName = "펌프 2";
            this.okng_Pump_2.Location = new System.Drawing.Point(17, 206);
            this.okng_Pump_2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.okng_Pump_2.Name = "okng_Pump_2";
            this.okng_Pump_2.Size = new System.Drawing.Size(305, 45);
            this.okng_Pump_2.State_OkNg = false;
            this.okng_Pump_2.TabIndex = 26;
            // 
            // okng_Eeprom
            // 
            this.okng_Eeprom.BtnName = "EEPROM";
            this.okng_Eeprom.Location = new System.Drawing.Point(17, 402);
            this.okng_Eeprom.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.okng_Eeprom.Name = "okng_Eeprom";
            this.okng_Eeprom.Size = new System.Drawing.Size(305, 45);
            this.okng_Eeprom.State_OkNg = false;
            this.okng_Eeprom.TabIndex = 26;
            // 
            // btnLValve_13
            // 
            this.btnLValve_13.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLValve_13.BackgroundImage")));
            this.btnLValve_13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLValve_13.BtnUse = ENUM_CLASS.enDioButtonUse.USE_DIO;
            this.btnLValve_13.ButtonLock = false;
            this.btnLValve_13.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnLValve_13.FlatAppearance.BorderSize = 0;
            this.btnLValve_13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLValve_13.IoState = false;
            this.btnLValve_13.Label = "";
            this.btnLValve_13.Location = new System.Drawing.Point(688, 99);
            this.btnLValve_13.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnLValve_13.Name = "btnLValve_13";
            this.btnLValve_13.ResultNg = false;
            this.btnLValve_13.Size = new System.Drawing.Size(34, 38);
            this.btnLValve_13.TabIndex = 28;
            this.btnLValve_13.Text = "S";
            this.btnLValve_13.Click += new System.EventHandler(this.btnLValve_Click);
            // 
            // btnLValve_12
            // 
            this.btnLValve_12.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLValve_12.BackgroundImage")));
            this.btnLValve_12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLValve_12.BtnUse = ENUM_CLASS.enDioButtonUse.USE_DIO;
            this.btnLValve_12.ButtonLock = false;
            this.btnLValve_12.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnLValve_12.FlatAppearance.BorderSize = 0;
            this.btnLValve_12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLValve_12.IoState = false;
            this.btnLValve_12.Label = "";
            this.btnLValve_12.Location = new System.Drawing.Point(648, 98);
            this.btnLValve_12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnLValve_12.Name = "btnLValve_12";
            this.btnLValve_12.ResultNg = false;
            this.btnLValve_12.Size = new System.Drawing.Size(34, 38);
            this.btnLValve_12.TabIndex = 28;
            this.btnLValve_12.Text = "13";
            this.btnLValve_12.Click += new System.EventHandler(this.btnLValve_Click);
            // 
            // btnAValve_11
            // 
            this.btnAValve_11.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAValve_11.BackgroundImage")));
            this.btnAValve_11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAValve_11.BtnUse = ENUM_CLASS.enDioButtonUse.USE_DIO;
            this.btnAValve_11.ButtonLock = false;
            this.btnAValve_11.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAValve_11.FlatAppearance.BorderSize = 0;
            this.btnAValve_11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAValve_11.IoState = false;
            this.btnAValve_11.Label = "";
            this.btnAValve_11.Location = new System.Drawing.Point(608, 31);
            this.btnAValve_11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAValve_11.Name = "btnAValve_11";
            this.btnAValve_11.ResultNg = false;
            this.btnAValve_11.Size = new System.Drawing.Size(34, 38);
            this.btnAValve_11.TabIndex = 27;
            this.btnAValve_11.Text = "12";
            this.btnAValve_11.Click += new System.EventHandler(this.btnAValve_Click);
            // 
            // btnAValve_10
            // 
            this.btnAValve_10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAValve_10.BackgroundImage")));
            this.btnAValve_10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAValve_10.BtnUse = ENUM_CLASS.enDioButtonUse.USE_DIO;
            this.btnAValve_10.ButtonLock = false;
            this.btnAValve_10.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAValve_10.FlatAppearance.BorderSize = 0;
            this.btnAValve_10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAValve_10.IoState = false;
            this.btnAValve_10.Label = "";
            this.btnAValve_10.Location = new System.Drawing.Point(567, 31);
            this.btnAValve_10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAValve_10.Name = "btnAValve_10";
            this.btnAValve_10.ResultNg = false;
            this.btnAValve_10.Size = new System.Drawing.Size(34, 38);
            this.btnAValve_10.TabIndex = 26;
            this.btnAValve_10.Text = "11";
            this.btnAValve_10.Click += new System.EventHandler(this.btnAValve_Click);
            // 
            // btnAValve_06
            // 
            this.btnAValve_06.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAValve_06.BackgroundImage")));
            this.btnAValve_06.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAValve_06.BtnUse = ENUM_CLASS.enDioButtonUse.USE_DIO;
            this.btnAValve_06.ButtonLock = false;
            this.btnAValve_06.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAValve_06.FlatAppearance.BorderSize = 0;
            this.btnAValve_06.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAValve_06.IoState = false;
            this.btnAValve_06.Label = "";
            this.btnAValve_06.Location = new System.Drawing.Point(403, 31);
            this.btnAValve_06.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAValve_06.Name = "btnAValve_06";
            this.btnAValve_06.ResultNg = false;
            this.btnAValve_06.Size = new System.Drawing.Size(34, 38);
            this.btnAValve_06.TabIndex = 15;
            this.btnAValve_06.Text = "7";
            this.btnAValve_06.Click += new System.EventHandler(this.btnAValve_Click);
            // 
            // btnAValve_01
            // 
            this.btnAValve_01.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAValve_01.BackgroundImage")));
            this.btnAValve_01.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAValve_01.BtnUse = ENUM_CLASS.enDioButtonUse.USE_DIO;
            this.btnAValve_01.ButtonLock = false;
            this.btnAValve_01.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAValve_01.FlatAppearance.BorderSize = 0;
            this.btnAValve_01.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAValve_01.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAValve_01.IoState = false;
            this.btnAValve_01.Label = "2";
            this.btnAValve_01.Location = new System.Drawing.Point(198, 31);
            this.btnAValve_01.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAValve_01.Name = "btnAValve_01";
            this.btnAValve_01.ResultNg = false;
            this.btnAValve_01.Size = new System.Drawing.Size(34, 38);
            this.btnAValve_01.TabIndex = 15;
            this.btnAValve_01.Text = "2";
            this.btnAValve_01.Click += new System.EventHandler(this.btnAValve_Click);
            // 
            // btnAValve_07
            // 
            this.btnAValve_07.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAValve_07.BackgroundImage")));
            this.btnAValve_07.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAValve_07.BtnUse = ENUM_CLASS.enDioButtonUse.USE_DIO;
            this.btnAValve_07.ButtonLock = false;
            this.btnAValve_07.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAValve_07.FlatAppearance.BorderSize = 0;
            this.btnAValve_07.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAValve_07.IoState = false;
            this.btnAValve_07.Label = "";
            this.btnAValve_07.Location = new System.Drawing.Point(443, 31);
            this.btnAValve_07.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAValve_07.Name = "btnAValve_07";
            this.btnAValve_07.ResultNg = false;
            this.btnAValve_07.Size = new System.Drawing.Size(34, 38);
            this.btnAValve_07.TabIndex = 16;
            this.btnAValve_07.Text = "8";
            this.btnAValve_07.Click += new System.EventHandler(this.btnAValve_Click);
            // 
            // btnAValve_02
            // 
            this.btnAValve_02.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAValve_02.BackgroundImage")));
            this.btnAValve_02.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAValve_02.BtnUse = ENUM_CLASS.enDioButtonUse.USE_DIO;
            this.btnAValve_02.ButtonLock = false;
            this.btnAValve_02.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAValve_02.FlatAppearance.BorderSize = 0;
            this.btnAValve_02.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAValve_02.IoState = false;
            this.btnAValve_02.Label = "";
            this.btnAValve_02.Location = new System.Drawing.Point(238, 31);
            this.btnAValve_02.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAValve_02.Name = "btnAValve_02";
            this.btnAValve_02.ResultNg = false;
            this.btnAValve_02.Size = new System.Drawing.Size(34, 38);
            this.btnAValve_02.TabIndex = 16;
            this.btnAValve_02.Text = "3";
            this.btnAValve_02.Click += new System.EventHandler(this.btnAValve_Click);
            // 
            // btnSensor_1
            // 
            this.btnSensor_1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSensor_1.BackgroundImage")));
            this.btnSensor_1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSensor_1.BtnUse = ENUM_CLASS.enDioButtonUse.USE_SENSOR;
            this.btnSensor_1.ButtonLock = false;
            this.btnSensor_1.FlatAppearance.BorderSize = 0;
            this.btnSensor_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSensor_1.IoState = false;
            this.btnSensor_1.Label = "";
            this.btnSensor_1.Location = new System.Drawing.Point(197, 164);
            this.btnSensor_1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSensor_1.Name = "btnSensor_1";
            this.btnSensor_1.ResultNg = false;
            this.btnSensor_1.Size = new System.Drawing.Size(34, 38);
            this.btnSensor_1.TabIndex = 15;
            this.btnSensor_1.Text = "2";
            // 
            // btnLValve_01
            // 
            this.btnLValve_01.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLValve_01.BackgroundImage")));
            this.btnLValve_01.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLValve_01.BtnUse = ENUM_CLASS.enDioButtonUse.USE_DIO;
            this.btnLValve_01.ButtonLock = false;
            this.btnLValve_01.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnLValve_01.FlatAppearance.BorderSize = 0;
            this.btnLValve_01.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLValve_01.IoState = false;
            this.btnLValve_01.Label = "";
            this.btnLValve_01.Location = new System.Drawing.Point(198, 98);
            this.btnLValve_01.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnLValve_01.Name = "btnLValve_01";
            this.btnLValve_01.ResultNg = false;
            this.btnLValve_01.Size = new System.Drawing.Size(34, 38);
            this.btnLValve_01.TabIndex = 15;
            this.btnLValve_01.Text = "2";
            this.btnLValve_01.Click += new System.EventHandler(this.btnLValve_Click);
            // 
            // btnSensor_2
            // 
            this.btnSensor_2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSensor_2.BackgroundImage")));
            this.btnSensor_2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSensor_2.BtnUse = ENUM_CLASS.enDioButtonUse.USE_SENSOR;
            this.btnSensor_2.ButtonLock = false;
            this.btnSensor_2.FlatAppearance.BorderSize = 0;
            this.btnSensor_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSensor_2.IoState = false;
            this.btnSensor_2.Label = "";
            this.btnSensor_2.Location = new System.Drawing.Point(235, 164);
            this.btnSensor_2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSensor_2.Name = "btnSensor_2";
            this.btnSensor_2.ResultNg = false;
            this.btnSensor_2.Size = new System.Drawing.Size(34, 38);
            this.btnSensor_2.TabIndex = 16;
            this.btnSensor_2.Text = "3";
            // 
            // btnLValve_02
            // 
            this.btnLValve_02.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLValve_02.BackgroundImage")));
            this.btnLValve_02.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLValve_02.BtnUse = ENUM_CLASS.enDioButtonUse.USE_DIO;
            this.btnLValve_02.ButtonLock = false;
            this.btnLValve_02.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnLValve_02.FlatAppearance.BorderSize = 0;
            this.btnLValve_02.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLValve_02.IoState = false;
            this.btnLValve_02.Label = "";
            this.btnLValve_02.Location = new System.Drawing.Point(238, 98);
            this.btnLValve_02.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnLValve_02.Name = "btnLValve_02";
            this.btnLValve_02.ResultNg = false;
            this.btnLValve_02.Size = new System.Drawing.Size(34, 38);
            this.btnLValve_02.TabIndex = 16;
            this.btnLValve_02.Text = "3";
            this.btnLValve_02.Click += new System.EventHandler(this.btnLValve_Click);
            // 
            // btnLValve_06
            // 
            this.btnLValve_06.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLValve_06.BackgroundImage")));
            this.btnLValve_06.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLValve_06.BtnUse = ENUM_CLASS.enDioButtonUse.USE_DIO;
            this.btnLValve_06.ButtonLock = false;
            this.btnLValve_06.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnLValve_06.FlatAppearance.BorderSize = 0;
            this.btnLValve_06.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLValve_06.IoState = false;
            this.btnLValve_06.Label = "";
            this.btnLValve_06.Location = new System.Drawing.Point(403, 98);
            this.btnLValve_06.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnLValve_06.Name = "btnLValve_06";
            this.btnLValve_06.ResultNg = false;
            this.btnLValve_06.Size = new System.Drawing.Size(34, 38);
            this.btnLValve_06.TabIndex = 15;
            this.btnLValve_06.Text = "7";
            this.btnLValve_06.Click += new System.EventHandler(this.btnLValve_Click);
            // 
            // btnAValve_09
            // 
            this.btnAValve_09.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAValve_09.BackgroundImage")));
            this.btnAValve_09.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAValve_09.BtnUse = ENUM_CLASS.enDioButtonUse.USE_DIO;
            this.btnAValve_09.ButtonLock = false;
            this.btnAValve_09.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAValve_09.FlatAppearance.BorderSize = 0;
            this.btnAValve_09.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAValve_09.IoState = false;
            this.btnAValve_09.Label = "";
            this.btnAValve_09.Location = new System.Drawing.Point(526, 31);
            this.btnAValve_09.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAValve_09.Name = "btnAValve_09";
            this.btnAValve_09.ResultNg = false;
            this.btnAValve_09.Size = new System.Drawing.Size(34, 38);
            this.btnAValve_09.TabIndex = 16;
            this.btnAValve_09.Text = "10";
            this.btnAValve_09.Click += new System.EventHandler(this.btnAValve_Click);
            // 
            // btnAValve_04
            // 
            this.btnAValve_04.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAValve_04.BackgroundImage")));
            this.btnAValve_04.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAValve_04.BtnUse = ENUM_CLASS.enDioButtonUse.USE_DIO;
            this.btnAValve_04.ButtonLock = false;
            this.btnAValve_04.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAValve_04.FlatAppearance.BorderSize = 0;
            this.btnAValve_04.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAValve_04.IoState = false;
            this.btnAValve_04.Label = "";
            this.btnAValve_04.Location = new System.Drawing.Point(320, 31);
            this.btnAValve_04.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAValve_04.Name = "btnAValve_04";
            this.btnAValve_04.ResultNg = false;
            this.btnAValve_04.Size = new System.Drawing.Size(34, 38);
            this.btnAValve_04.TabIndex = 16;
            this.btnAValve_04.Text = "5";
            this.btnAValve_04.Click += new System.EventHandler(this.btnAValve_Click);
            // 
            // btnLValve_07
            // 
            this.btnLValve_07.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLValve_07.BackgroundImage")));
            this.btnLValve_07.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLValve_07.BtnUse = ENUM_CLASS.enDioButtonUse.USE_DIO;
            this.btnLValve_07.ButtonLock = false;
            this.btnLValve_07.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnLValve_07.FlatAppearance.BorderSize = 0;
            this.btnLValve_07.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLValve_07.IoState = false;
            this.btnLValve_07.Label = "";
            this.btnLValve_07.Location = new System.Drawing.Point(443, 98);
            this.btnLValve_07.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnLValve_07.Name = "btnLValve_07";
            this.btnLValve_07.ResultNg = false;
            this.btnLValve_07.Size = new System.Drawing.Size(34, 38);
            this.btnLValve_07.TabIndex = 16;
            this.btnLValve_07.Text = "8";
            this.btnLValve_07.Click += new System.EventHandler(this.btnLValve_Click);
            // 
            // btnSens_4
            // 
            this.btnSens_4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSens_4.BackgroundImage")));
            this.btnSens_4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSens_4.BtnUse = ENUM_CLASS.enDioButtonUse.USE_SENSOR;
            this.btnSens_4.ButtonLock = false;
            this.btnSens_4.FlatAppearance.BorderSize = 0;
            this.btnSens_4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSens_4.IoState = false;
            this.btnSens_4.Label = "";
            this.btnSens_4.Location = new System.Drawing.Point(319, 164);
            this.btnSens_4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSens_4.Name = "btnSens_4";
            this.btnSens_4.ResultNg = false;
            this.btnSens_4.Size = new System.Drawing.Size(34, 38);
            this.btnSens_4.TabIndex = 16;
            this.btnSens_4.Text = "5";
            this.btnSens_4.Visible = false;
            // 
            // btnLValve_04
            // 
            this.btnLValve_04.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLValve_04.BackgroundImage")));
            this.btnLValve_04.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLValve_04.BtnUse = ENUM_CLASS.enDioButtonUse.USE_DIO;
            this.btnLValve_04.ButtonLock = false;
            this.btnLValve_04.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnLValve_04.FlatAppearance.BorderSize = 0;
            this.btnLValve_04.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLValve_04.IoState = false;
            this.btnLValve_04.Label = "";
            this.btnLValve_04.Location = new System.Drawing.Point(320, 98);
            this.btnLValve_04.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnLValve_04.Name = "btnLValve_04";
            this.btnLValve_04.ResultNg = false;
            this.btnLValve_04.Size = new System.Drawing.Size(34, 38);
            this.btnLValve_04.TabIndex = 16;
            this.btnLValve_04.Text = "5";
            this.btnLValve_04.Click += new System.EventHandler(this.btnLValve_Click);
            // 
            // btnAValve_08
            // 
            this.btnAValve_08.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAValve_08.BackgroundImage")));
            this.btnAValve_08.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAValve_08.BtnUse = ENUM_CLASS.enDioButtonUse.USE_DIO;
            this.btnAValve_08.ButtonLock = false;
            this.btnAValve_08.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAValve_08.FlatAppearance.BorderSize = 0;
            this.btnAValve_08.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAValve_08.IoState = false;
            this.btnAValve_08.Label = "";
            this.btnAValve_08.Location = new System.Drawing.Point(486, 31);
            this.btnAValve_08.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAValve_08.Name = "btnAValve_08";
            this.btnAValve_08.ResultNg = false;
            this.btnAValve_08.Size = new System.Drawing.Size(34, 38);
            this.btnAValve_08.TabIndex = 17;
            this.btnAValve_08.Text = "9";
            this.btnAValve_08.Click += new System.EventHandler(this.btnAValve_Click);
            // 
            // btnAValve_03
            // 
            this.btnAValve_03.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAValve_03.BackgroundImage")));
            this.btnAValve_03.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAValve_03.BtnUse = ENUM_CLASS.enDioButtonUse.USE_DIO;
            this.btnAValve_03.ButtonLock = false;
            this.btnAValve_03.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAValve_03.FlatAppearance.BorderSize = 0;
            this.btnAValve_03.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAValve_03.IoState = false;
            this.btnAValve_03.Label = "";
            this.btnAValve_03.Location = new System.Drawing.Point(279, 31);
            this.btnAValve_03.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAValve_03.Name = "btnAValve_03";
            this.btnAValve_03.ResultNg = false;
            this.btnAValve_03.Size = new System.Drawing.Size(34, 38);
            this.btnAValve_03.TabIndex = 17;
            this.btnAValve_03.Text = "4";
            this.btnAValve_03.Click += new System.EventHandler(this.btnAValve_Click);
            // 
            // btnLValve_09
            // 
            this.btnLValve_09.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLValve_09.BackgroundImage")));
            this.btnLValve_09.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLValve_09.BtnUse = ENUM_CLASS.enDioButtonUse.USE_DIO;
            this.btnLValve_09.ButtonLock = false;
            this.btnLValve_09.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnLValve_09.FlatAppearance.BorderSize = 0;
            this.btnLValve_09.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLValve_09.IoState = false;
            this.btnLValve_09.Label = "";
            this.btnLValve_09.Location = new System.Drawing.Point(526, 98);
            this.btnLValve_09.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnLValve_09.Name = "btnLValve_09";
            this.btnLValve_09.ResultNg = false;
            this.btnLValve_09.Size = new System.Drawing.Size(34, 38);
            this.btnLValve_09.TabIndex = 16;
            this.btnLValve_09.Text = "10";
            this.btnLValve_09.Click += new System.EventHandler(this.btnLValve_Click);
            // 
            // btnSensor_3
            // 
            this.btnSensor_3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSensor_3.BackgroundImage")));
            this.btnSensor_3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSensor_3.BtnUse = ENUM_CLASS.enDioButtonUse.USE_SENSOR;
            this.btnSensor_3.ButtonLock = false;
            this.btnSensor_3.FlatAppearance.BorderSize = 0;
            this.btnSensor_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSensor_3.IoState = false;
            this.btnSensor_3.Label = "";
            this.btnSensor_3.Location = new System.Drawing.Point(278, 164);
            this.btnSensor_3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSensor_3.Name = "btnSensor_3";
            this.btnSensor_3.ResultNg = false;
            this.btnSensor_3.Size = new System.Drawing.Size(34, 38);
            this.btnSensor_3.TabIndex = 17;
            this.btnSensor_3.Text = "4";
            // 
            // btnLValve_11
            // 
            this.btnLValve_11.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLValve_11.BackgroundImage")));
            this.btnLValve_11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLValve_11.BtnUse = ENUM_CLASS.enDioButtonUse.USE_DIO;
            this.btnLValve_11.ButtonLock = false;
            this.btnLValve_11.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnLValve_11.FlatAppearance.BorderSize = 0;
            this.btnLValve_11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLValve_11.IoState = false;
            this.btnLValve_11.Label = "";
            this.btnLValve_11.Location = new System.Drawing.Point(608, 98);
            this.btnLValve_11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnLValve_11.Name = "btnLValve_11";
            this.btnLValve_11.ResultNg = false;
            this.btnLValve_11.Size = new System.Drawing.Size(34, 38);
            this.btnLValve_11.TabIndex = 16;
            this.btnLValve_11.Text = "12";
            this.btnLValve_11.Click += new System.EventHandler(this.btnLValve_Click);
            // 
            // btnLValve_10
            // 
            this.btnLValve_10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLValve_10.BackgroundImage")));
            this.btnLValve_10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLValve_10.BtnUse = ENUM_CLASS.enDioButtonUse.USE_DIO;
            this.btnLValve_10.ButtonLock = false;
            this.btnLValve_10.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnLValve_10.FlatAppearance.BorderSize = 0;
            this.btnLValve_10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLValve_10.IoState = false;
            this.btnLValve_10.Label = "";
            this.btnLValve_10.Location = new System.Drawing.Point(567, 98);
            this.btnLValve_10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnLValve_10.Name = "btnLValve_10";
            this.btnLValve_10.ResultNg = false;
            this.btnLValve_10.Size = new System.Drawing.Size(34, 38);
            this.btnLValve_10.TabIndex = 16;
            this.btnLValve_10.Text = "11";
            this.btnLValve_10.Click += new System.EventHandler(this.btnLValve_Click);
            // 
            // btnLValve_03
            // 
            this.btnLValve_03.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLValve_03.BackgroundImage")));
            this.btnLValve_03.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLValve_03.BtnUse = ENUM_CLASS.enDioButtonUse.USE_DIO;
            this.btnLValve_03.ButtonLock = false;
            this.btnLValve_03.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnLValve_03.FlatAppearance.BorderSize = 0;
            this.btnLValve_03.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLValve_03.IoState = false;
            this.btnLValve_03.Label = "";
            this.btnLValve_03.Location = new System.Drawing.Point(279, 98);
            this.btnLValve_03.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnLValve_03.Name = "btnLValve_03";
            this.btnLValve_03.ResultNg = false;
            this.btnLValve_03.Size = new System.Drawing.Size(34, 38);
            this.btnLValve_03.TabIndex = 17;
            this.btnLValve_03.Text = "4";
            this.btnLValve_03.Click += new System.EventHandler(this.btnLValve_Click);
            // 
            // btnAValve_05
            // 
            this.btnAValve_05.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAValve_05.BackgroundImage")));
            this.btnAValve_05.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAValve_05.BtnUse = ENUM_CLASS.enDioButtonUse.USE_DIO;
            this.btnAValve_05.ButtonLock = false;
            this.btnAValve_05.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAValve_05.FlatAppearance.BorderSize = 0;
            this.btnAValve_05.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAValve_05.IoState = false;
            this.btnAValve_05.Label = "";
            this.btnAValve_05.Location = new System.Drawing.Point(362, 31);
            this.btnAValve_05.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAValve_05.Name = "btnAValve_05";
            this.btnAValve_05.ResultNg = false;
            this.btnAValve_05.Size = new System.Drawing.Size(34, 38);
            this.btnAValve_05.TabIndex = 17;
            this.btnAValve_05.Text = "6";
            this.btnAValve_05.Click += new System.EventHandler(this.btnAValve_Click);
            // 
            // btnAValve_00
            // 
            this.btnAValve_00.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAValve_00.BackgroundImage")));
            this.btnAValve_00.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAValve_00.BtnUse = ENUM_CLASS.enDioButtonUse.USE_DIO;
            this.btnAValve_00.ButtonLock = false;
            this.btnAValve_00.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAValve_00.FlatAppearance.BorderSize = 0;
            this.btnAValve_00.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAValve_00.IoState = false;
            this.btnAValve_00.Label = "1";
            this.btnAValve_00.Location = new System.Drawing.Point(155, 31);
            this.btnAValve_00.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAValve_00.Name = "btnAValve_00";
            this.btnAValve_00.ResultNg = false;
            this.btnAValve_00.Size = new System.Drawing.Size(34, 38);
            this.btnAValve_00.TabIndex = 17;
            this.btnAValve_00.Text = "1";
            this.btnAValve_00.Click += new System.EventHandler(this.btnAValve_Click);
            // 
            // btnSensor_0
            // 
            this.btnSensor_0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSensor_0.BackgroundImage")));
            this.btnSensor_0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSensor_0.BtnUse = ENUM_CLASS.enDioButtonUse.USE_SENSOR;
            this.btnSensor_0.ButtonLock = false;
            this.btnSensor_0.FlatAppearance.BorderSize = 0;
            this.btnSensor_0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSensor_0.IoState = false;
            this.btnSensor_0.Label = "";
            this.btnSensor_0.Location = new System.Drawing.Point(155, 164);
            this.btnSensor_0.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSensor_0.Name = "btnSensor_0";
            this.btnSensor_0.ResultNg = false;
            this.btnSensor_0.Size = new System.Drawing.Size(34, 38);
            this.btnSensor_0.TabIndex = 17;
            this.btnSensor_0.Text = "1";
            // 
            // btnLValve_08
            // 
            this.btnLValve_08.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLValve_08.BackgroundImage")));
            this.btnLValve_08.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLValve_08.BtnUse = ENUM_CLASS.enDioButtonUse.USE_DIO;
            this.btnLValve_08.ButtonLock = false;
            this.btnLValve_08.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnLValve_08.FlatAppearance.BorderSize = 0;
            this.btnLValve_08.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLValve_08.IoState = false;
            this.btnLValve_08.Label = "";
            this.btnLValve_08.Location = new System.Drawing.Point(486, 98);
            this.btnLValve_08.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnLValve_08.Name = "btnLValve_08";
            this.btnLValve_08.ResultNg = false;
            this.btnLValve_08.Size = new System.Drawing.Size(34, 38);
            this.btnLValve_08.TabIndex = 17;
            this.btnLValve_08.Text = "9";
            this.btnLValve_08.Click += new System.EventHandler(this.btnLValve_Click);
            // 
            // btnLValve_00
            // 
            this.btnLValve_00.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLValve_00.BackgroundImage")));
            this.btnLValve_00.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLValve_00.BtnUse = ENUM_CLASS.enDioButtonUse.USE_DIO;
            this.btnLValve_00.ButtonLock = false;
            this.btnLValve_00.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnLValve_00.FlatAppearance.BorderSize = 0;
            this.btnLValve_00.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLValve_00.IoState = false;
            this.btnLValve_00.Label = "";
            this.btnLValve_00.Location = new System.Drawing.Point(155, 98);
            this.btnLValve_00.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnLValve_00.Name = "btnLValve_00";
            this.btnLValve_00.ResultNg = false;
            this.btnLValve_00.Size = new System.Drawing.Size(34, 38);
            this.btnLValve_00.TabIndex = 17;
            this.btnLValve_00.Text = "1";
            this.btnLValve_00.Click += new System.EventHandler(this.btnLValve_Click);
            // 
            // btnLValve_05
            // 
            this.btnLValve_05.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLValve_05.BackgroundImage")));
            this.btnLValve_05.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLValve_05.BtnUse = ENUM_CLASS.enDioButtonUse.USE_DIO;
            this.btnLValve_05.ButtonLock = false;
            this.btnLValve_05.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnLValve_05.FlatAppearance.BorderSize = 0;
            this.btnLValve_05.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLValve_05.IoState = false;
            this.btnLValve_05.Label = "";
            this.btnLValve_05.Location = new System.Drawing.Point(362, 98);
            this.btnLValve_05.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnLValve_05.Name = "btnLValve_05";
            this.btnLValve_05.ResultNg = false;
            this.btnLValve_05.Size = new System.Drawing.Size(34, 38);
            this.btnLValve_05.TabIndex = 17;
            this.btnLValve_05.Text = "6";
            this.btnLValve_05.Click += new System.EventHandler(this.btnLValve_Click);
            // 
            // usR_Button1
            // 
            this.usR_Button1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.usR_Button1.ComponentShape = CompShape.RECTANGLE;
            this.usR_Button1.ComponentUseFor = CompPurpose.NONE;
            this.usR_Button1.Font = new System.Drawing.Font("Consolas", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.usR_Button1.IOState = false;
            this.usR_Button1.Location = new System.Drawing.Point(-2, 2);
            this.usR_Button1.Margin = new System.Windows.Forms.Padding(2);
            this.usR_Button1.Name = "usR_Button1";
            this.usR_Button1.Size = new System.Drawing.Size(200, 50);
            this.usR_Button1.TabIndex = 0;
            this.usR_Button1.UseVisualStyleBackColor = false;
            // 
            // avMassProduction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ClientSize = new System.Drawing.Size(1550, 844);
            this.Controls.Add(this.pnlFirmware);
            this.Controls.Add(this.pnlConfig);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label45);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.pnlResult);
            this.Controls.Add(this.pnlManual);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.pnlFluidics);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.Name = "avMassProduction";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sigma-1000 QC 테스트 프로그램";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.avMassProduction_FormClosing);
            this.Load += new System.EventHandler(this.avMassProduction_Load);
            ((ISupportInitialize)(this.tbStirrer)).EndInit();
            ((ISupportInitialize)(this.tbPump1)).EndInit();
            ((ISupportInitialize)(this.tbPump2)).EndInit();
            ((ISupportInitialize)(this.nudAvOff)).EndInit();
            ((ISupportInitialize)(this.nudAvOn)).EndInit();
            ((ISupportInitialize)(this.nudLpcOff)).EndInit();
            ((ISupportInitialize)(this.nudLpcOn)).EndInit();
            ((ISupportInitialize)(this.numericUpDown5)).EndInit();
            ((ISupportInitialize)(this.numericUpDown6)).EndInit();
            ((ISupportInitialize)(this.numericUpDown7)).EndInit();
            ((ISupportInitialize)(this.numericUpDown8)).EndInit();
            this.pnlManual.ResumeLayout(false);
            this.pnlManual.PerformLayout();
            this.pnlResult.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlConfig.ResumeLayout(false);
            this.pnlConfig.PerformLayout();
            this.pnlFirmware.ResumeLayout(false);
            this.pnlFirmware.PerformLayout();
            this.pnlFluidics.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
