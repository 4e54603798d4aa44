/*
 * Drives the avMassProduction window held by a Bench against its board object. Each test clicks or
 * presses controls, then checks the commands the board received, the board's outputs, pumps and
 * motor, and the window's OK/NG and valve buttons. Adding a name to bench.Board.Fail makes the
 * matching item fail, so most tests run once clean for OK and once with a failure for NG. Results
 * are read only after Idle sees the window's test_item back at TEST_ITEM_NONE. In the asserts, AV
 * valve n maps to led n, LPC valve n to led 14 + n, and relays 01 and 02 to leds 12 and 27.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using _Library_;
using _Library_._Components_.BUTTON;
using Xunit;

namespace AVMP.Tests
{
    /// <summary>The tester window against the AV board stand-in.</summary>
    public class SerialTests
    {
        /// <summary>
        /// Returns what UI.WaitFor gives for the condition that the window's test_item equals
        /// TEST_ITEM_NONE, with 6000 as its second argument.
        /// </summary>
        private static bool Idle(Bench b)
        {
            return UI.WaitFor(() => UI.Get<AVMP_Enum.enAvTestItem>(b.Window, "test_item") == AVMP_Enum.enAvTestItem.TEST_ITEM_NONE, 6000);
        }

        [Fact]
        public void Port_button_and_closed_port_give_their_messages_and_the_console_shows_traffic()
        {
            // The bench here starts with no open port, as the closed-port messages asserted below
            // show.
            using (var bench = new Bench(open: false))
            {
                var btnOpen = bench.Ctl<Button>("btnOpen");
                bench.Ctl<ComboBox>("cbComPorts").Text = "COM7";
                // A left mouse-down on btnOpen with a port name that cannot be opened must give an
                // error dialog naming COM7 and leave the button caption unchanged.
                UI.Protected(btnOpen, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                UI.Pump(100);
                Assert.Equal("에러: 통신 포트 없음. : COM7", bench.Dialogs.Last);
                Assert.Equal("열기", btnOpen.Text);

                // A test button pressed while the port is closed gives the closed-port message and
                // sends nothing to the board.
                bench.Click("btnSdCard");
                Assert.StartsWith("통신 포트가 닫혀 있습니다. : ", bench.Dialogs.Last);
                Assert.Empty(bench.Board.CommandsSent());

                // A right mouse-down shows frmUart instead of opening the port.
                UI.Protected(btnOpen, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
                Assert.True(bench.Window.frmUart.Visible);
                // The test expects OpenUart to return 0 for the port named in
                // bench.Work["ttyWindow"].
                Assert.Equal(0, bench.Window.frmUart.OpenUart(bench.Work["ttyWindow"], 115200, 8, 1));
                bench.Click("btnAValve_00");
                Assert.True(bench.Sent("led 0 1"));
                var console = bench.Window.frmUart.Controls.OfType<TextBox>().Single();
                // The console must show both directions: a TX line for the command and an RX line
                // carrying the board's reply.
                Assert.True(UI.WaitFor(() => console.Text.Contains("TX: led 0 1") && console.Text.Contains("RX: ") && console.Text.Contains("LED 0 1 OK")), console.Text);
                // Closing the console only hides it; the form stays undisposed.
                bench.Window.frmUart.Close();
                Assert.False(bench.Window.frmUart.Visible);
                Assert.False(bench.Window.frmUart.IsDisposed);
            }
        }

        [Fact]
        public void Manual_AV_valve_test_OK_and_NG_locks_the_others()
        {
            using (var bench = new Bench())
            {
                var v3 = bench.Ctl<DIO_BUTTON>("btnAValve_03");
                var v4 = bench.Ctl<DIO_BUTTON>("btnAValve_04");
                var l0 = bench.Ctl<DIO_BUTTON>("btnLValve_00");
                // Pressing v3 turns it on at once and locks the other valve buttons (v4 and l0 are
                // checked) until its test ends, so the click on v4 has no effect.
                v3.PerformClick();
                Assert.True(v3.IoState);
                Assert.True(v4.ButtonLock && l0.ButtonLock);
                v4.PerformClick();
                Assert.False(v4.IoState);
                Assert.True(bench.Sent("led 3 1"));
                // Once the test ends, the locks lift, v3 is OK and board output 3 is on.
                Assert.True(Idle(bench));
                Assert.False(v4.ButtonLock);
                Assert.False(v3.ResultNg);
                Assert.True(bench.Board.Outputs[3]);

                // With led3 failing, a second press switches v3 off (led 3 0) and its result turns
                // NG within 2000.
                bench.Board.Fail.Add("led3");
                v3.PerformClick();
                Assert.True(bench.Sent("led 3 0"));
                Assert.True(UI.WaitFor(() => v3.ResultNg, 2000));
            }
        }

        [Fact]
        public void Manual_LPC_valve_test_OK_and_NG()
        {
            using (var bench = new Bench())
            {
                var v5 = bench.Ctl<DIO_BUTTON>("btnLValve_05");
                // LPC valve 05 drives led 14 + 5 = 19.
                v5.PerformClick();
                Assert.True(bench.Sent("led 19 1"));
                Assert.True(Idle(bench));
                Assert.False(v5.ResultNg);

                // With led19 failing, the button is pressed twice in a row. The test expects led
                // 19 0 to be sent, an NG result, and, once idle, no lock left behind.
                bench.Board.Fail.Add("led19");
                v5.PerformClick();
                v5.PerformClick();
                Assert.True(bench.Sent("led 19 0"));
                Assert.True(UI.WaitFor(() => v5.ResultNg, 2000));
                Assert.True(Idle(bench));
                Assert.False(v5.ButtonLock);
            }
        }

        [Fact]
        public void All_AV_all_LPC_and_relays_switch_the_outputs()
        {
            using (var bench = new Bench())
            {
                // btnAvALL toggles: the first press switches outputs 0 to 11 on and relabels the
                // button, and the second switches them off and restores the label.
                bench.Press("btnAvALL");
                Assert.Equal("전체 OFF", bench.Ctl<Button>("btnAvALL").Text);
                Assert.True(UI.WaitFor(() => Enumerable.Range(0, 12).All(i => bench.Board.Outputs[i])));
                Assert.All(UI.Get<System.Collections.Generic.List<DIO_BUTTON>>(bench.Window, "avValves"), b => Assert.True(b.IoState));
                bench.Press("btnAvALL");
                Assert.True(UI.WaitFor(() => Enumerable.Range(0, 12).All(i => !bench.Board.Outputs[i])));
                Assert.Equal("전체 ON", bench.Ctl<Button>("btnAvALL").Text);

                // btnLpcALL covers outputs 14 to 27: Range(14, 14) starts at 14 and yields 14
                // values.
                bench.Press("btnLpcALL");
                Assert.True(UI.WaitFor(() => Enumerable.Range(14, 14).All(i => bench.Board.Outputs[i])));
                Assert.All(UI.Get<System.Collections.Generic.List<DIO_BUTTON>>(bench.Window, "lpcValves"), b => Assert.True(b.IoState));
                bench.Press("btnLpcALL");
                Assert.True(UI.WaitFor(() => Enumerable.Range(14, 14).All(i => !bench.Board.Outputs[i])));

                // Relay 01 is led 12 and relay 02 is led 27; a second press on relay 02 turns it
                // off again.
                bench.Press("btnRelay_01");
                bench.Press("btnRelay_02");
                Assert.True(bench.Sent("led 12 1") && bench.Sent("led 27 1"));
                Assert.True(bench.Ctl<DIO_BUTTON>("btnRelay_01").IoState);
                bench.Press("btnRelay_02");
                Assert.True(bench.Sent("led 27 0"));
                Assert.False(bench.Ctl<DIO_BUTTON>("btnRelay_02").IoState);
            }
        }

        [Fact]
        public void Sensor_test_OK_then_NG_when_a_sensor_stays_off()
        {
            using (var bench = new Bench())
            {
                var okng = bench.Ctl<OKNG_BUTTON>("okng_Sensor");
                // btnDetect sends sensor; with no failure the result is OK and the box no longer
                // counts as not clicked.
                bench.Click("btnDetect");
                Assert.True(bench.Sent("sensor"));
                Assert.True(Idle(bench));
                Assert.False(okng.not_clicked);
                Assert.True(okng.State_OkNg);

                // With sensor2 failing, the window is seen in TEST_ITEM_SENSOR while the test
                // runs, and the result ends NG.
                bench.Board.Fail.Add("sensor2");
                bench.Click("btnDetect");
                Assert.True(UI.WaitFor(() => UI.Get<AVMP_Enum.enAvTestItem>(bench.Window, "test_item") == AVMP_Enum.enAvTestItem.TEST_ITEM_SENSOR));
                Assert.True(Idle(bench));
                Assert.False(okng.State_OkNg);
            }
        }

        [Fact]
        public void Pumps_and_stirrer_by_trackbar_and_text_box_drive_board_gauges_and_results()
        {
            using (var bench = new Bench())
            {
                // Moving tbPump1 sends pump 0 with the value and mirrors it on gauge_1 and
                // textPump1, so the first pump is board index 0.
                bench.Ctl<TrackBar>("tbPump1").Value = 30;
                Assert.True(bench.Sent("pump 0 30"));
                Assert.Equal(30f, bench.Ctl<AGauge>("gauge_1").Value);
                Assert.Equal("30", bench.Ctl<TextBox>("textPump1").Text);
                Assert.True(Idle(bench));
                Assert.True(bench.Ctl<OKNG_BUTTON>("okng_Pump_1").State_OkNg);
                Assert.False(bench.Ctl<OKNG_BUTTON>("okng_Pump_1").not_clicked);

                // The Fail key pump1 hits board pump index 1, the second pump, whose box ends NG.
                bench.Board.Fail.Add("pump1");
                var text2 = bench.Ctl<TextBox>("textPump2");
                // A typed 140 followed by Enter is clamped to 100: the trackbar, the command, the
                // gauge and the board all show 100.
                text2.Text = "140";
                UI.Protected(text2, "OnKeyPress", new KeyPressEventArgs('\r'));
                Assert.Equal(100, bench.Ctl<TrackBar>("tbPump2").Value);
                Assert.True(bench.Sent("pump 1 100"));
                Assert.Equal(100f, bench.Ctl<AGauge>("gauge_2").Value);
                Assert.True(Idle(bench));
                Assert.False(bench.Ctl<OKNG_BUTTON>("okng_Pump_2").State_OkNg);
                Assert.Equal(100, bench.Board.Pumps[1]);

                // The stirrer sends motor with the value alone, whether it comes from the trackbar
                // or from the text box.
                bench.Ctl<TrackBar>("tbStirrer").Value = 25;
                Assert.True(bench.Sent("motor 25"));
                Assert.Equal(25f, bench.Ctl<AGauge>("gauge_3").Value);
                var textS = bench.Ctl<TextBox>("textStirrer");
                textS.Text = "60";
                UI.Protected(textS, "OnKeyPress", new KeyPressEventArgs('\r'));
                Assert.True(bench.Sent("motor 60"));
                Assert.Equal(60f, bench.Ctl<AGauge>("gauge_3").Value);
                Assert.True(UI.WaitFor(() => bench.Board.Motor == 60));
            }
        }

        [Fact]
        public void SD_RTC_EEPROM_and_serial_ports_OK_and_NG()
        {
            using (var bench = new Bench())
            {
                // Each tuple holds a button, its OK/NG box and its Fail key.
                var items = new[]
                {
                    Tuple.Create("btnSdCard", "okng_SdCard", "sd"), Tuple.Create("btnRtc", "okng_Rtc", "rtc"),
                    Tuple.Create("btnEeprom", "okng_Eeprom", "eeprom"), Tuple.Create("btnSerial_0", "okng_serial_0", "serial0"),
                    Tuple.Create("btnSerial_1", "okng_serial_1", "serial1"), Tuple.Create("btnSerial_2", "okng_serial_2", "serial2"),
                    Tuple.Create("btnSerial_3", "okng_serial_3", "serial3"),
                };
                bench.Board.Fail.Add("rtc");
                bench.Board.Fail.Add("serial2");
                // Only rtc and serial2 are made to fail, so only those boxes end NG; every box
                // must be marked as clicked.
                foreach (var item in items)
                {
                    bench.Click(item.Item1);
                    Assert.True(Idle(bench), item.Item1);
                    var okng = bench.Ctl<OKNG_BUTTON>(item.Item2);
                    Assert.False(okng.not_clicked, item.Item1);
                    Assert.Equal(item.Item3 != "rtc" && item.Item3 != "serial2", okng.State_OkNg);
                }
                Assert.Contains("test serial 3", bench.Board.CommandsSent());

                // a second click stops a running test
                bench.Click("btnEeprom");
                // The stop reaches the board as the command x.
                bench.Click("btnEeprom");
                Assert.True(bench.Sent("x"));
                Assert.True(Idle(bench));
            }
        }

        [Fact]
        public void Firmware_version_get_clock_and_set_clock()
        {
            using (var bench = new Bench())
            {
                // The version reply appears comma-separated in the dialog and one field per line
                // in lbVersion.
                bench.Click("btnVersion");
                Assert.Contains("AV BOARD STAND-IN,FW 1.0.0,2021-04-30", bench.Dialogs.Last);
                Assert.Contains("AV BOARD STAND-IN\nFW 1.0.0\n2021-04-30", bench.Ctl<Label>("lbVersion").Text);

                // Shifting the board clock 400 days back makes its date differ from today, so the
                // dialog must be showing the board's clock.
                bench.Board.ClockOffset = TimeSpan.FromDays(-400);
                bench.Click("btnGetClock");
                Assert.Contains(bench.Board.Clock.ToString("yyyy/MM/dd"), bench.Dialogs.Last);

                // Setting the clock brings the board's offset back within 3 seconds of the PC
                // time.
                bench.Click("btnSetClock");
                Assert.StartsWith("날짜와 시간이 아래와 같이 설정되었습니다.", bench.Dialogs.Last);
                Assert.Contains(DateTime.Now.ToString("yyyy/MM/dd"), bench.Dialogs.Last);
                Assert.True(Math.Abs(bench.Board.ClockOffset.TotalSeconds) < 3);
            }
        }

        [Fact]
        public void Fluidics_buttons_open_paths_switch_paths_and_stop_closes_everything()
        {
            using (var bench = new Bench())
            {
                var buttons = UI.Get<System.Collections.Generic.List<Button>>(bench.Window, "btnFluidics");
                // Path 1 opens outputs 0 and 14, runs pump 0 at 30 and disables the manual valve
                // buttons (btnAValve_05 is checked).
                buttons[0].PerformClick();
                Assert.True(UI.WaitFor(() => bench.Board.Outputs[0] && bench.Board.Outputs[14] && bench.Board.Pumps[0] == 30));
                Assert.False(bench.Ctl<DIO_BUTTON>("btnAValve_05").Enabled);

                // Path 2 switches paths: outputs 1 and 15 and pump 1 at 30 come on, while Path 1's
                // outputs and pump go off.
                buttons[1].PerformClick();
                Assert.True(UI.WaitFor(() => bench.Board.Outputs[1] && bench.Board.Outputs[15] && bench.Board.Pumps[1] == 30));
                Assert.False(bench.Board.Outputs[0]);
                Assert.False(bench.Board.Outputs[14]);
                Assert.Equal(0, bench.Board.Pumps[0]);

                // Stop clears every output and pump and enables the manual buttons again.
                bench.Press("btnStopFludics");
                Assert.True(UI.WaitFor(() => bench.Board.Outputs.All(o => !o) && bench.Board.Pumps.All(p => p == 0)));
                Assert.True(bench.Ctl<DIO_BUTTON>("btnAValve_05").Enabled);
            }
        }

        [Fact]
        public void Automatic_test_LPC_only_checks_every_LPC_valve_and_saves()
        {
            using (var bench = new Bench())
            {
                bench.Board.Fail.Add("led20");    // LPC valve 06
                // LPC-only is in effect without touching cbLPConly, which the full-run test
                // unchecks. The caption shows the stop text while running and the start text
                // after.
                bench.Click("btnAutoTest");
                Assert.Equal("종료", bench.Ctl<Button>("btnAutoTest").Text);
                // Up to 60000 is allowed for the end dialog, which carries the elapsed time.
                Assert.True(UI.WaitFor(() => bench.Dialogs.Last.StartsWith("테스트가 종료되었습니다."), 60000));
                Assert.Contains("테스트 소요 시간 00:00:", bench.Dialogs.Last);
                Assert.Equal("시작", bench.Ctl<Button>("btnAutoTest").Text);
                // Each LPC valve i is sent as led i + 14, and AV valve 0 is never switched on.
                for (int i = 0; i < 14; i++)
                    Assert.Contains(string.Format("led {0} 1", i + 14), bench.Board.CommandsSent());
                Assert.DoesNotContain("led 0 1", bench.Board.CommandsSent());
                Assert.True(bench.Ctl<DIO_BUTTON>("btnLValve_06").ResultNg);
                Assert.False(bench.Ctl<DIO_BUTTON>("btnLValve_05").ResultNg);
                Assert.False(bench.Ctl<OKNG_BUTTON>("okng_LpcValve").State_OkNg);

                // Yes answers the save question.
                bench.Dialogs.Answer = DialogResult.Yes;
                bench.Click("btnSaveResult");
                // Row 1 follows the header. Columns 6 and 7 hold the tester and the mode. Valve
                // results start at 9, twelve AV then LPC, so LPC valve 06 is at 9 + 12 + 6 = 27
                // (X) and valve 05 at 26 (O).
                string[] row = File.ReadAllLines(@"..\Result\" + DateTime.Now.ToString("yyyy_MM_dd") + ".csv")[1].Split(',');
                Assert.Equal("kim", row[6]);
                Assert.Equal("자동", row[7]);
                Assert.Equal("X", row[9 + 12 + 6]);
                Assert.Equal("O", row[9 + 12 + 5]);
            }
        }

        [Fact]
        public void Automatic_full_run_tests_every_item_in_order()
        {
            using (var bench = new Bench())
            {
                // Unchecking cbLPConly runs every item; eeprom is made to fail and up to 180000 is
                // allowed.
                bench.Ctl<CheckBox>("cbLPConly").Checked = false;
                bench.Board.Fail.Add("eeprom");
                bench.Click("btnAutoTest");
                Assert.True(UI.WaitFor(() => bench.Dialogs.Last.StartsWith("테스트가 종료되었습니다."), 180000));

                var sent = bench.Board.CommandsSent().ToList();
                string[] order = { "led 0 1", "led 11 0", "led 14 1", "led 27 0", "sensor", "pump 0 20", "pump 1 20",
                                   "test sd", "test rtc", "test eeprom", "test serial 0", "test serial 3" };
                // Each command must come after the previous one. IndexOf starts at last + 1, so a
                // missing or out-of-order command gives an index of last or less.
                int last = -1;
                foreach (string cmd in order)
                {
                    int at = sent.IndexOf(cmd, last + 1);
                    Assert.True(at > last, cmd);
                    last = at;
                }
                foreach (string ok in new[] { "okng_AvValve", "okng_LpcValve", "okng_Sensor", "okng_Pump_1", "okng_Pump_2", "okng_SdCard", "okng_Rtc", "okng_serial_0", "okng_serial_3" })
                    Assert.True(bench.Ctl<OKNG_BUTTON>(ok).State_OkNg, ok);
                Assert.False(bench.Ctl<OKNG_BUTTON>("okng_Eeprom").State_OkNg);
                // The auto and manual buttons must be enabled again after the run.
                Assert.True(bench.Ctl<Button>("btnAutoTest").Enabled && bench.Ctl<DIO_BUTTON>("btnAValve_00").Enabled);

                bench.Click("btnSaveResult");
                string[] row = File.ReadAllLines(@"..\Result\" + DateTime.Now.ToString("yyyy_MM_dd") + ".csv")[1].Split(',');
                // Eleven item columns follow 9 + 12 + 14 = 35. The X at offset 3 is the stirrer
                // column that WindowTests reads, which this run leaves unjudged; offset 6 is X as
                // well.
                Assert.Equal(new[] { "O", "O", "O", "X", "O", "O", "X", "O", "O", "O", "O" }, row.Skip(9 + 12 + 14).Take(11));
            }
        }
    }
}
