/*
 * Runs an automatic production test as a state machine on the tmrAutoTest tick, with button
 * handlers for manual serial, relay, clock and result actions. Each item goes BEGIN (send commands
 * or trigger a button), then WAITING_1 and sometimes WAITING_2 (read the UART reply in rx_data and
 * judge it), then END (store the result in currentResult, update OK/NG buttons, pick the next
 * item). The items run in a fixed chain: AV valves, LPC valves, sensor, pump 1, pump 2, SD card,
 * RTC, EEPROM, then serial ports 0 to 3. The state in test_mode, test_state, test_item, button_no,
 * timer_count, test_result and rx_data carries from tick to tick, so each tick advances the test
 * by at most one step.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Text.RegularExpressions;
using static _Library_.AVMP_Enum;
using _Library_.Properties;
using log4net;
using System.Diagnostics;

namespace _Library_
{
    public partial class avMassProduction : Form
    {
        /// <summary>
        /// Called on every timer tick. When the mode is no longer auto, the tick stops its own
        /// timer. Otherwise it advances the current item by one state. A state of END set by a
        /// waiting branch is handled in the same tick, because the END block is a separate if that
        /// follows.
        /// </summary>
        private void tmrAutoTest_Tick(object sender, EventArgs e)
        {
            if (test_mode == enAvTestMode.TEST_MODE_AUTO)
            {
                DIO_BUTTON btn;
                // BEGIN resets the elapsed-tick count and the received data, so every timeout and
                // reply window below is measured from this tick. test_result starts true, so items
                // that only clear it on failure pass when nothing fails.
                if( test_state == enAvTestState.TEST_STATE_BEGIN)
                {
                    timer_count = 0;
                    test_result = true;
                    InitUartRxData();
                    switch (test_item)
                    {
                        // Each valve is tested by triggering its button twice, once here and once
                        // after the first reply window. The results of both windows must pass.
                        // autotestTimeout is set here and stays in force for later items that do
                        // not set their own.
                        case enAvTestItem.TEST_ITEM_AV_VALVE:
                            autotestTimeout = 3;
                            autoTestdelay = 500;
                            // The delay command goes to the board only before the first valve.
                            // Later valves reuse the same board setting.
                            if (button_no == 0)
                            {
                                frmUart.WriteUart(string.Format("set delay {0}\r\n", autoTestdelay));
                                Thread.Sleep(100);
                            }
                            // A valve starts as failed, unlike other items. It passes only when an
                            // OK reply is counted in the first window.
                            test_result = false;
                            // Valve buttons are found by a name with a two-digit index. For
                            // example, button_no 3 looks up "btnAValve_03" anywhere under
                            // pnlManual.
                            btn = pnlManual.Controls.Find(string.Format("btnAValve_{0:D2}", button_no), true).FirstOrDefault() as DIO_BUTTON;
                            EnableClickDisableDioButton(btn);
                            test_state = enAvTestState.TEST_STATE_WAITING_1;
                            break;
                        // LPC valves use the same two-window scheme as AV valves. They set no
                        // delay or timeout of their own, so they keep the autoTestdelay and
                        // autotestTimeout left by the last item that set them.
                        case enAvTestItem.TEST_ITEM_LPC_VALVE:
                            test_result = false;
                            btn = pnlManual.Controls.Find(string.Format("btnLValve_{0:D2}", button_no), true).FirstOrDefault() as DIO_BUTTON;
                            EnableClickDisableDioButton(btn);
                            test_state = enAvTestState.TEST_STATE_WAITING_1;
                            break;
                        // Before the sensor read starts, each per-sensor history string is
                        // cleared. Sensor frames then append one character per sensor to these
                        // strings.
                        case enAvTestItem.TEST_ITEM_SENSOR:
                            autoTestdelay = 1000;
                            frmUart.WriteUart(string.Format("set delay {0}\r\n", autoTestdelay));
                            Thread.Sleep(100);
                            for (int i = 0; i < sensorBtnResult.Length; i++)
                                sensorBtnResult[i] = string.Empty;
                            EnableClickDisableButton(btnDetect);
                            test_state = enAvTestState.TEST_STATE_WAITING_1;
                            break;
                        // The pump is started with the value 20 over the UART and in its text box.
                        // It is turned off later in WAITING_1, after more than one second.
                        case enAvTestItem.TEST_ITEM_PUMP_1:
                            autoTestdelay = 1000;
                            frmUart.WriteUart(string.Format("set delay {0}\r\n", autoTestdelay));
                            lbPump1.BackColor = Color.Yellow;
                            frmUart.WriteUart(string.Format("pump 0 {0}\r\n", 20));
                            EnableSetDisableTextBox(textPump1, "20\r");
                            Thread.Sleep(500);
                            test_state = enAvTestState.TEST_STATE_WAITING_1;
                            break;
                        case enAvTestItem.TEST_ITEM_PUMP_2:
                            autoTestdelay = 1000;
                            frmUart.WriteUart(string.Format("set delay {0}\r\n", autoTestdelay));
                            lbPump2.BackColor = Color.Yellow;
                            frmUart.WriteUart(string.Format("pump 1 {0}\r\n", 20));
                            EnableSetDisableTextBox(textPump2, "20\r");
                            Thread.Sleep(500);
                            test_state = enAvTestState.TEST_STATE_WAITING_1;
                            break;
                        // The stirrer only gets a value in its text box. Its outcome is judged by
                        // the shared timeout branch below.
                        case enAvTestItem.TEST_ITEM_STIRRER:
                            EnableSetDisableTextBox(textStirrer, "20\r");
                            test_state = enAvTestState.TEST_STATE_WAITING_1;
                            break;
                        case enAvTestItem.TEST_ITEM_SD_CARD:
                            autoTestdelay = 300;
                            frmUart.WriteUart(string.Format("set delay {0}\r\n", autoTestdelay));
                            EnableClickDisableButton(btnSdCard);
                            test_state = enAvTestState.TEST_STATE_WAITING_1;
                            break;
                        // RTC waits up to 5 seconds and EEPROM up to 3. SD card and the serial
                        // ports set no timeout and keep the last value set.
                        case enAvTestItem.TEST_ITEM_RTC:
                            autotestTimeout = 5;
                            EnableClickDisableButton(btnRtc);
                            test_state = enAvTestState.TEST_STATE_WAITING_1;
                            break;
                        case enAvTestItem.TEST_ITEM_EEPROM:
                            autotestTimeout = 3;
                            EnableClickDisableButton(btnEeprom);
                            test_state = enAvTestState.TEST_STATE_WAITING_1;
                            break;
                        case enAvTestItem.TEST_ITEM_SERIAL_0:
                            EnableClickDisableButton(btnSerial_0);
                            test_state = enAvTestState.TEST_STATE_WAITING_1;
                            break;
                        case enAvTestItem.TEST_ITEM_SERIAL_1:
                            EnableClickDisableButton(btnSerial_1);
                            test_state = enAvTestState.TEST_STATE_WAITING_1;
                            break;
                        case enAvTestItem.TEST_ITEM_SERIAL_2:
                            EnableClickDisableButton(btnSerial_2);
                            test_state = enAvTestState.TEST_STATE_WAITING_1;
                            break;
                        case enAvTestItem.TEST_ITEM_SERIAL_3:
                            EnableClickDisableButton(btnSerial_3);
                            test_state = enAvTestState.TEST_STATE_WAITING_1;
                            break;
                    }
                    
                }
                else if (test_state == enAvTestState.TEST_STATE_WAITING_1 || test_state == enAvTestState.TEST_STATE_WAITING_2)
                {
                    // dtimer_count is the time in seconds since BEGIN. For example, with a 100 ms
                    // interval the tenth waiting tick gives 100 * 10 / 1000 = 1.0.
                    timer_count++;
                    decimal dtimer_count = (decimal)tmrAutoTest.Interval * timer_count / 1000;
                    // Called before any branch reads rx_data, so each check sees what has arrived
                    // up to this tick.
                    SetUartRxData();
                    switch (test_item)
                    {
                        case enAvTestItem.TEST_ITEM_AV_VALVE:
                            // The first window closes at (autoTestdelay + autoTestdelayMargin) ms.
                            // For example, 500 plus a margin of 200 gives 0.7 s.
                            if (test_state == enAvTestState.TEST_STATE_WAITING_1 && dtimer_count >= (decimal)(autoTestdelay + autoTestdelayMargin) / 1000)
                            {
                                test_state = enAvTestState.TEST_STATE_WAITING_2;
                                int ok_cnt = Regex.Matches(rx_data, ok_string).Count;
                                int ng_cnt = Regex.Matches(rx_data, ng_string).Count;
                                // An NG match takes priority. A reply with both OK and NG fails,
                                // and a reply with neither also fails.
                                if (ng_cnt > 0)
                                {
                                    test_result = false;
                                }
                                else if (ok_cnt >= 1)
                                {
                                    test_result = true;
                                }
                                else
                                {
                                    test_result = false;
                                }
                                // rx_data is cleared before the second trigger, so the second
                                // window judges only the reply to the second button action.
                                rx_data = string.Empty;
                                btn = pnlManual.Controls.Find(string.Format("btnAValve_{0:D2}", button_no), true).FirstOrDefault() as DIO_BUTTON;
                                EnableClickDisableDioButton(btn);
                            }
                            else if (test_state == enAvTestState.TEST_STATE_WAITING_2 && dtimer_count >= (decimal)(autoTestdelay + autoTestdelayMargin)*2 / 1000)
                            {
                                timer_count = 0;
                                test_state = enAvTestState.TEST_STATE_END;

                                int ok_cnt = Regex.Matches(rx_data, ok_string).Count;
                                int ng_cnt = Regex.Matches(rx_data, ng_string).Count;
                                // A failure in the first window stays a failure whatever the
                                // second reply says. Both windows must pass.
                                if (test_result == true)
                                {
                                    if (ng_cnt > 0)
                                    {
                                        test_result = false;
                                    }
                                    else if (ok_cnt >= 1)
                                    {
                                        test_result = true;
                                    }
                                    else
                                    {
                                        test_result = false;
                                    }
                                }
                                else
                                {
                                    test_result = false;
                                }
                                
                                btn = pnlManual.Controls.Find(string.Format("btnAValve_{0:D2}", button_no), true).FirstOrDefault() as DIO_BUTTON;
                                // The button is marked NG when the result is false, and the result
                                // is also stored per valve index in currentResult.
                                btn.ResultNg = (test_result) ? false : true;
                                btn.SetResult(test_result);
                                rx_data = string.Empty;
                                currentResult.av_Valve[button_no] = test_result;
                            }
                            break;
                        case enAvTestItem.TEST_ITEM_LPC_VALVE:
                            if (test_state == enAvTestState.TEST_STATE_WAITING_1 && dtimer_count >= (decimal)(autoTestdelay + autoTestdelayMargin) / 1000)
                            {
                                test_state = enAvTestState.TEST_STATE_WAITING_2;
                                int ok_cnt = Regex.Matches(rx_data, ok_string).Count;
                                int ng_cnt = Regex.Matches(rx_data, ng_string).Count;
                                if (ng_cnt > 0)
                                {
                                    test_result = false;
                                }
                                else if (ok_cnt >= 1)
                                {
                                    test_result = true;
                                }
                                else
                                {
                                    test_result = false;
                                }
                                rx_data = string.Empty;
                                btn = pnlManual.Controls.Find(string.Format("btnLValve_{0:D2}", button_no), true).FirstOrDefault() as DIO_BUTTON;
                                EnableClickDisableDioButton(btn);
                            }
                            else if (test_state == enAvTestState.TEST_STATE_WAITING_2 && dtimer_count >= (decimal)(autoTestdelay + autoTestdelayMargin) * 2 / 1000)
                            {
                                timer_count = 0;
                                test_state = enAvTestState.TEST_STATE_END;

                                int ok_cnt = Regex.Matches(rx_data, ok_string).Count;
                                int ng_cnt = Regex.Matches(rx_data, ng_string).Count;
                                if (test_result == true)
                                {
                                    if (ng_cnt > 0)
                                    {
                                        test_result = false;
                                    }
                                    else if (ok_cnt >= 1)
                                    {
                                        test_result = true;
                                    }
                                    else
                                    {
                                        test_result = false;
                                    }
                                }
                                else
                                {
                                    test_result = false;
                                }

                                btn = pnlManual.Controls.Find(string.Format("btnLValve_{0:D2}", button_no), true).FirstOrDefault() as DIO_BUTTON;
                                btn.ResultNg = (test_result) ? false : true;
                                btn.SetResult(test_result);
                                rx_data = string.Empty;
                                currentResult.lpc_Valve[button_no] = test_result;
                            }
                            break;
                        case enAvTestItem.TEST_ITEM_SENSOR:
                            // The sensor read has an overall time limit of autotestTimeout
                            // seconds, inherited from an earlier item. When it expires, the item
                            // fails whatever frames have already matched.
                            if(dtimer_count > autotestTimeout)
                            {
                                timer_count = 0;
                                test_state = enAvTestState.TEST_STATE_END;
                                test_result = false;
                                rx_data = string.Empty;
                            }
                            else
                            {
                                // After the expected frame count, sensorResult.Length, has been
                                // read, the item ends. The return skips the END block for this
                                // tick, and END is handled on the next tick.
                                if (sensorIndex >= sensorResult.Length)
                                {
                                    timer_count = 0;
                                    test_state = enAvTestState.TEST_STATE_END;
                                    rx_data = string.Empty;
                                    return;
                                }
                                // A frame is 16 characters starting at sensor_data. Characters 8
                                // to 15 carry one '0' or '1' per sensor input. At most one frame
                                // is used per tick.
                                if (rx_data.Length > 16 && rx_data.ToUpper().Contains(sensor_data)) 
                                {
                                    int index = rx_data.IndexOf(sensor_data);
                                    int rx_len = rx_data.Length;
                                    // The frame is parsed only when more than 16 characters follow
                                    // the match. Otherwise the data is left in rx_data until the
                                    // next tick adds more.
                                    if (index >= 0 && rx_len - index > 16)
                                    {
                                        string ss = rx_data.Substring(index, 16);
                                        string dio = ss.Substring(8, 8);
                                        bool number_only = dio.All(char.IsDigit);
                                        Console.WriteLine("sensorIndex: {0}, {1}, {2}", sensorIndex, sensorResult[sensorIndex], dio);
                                        // The eight input characters are compared with the
                                        // expected pattern for this frame, and sensorIndex moves
                                        // to the next expected frame. Any mismatch fails the whole
                                        // sensor item.
                                        if (sensorResult[sensorIndex++] != dio)
                                        {
                                            test_result = false;
                                        }
                                        // Each sensor button shows its live state. Each sensor's
                                        // character is appended to its history, so three frames
                                        // with '1', '0', '1' give "101" for later comparison in
                                        // SetSensorResult. The try block logs any exception raised
                                        // in this loop, such as a button that is not found or an
                                        // index past the 16-character chunk.
                                        try
                                        {
                                            for (int i = 0; i < sensors.Count; i++)
                                            {
                                                btn = pnlManual.Controls.Find(string.Format("btnSensor_{0}", i), true).FirstOrDefault() as DIO_BUTTON;
                                                btn.IoState = (ss[i + 8] == '1') ? true : false;
                                                sensorBtnResult[i] = sensorBtnResult[i] + ss[i + 8].ToString();
                                                Console.WriteLine("Result: {0}, {1}", i, sensorBtnResult[i]);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            GLB_LOG.Log_Exception(ex);
                                        }
                                        // Everything up to the end of the used frame is dropped,
                                        // so the next tick starts at the next frame.
                                        rx_data = rx_data.Substring(index + 16);
                                    }
                                }
                            }

                            break;
                        case enAvTestItem.TEST_ITEM_PUMP_1:
                            // After more than one second of running, the result is checked and the
                            // pump is sent the value 0. The final check waits until
                            // autotestTimeout, counted from BEGIN, has passed.
                            if (test_state == enAvTestState.TEST_STATE_WAITING_1 && dtimer_count > 1)
                            {
                                CheckResultNormal();
                                frmUart.WriteUart(string.Format("pump 0 {0}\r\n", 0));
                                EnableSetDisableTextBox(textPump1, "0\r");
                                test_state = enAvTestState.TEST_STATE_WAITING_2;
                            }
                            else if (test_state == enAvTestState.TEST_STATE_WAITING_2 && dtimer_count > autotestTimeout)
                            {
                                // If no reply has arrived by the timeout, the item fails before
                                // CheckResultNormal runs. The label shows green-yellow for pass
                                // and red for fail.
                                if (rx_data == "")
                                    test_result = false;
                                CheckResultNormal();
                                lbPump1.BackColor = (test_result) ? Color.GreenYellow : Color.Red;
                                test_state = enAvTestState.TEST_STATE_END;
                            }
                            break;
                        case enAvTestItem.TEST_ITEM_PUMP_2:
                            if (test_state == enAvTestState.TEST_STATE_WAITING_1 && dtimer_count > 1)
                            {
                                CheckResultNormal();
                                frmUart.WriteUart(string.Format("pump 1 {0}\r\n", 0));
                                EnableSetDisableTextBox(textPump2, "0\r");
                                test_state = enAvTestState.TEST_STATE_WAITING_2;
                            }
                            else if (test_state == enAvTestState.TEST_STATE_WAITING_2 && dtimer_count > autotestTimeout)
                            {
                                if (rx_data == "")
                                    test_result = false;
                                CheckResultNormal();
                                lbPump2.BackColor = (test_result) ? Color.GreenYellow : Color.Red;
                                test_state = enAvTestState.TEST_STATE_END;
                            }
                            break;
                        // These items have no intermediate step. They wait for the full timeout,
                        // and an empty rx_data at that point forces a failure.
                        case enAvTestItem.TEST_ITEM_STIRRER:
                        case enAvTestItem.TEST_ITEM_SD_CARD:
                            if(dtimer_count > autotestTimeout)
                            {
                                if (rx_data == "")
                                    test_result = false;
                                CheckResultNormal();
                                test_state = enAvTestState.TEST_STATE_END;
                            }
                            break;
                        case enAvTestItem.TEST_ITEM_RTC:
                            if (dtimer_count > autotestTimeout)
                            {
                                if (rx_data == "")
                                    test_result = false;
                                CheckResultNormal();
                                test_state = enAvTestState.TEST_STATE_END;
                            }
                            break;
                        case enAvTestItem.TEST_ITEM_EEPROM:
                            if (dtimer_count > autotestTimeout)
                            {
                                if (rx_data == "")
                                    test_result = false;
                                CheckResultNormal();
                                test_state = enAvTestState.TEST_STATE_END;
                            }
                            break;

                        case enAvTestItem.TEST_ITEM_SERIAL_0:
                        case enAvTestItem.TEST_ITEM_SERIAL_1:
                        case enAvTestItem.TEST_ITEM_SERIAL_2:
                        case enAvTestItem.TEST_ITEM_SERIAL_3:
                            if (dtimer_count > autotestTimeout)
                            {
                                if (rx_data == "")
                                    test_result = false;
                                CheckResultNormal();
                                test_state = enAvTestState.TEST_STATE_END;
                            }
                            break;
                    }
                }
                if (test_state == enAvTestState.TEST_STATE_END)
                {
                    // timer_count is reset to zero at the end of this block, so the next item's
                    // BEGIN starts from a clean count.
                    timer_count++;
                    decimal d_timer_count = (decimal)tmrAutoTest.Interval * timer_count / 1000;

                    switch (test_item)
                    {
                        case enAvTestItem.TEST_ITEM_AV_VALVE:
                            btn = pnlManual.Controls.Find(string.Format("btnAValve_{0:D2}", button_no), true).FirstOrDefault() as DIO_BUTTON;
                            // The group OK/NG button takes the first valve's result as it is.
                            // After that it can only change from OK to NG. For example, valves
                            // passing, failing, then passing leave it NG.
                            if (okng_AvValve.not_clicked)
                            {
                                SetOkNgButtonState(okng_AvValve, test_result);
                            }
                            else
                            {
                                if (okng_AvValve.GetResult() == true && test_result == false)
                                    SetOkNgButtonState(okng_AvValve, test_result);
                            }
                            test_state = enAvTestState.TEST_STATE_BEGIN;
                            // The next valve is tested after this one. Once button_no reaches the
                            // valve count, the chain moves on to the first LPC valve.
                            button_no++;
                            if (button_no >= avValves.Count)
                            {
                                test_item = enAvTestItem.TEST_ITEM_LPC_VALVE;
                                test_state = enAvTestState.TEST_STATE_BEGIN;
                                button_no = 0;
                            }
                            break;
                        case enAvTestItem.TEST_ITEM_LPC_VALVE:
                            btn = pnlManual.Controls.Find(string.Format("btnLValve_{0:D2}", button_no), true).FirstOrDefault() as DIO_BUTTON;
                            if (okng_LpcValve.not_clicked)
                            {
                                SetOkNgButtonState(okng_LpcValve, test_result);
                            }
                            else
                            {
                                if (okng_LpcValve.GetResult() == true && test_result == false)
                                    SetOkNgButtonState(okng_LpcValve, test_result);
                            }
                            test_state = enAvTestState.TEST_STATE_BEGIN;
                            button_no++;
                            if (button_no >= lpcValves.Count)
                            {
                                // When the LPC-only box is checked, the run finishes after the
                                // last LPC valve and goes no further. The finish steps are the
                                // same as after serial 3.
                                if (cbLPConly.Checked)
                                {
                                    GLB_Window.EnableAllControls(pnlManual);
                                    GLB_Window.EnableAllControls(pnlResult);
                                    GLB_Window.EnableAllControls(pnlFirmware);
                                    GLB_Window.EnableAllControls(pnlFluidics);

                                    currentResult.end_time = DateTime.Now.ToString("HH:mm:ss");
                                    stopWatch.Stop();
                                    tmrAutoTest.Stop();
                                    test_mode = enAvTestMode.TEST_MODE_NONE;
                                    test_item = enAvTestItem.TEST_ITEM_NONE;
                                    btnAutoTest.Text = "시작";
                                    // The elapsed time is shown as hh:mm:ss.cc, where Milliseconds
                                    // / 10 gives hundredths. For example, 345 ms shows as 34.
                                    TimeSpan lpcTs = stopWatch.Elapsed;
                                    string lpcEt = string.Format("{0:00}:{1:00}:{2:00}.{3:00}", lpcTs.Hours, lpcTs.Minutes, lpcTs.Seconds, lpcTs.Milliseconds / 10);
                                    var lpcFrm = new FRM_Notify_MsgOnly($"테스트가 종료되었습니다.\r\n테스트 소요 시간 {lpcEt}", false, true, true);
                                    lpcFrm.ShowDialog();
                                }
                                else
                                {
                                    test_item = enAvTestItem.TEST_ITEM_SENSOR;
                                    test_state = enAvTestState.TEST_STATE_BEGIN;
                                    button_no = 0;
                                }
                            }
                            break;
                        case enAvTestItem.TEST_ITEM_SENSOR:
                            // The sensor item's pass or fail comes from the frame comparisons.
                            // SetSensorResult then colours each sensor button by its own history
                            // string.
                            currentResult.sensor = test_result;
                            SetSensorResult();
                            SetOkNgButtonState(okng_Sensor, test_result);
                            test_item = enAvTestItem.TEST_ITEM_PUMP_1;
                            test_state = enAvTestState.TEST_STATE_BEGIN;
                            button_no = 0;
                            break;
                        case enAvTestItem.TEST_ITEM_PUMP_1:
                            currentResult.pump1 = test_result;
                            SetOkNgButtonState(okng_Pump_1, test_result);
                            test_state = enAvTestState.TEST_STATE_BEGIN;
                            test_item = enAvTestItem.TEST_ITEM_PUMP_2;
                            break;
                        case enAvTestItem.TEST_ITEM_PUMP_2:
                            currentResult.pump2 = test_result;
                            SetOkNgButtonState(okng_Pump_2, test_result);
                            test_state = enAvTestState.TEST_STATE_BEGIN;
                            test_item = enAvTestItem.TEST_ITEM_SD_CARD;
                            break;
                        // The stirrer's END case changes neither item nor state.
                        case enAvTestItem.TEST_ITEM_STIRRER:
                            
                            break;
                        case enAvTestItem.TEST_ITEM_SD_CARD:
                            currentResult.sd_card = test_result;
                            SetOkNgButtonState(okng_SdCard, test_result);
                            // The button is enabled while its background image is set to the pass
                            // or fail picture, then disabled again.
                            btnSdCard.Enabled = true;
                            btnSdCard.BackgroundImage = (test_result) ? ResourceLib.GreenCard : ResourceLib.RedCard;
                            btnSdCard.Enabled = false;
                            test_state = enAvTestState.TEST_STATE_BEGIN;
                            test_item = enAvTestItem.TEST_ITEM_RTC;
                            break;
                        case enAvTestItem.TEST_ITEM_RTC:
                            currentResult.rtc = test_result;
                            SetOkNgButtonState(okng_Rtc, test_result);
                            btnRtc.Enabled = true;
                            btnRtc.BackgroundImage = (test_result) ? ResourceLib.RTC_Green : ResourceLib.RTC_Red;
                            btnRtc.Enabled = false;
                            test_state = enAvTestState.TEST_STATE_BEGIN;
                            test_item = enAvTestItem.TEST_ITEM_EEPROM;
                            break;
                        case enAvTestItem.TEST_ITEM_EEPROM:
                            currentResult.eeprom = test_result;
                            SetOkNgButtonState(okng_Eeprom, test_result);
                            btnEeprom.Enabled = true;
                            btnEeprom.BackgroundImage = (test_result) ? ResourceLib.GreenEeprom : ResourceLib.RedEeprom;
                            btnEeprom.Enabled = false;
                            test_state = enAvTestState.TEST_STATE_BEGIN;
                            test_item = enAvTestItem.TEST_ITEM_SERIAL_0;
                            break;
                        case enAvTestItem.TEST_ITEM_SERIAL_0:
                            currentResult.serial_0 = test_result;
                            SetOkNgButtonState(okng_serial_0, test_result);
                            btnSerial_0.Enabled = true;
                            btnSerial_0.BackgroundImage = (test_result) ? ResourceLib.RS232_Green : ResourceLib.RS232_Red;
                            btnSerial_0.Enabled = false;
                            test_state = enAvTestState.TEST_STATE_BEGIN;
                            test_item = enAvTestItem.TEST_ITEM_SERIAL_1;
                            break;
                        case enAvTestItem.TEST_ITEM_SERIAL_1:
                            currentResult.serial_1 = test_result;
                            SetOkNgButtonState(okng_serial_1, test_result);
                            btnSerial_1.Enabled = true;
                            btnSerial_1.BackgroundImage = (test_result) ? ResourceLib.RS232_Green : ResourceLib.RS232_Red;
                            btnSerial_1.Enabled = false;
                            test_state = enAvTestState.TEST_STATE_BEGIN;
                            test_item = enAvTestItem.TEST_ITEM_SERIAL_2;
                            break;
                        case enAvTestItem.TEST_ITEM_SERIAL_2:
                            currentResult.serial_2 = test_result;
                            SetOkNgButtonState(okng_serial_2, test_result);
                            btnSerial_2.Enabled = true;
                            btnSerial_2.BackgroundImage = (test_result) ? ResourceLib.RS232_Green : ResourceLib.RS232_Red;
                            btnSerial_2.Enabled = false;
                            test_state = enAvTestState.TEST_STATE_BEGIN;
                            test_item = enAvTestItem.TEST_ITEM_SERIAL_3;
                            break;
                        case enAvTestItem.TEST_ITEM_SERIAL_3:
                            currentResult.serial_3 = test_result;
                            SetOkNgButtonState(okng_serial_3, test_result);
                            btnSerial_3.Enabled = true;
                            btnSerial_3.BackgroundImage = (test_result) ? ResourceLib.RS232_Green : ResourceLib.RS232_Red;
                            btnSerial_3.Enabled = false;
                            // 테스트 종료

                            GLB_Window.EnableAllControls(pnlManual);
                            GLB_Window.EnableAllControls(pnlResult);
                            GLB_Window.EnableAllControls(pnlFirmware);
                            GLB_Window.EnableAllControls(pnlFluidics);

                            currentResult.end_time = DateTime.Now.ToString("HH:mm:ss");
                            stopWatch.Stop();
                            tmrAutoTest.Stop();
                            test_mode = enAvTestMode.TEST_MODE_NONE;
                            test_item = enAvTestItem.TEST_ITEM_NONE;
                            btnAutoTest.Text = "시작";
                            TimeSpan ts = stopWatch.Elapsed;
                            string et = string.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                            var frm = new FRM_Notify_MsgOnly($"테스트가 종료되었습니다.\r\n테스트 소요 시간 {et}", false, true, true);
                            frm.ShowDialog();
                            break;
                    }
                    timer_count = 0;
                }
            }
            else
            {
                // Any tick outside auto mode stops the timer, so clearing test_mode elsewhere is
                // enough to end the loop.
                tmrAutoTest.Stop();
            }
        }
        
        /// <summary>
        /// Sets each sensor button green when its collected '0'/'1' history equals the expected
        /// string in sensorBtnResultOK at the same index, and red otherwise. Any exception, such as
        /// a button not found by name, is logged and stops the loop.
        /// </summary>
        private void SetSensorResult()
        {
            try
            {
                for (int i = 0; i < sensors.Count; i++)
                {
                    var btn = pnlManual.Controls.Find(string.Format("btnSensor_{0}", i), true).FirstOrDefault() as DIO_BUTTON;
                    btn.Enabled = true;
                    btn.BackgroundImage = (sensorBtnResult[i] == sensorBtnResultOK[i]) ? ResourceLib.CircleGreen : ResourceLib.CircleRed;
                    btn.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                GLB_LOG.Log_Exception(ex);
            }

        }

        /// <summary>
        /// Handles the serial port buttons. The port number is the last character of the button
        /// name, so "btnSerial_2" sends "test serial 2". In auto mode it only sends the command,
        /// and the tick judges the reply. In manual mode each click toggles a test that uses
        /// tmrManTest.
        /// </summary>
        private void btnSerial_Click(object sender, EventArgs e)
        {
            if (!CheckUartOpen())
                return;
            Button btn = (Button)sender;
            int num = Convert.ToInt32(btn.Name.Last().ToString());
            if(test_mode == enAvTestMode.TEST_MODE_AUTO)
            {
                btn.BackgroundImage = ResourceLib.RS232_Yellow;
                InitUartRxData();
                frmUart.WriteUart(string.Format("test serial {0}\r\n", num));
                serialNum = num;
            }
            else
            {
                // A second manual click ends the running serial test by sending "x", stopping the
                // manual timer and clearing mode and item.
                if (serial_testing)
                {
                    serial_testing = false;
                    btn.BackgroundImage = ResourceLib.RS232;
                    frmUart.WriteUart(string.Format("x\r\n"));
                    tmrManTest.Stop();
                    test_mode = enAvTestMode.TEST_MODE_NONE;
                    test_item = enAvTestItem.TEST_ITEM_NONE;
                }
                else
                {
                    serial_testing = true;
                    btn.BackgroundImage = ResourceLib.RS232_Yellow;
                    InitUartRxData();
                    frmUart.WriteUart(string.Format("test serial {0}\r\n", num));
                    serialNum = num;

                    // The manual test polls every 200 ms, with test_count reset and the item
                    // chosen from the port number.
                    test_count = 0;
                    tmrManTest.Interval = 200;
                    tmrManTest.Start();
                    test_mode = enAvTestMode.TEST_MODE_MANUAL;
                    test_item = GetTestItem(num);
                }
            }
        }

        /// <summary>
        /// Maps port numbers 0 to 3 to the matching serial test item. Any other number gives
        /// TEST_ITEM_NONE.
        /// </summary>
        public enAvTestItem GetTestItem(int num)
        {
            enAvTestItem item = enAvTestItem.TEST_ITEM_NONE;
            switch (num)
            {
                case 0:
                    item = enAvTestItem.TEST_ITEM_SERIAL_0;
                    break;
                case 1:
                    item = enAvTestItem.TEST_ITEM_SERIAL_1;
                    break;
                case 2:
                    item = enAvTestItem.TEST_ITEM_SERIAL_2;
                    break;
                case 3:
                    item = enAvTestItem.TEST_ITEM_SERIAL_3;
                    break;
            }
            return item;
        }

        /// <summary>
        /// Sends the button's current IoState to output 12 as "1" or "0".
        /// </summary>
        private void btnRelay_01_Click(object sender, EventArgs e)
        {
            if (!CheckUartOpen())
                return;
            DIO_BUTTON btn = (DIO_BUTTON)sender;
            if (frmUart != null)
                frmUart.WriteUart(string.Format("led {0} {1}\r\n", 12, (btn.IoState) ? "1" : "0"));
        }

        /// <summary>
        /// The output number is lpc_valve_offset plus 13. For example, an offset of 4 sends "led 17
        /// 1" when the button is on.
        /// </summary>
        private void btnRelay_02_Click(object sender, EventArgs e)
        {
            if (!CheckUartOpen())
                return;
            DIO_BUTTON btn = (DIO_BUTTON)sender;
            if (frmUart != null)
                frmUart.WriteUart(string.Format("led {0} {1}\r\n", lpc_valve_offset + 13, (btn.IoState) ? "1" : "0"));
        }

        /// <summary>
        /// Passes the result folder path to Process.Start, which opens it through the shell. Any
        /// failure is logged rather than shown.
        /// </summary>
        private void btnResultFolder_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(AVMP_CONST.RESULT_PATH);
            }
            catch (Exception ex)
            {
                GLB_LOG.Log_Exception(ex);
            }
        }

        /// <summary>
        /// Clears the result display only after the user answers Yes in the dialog. The current
        /// result is then marked as not tested.
        /// </summary>
        private void btnResetResult_Click(object sender, EventArgs e)
        {
            FRM_Notify_YesNo ny = new FRM_Notify_YesNo("결과 데이터가 모두 삭제됩니다.\r\n그래도 진행하시겠습니까?", false);
            if (ny.ShowDialog() != DialogResult.Yes)
            {
                return;
            }
            initControls();
            currentResult.not_tested = true;
        }

        private void btnConsole_Click(object sender, EventArgs e)
        {
            btnOpen_RightButtonClick();
        }

        /// <summary>
        /// Sends the PC's date and then its time, each as two-digit fields separated by spaces,
        /// with the hour in 24-hour form. The receive data is cleared between the two commands, so
        /// the message shows only what arrives after the time command.
        /// </summary>
        private void btnSetClock_Click(object sender, EventArgs e)
        {
            if (!CheckUartOpen())
                return;
            if(frmUart != null)
            {
                string date = DateTime.Now.ToString("yy MM dd");
                string time = DateTime.Now.ToString("HH mm ss");
                
                frmUart.WriteUart(string.Format("date {0}\r\n", date));
                Thread.Sleep(200);
                InitUartRxData();
                frmUart.WriteUart(string.Format("time {0}\r\n", time));
                // Waits 300 ms for the reply before reading rx_data. If nothing has arrived, the
                // user is told to check the port. Otherwise the reply is shown with any trailing
                // '@' characters trimmed off.
                Thread.Sleep(300);
                SetUartRxData();
                if (rx_data != string.Empty)
                    GLB_Window.ShowMessage(string.Format("날짜와 시간이 아래와 같이 설정되었습니다.\r\n{0}", rx_data.TrimEnd('@')));
                else
                    GLB_Window.ShowMessage(string.Format("에러가 발생하였습니다.\r\n통신 포트를 확인하세요."));
            }
        }
    }
}
