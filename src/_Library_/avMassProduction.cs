/*
 * Runs a bench test of a serial-connected board from a WinForms form. It toggles air and LPC
 * valves, drives two pumps and a stirrer, and checks sensor, storage, clock and serial items by
 * sending text commands such as "led N 1", "pump 0 V" and "motor V" through frmUart. On load it
 * gathers the designer controls into name-sorted lists, reads tester, model and fluidics files,
 * and tries to open the last used COM port. The fields test_mode, test_item and test_count are
 * shared between the click handlers and tmrManTest. A manual test sets them, locks the buttons,
 * clears the receive buffer and then writes the command, so the timer can judge the reply.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using System.IO;
using System.IO.Ports;
using System.Diagnostics;
using _Library_._Components_.BUTTON;
using System.Linq;
using System.Reflection;

namespace _Library_
{
    public partial class avMassProduction : Form
    {
        private System.ComponentModel.IContainer components = null;
        private ComboBox cbComPorts;
        private Button btnOpen;
        private Label label1;
        private Label label2;
        private USR_Button usR_Button1;
        private DIO_BUTTON btnAValve_01;
        private DIO_BUTTON btnAValve_02;
        private DIO_BUTTON btnAValve_03;
        private DIO_BUTTON btnAValve_04;
        private DIO_BUTTON btnAValve_00;
        private DIO_BUTTON btnLValve_01;
        private DIO_BUTTON btnLValve_02;
        private DIO_BUTTON btnLValve_04;
        private DIO_BUTTON btnLValve_03;
        private DIO_BUTTON btnLValve_00;
        private DIO_BUTTON btnLValve_06;
        private DIO_BUTTON btnLValve_07;
        private DIO_BUTTON btnLValve_09;
        private DIO_BUTTON btnLValve_08;
        private DIO_BUTTON btnLValve_05;
        private DIO_BUTTON btnLValve_10;
        private Button btnAvALL;
        private Button btnLpcALL;
        private DIO_BUTTON btnSensor_1;
        private DIO_BUTTON btnSensor_2;
        private DIO_BUTTON btnSens_4;
        private DIO_BUTTON btnSensor_3;
        private DIO_BUTTON btnSensor_0;
        private Label label3;
        private Label lbPump1;
        private Label lbPump2;
        private Label label6;
        private TrackBar tbStirrer;
        private AGauge gauge_1;
        private AGauge gauge_2;
        private AGauge gauge_3;
        private TrackBar tbPump1;
        private TrackBar tbPump2;
        private Button btnSdCard;
        private Label label7;
        private Label label8;
        private Label label9;
        private Button btnRtc;
        private Button btnEeprom;
        private Label label10;
        private TextBox textPump1;
        private TextBox textPump2;
        private TextBox textStirrer;
        private OKNG_BUTTON okng_AvValve;
        private OKNG_BUTTON okng_LpcValve;
        private OKNG_BUTTON okng_Sensor;
        private OKNG_BUTTON okng_Pump_1;
        private OKNG_BUTTON okng_Pump_2;
        private OKNG_BUTTON okng_Stirrer;
        private OKNG_BUTTON okng_SdCard;
        private OKNG_BUTTON okng_Rtc;
        private OKNG_BUTTON okng_Eeprom;
        private Button btnSaveResult;
        private System.Windows.Forms.Timer tmrPeriodic;
        private Label label13;
        private Button button1;
        private Button button2;
        private Button button3;
        private Label label14;
        private Label label16;
        private Label label22;
        private Label label23;
        private NumericUpDown nudAvOff;
        private NumericUpDown nudAvOn;
        private NumericUpDown nudLpcOff;
        private NumericUpDown nudLpcOn;
        private NumericUpDown numericUpDown5;
        private NumericUpDown numericUpDown6;
        private NumericUpDown numericUpDown7;
        private Label label24;
        private Label label25;
        private Label label26;
        private Label label27;
        private Label label28;
        private NumericUpDown numericUpDown8;
        private Label label29;
        private Label label30;
        private Button btnAutoTest;
        private Label lbDateTime;
        private Label label34;
        private ComboBox cbTester;
        private Button btnTesterSave;
        private Panel pnlManual;
        private Label label20;
        private Label label32;
        private Label label21;
        private Label label31;
        private Label label17;
        private Label label18;
        private Panel pnlResult;
        private Panel panel2;
        private Button btnDetect;
        private ComboBox cbConfigFile;
        private Button btnSaveConfig;
        private DIO_BUTTON btnAValve_06;
        private DIO_BUTTON btnAValve_07;
        private DIO_BUTTON btnAValve_09;
        private DIO_BUTTON btnAValve_08;
        private DIO_BUTTON btnAValve_05;
        private System.Windows.Forms.Timer tmrManTest;
        private DIO_BUTTON btnLValve_11;
        private System.Windows.Forms.Timer tmrAutoTest;
        private Label label43;
        private Label label42;
        private Label label44;
        private Label label45;
        private Button button4;
        private Label label11;
        private ComboBox cbModel;
        private DIO_BUTTON btnAValve_11;
        private DIO_BUTTON btnAValve_10;
        private DIO_BUTTON btnLValve_12;
        private Button btnSerial_0;
        private Label label12;
        private Button btnSerial_3;
        private Label label33;
        private Button btnSerial_2;
        private Label label19;
        private Button btnSerial_1;
        private Label label15;
        private OKNG_BUTTON okng_serial_0;
        private USR_RadioButton usrRB_SIMUL;
        private OKNG_BUTTON okng_serial_3;
        private OKNG_BUTTON okng_serial_2;
        private OKNG_BUTTON okng_serial_1;
        private DIO_BUTTON btnRelay_02;
        private DIO_BUTTON btnRelay_01;
        private Label label35;
        private OKNG_BUTTON okng_Relay;
        private Panel pnlConfig;
        private Button btnTesterDel;
        private Button btnResultFolder;
        private Label label36;
        private Button btnResetResult;
        private DIO_BUTTON btnLValve_13;
        private Button btnConsole;
        private Button btnSetClock;
        private Button btnVersion;
        private Label lbVersion;
        private Button btnGetClock;
        private Panel pnlFirmware;
        private System.Windows.Forms.Timer stirTimer;
        private Label label4;
        private Panel pnlFluidics;
        private Button btnStopFludics;
        private Button btnComm;
        private Label label5;
        private CheckBox cbLPConly;

        /// <summary>
        /// Shown in the window title and written to the system log at start, next to the assembly
        /// version.
        /// </summary>
        string versionStr = "v1.6 - 2021.04.30";

        /// <summary>
        /// Built in Load only after the valve lists are filled, because its size comes from
        /// avValves.Count and lpcValves.Count.
        /// </summary>
        csAvMassProductResultData currentResult;
        public string comPort;
        public const string REG_KEY_COM_PORT = "comport";
        /// <summary>
        /// Filled in Load from pnlManual controls whose names contain "AVALVE", then sorted by
        /// name, so a list position follows the two-digit suffix (btnAValve_00 first).
        /// </summary>
        List<DIO_BUTTON> avValves = new List<DIO_BUTTON>();
        List<DIO_BUTTON> lpcValves = new List<DIO_BUTTON>();
        List<DIO_BUTTON> sensors = new List<DIO_BUTTON>();
        List<OKNG_BUTTON> okngBtns = new List<OKNG_BUTTON>();
        List<Button> btnFluidics = new List<Button>();
        /// <summary>
        /// The valve button under test in a single manual test, set by btnAValve_Click or
        /// btnLValve_Click just before tmrManTest starts.
        /// </summary>
        DIO_BUTTON manTestButton = new DIO_BUTTON();
        /// <summary>
        /// Added to an LPC valve's name suffix to get its board channel in the "led" command, for
        /// example btnLValve_03 is sent as "led 17 ...", while air valves use their suffix
        /// unchanged.
        /// </summary>
        readonly int lpc_valve_offset = 14;
        bool sd_card_testing = false;
        bool rtc_testing = false;
        bool eeprom_testing = false;
        bool serial_testing = false;
        /// <summary>
        /// Reset to 0 each time a pump or valve test starts.
        /// </summary>
        int test_count = 0;
        int test_count_max = 3;
        bool test_result = false;
        string rx_data = string.Empty;
        string sensor_data = "SENSOR: ";
        int button_no = 0;
        int timer_count = 0;
        int serialNum = 0;
        readonly string ok_string = "OK";
        readonly string ng_string = "NG";
        int sensorOkCount = 0;
        int sensorNgCount = 0;
        int autotestTimeout = 3;
        bool simulation = false;
        /// <summary>
        /// Copied into all four on/off NumericUpDown controls at the end of Load.
        /// </summary>
        decimal valve_on = 0.7M;
        decimal valve_off = 0.7M;
        int autoTestdelay = 300;
        int autoTestdelayMargin = 500;
        string curFluidics = string.Empty;

        /// <summary>
        /// Decides how a valve click behaves: AUTO and FLUIDICS only forward the state, MANUAL
        /// ignores the click, and any other mode starts a new single-valve test.
        /// </summary>
        AVMP_Enum.enAvTestMode test_mode = AVMP_Enum.enAvTestMode.TEST_MODE_NONE;
        AVMP_Enum.enAvTestItem test_item = AVMP_Enum.enAvTestItem.TEST_ITEM_NONE;
        AVMP_Enum.enAvTestState test_state = AVMP_Enum.enAvTestState.TEST_STATE_BEGIN;

        List<string> listTester = new List<string>();
        List<string> listModel = new List<string>();

        csAutoTestConfig testConfig = new csAutoTestConfig();

        Stopwatch stopWatch = new Stopwatch();
        /// <summary>
        /// Maps each fluidics routine name to its list of trimmed command strings, loaded from
        /// AVMP_CONST.FLUIDICS_FILE. Its keys become the buttons on pnlFluidics.
        /// </summary>
        Dictionary<string, List<string>> fluidicsDict = new Dictionary<string, List<string>>();

        public FRM_Uart frmUart = new FRM_Uart();
        int sensorIndex = 0;
        readonly string[] sensorResult = new string[] { "00000000", "10000000", "01000000", "00100000", "00010000", "00000000" };
        string[] sensorBtnResult = new string[] { "", "", "", "" };
        readonly string[] sensorBtnResultOK = new string[] { "010000", "001000", "000100", "000010" };
        LPC_Simul frm_simul = new LPC_Simul();

        public avMassProduction()
        {
            InitializeComponent();
        }

        private void avMassProduction_Load(object sender, EventArgs e)
        {
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            GLB_LOG.INIT_LOG(AVMP_CONST.CFG_PATH);
            GLB_LOG.WRITE_LOG(GLB_LOG.LogName.SYSTEM, string.Format("Program Start: {0}, Version: {1}, {2}", this.Name, versionStr, version), false);
            this.Text = this.Text + " (" + versionStr + ")";

            // Sorts pnlManual children into the valve and sensor lists by a case-insensitive name
            // match. The casts assume every control whose name matches is a DIO_BUTTON.
            foreach (Control ctrl in pnlManual.Controls)
            {
                string ctrlName = ctrl.Name.ToUpper();

                if (ctrlName.Contains("AVALVE"))
                {
                    avValves.Add((DIO_BUTTON)ctrl);
                }
                else if (ctrlName.Contains("LVALVE"))
                {
                    lpcValves.Add((DIO_BUTTON)ctrl);
                }
                else if (ctrlName.Contains("SENSOR"))
                {
                    sensors.Add((DIO_BUTTON)ctrl);
                }
            }

            // Only controls whose names contain "OKNG" are collected, and each is cast to
            // OKNG_BUTTON.
            foreach (Control ctrl in pnlResult.Controls)
            {
                string ctrlName = ctrl.Name.ToUpper();

                if (ctrlName.Contains("OKNG"))
                {
                    okngBtns.Add((OKNG_BUTTON)ctrl);
                }
            }

            // Controls collection order follows the designer, so sorting by name puts suffixes
            // _00, _01 … _13 in order. This holds only while every suffix keeps two digits.
            avValves = avValves.OrderBy(x => x.Name).ToList();
            lpcValves = lpcValves.OrderBy(x => x.Name).ToList();
            sensors = sensors.OrderBy(x => x.Name).ToList();
            okngBtns = okngBtns.OrderBy(x => x.Name).ToList();

            currentResult = new csAvMassProductResultData(avValves.Count, lpcValves.Count);

            // Must run before btnOpen_LeftButtonClick, because it places the saved port name in
            // cbComPorts.Text, which the open routine reads.
            GetComPortInfo();
            CreateFolders();
            GetInfoFromFiles();

            // Tries to open the port at startup. If it fails, a message is shown and the form
            // keeps running with the port closed.
            btnOpen_LeftButtonClick();

            // These values are read after GetInfoFromFiles, so the model and tester are those
            // marked with "@" in their files, or empty if none was marked.
            currentResult.model_name = cbModel.Text;
            currentResult.date = DateTime.Now.ToString("yyyy년 MM월 dd일");
            currentResult.dayofweek = DateTime.Now.ToString("ddd");
            currentResult.start_time = DateTime.Now.ToString("HH:mm:ss");
            currentResult.tester_name = cbTester.Text;
            currentResult.test_mode = "자동";

            nudAvOn.Value = valve_on;
            nudAvOff.Value = valve_off;
            nudLpcOn.Value = valve_on;
            nudLpcOff.Value = valve_off;
        }

        void CreateFolders()
        {
            Directory.CreateDirectory(AVMP_CONST.CFG_PATH);
            Directory.CreateDirectory(AVMP_CONST.RESULT_PATH);
            Directory.CreateDirectory(AVMP_CONST.AUTO_TEST_PATH);
        }

        /// <summary>
        /// Fills the tester and model combo boxes from their text files. A line containing "@"
        /// marks the current entry, and "@" is removed from it. The marked tester is also added to
        /// the list, but the marked model only becomes the current text and is not added to the
        /// list.
        /// </summary>
        void GetInfoFromFiles()
        {
            string fileName = AVMP_CONST.TESTER_FILE;
            string curTester = string.Empty;

            if (File.Exists(fileName))
            {
                string[] lines = File.ReadAllLines(fileName);

                foreach (string line in lines)
                {
                    if (line.Contains("@"))
                    {
                        curTester = line.Replace("@", "");
                        cbTester.Items.Add(curTester);
                        listTester.Add(curTester);
                    }
                    else
                    {
                        cbTester.Items.Add(line);
                        listTester.Add(line);
                    }
                }
            }

            // Stays empty when the file is missing or has no "@" line.
            cbTester.Text = curTester;

            fileName = AVMP_CONST.MODEL_FILE;
            string curModel = string.Empty;

            if (File.Exists(fileName))
            {
                string[] lines = File.ReadAllLines(fileName);

                foreach (string line in lines)
                {
                    if (line.Contains("@"))
                    {
                        curModel = line.Replace("@", "");
                    }
                    else
                    {
                        cbModel.Items.Add(line);
                        listModel.Add(line);
                    }
                }
            }

            cbModel.Text = curModel;

            // The fluidics data must be loaded before the buttons are built, since one button is
            // made per dictionary key.
            Load_Fluidics_Test_Data();
            Put_Buttons_On_Panel(fluidicsDict.Keys.ToList(), pnlFluidics);

            // Writes the current testConfig field values to Default.csv in the auto-test folder on
            // every load.
            CSV_File.WriteClassToCSV_HeaderLeft(typeof(csAutoTestConfig), testConfig, AVMP_CONST.AUTO_TEST_PATH + @"\Default.csv");
        }

        /// <summary>
        /// Reads the fluidics file as comma-separated lines of name followed by commands. For
        /// example, "A, x , y" gives the key "A" with commands ["x","y"].
        /// </summary>
        void Load_Fluidics_Test_Data()
        {
            string fileName = AVMP_CONST.FLUIDICS_FILE;

            if (File.Exists(fileName))
            {
                string[] lines = File.ReadAllLines(fileName);

                // Clears old entries only when the file has lines, so an empty file leaves the
                // previous dictionary in place.
                if (lines.Length > 0)
                {
                    foreach (List<string> commands in fluidicsDict.Values)
                        commands.Clear();

                    foreach (string name in fluidicsDict.Keys.ToList())
                        fluidicsDict.Remove(name);
                }

                foreach (string line in lines)
                {
                    string[] parts = line.Split(new char[] { ',' });

                    // A line needs a name and at least one command, so blank lines and single
                    // fields are skipped.
                    if (parts.Length < 2) continue;

                    // The key is kept untrimmed, while the comment test and the commands use
                    // trimmed text. A line whose name appears twice makes Dictionary.Add throw
                    // ArgumentException.
                    string key = parts[0];

                    if (parts[0].Trim().StartsWith("#")) continue;

                    List<string> strings = new List<string>();

                    for (int i = 1; i < parts.Length; i++)
                    {
                        strings.Add(parts[i].Trim());
                    }

                    fluidicsDict.Add(key, strings);
                }
            }
        }

        /// <summary>
        /// Stacks one full-width button per name down the panel, starting 50 px from the top and
        /// leaving 200 px free at the bottom. Each button is wired to btnFluidics_Click and
        /// recorded in btnFluidics.
        /// </summary>
        void Put_Buttons_On_Panel(List<string> names, Panel pnl)
        {
            int panel_top = 50;
            int panel_height = 200;
            int button_marginL = 20;
            int button_marginR = 20;
            int button_marginT = 10;

            int w = pnl.Width;
            int h = pnl.Height;
            int button_no = names.Count;

            // Returns early for an empty list, which also keeps the height division below from
            // dividing by zero.
            if (button_no == 0) return;

            // Example: a panel 650 px high with 3 names gives (650-50-200)/3 = 133 px per row.
            // Each button is then 123 px high after the 10 px gap.
            int button_height = (h - panel_top - panel_height) / button_no;
            int button_width = w - button_marginL - button_marginR;

            int x = button_marginL;
            int y = panel_top;

            foreach (string name in names)
            {
                Button button = new Button();
                button.Text = name;
                button.Location = new Point(x, y);
                y += button_height;

                button.Width = button_width;
                button.Height = button_height - button_marginT;
                button.BackColor = Color.FromArgb(224, 224, 224);
                button.AutoSize = false;
                button.Click += btnFluidics_Click;
                button.Font = new Font("Segoe Print", 8F);
                pnl.Controls.Add(button);
                btnFluidics.Add(button);
            }
        }

        /// <summary>
        /// The button caption holds the toggle state: "전체 ON" means the next click switches all air
        /// valves on and changes the caption to "전체 OFF".
        /// </summary>
        private void btnAvALL_Click(object sender, EventArgs e)
        {
            if (!CheckUartOpen()) return;

            bool flag = false;

            if (btnAvALL.Text == "전체 ON")
            {
                btnAvALL.Text = "전체 OFF";
                flag = true;
            }
            else
            {
                btnAvALL.Text = "전체 ON";
                flag = false;
            }

            // Each valve's channel comes from the number after "_" in its name. Names without a
            // numeric suffix still get their IoState changed, but no command is sent.
            foreach (DIO_BUTTON item in avValves)
            {
                item.IoState = flag;
                var cvs = item.Name.Split('_');

                if (cvs.Length < 2) continue;

                int i = 0;

                if (int.TryParse(cvs[1], out i))
                {
                    if (frmUart != null)
                        frmUart.WriteUart(string.Format("led {0} {1}\r\n", i, item.IoState ? "1" : "0"));
                }
            }
        }

        /// <summary>
        /// Same toggle as the air valves, but sends each LPC valve's suffix plus lpc_valve_offset
        /// as the channel.
        /// </summary>
        private void btnLpcALL_Click(object sender, EventArgs e)
        {
            if (!CheckUartOpen()) return;

            bool flag = false;

            if (btnLpcALL.Text == "전체 ON")
            {
                btnLpcALL.Text = "전체 OFF";
                flag = true;
            }
            else
            {
                btnLpcALL.Text = "전체 ON";
                flag = false;
            }

            foreach (DIO_BUTTON item in lpcValves)
            {
                item.IoState = flag;
                var cvs = item.Name.Split('_');

                if (cvs.Length < 2) continue;

                int i = 0;

                if (int.TryParse(cvs[1], out i))
                {
                    if (frmUart != null)
                        frmUart.WriteUart(string.Format("led {0} {1}\r\n", i + lpc_valve_offset, item.IoState ? "1" : "0"));
                }
            }
        }

        /// <summary>
        /// In AUTO mode it only forwards the new speed. Otherwise it updates the gauge and text
        /// box, sends "echo off" and then the pump command, and switches to a manual PUMP_1 test
        /// checked by tmrManTest every 200 ms.
        /// </summary>
        private void tbPump1_ValueChanged(object sender, EventArgs e)
        {
            if (test_mode == AVMP_Enum.enAvTestMode.TEST_MODE_AUTO)
            {
                InitUartRxData();
                test_count = 0;

                frmUart.WriteUart(string.Format("pump 0 {0}\r\n", tbPump1.Value));
            }
            else
            {
                InitUartRxData();
                test_count = 0;

                gauge_1.Value = tbPump1.Value;
                // Setting this text runs textPump1_TextChanged, which does nothing here because
                // the text has no trailing "\r".
                textPump1.Text = tbPump1.Value.ToString();
                frmUart.WriteUart(string.Format("echo off\r\n"));
                frmUart.WriteUart(string.Format("pump 0 {0}\r\n", tbPump1.Value));

                test_mode = AVMP_Enum.enAvTestMode.TEST_MODE_MANUAL;
                test_item = AVMP_Enum.enAvTestItem.TEST_ITEM_PUMP_1;
                test_count = 0;
                // test_result starts as true before the timer runs.
                test_result = true;
                tmrManTest.Interval = 200;
                tmrManTest.Start();
            }
        }

        /// <summary>
        /// Mirrors tbPump1_ValueChanged for pump 1 (the second pump), gauge_2 and the manual PUMP_2
        /// item.
        /// </summary>
        private void tbPump2_ValueChanged(object sender, EventArgs e)
        {
            if (test_mode == AVMP_Enum.enAvTestMode.TEST_MODE_AUTO)
            {
                InitUartRxData();
                test_count = 0;

                frmUart.WriteUart(string.Format("pump 1 {0}\r\n", tbPump2.Value));
            }
            else
            {
                InitUartRxData();
                test_count = 0;

                gauge_2.Value = tbPump2.Value;
                textPump2.Text = tbPump2.Value.ToString();
                frmUart.WriteUart(string.Format("echo off\r\n"));
                frmUart.WriteUart(string.Format("pump 1 {0}\r\n", tbPump2.Value));

                test_mode = AVMP_Enum.enAvTestMode.TEST_MODE_MANUAL;
                test_item = AVMP_Enum.enAvTestItem.TEST_ITEM_PUMP_2;
                test_count = 0;
                test_result = true;
                tmrManTest.Interval = 200;
                tmrManTest.Start();
            }
        }

        /// <summary>
        /// Unlike the pumps, the stirrer starts no test. It sends "motor V" and then blocks the UI
        /// thread for 500 ms after each value change.
        /// </summary>
        private void tbStirrer_ValueChanged(object sender, EventArgs e)
        {
            gauge_3.Value = tbStirrer.Value;
            textStirrer.Text = tbStirrer.Value.ToString();
            frmUart.WriteUart(string.Format("motor {0}\r\n", tbStirrer.Value));
            Thread.Sleep(500);
        }

        /// <summary>
        /// Acts only after textBox_KeyPress has added "\r" on Enter. int.TryParse accepts the
        /// trailing "\r" as white space, so "150\r" parses to 150 and is then capped at 100.
        /// </summary>
        private void textPump1_TextChanged(object sender, EventArgs e)
        {
            int value = 0;
            string str = textPump1.Text;
            
            if (str.Contains("\r"))
            {
                if(int.TryParse(textPump1.Text, out value))
                {
                    if (value > 100) value = 100;

                    tbPump1.Text = value.ToString();
                    // Changing the trackbar value runs tbPump1_ValueChanged, which sends the pump
                    // command. Rewriting the text without "\r" then re-enters this handler with no
                    // effect.
                    tbPump1.Value = value;
                    textPump1.Text = value.ToString();
                }
            }
        }

        private void textPump2_TextChanged(object sender, EventArgs e)
        {
            int value = 0;
            string str = textPump2.Text;

            // Same Enter-triggered parse and 0–100 clamp as pump 0. The key filter lets no minus
            // sign in, so only the upper bound is checked.
            if (str.Contains("\r"))
            {
                if (int.TryParse(textPump2.Text, out value))
                {
                    if (value > 100) value = 100;

                    tbPump2.Text = value.ToString();
                    tbPump2.Value = value;
                    textPump2.Text = value.ToString();
                }
            }
        }

        private void textStirrer_TextChanged(object sender, EventArgs e)
        {
            int value = 0;
            string str = textStirrer.Text;

            // Applies the same Enter-triggered parse and 100 cap to the stirrer, feeding
            // tbStirrer_ValueChanged.
            if (str.Contains("\r"))
            {
                if (int.TryParse(str, out value))
                {
                    if (value > 100) value = 100;

                    tbStirrer.Text = value.ToString();
                    tbStirrer.Value = value;
                    textStirrer.Text = value.ToString();
                }
            }
        }

        /// <summary>
        /// On Enter it appends "\r" as a commit marker for the TextChanged handlers and swallows
        /// the key. Other non-digit printable characters are rejected, while control keys such as
        /// Backspace still pass.
        /// </summary>
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            var textBox = (TextBox)sender;

            if (e.KeyChar == (char)Keys.Enter)
            {
                textBox.Text = textBox.Text + '\r';
                e.Handled = true;
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Rebuilds the combo list from the ports the system reports now, dropping ports that have
        /// gone away.
        /// </summary>
        public void GetAllComPorts()
        {
            string[] ports = SerialPort.GetPortNames();

            cbComPorts.Items.Clear();

            foreach (string port in ports)
            {
                cbComPorts.Items.Add(port);
            }
        }

        /// <summary>
        /// Returns the empty string when no port is listed.
        /// </summary>
        public string GetFirstComPort()
        {
            if (cbComPorts.Items.Count > 0)
            {
                return cbComPorts.Items[0].ToString();
            }
            else return string.Empty;
        }

        /// <summary>
        /// Uses an exact, case-sensitive comparison with the listed port names.
        /// </summary>
        public bool ComPortExists(string port)
        {
            foreach (object item in cbComPorts.Items)
            {
                if (item.ToString() == port) return true;
            }

            return false;
        }

        /// <summary>
        /// Uses the registry value if present. Otherwise it stores the first listed port, but only
        /// when one exists. The combo text is set only if the port is present now.
        /// </summary>
        public void GetComPortInfo()
        {
            GetAllComPorts();

            GLB_Registry.INIT_REGISTRY("AV_MASS_PRODUCTION", GLB_Registry.SW_ROLL.AV_MP_TEST);
            comPort = GLB_Registry.GET_VALUE(REG_KEY_COM_PORT);

            if (comPort == null)
            {
                comPort = GetFirstComPort();
                if (comPort != string.Empty) GLB_Registry.SET_VALUE(REG_KEY_COM_PORT, comPort);
            }

            if (ComPortExists(comPort)) cbComPorts.Text = comPort;
        }

        /// <summary>
        /// Flags frmUart as closing, then saves the tester and model lists.
        /// </summary>
        private void avMassProduction_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (frmUart != null)
            {
                frmUart.app_closing = true;
            }

            saveTesterInfo();
            saveModelInfo();
        }

        /// <summary>
        /// The left button opens or closes the port, and the right button shows the serial window.
        /// </summary>
        private void btnOpen_MouseDown(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Left: btnOpen_LeftButtonClick(); break;
                case MouseButtons.Right: btnOpen_RightButtonClick(); break;
            }
        }

        /// <summary>
        /// The caption "닫기" means the port is open, so a click in that state closes it.
        /// </summary>
        void btnOpen_LeftButtonClick()
        {
            if (btnOpen.Text == "닫기")
            {
                btnOpen.Text = "열기";
                frmUart.CloseUart();
                btnOpen.BackColor = Color.FromArgb(224, 224, 224);
            }
            else
            {
                // Any port left open is closed first, so a new open never meets a busy handle.
                if (frmUart.IsOpen())
                {
                    frmUart.CloseUart();
                }

                string currentPort = cbComPorts.Text;

                // The list is refreshed before the check, so a port unplugged since the last
                // drop-down is reported as missing.
                GetAllComPorts();

                if (ComPortExists(currentPort))
                {
                    // Names not starting with "COM" are ignored without a message.
                    if (currentPort.StartsWith("COM"))
                    {
                        // A return of 0 means success, and only then is the port saved to the
                        // registry for the next start. The settings are 115200 baud, 8 data bits
                        // and 1 stop bit.
                        if (frmUart.OpenUart(currentPort, 115200, 8, 1) == 0)
                        {
                            btnOpen.Text = "닫기";
                            btnOpen.BackColor = Color.GreenYellow;
                            GLB_Registry.SET_VALUE(REG_KEY_COM_PORT, currentPort);
                        }
                        else
                        {
                            GLB_Window.ShowMessage(string.Format("통신 포트를 열 수 없습니다. : {0}", currentPort));
                        }
                    }
                }
                else
                {
                    GLB_Window.ShowMessage(string.Format("에러: 통신 포트 없음. : {0}", currentPort));
                }
            }
        }

        void btnOpen_RightButtonClick()
        {
            if (frmUart != null)
            {
                frmUart.Show();
                GLB_Window.Restore(frmUart);
            }
        }

        private void cbComPorts_DropDown(object sender, EventArgs e)
        {
            GetAllComPorts();
        }

        /// <summary>
        /// Handles an air-valve click according to test_mode. AUTO and FLUIDICS send the button's
        /// current IoState as a "led" command, and MANUAL ignores clicks while a test runs.
        /// </summary>
        private void btnAValve_Click(object sender, EventArgs e)
        {
            if (!CheckUartOpen()) return;

            DIO_BUTTON button = (DIO_BUTTON)sender;

            if (test_mode == AVMP_Enum.enAvTestMode.TEST_MODE_AUTO)
            {
                if (frmUart != null)
                {
                    var cvs = button.Name.Split('_');

                    if (cvs.Length < 2) return;

                    int i = 0;

                    if (int.TryParse(cvs[1], out i))
                    {
                        frmUart.WriteUart(string.Format("led {0} {1}\r\n", i, button.IoState ? "1" : "0"));
                    }
                }
            }
            else if (test_mode == AVMP_Enum.enAvTestMode.TEST_MODE_FLUIDICS)
            {
                if (frmUart != null)
                {
                    var cvs = button.Name.Split('_');

                    if (cvs.Length < 2) return;

                    int i = 0;

                    if (int.TryParse(cvs[1], out i))
                    {
                        frmUart.WriteUart(string.Format("led {0} {1}\r\n", i, button.IoState ? "1" : "0"));
                    }
                }
            }
            else if (test_mode == AVMP_Enum.enAvTestMode.TEST_MODE_MANUAL)
            {
                return;
            }
            else
            {
                if (test_item != AVMP_Enum.enAvTestItem.TEST_ITEM_NONE) return;

                // Clears an earlier NG mark before the valve is tested again.
                button.ResultNg = false;

                if (frmUart != null)
                {
                    var cvs = button.Name.Split('_');

                    if (cvs.Length < 2) return;

                    int i = 0;

                    if (int.TryParse(cvs[1], out i))
                    {
                        // State is set and the receive buffer is cleared before the command is
                        // written. This lets tmrManTest, polling every 100 ms, see the right item
                        // and only this reply.
                        manTestButton = button;

                        SetAllButtonLock(true);
                        test_mode = AVMP_Enum.enAvTestMode.TEST_MODE_MANUAL;
                        test_item = AVMP_Enum.enAvTestItem.TEST_ITEM_AV_VALVE;
                        test_count = 0;
                        tmrManTest.Interval = 100;
                        tmrManTest.Start();
                        InitUartRxData();
                        frmUart.WriteUart(string.Format("led {0} {1}\r\n", i, button.IoState ? "1" : "0"));
                    }
                }
            }
        }

        /// <summary>
        /// Same mode dispatch as btnAValve_Click, but the channel is offset by lpc_valve_offset and
        /// the manual test item is LPC_VALVE.
        /// </summary>
        private void btnLValve_Click(object sender, EventArgs e)
        {
            if (!CheckUartOpen()) return;

            DIO_BUTTON button = (DIO_BUTTON)sender;

            if (test_mode == AVMP_Enum.enAvTestMode.TEST_MODE_AUTO)
            {
                if (frmUart != null)
                {
                    var cvs = button.Name.Split('_');

                    if (cvs.Length < 2) return;

                    int i = 0;

                    if (int.TryParse(cvs[1], out i))
                    {
                        frmUart.WriteUart(string.Format("led {0} {1}\r\n", i + lpc_valve_offset, button.IoState ? "1" : "0"));
                    }
                }
            }
            else if (test_mode == AVMP_Enum.enAvTestMode.TEST_MODE_FLUIDICS)
            {
                if (frmUart != null)
                {
                    var cvs = button.Name.Split('_');

                    if (cvs.Length < 2) return;

                    int i = 0;

                    if (int.TryParse(cvs[1], out i))
                    {
                        frmUart.WriteUart(string.Format("led {0} {1}\r\n", i + lpc_valve_offset, button.IoState ? "1" : "0"));
                    }
                }
            }
            else if (test_mode == AVMP_Enum.enAvTestMode.TEST_MODE_MANUAL)
            {
                return;
            }
            else
            {
                // Ignores the click while another test item is still pending.
                if (test_item != AVMP_Enum.enAvTestItem.TEST_ITEM_NONE) return;

                button.ResultNg = false;

                if (frmUart != null)
                {
                    var cvs = button.Name.Split('_');

                    if (cvs.Length < 2) return;

                    int i = 0;

                    if (int.TryParse(cvs[1], out i))
                    {
                        // Records the button, locks all buttons and starts a 100 ms manual LPC
                        // valve test before the command is sent.
                        manTestButton = button;

                        SetAllButtonLock(true);
                        test_mode = AVMP_Enum.enAvTestMode.TEST_MODE_MANUAL;
                        test_item = AVMP_Enum.enAvTestItem.TEST_ITEM_LPC_VALVE;
                        test_count = 0;
                        tmrManTest.Interval = 100;
                        tmrManTest.Start();
                        InitUartRxData();
                        frmUart.WriteUart(string.Format("led {0} {1}\r\n", i + lpc_valve_offset, button.IoState ? "1" : "0"));
                    }
                }
            }
        }
    }
}
