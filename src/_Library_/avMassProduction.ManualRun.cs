/*
 * Drives the tester form's manual and automatic test controls for a device reached over a serial
 * link. Each test button sends a text command through frmUart and sets test_mode and test_item. In
 * manual mode it also starts tmrManTest at 200 ms. On each tick, tmrManTest_Tick appends received
 * text to rx_data, looks for sensor frames or OK/NG markers, and writes the verdict into the
 * matching OK/NG button. It then resets the shared state through InitManualTest, or does so when
 * the per-item time limit runs out. Other handlers save the collected result to a per-day CSV file
 * and keep the tester and model lists in their files, marking the selected entry with a leading
 * '@'.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using _Library_._Components_.BUTTON;
using static _Library_.AVMP_Enum;

namespace _Library_
{
    public partial class avMassProduction : Form
    {
        /// <summary>
        /// Refreshes the clock label on every tick, showing the date with Korean year, month and
        /// day labels, the short weekday name in parentheses and the time on its own line.
        /// </summary>
        private void tmrPeriodic_Tick(object sender, EventArgs e)
        {
            lbDateTime.Text = string.Format("{0}", DateTime.Now.ToString("yyyy년 MM월 dd일\r\n(ddd)\n\rHH:mm:ss\r\n"));
            lbDateTime.Visible = true;
        }

        /// <summary>
        /// Makes the port button show the action it will perform next: "닫기" (close) on a
        /// green-yellow background while the port is open, "열기" (open) on light gray otherwise.
        /// </summary>
        private void UartStatusUpdate()
        {
            if (frmUart.IsOpen())
            {
                btnOpen.Text = "닫기";
                btnOpen.BackColor = Color.GreenYellow;
            }
            else
            {
                btnOpen.Text = "열기";
                btnOpen.BackColor = Color.FromArgb(224, 224, 224);
            }
        }

        /// <summary>
        /// During an automatic run this only re-sends the SD command and leaves the timers alone.
        /// In manual mode the button toggles: the first click starts the test, and a second click
        /// sends "x" and returns mode and item to none.
        /// </summary>
        private void btnSdCard_Click(object sender, EventArgs e)
        {
            if (!CheckUartOpen()) return;

            if (test_mode == enAvTestMode.TEST_MODE_AUTO)
            {
                btnSdCard.BackgroundImage = Properties.ResourceLib.YellowCard;
                // Drains and clears earlier receive text so a stale OK or NG cannot decide this
                // test.
                InitUartRxData();
                frmUart.WriteUart(string.Format("test sd\r\n"));
            }
            else
            {
                if (sd_card_testing)
                {
                    sd_card_testing = false;
                    btnSdCard.BackgroundImage = Properties.ResourceLib.GrayCard;
                    frmUart.WriteUart(string.Format("x\r\n"));

                    tmrManTest.Stop();
                    test_mode = enAvTestMode.TEST_MODE_NONE;
                    test_item = enAvTestItem.TEST_ITEM_NONE;
                }
                else
                {
                    sd_card_testing = true;
                    btnSdCard.BackgroundImage = Properties.ResourceLib.YellowCard;
                    InitUartRxData();
                    frmUart.WriteUart(string.Format("test sd\r\n"));

                    // The 200 ms interval is also the unit in the tick's elapsed-time formula.
                    // Resetting test_count to 0 restarts the time limit from this click.
                    tmrManTest.Interval = 200;
                    tmrManTest.Start();
                    test_mode = enAvTestMode.TEST_MODE_MANUAL;
                    test_item = enAvTestItem.TEST_ITEM_SD_CARD;
                    test_count = 0;
                }
            }
        }

        /// <summary>
        /// Same toggle pattern as the SD card button, using the RTC command and RTC images. The
        /// tick allows this item 5 seconds.
        /// </summary>
        private void btnRtc_Click(object sender, EventArgs e)
        {
            if (!CheckUartOpen()) return;

            if (test_mode == enAvTestMode.TEST_MODE_AUTO)
            {
                btnRtc.BackgroundImage = Properties.ResourceLib.RTC_Yellow;
                InitUartRxData();
                frmUart.WriteUart(string.Format("test rtc\r\n"));
            }
            else
            {
                if (rtc_testing)
                {
                    rtc_testing = false;
                    btnRtc.BackgroundImage = Properties.ResourceLib.RTC;
                    frmUart.WriteUart(string.Format("x\r\n"));

                    tmrManTest.Stop();
                    test_mode = enAvTestMode.TEST_MODE_NONE;
                    test_item = enAvTestItem.TEST_ITEM_NONE;
                }
                else
                {
                    rtc_testing = true;
                    btnRtc.BackgroundImage = Properties.ResourceLib.RTC_Yellow;
                    InitUartRxData();
                    frmUart.WriteUart(string.Format("test rtc\r\n"));

                    tmrManTest.Interval = 200;
                    tmrManTest.Start();
                    test_mode = enAvTestMode.TEST_MODE_MANUAL;
                    test_item = enAvTestItem.TEST_ITEM_RTC;
                    test_count = 0;
                }
            }
        }

        /// <summary>
        /// Same toggle pattern as the SD card button, using the EEPROM command and images. The time
        /// limit comes from test_count_max.
        /// </summary>
        private void btnEeprom_Click(object sender, EventArgs e)
        {
            if (!CheckUartOpen()) return;

            if (test_mode == enAvTestMode.TEST_MODE_AUTO)
            {
                btnEeprom.BackgroundImage = Properties.ResourceLib.YellowEeprom;
                InitUartRxData();
                frmUart.WriteUart(string.Format("test eeprom\r\n"));
            }
            else
            {
                if (eeprom_testing)
                {
                    eeprom_testing = false;
                    btnEeprom.BackgroundImage = Properties.ResourceLib.EEPROM;
                    frmUart.WriteUart(string.Format("x\r\n"));

                    tmrManTest.Stop();
                    test_mode = enAvTestMode.TEST_MODE_NONE;
                    test_item = enAvTestItem.TEST_ITEM_NONE;
                }
                else
                {
                    eeprom_testing = true;
                    btnEeprom.BackgroundImage = Properties.ResourceLib.YellowEeprom;
                    InitUartRxData();
                    frmUart.WriteUart(string.Format("test eeprom\r\n"));

                    tmrManTest.Interval = 200;
                    tmrManTest.Start();
                    test_mode = enAvTestMode.TEST_MODE_MANUAL;
                    test_item = enAvTestItem.TEST_ITEM_EEPROM;
                    test_count = 0;
                }
            }
        }

        /// <summary>
        /// Returns false as soon as any OK/NG button still has no result. If okngBtns is empty, the
        /// result is true.
        /// </summary>
        private bool CheckAllOkNgClicked()
        {
            foreach (var c in okngBtns)
            {
                if (c.not_clicked) return false;
            }
            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckAllOkNgClicked())
                {
                    // Unanswered items are saved as errors only if the user confirms. Any answer
                    // other than Yes cancels the save.
                    FRM_Notify_YesNo frm_yn = new FRM_Notify_YesNo("결과가 없는 항목이 있습니다.\r\n해당 항목은 에러로 저장됩니다.\r\n그래도 저장하시겠습니까?", false);
                    if (frm_yn.ShowDialog() != DialogResult.Yes)
                    {
                        return;
                    }
                }
                // A second confirmation guards against writing the same result again once it has
                // already been saved.
                if (currentResult.result_saved)
                {
                    FRM_Notify_YesNo frm_yn = new FRM_Notify_YesNo("이미 결과가 파일에 저장되었습니다.\r\n그래도 저장하시겠습니까?", false);
                    if (frm_yn.ShowDialog() != DialogResult.Yes)
                    {
                        return;
                    }
                }

                // The stirrer verdict is copied from its OK/NG button right before saving, so any
                // later change to that button is included.
                currentResult.stirrer = okng_Stirrer.State_OkNg;

                // The results file is named after the current day in year_month_day form, so every
                // save made on the same day uses the same CSV path.
                string fileName = AVMP_CONST.RESULT_PATH + @"\" + DateTime.Now.ToString("yyyy_MM_dd") + ".csv";
                if (currentResult.SaveResult(fileName)) GLB_Window.ShowMessage("결과가 저장되었습니다.");
            }
            catch (Exception ex)
            {
                GLB_LOG.Log_Exception(ex);
            }
        }

        private void btnTesterSave_Click(object sender, EventArgs e)
        {
            saveTesterInfo();
        }

        /// <summary>
        /// Rewrites the tester file from listTester and prefixes the entry equal to the typed name
        /// with '@' to mark it as selected. A name found in neither plain nor '@' form is written
        /// with '@' and added to the combo box and the list. An empty name writes nothing.
        /// </summary>
        private void saveTesterInfo()
        {
            string fileName = AVMP_CONST.TESTER_FILE;
            string tester = cbTester.Text;
            if (tester == string.Empty) return;

            // StreamWriter with only a path replaces the file, so the whole list must be written
            // again on every call.
            using (StreamWriter f = new StreamWriter(fileName))
            {
                foreach (var t in listTester)
                {
                    if (t == tester) f.WriteLine("@" + t);
                    else f.WriteLine(t);
                }
                if (!listTester.Contains(tester) && !listTester.Contains("@" + tester))
                {
                    f.WriteLine("@" + tester);
                    cbTester.Items.Add(tester);
                    listTester.Add(tester);
                }
            }
        }

        private void btnTesterDel_Click(object sender, EventArgs e)
        {
            deleteTesterInfo();
        }

        /// <summary>
        /// Removes only the first entry equal to the typed name. It then rewrites the file and
        /// combo box with the remaining names, without any '@' marker, and selects the first
        /// remaining name, or clears the text when none are left.
        /// </summary>
        private void deleteTesterInfo()
        {
            string fileName = AVMP_CONST.TESTER_FILE;
            string tester = cbTester.Text;
            if (tester == string.Empty) return;

            using (StreamWriter f = new StreamWriter(fileName))
            {
                for (int i = 0; i < listTester.Count; i++)
                {
                    if (listTester[i] == tester)
                    {
                        listTester.RemoveAt(i);
                        break;
                    }
                }
                cbTester.Items.Clear();
                foreach (var t in listTester)
                {
                    f.WriteLine(t);
                    cbTester.Items.Add(t);
                }
            }
            cbTester.Text = listTester.Count > 0 ? listTester[0] : string.Empty;
        }

        /// <summary>
        /// Writes every known model, then the current combo text with '@' as the selected marker.
        /// The text is not checked for empty, so an empty selection still writes a lone '@'.
        /// </summary>
        private void saveModelInfo()
        {
            string fileName = AVMP_CONST.MODEL_FILE;
            string model = cbModel.Text;

            using (StreamWriter f = new StreamWriter(fileName))
            {
                foreach (var m in listModel)
                {
                    f.WriteLine(m);
                }
                f.WriteLine("@" + model);
            }
        }

        /// <summary>
        /// Starts the sensor read. In auto mode, calling Stop then Start restarts tmrAutoTest's
        /// interval and the counters reset. In manual mode sensorIndex restarts at the first
        /// expected frame.
        /// </summary>
        private void btnDetect_Click(object sender, EventArgs e)
        {
            if (!CheckUartOpen()) return;

            if (test_mode == enAvTestMode.TEST_MODE_AUTO)
            {
                InitUartRxData();
                test_count = 0;
                sensorOkCount = 0;
                sensorNgCount = 0;

                tmrAutoTest.Stop();
                tmrAutoTest.Start();
                frmUart.WriteUart(string.Format("sensor\r\n"));
            }
            else
            {
                InitUartRxData();
                test_count = 0;
                sensorOkCount = 0;
                sensorNgCount = 0;
                sensorIndex = 0;
                // The sensor comparison can only clear test_result, so it must begin as true.
                test_result = true;

                frmUart.WriteUart(string.Format("echo off\r\n"));
                frmUart.WriteUart(string.Format("sensor\r\n"));

                tmrManTest.Interval = 200;
                tmrManTest.Start();
                test_mode = enAvTestMode.TEST_MODE_MANUAL;
                test_item = enAvTestItem.TEST_ITEM_SENSOR;
            }
        }

        /// <summary>
        /// Reading the pending message removes it from the UART side, and clearing rx_data then
        /// discards it, so only replies to the next command are matched.
        /// </summary>
        private void InitUartRxData()
        {
            rx_data = frmUart.GetRxMessage();
            rx_data = string.Empty;
        }

        /// <summary>
        /// Appends any newly received text, so a reply split across several ticks builds up in
        /// rx_data until a branch consumes or clears it.
        /// </summary>
        private void SetUartRxData()
        {
            string str = string.Empty;
            if (!frmUart.IsEmpty())
            {
                str = frmUart.GetRxMessage();
                if (str.Length > 0)
                {
                    rx_data += str;
                }
            }
        }

        /// <summary>
        /// Time limit in seconds per item: sensor 3, RTC 5, each valve 1, and test_count_max for
        /// all other items.
        /// </summary>
        private int get_max_test_count()
        {
            if (test_item == enAvTestItem.TEST_ITEM_SENSOR) return 3;
            else if (test_item == enAvTestItem.TEST_ITEM_RTC) return 5;
            else if (test_item == enAvTestItem.TEST_ITEM_AV_VALVE) return 1;
            else if (test_item == enAvTestItem.TEST_ITEM_LPC_VALVE) return 1;
            else return test_count_max;
        }

        /// <summary>
        /// Common ending for a manual test: stops the tick timer and returns mode and item to none,
        /// so buttons can start a new test.
        /// </summary>
        private void InitManualTest()
        {
            InitUartRxData();
            tmrManTest.Stop();
            test_count = 0;
            test_mode = enAvTestMode.TEST_MODE_NONE;
            test_item = enAvTestItem.TEST_ITEM_NONE;
        }

        private void tmrManTest_Tick(object sender, EventArgs e)
        {
            try
            {
                // Elapsed seconds are computed from the value before the increment. For example,
                // with a 200 ms interval the 16th tick uses count 15, giving 200*15/1000 = 3.0,
                // which is not below the 3-second sensor limit, so the timeout branch runs.
                decimal check_time = (decimal)tmrManTest.Interval * test_count++ / 1000;
                if (check_time < get_max_test_count())
                {
                    SetUartRxData();
                    if (test_item == enAvTestItem.TEST_ITEM_SENSOR)
                    {
                        // Once every expected sensor frame has been compared, the accumulated
                        // verdict goes to the sensor OK/NG button and the test ends before the
                        // time limit.
                        if (sensorIndex >= sensorResult.Length)
                        {
                            InitManualTest();
                            okng_Sensor.not_clicked = false;
                            okng_Sensor.State_OkNg = test_result;
                            Console.WriteLine("Sensor: " + test_result);

                            return;
                        }

                        // A frame is the 16 characters that start at sensor_data, so shorter text
                        // cannot hold one yet.
                        if (rx_data.Length > 16 && rx_data.ToUpper().Contains(sensor_data))
                        {
                            int index = rx_data.IndexOf(sensor_data);
                            int length = rx_data.Length;
                            // Requires more than 16 characters from the marker to the end of the
                            // text, so a frame that is still arriving is left for a later tick.
                            if (index >= 0 && (length - index) > 16)
                            {
                                string sensor = rx_data.Substring(index, 16);
                                // Characters 8 to 15 of the frame are the reading compared with
                                // the expected value for this index.
                                string real_val = sensor.Substring(8, 8);
                                bool isAllDigit = real_val.All(char.IsDigit);
                                Console.WriteLine("sensorIndex: {0}, {1}, {2}", sensorIndex, sensorResult[sensorIndex], real_val);
                                // The index advances even on a mismatch, so one bad frame marks
                                // the whole test NG but the remaining frames are still checked.
                                if (sensorResult[sensorIndex++] != real_val)
                                {
                                    test_result = false;
                                }

                                for (int i = 0; i < sensors.Count; i++)
                                {
                                    // Each sensor's DIO_BUTTON, found by the name btnSensor_i,
                                    // shows the frame character at 8+i, where '1' means on.
                                    // Because the frame is 16 characters long, at most eight
                                    // sensors can be read from it.
                                    DIO_BUTTON dioBtn = this.pnlManual.Controls.Find(string.Format("btnSensor_{0}", i), true).FirstOrDefault() as DIO_BUTTON;
                                    dioBtn.IoState = sensor[8 + i] == '1' ? true : false;
                                }

                                // Drops the text up to the end of the consumed frame, so the next
                                // tick searches for the next one.
                                rx_data = rx_data.Substring(index + 16);
                            }
                        }
                    }
                    else if (test_item == enAvTestItem.TEST_ITEM_PUMP_1 ||
                             test_item == enAvTestItem.TEST_ITEM_PUMP_2 ||
                             test_item == enAvTestItem.TEST_ITEM_STIRRER)
                    {
                        // The pumps and stirrer are judged only after more than one second. At 200
                        // ms that first happens on the 7th tick (count 6, giving 1.2 s).
                        if (check_time > 1)
                        {
                            // No reply at all counts as a failure. Otherwise the OK/NG markers
                            // decide, and CheckResultNormal_ManualTest can only keep or lower
                            // test_result.
                            if (rx_data == "")
                            {
                                test_result = false;
                            }
                            else
                            {
                                CheckResultNormal_ManualTest();
                            }

                            if (test_item == enAvTestItem.TEST_ITEM_PUMP_1)
                            {
                                okng_Pump_1.not_clicked = false;
                                okng_Pump_1.State_OkNg = test_result;
                            }
                            else if (test_item == enAvTestItem.TEST_ITEM_PUMP_2)
                            {
                                okng_Pump_2.not_clicked = false;
                                okng_Pump_2.State_OkNg = test_result;
                            }
                            else if (test_item == enAvTestItem.TEST_ITEM_STIRRER)
                            {
                                okng_Stirrer.not_clicked = false;
                                okng_Stirrer.State_OkNg = test_result;
                            }

                            InitManualTest();
                        }
                    }
                    else
                    {
                        // test_ok holds the verdict for the single-reply items handled further
                        // down.
                        bool test_ok;
                        if (test_item == enAvTestItem.TEST_ITEM_AV_VALVE)
                        {
                            if (rx_data == "") return;

                            int ok_count = Regex.Matches(rx_data, ok_string).Count;
                            int ng_count = Regex.Matches(rx_data, ng_string).Count;
                            // Waits until at least two OK/NG markers have arrived in total. For
                            // example, a single OK keeps the test waiting until the next tick or
                            // the time limit.
                            if ((ok_count + ng_count) < 2) return;
                            if (ng_count > 0)
                            {
                                test_result = false;
                            }
                            else if (ok_count >= 1)
                            {
                                test_result = true;
                            }
                            else
                            {
                                test_result = false;
                            }

                            SetAllButtonLock(false);
                            // The result is written to the valve button on a failure, or on a pass
                            // while the button's IoState is on.
                            if (!test_result || manTestButton.IoState) manTestButton.SetResult(test_result);
                            InitManualTest();
                        }
                        else if (test_item == enAvTestItem.TEST_ITEM_LPC_VALVE)
                        {
                            if (rx_data == "") return;

                            int ok_count = Regex.Matches(rx_data, ok_string).Count;
                            int ng_count = Regex.Matches(rx_data, ng_string).Count;
                            if ((ok_count + ng_count) < 2) return;
                            if (ng_count > 0)
                            {
                                test_result = false;
                            }
                            else if (ok_count >= 1)
                            {
                                test_result = true;
                            }
                            else
                            {
                                test_result = false;
                            }

                            // Same decision as the AV valve branch, applied to the LPC valve.
                            SetAllButtonLock(false);
                            if (!test_result || manTestButton.IoState) manTestButton.SetResult(test_result);
                            InitManualTest();
                        }

                        // The check ignores case, and OK is tested first, so text containing both
                        // OK and NG counts as a pass. Text with neither returns and the test keeps
                        // waiting.
                        if (rx_data.ToUpper().Contains("OK"))
                        {
                            test_ok = true;
                        }
                        else if (rx_data.ToUpper().Contains("NG"))
                        {
                            test_ok = false;
                        }
                        else return;

                        // Clears the item's running flag and restores its idle image so the next
                        // click starts the test again instead of stopping it, then records the
                        // verdict.
                        if (test_item == enAvTestItem.TEST_ITEM_SD_CARD)
                        {
                            sd_card_testing = false;
                            btnSdCard.BackgroundImage = Properties.ResourceLib.GrayCard;
                            okng_SdCard.not_clicked = false;
                            okng_SdCard.State_OkNg = test_ok;
                        }
                        else if (test_item == enAvTestItem.TEST_ITEM_RTC)
                        {
                            rtc_testing = false;
                            btnRtc.BackgroundImage = Properties.ResourceLib.RTC;
                            okng_Rtc.not_clicked = false;
                            okng_Rtc.State_OkNg = test_ok;
                        }
                        else if (test_item == enAvTestItem.TEST_ITEM_EEPROM)
                        {
                            eeprom_testing = false;
                            btnEeprom.BackgroundImage = Properties.ResourceLib.EEPROM;
                            okng_Eeprom.not_clicked = false;
                            okng_Eeprom.State_OkNg = test_ok;
                        }
                        else if (test_item == enAvTestItem.TEST_ITEM_SERIAL_0)
                        {
                            serial_testing = false;
                            btnSerial_0.BackgroundImage = Properties.ResourceLib.RS232;
                            okng_serial_0.not_clicked = false;
                            okng_serial_0.State_OkNg = test_ok;
                        }
                        else if (test_item == enAvTestItem.TEST_ITEM_SERIAL_1)
                        {
                            serial_testing = false;
                            btnSerial_1.BackgroundImage = Properties.ResourceLib.RS232;
                            okng_serial_1.not_clicked = false;
                            okng_serial_1.State_OkNg = test_ok;
                        }
                        else if (test_item == enAvTestItem.TEST_ITEM_SERIAL_2)
                        {
                            serial_testing = false;
                            btnSerial_2.BackgroundImage = Properties.ResourceLib.RS232;
                            okng_serial_2.not_clicked = false;
                            okng_serial_2.State_OkNg = test_ok;
                        }
                        else if (test_item == enAvTestItem.TEST_ITEM_SERIAL_3)
                        {
                            serial_testing = false;
                            btnSerial_3.BackgroundImage = Properties.ResourceLib.RS232;
                            okng_serial_3.not_clicked = false;
                            okng_serial_3.State_OkNg = test_ok;
                        }

                        InitManualTest();
                    }
                }
                else
                {
                    // Time limit reached. A valve that is still waiting is marked NG and the
                    // buttons are unlocked. For other items an empty reply only lowers
                    // test_result, and no OK/NG button is set.
                    if (test_item == enAvTestItem.TEST_ITEM_AV_VALVE)
                    {
                        SetAllButtonLock(false);
                        manTestButton.SetResult(false);
                    }
                    else if (test_item == enAvTestItem.TEST_ITEM_LPC_VALVE)
                    {
                        SetAllButtonLock(false);
                        manTestButton.SetResult(false);
                    }
                    else
                    {
                        if (rx_data == "")
                        {
                            test_result = false;
                        }
                    }
                    InitManualTest();
                }
            }
            catch (Exception ex)
            {
                GLB_LOG.Log_Exception(ex);
            }
        }

        /// <summary>
        /// Returns every valve, sensor and OK/NG indicator, fluidics button, pump and stirrer
        /// slider, pump text and test image to its idle state before an automatic run.
        /// </summary>
        private void initControls()
        {
            foreach (var b in avValves)
            {
                b.ResultNg = false;
                b.IoState = false;
            }

            foreach (var b in lpcValves)
            {
                b.ResultNg = false;
                b.IoState = false;
            }

            foreach (var b in sensors)
            {
                b.ResultNg = false;
                b.IoState = false;
            }

            foreach (var c in okngBtns)
            {
                c.ResetResult();
            }

            foreach (Button b in btnFluidics)
            {
                b.BackColor = Color.FromArgb(224, 224, 224);
            }

            tbPump1.Value = 0;
            tbPump2.Value = 0;
            tbStirrer.Value = 0;

            // The pump text boxes are reset to "0" followed by a carriage return.
            textPump1.Text = "0\r";
            textPump2.Text = "0\r";

            lbPump1.BackColor = Color.FromArgb(224, 224, 224);
            lbPump2.BackColor = Color.FromArgb(224, 224, 224);

            btnSdCard.BackgroundImage = Properties.ResourceLib.GrayCard;
            btnRtc.BackgroundImage = Properties.ResourceLib.RTC;
            btnEeprom.BackgroundImage = Properties.ResourceLib.EEPROM;

            btnSerial_0.BackgroundImage = Properties.ResourceLib.RS232;
            btnSerial_1.BackgroundImage = Properties.ResourceLib.RS232;
            btnSerial_2.BackgroundImage = Properties.ResourceLib.RS232;
            btnSerial_3.BackgroundImage = Properties.ResourceLib.RS232;
        }

        /// <summary>
        /// In simulation the port check always passes. Otherwise a closed port shows a message
        /// naming the selected COM port and blocks the action.
        /// </summary>
        private bool CheckUartOpen()
        {
            bool ok = true;
            if (simulation)
            {
                ok = true;
            }
            else
            {
                if (!frmUart.IsOpen())
                {
                    string comPorts = cbComPorts.Text;
                    GLB_Window.ShowMessage(string.Format("통신 포트가 닫혀 있습니다. : {0}\r\n먼저, 통신 포트 [열기] 버튼을 누르세요.", comPorts));
                    ok = false;
                }
            }
            return ok;
        }

        /// <summary>
        /// Blocks an automatic run until a tester name is entered.
        /// </summary>
        private bool CheckTesterEntered()
        {
            bool ok = true;

            if (cbTester.Text == string.Empty)
            {
                GLB_Window.ShowMessage("시험원 이름을 입력해 주세요.");
                ok = false;
            }
            return ok;
        }

        /// <summary>
        /// Toggles the automatic run. Stopping re-enables the panels, records the end time and
        /// stops tmrAutoTest. Starting resets the result and begins at the first valve item.
        /// </summary>
        private void btnAutoTest_Click(object sender, EventArgs e)
        {
            if (!CheckUartOpen()) return;
            if (!CheckTesterEntered()) return;

            if (test_mode == enAvTestMode.TEST_MODE_AUTO)
            {
                GLB_Window.EnableAllControls(pnlManual);
                GLB_Window.EnableAllControls(pnlResult);
                GLB_Window.EnableAllControls(pnlFirmware);
                GLB_Window.EnableAllControls(pnlFluidics);

                currentResult.end_time = DateTime.Now.ToString("HH:mm:ss");

                btnAutoTest.Text = "시작";
                test_mode = enAvTestMode.TEST_MODE_NONE;
                test_item = enAvTestItem.TEST_ITEM_NONE;

                tmrAutoTest.Stop();
            }
            else
            {
                // The manual timer is stopped first so its tick cannot act on the shared state
                // once automatic mode takes over.
                tmrManTest.Stop();
                // Confirmation is asked only when there is a tested but unsaved result, because
                // InitResult below discards it.
                if (!currentResult.result_saved && !currentResult.not_tested)
                {
                    FRM_Notify_YesNo frm_yn = new FRM_Notify_YesNo("결과 데이터가 모두 삭제됩니다.\r\n그래도 진행하시겠습니까?", false);
                    if (frm_yn.ShowDialog() != DialogResult.Yes)
                    {
                        return;
                    }
                }

                initControls();
                GLB_Window.DisableAllControls(pnlManual);
                GLB_Window.DisableAllControls(pnlResult);
                GLB_Window.DisableAllControls(pnlFirmware);
                GLB_Window.DisableAllControls(pnlFluidics);

                // Sends the delay setting and then blocks the UI thread for 500 ms before
                // automatic ticks start sending commands.
                autoTestdelay = 300;
                frmUart.WriteUart(string.Format("set delay {0}\r\n", autoTestdelay));
                Thread.Sleep(500);

                btnAutoTest.Text = "종료";
                test_mode = enAvTestMode.TEST_MODE_AUTO;
                // When the LPC-only box is checked, the run starts at the LPC valves instead of
                // the AV valves.
                test_item = (cbLPConly.Checked) ? enAvTestItem.TEST_ITEM_LPC_VALVE : enAvTestItem.TEST_ITEM_AV_VALVE;
                test_state = enAvTestState.TEST_STATE_BEGIN;

                currentResult.InitResult();
                currentResult.model_name = cbModel.Text;
                currentResult.date = DateTime.Now.ToString("yyyy년 MM월 dd일");
                currentResult.dayofweek = DateTime.Now.ToString("ddd");
                currentResult.start_time = DateTime.Now.ToString("HH:mm:ss");
                currentResult.tester_name = cbTester.Text;
                currentResult.test_mode = "자동";
                currentResult.not_tested = false;

                stopWatch.Restart();

                // Restarts the sensor frame index and the button counter so the automatic sequence
                // begins at its first step.
                sensorIndex = 0;
                button_no = 0;
                tmrAutoTest.Interval = 200;
                tmrAutoTest.Start();
            }
        }
        /// <summary>
        /// The panel controls are disabled during an automatic run. Since a disabled button ignores
        /// PerformClick, these helpers enable the control, act on it and disable it again.
        /// </summary>
        private void EnableClickDisableDioButton(DIO_BUTTON btn)
        {
            btn.Enabled = true;
            btn.PerformClick();
            btn.Enabled = false;
        }

        private void EnableClickDisableButton(Button btn)
        {
            btn.Enabled = true;
            btn.PerformClick();
            btn.Enabled = false;
        }

        private void EnableSetDisableTrackBar(TrackBar bar, int value)
        {
            bar.Enabled = true;
            bar.Value = value;
            bar.Enabled = false;
        }

        private void EnableSetDisableTextBox(TextBox box, string value)
        {
            box.Enabled = true;
            box.Text = value;
            box.Enabled = false;
        }

        private void SetOkNgButtonState(OKNG_BUTTON btn, bool value)
        {
            btn.Enabled = true;
            btn.SetResult(value);
            btn.Enabled = false;
        }

        /// <summary>
        /// In simulation the result is always NG and the buffer is cleared. Otherwise, text with no
        /// OK/NG marker is kept so it can build up further. Once a marker is seen, any NG lowers
        /// test_result and the buffer is cleared. A result that is already false stays false.
        /// </summary>
        private void CheckResultNormal_ManualTest()
        {
            if (simulation)
            {
                test_result = false;
                rx_data = string.Empty;
            }
            else
            {
                int ok_count = Regex.Matches(rx_data, ok_string).Count;
                int ng_count = Regex.Matches(rx_data, ng_string).Count;
                if (ok_count == 0 && ng_count == 0) return;

                if (test_result)
                {
                    if (ng_count > 0) test_result = false;
                    if (ok_count >= 1 && ng_count == 0) test_result = true;
                }
                rx_data = string.Empty;
            }
        }
        /// <summary>
        /// Applies the same OK/NG rule as the manual version: simulation forces NG, text without
        /// markers is kept, and a marker present means any NG lowers test_result before the buffer
        /// is cleared.
        /// </summary>
        private void CheckResultNormal()
        {
            if (simulation)
            {
                test_result = false;
                rx_data = string.Empty;
            }
            else
            {
                int ok_count = Regex.Matches(rx_data, ok_string).Count;
                int ng_count = Regex.Matches(rx_data, ng_string).Count;
                if (ok_count == 0 && ng_count == 0) return;

                if (test_result)
                {
                    if (ng_count > 0) test_result = false;
                    if (ok_count >= 1 && ng_count == 0) test_result = true;
                }
                rx_data = string.Empty;
            }
        }
    }
}
