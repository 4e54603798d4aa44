/*
 * Runs firmware queries and a fluidics test over a UART link held by frmUart, sending
 * newline-terminated text commands such as "led", "pump", "motor" and "set delay". Each firmware
 * query resets the receive buffer, writes one command, blocks the UI thread for a fixed time, then
 * reads the reply from rx_data. Each fluidics button's text is a key into fluidicsDict, whose
 * command list drives valve buttons and pump text boxes. curFluidics holds the active set, so a
 * second press switches it off and another button replaces it. The other panels stay disabled
 * while a set is active.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using log4net;

namespace _Library_
{
    public partial class avMassProduction : Form
    {
        private void btnVersion_Click(object sender, EventArgs e)
        {
            // Nothing is sent unless CheckUartOpen reports the port as usable.
            if (!CheckUartOpen())   return;

            if (frmUart != null)
            {
                // The buffer is reset before writing so that older received text is not taken as
                // this reply; after the 300 ms sleep, SetUartRxData runs before rx_data is read.
                InitUartRxData();
                frmUart.WriteUart("version\r\n");
                Thread.Sleep(300);
                SetUartRxData();
                // A reply of three characters or fewer, including no reply within the wait, is
                // reported as a communication error.
                if (rx_data.Length > 3)
                {
                    // Drops the last three characters of the reply, so a 10-character reply keeps
                    // its first 7.
                    string result = rx_data.Substring(0, rx_data.Length - 3);
                    GLB_Window.ShowMessage(string.Format("현재 펌웨어 버전은 아래와 같습니다.\r\n{0}", result));
                    lbVersion.Visible = true;
                    // Commas in the version text become line breaks, so each part shows on its own
                    // line of the label.
                    lbVersion.Text = result.Replace(',', '\n');
                }
                else
                {
                    GLB_Window.ShowMessage(string.Format("에러가 발생하였습니다.\r\n통신 포트를 확인하세요."));
                    lbVersion.Visible = true;
                    lbVersion.Text = string.Empty;
                }
            }
        }

        private void btnGetClock_Click(object sender, EventArgs e)
        {
            if (!CheckUartOpen()) return;

            if (frmUart != null)
            {
                InitUartRxData();
                frmUart.WriteUart("time\r\n");
                // The clock query waits 500 ms instead of 300 ms before reading the reply.
                Thread.Sleep(500);
                SetUartRxData();
                if (rx_data.Length > 3)
                {
                    // Only two trailing characters are removed here, while the length test still
                    // needs more than three.
                    string result = rx_data.Substring(0, rx_data.Length - 2);
                    GLB_Window.ShowMessage(string.Format("현재 펌웨어 시간은 아래와 같습니다.\r\n{0}", result));
                }
                else
                {
                    GLB_Window.ShowMessage(string.Format("에러가 발생하였습니다.\r\n통신 포트를 확인하세요."));
                }
            }
        }

        /// <summary>
        /// On Enter, parses the box text, caps it at 100 and copies it to tbPump1's text and value.
        /// Other keys pass only if they are digits or control keys, so a minus sign cannot be
        /// typed.
        /// </summary>
        private void textPump1_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = (TextBox)sender;

            if (e.KeyChar == '\r')
            {
                int num = 0;
                string strtext = tb.Text;

                // Empty or unparsable text leaves tbPump1 unchanged, but Enter is still swallowed
                // below.
                if (int.TryParse(strtext, out num))
                {
                    // For example, 250 becomes 100.
                    if (num > 100) num = 100;

                    this.tbPump1.Text = num.ToString();
                    this.tbPump1.Value = num;
                }

                e.Handled = true;
                return;
            }

            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same as the Pump 1 handler, but it updates tbPump2.
        /// </summary>
        private void textPump2_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = (TextBox)sender;

            if (e.KeyChar == '\r')
            {
                int num = 0;
                string strtext = tb.Text;

                if (int.TryParse(strtext, out num))
                {
                    if (num > 100) num = 100;

                    this.tbPump2.Text = num.ToString();
                    this.tbPump2.Value = num;
                }

                e.Handled = true;
                return;
            }

            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Like the pump handlers, but on Enter it also sets gauge_3, writes the capped value back
        /// and sends "motor N". It then blocks the UI for 500 ms.
        /// </summary>
        private void textStirrer_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = (TextBox)sender;

            if (e.KeyChar == '\r')
            {
                int num = 0;
                string strtext = tb.Text;

                if (int.TryParse(strtext, out num))
                {
                    // Only the upper bound is enforced; digit-only input cannot go below 0.
                    if (num > 100) num = 100;

                    this.gauge_3.Value = num;

                    textStirrer.Text = num.ToString();
                    frmUart.WriteUart(string.Format("motor {0}\r\n", num));
                    Thread.Sleep(500);
                }

                e.Handled = true;
                return;
            }

            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Acts once: the timer stops itself, then the stirrer box is re-enabled.
        /// </summary>
        private void stirTimer_Tick(object sender, EventArgs e)
        {
            stirTimer.Stop();

            this.textStirrer.Enabled = true;
        }

        /// <summary>
        /// Turns off only the valves whose IoState is true. The valve number comes from the part of
        /// the control name after '_', so "btnAValve_07" gives 7. Names without '_' or with a
        /// non-numeric suffix are skipped. Both pumps are then set to 0, followed by a 500 ms wait.
        /// </summary>
        private void CloseAllValvesAndPumpsForFluidicsTest()
        {
            foreach (var button in avValves)
            {
                string[] v = button.Name.Split('_');

                if (v.Length < 2) continue;

                int val = 0;

                if (int.TryParse(v[1], out val))
                {
                    if ((frmUart != null) && (button.IoState == true)) frmUart.WriteUart(string.Format("led {0} {1}\r\n", val, "0"));
                }
            }

            foreach (var button in lpcValves)
            {
                string[] v = button.Name.Split('_');

                if (v.Length < 2) continue;

                int val = 0;

                if (int.TryParse(v[1], out val))
                {
                    // LPC valves share the led numbering with the AV valves, shifted by
                    // lpc_valve_offset.
                    if ((frmUart != null) && (button.IoState == true)) frmUart.WriteUart(string.Format("led {0} {1}\r\n", val + lpc_valve_offset, "0"));
                }
            }

            frmUart.WriteUart(string.Format("pump 0 {0}\r\n", 0));
            frmUart.WriteUart(string.Format("pump 1 {0}\r\n", 0));
            Thread.Sleep(500);
        }

        /// <summary>
        /// Reverses a fluidics set. Both pumps are zeroed and "set delay 100" is sent first. Then
        /// each AV_/LPC_ entry gets an led-off command, and each pump entry resets its text box to
        /// "0". An empty name means no set is active and sends nothing.
        /// </summary>
        private void CloseValvesAndPumps(string text)
        {
            if (text == string.Empty)   return;

            // The name must be a key of fluidicsDict.
            List<string> commands = fluidicsDict[text];

            button_no = 0;
            frmUart.WriteUart(string.Format("pump 0 {0}\r\n", button_no));
            frmUart.WriteUart(string.Format("pump 1 {0}\r\n", button_no));
            frmUart.WriteUart(string.Format("set delay {0}\r\n", 100));

            foreach (string cmd in commands)
            {
                if (cmd.ToUpper().StartsWith("AV_"))
                {
                    // "AV_05" gives Substring(3) = "05", which parses to 5.
                    button_no = int.Parse(cmd.Substring(3));
                    if (frmUart != null) frmUart.WriteUart(string.Format("led {0} {1}\r\n", button_no, "0"));
                }
                else if (cmd.ToUpper().StartsWith("LPC_"))
                {
                    button_no = int.Parse(cmd.Substring(4));
                    if (frmUart != null) frmUart.WriteUart(string.Format("led {0} {1}\r\n", button_no + lpc_valve_offset, "0"));
                }
                else if (cmd.ToUpper().StartsWith("PUMP_00_"))
                {
                    button_no = 0;
                    EnableSetDisableTextBox(textPump1, button_no.ToString() + "\r");
                }
                else if (cmd.ToUpper().StartsWith("PUMP_01"))
                {
                    button_no = 0;
                    EnableSetDisableTextBox(textPump2, button_no.ToString() + "\r");
                }
            }
        }

        /// <summary>
        /// Toggles a fluidics set: pressing the active button turns it off, and pressing another
        /// switches to it.
        /// </summary>
        private void btnFluidics_Click(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            List<string> commands = fluidicsDict[b.Text];
            int value;
            
            initControls();

            // Same button again: close its set, re-enable all four panels, clear curFluidics and
            // restore the grey colour.
            if (curFluidics == b.Text)
            {
                CloseValvesAndPumps(curFluidics);
                GLB_Window.EnableAllControls(pnlManual);
                GLB_Window.EnableAllControls(pnlConfig);
                GLB_Window.EnableAllControls(pnlResult);
                GLB_Window.EnableAllControls(pnlFirmware);
                curFluidics = string.Empty;
                b.BackColor = Color.FromArgb(224, 224, 224);
                test_mode = AVMP_Enum.enAvTestMode.TEST_MODE_NONE;
            }
            else
            {
                // Closes the previous set before the new one is applied; this does nothing when
                // curFluidics is empty.
                CloseValvesAndPumps(curFluidics);
                test_mode = AVMP_Enum.enAvTestMode.TEST_MODE_FLUIDICS;
                GLB_Window.DisableAllControls(pnlManual);
                GLB_Window.DisableAllControls(pnlConfig);
                GLB_Window.DisableAllControls(pnlResult);
                GLB_Window.DisableAllControls(pnlFirmware);
                curFluidics = b.Text;

                // Every fluidics button is greyed before the pressed one is highlighted, so only
                // one shows green.
                foreach (Button button in btnFluidics)
                {
                    button.BackColor = Color.FromArgb(224, 224, 224);
                }

                b.BackColor = Color.GreenYellow;

                frmUart.WriteUart(string.Format("set delay {0}\r\n", 100));
                foreach (string s in commands)
                {
                    if (s.ToUpper().StartsWith("AV_"))
                    {
                        value = int.Parse(s.Substring(3));
                        // Looks up the valve button by its two-digit name in nested controls too,
                        // so "AV_3" finds "btnAValve_03". FirstOrDefault yields null when no
                        // control matches.
                        DIO_BUTTON avButton = pnlManual.Controls.Find(string.Format("btnAValve_{0:D2}", value), true).FirstOrDefault() as DIO_BUTTON;
                        EnableClickDisableDioButton(avButton);
                    }
                    else if (s.ToUpper().StartsWith("LPC_"))
                    {
                        value = int.Parse(s.Substring(4));
                        DIO_BUTTON lpcButton = pnlManual.Controls.Find(string.Format("btnLValve_{0:D2}", value), true).FirstOrDefault() as DIO_BUTTON;
                        EnableClickDisableDioButton(lpcButton);
                    }
                    else if (s.ToUpper().StartsWith("PUMP_00_"))
                    {
                        // Substring(8) skips "PUMP_00_", so "PUMP_00_40" sends "pump 0 40".
                        value = int.Parse(s.Substring(8));
                        frmUart.WriteUart(string.Format("pump 0 {0}\r\n", value));
                        EnableSetDisableTextBox(textPump1, value.ToString() + "\r");
                    }
                    else if (s.ToUpper().StartsWith("PUMP_01"))
                    {
                        // Uses the same 8-character offset, so "PUMP_01_40" gives 40.
                        value = int.Parse(s.Substring(8));
                        frmUart.WriteUart(string.Format("pump 1 {0}\r\n", value));
                        EnableSetDisableTextBox(textPump2, value.ToString() + "\r");
                    }
                }
            }
        }

        /// <summary>
        /// Stops the test from the valves' IoState flags rather than from curFluidics.
        /// </summary>
        private void btnStopFludics_Click(object sender, EventArgs e)
        {
            // Must run before initControlsToStopFluidicsTest, which clears the IoState flags this
            // step reads to decide which valves to switch off.
            CloseAllValvesAndPumpsForFluidicsTest();
            GLB_Window.EnableAllControls(pnlManual);
            GLB_Window.EnableAllControls(pnlConfig);
            GLB_Window.EnableAllControls(pnlResult);
            GLB_Window.EnableAllControls(pnlFirmware);
            initControlsToStopFluidicsTest();
            test_mode = AVMP_Enum.enAvTestMode.TEST_MODE_NONE;
            foreach (Button button in btnFluidics)
            {
                button.BackColor = Color.FromArgb(224, 224, 224);
            }
        }

        /// <summary>
        /// Resets the on-screen state only and sends nothing: valve flags, fluidics button colours,
        /// pump and stirrer bars, pump texts and labels.
        /// </summary>
        private void initControlsToStopFluidicsTest()
        {
            foreach (var button in avValves)
            {
                button.ResultNg = false;
                button.IoState = false;
            }

            foreach (var button in lpcValves)
            {
                button.ResultNg = false;
                button.IoState = false;
            }

            foreach (Button button in btnFluidics)
            {
                button.BackColor = Color.FromArgb(224, 224, 224);
            }

            this.tbPump1.Value = 0;
            this.tbPump2.Value = 0;
            this.tbStirrer.Value = 0;

            // The text is set to "0\r", the same form the fluidics code passes with
            // EnableSetDisableTextBox.
            this.textPump1.Text = "0\r";
            this.textPump2.Text = "0\r";

            this.lbPump1.BackColor = Color.FromArgb(224, 224, 224);
            this.lbPump2.BackColor = Color.FromArgb(224, 224, 224);
        }

        /// <summary>
        /// Applies the same ButtonLock value to every AV and LPC valve button.
        /// </summary>
        private void SetAllButtonLock(bool btnLock)
        {
            foreach (var button in avValves)
            {
                button.ButtonLock = btnLock;
            }

            foreach (var button in lpcValves)
            {
                button.ButtonLock = btnLock;
            }
        }

        /// <summary>
        /// Reuses the simulator window unless its formClosed flag is set, in which case a new
        /// window is created. For an existing window, minimising and then restoring brings it to
        /// the front.
        /// </summary>
        private void btnComm_Click(object sender, EventArgs e)
        {
            if (frm_simul.formClosed)
            {
                frm_simul = new LPC_Simul();
                frm_simul.TopMost = true;
                frm_simul.Show();
            }
            else
            {
                frm_simul.TopMost = true;
                frm_simul.Show();
                GLB_Window.Minimize(frm_simul);
                GLB_Window.Restore(frm_simul);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
