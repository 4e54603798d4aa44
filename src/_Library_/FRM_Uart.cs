/*
 * Serial console window. OpenUart, CloseUart and WriteUart manage one SerialPort. A background
 * thread started in the constructor polls that port every 10 ms and appends received text to a
 * buffer guarded by lockRx. GetRxMessage hands that text to callers and empties the buffer. Every
 * open, close, TX and RX event is also queued as a line, and a 100 ms UI timer moves queued lines
 * into the text box, so controls are only touched on the UI thread. The thread runs until
 * app_closing is set, and a user close only hides the window while app_closing is false.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace _Library_
{
    /// <summary>
    /// UART 콘솔, 송수신 내용 표시. 닫으면 숨김 
    /// </summary>
    public class FRM_Uart : Form
    {
        /// <summary>
        /// When true, this flag ends the receive loop and lets a user close really close the form
        /// instead of hiding it.
        /// </summary>
        public bool app_closing = false;

        /// <summary>
        /// This field is replaced or set to null by OpenUart and CloseUart while the receive thread
        /// reads it, so that thread copies it to a local before testing it.
        /// </summary>
        private SerialPort serialPort = null;
        private readonly StringBuilder rxMessage = new StringBuilder();
        private readonly object lockRx = new object();
        /// <summary>
        /// Receive, write, open and close calls add lines to this queue from any thread, and only
        /// the UI timer removes them.
        /// </summary>
        private readonly ConcurrentQueue<string> qDisplay = new ConcurrentQueue<string>();

        private TextBox tbx_Console;
        private System.Windows.Forms.Timer tmr_Display;

        public FRM_Uart()
        {
            InitializeComponent();

            Thread thr_Receive = new Thread(ThrReceive);
            thr_Receive.IsBackground = true;
            thr_Receive.Start();
        }

        public int OpenUart(string port, int baudRate, int dataBits, int stopBits)
        {
            try
            {
                // Closing any previous port first lets OpenUart be called again to switch ports.
                // The cast maps stopBits 1 to StopBits.One and 2 to StopBits.Two. It returns 0 on
                // success and -1 on failure, with serialPort left null so IsOpen reports false.
                CloseUart();
                serialPort = new SerialPort(port, baudRate, Parity.None, dataBits, (StopBits)stopBits);
                serialPort.Open();
                qDisplay.Enqueue(string.Format("[OPEN] {0}, {1}", port, baudRate));
                return 0;
            }
            catch (Exception e)
            {
                GLB_LOG.Log_Exception(e);
                serialPort = null;
                return -1;
            }
        }

        public void CloseUart()
        {
            if (serialPort == null) return;

            try
            {
                serialPort.Close();
                // PortName is still readable here because the object is only released after this
                // block.
                qDisplay.Enqueue(string.Format("[CLOSE] {0}", serialPort.PortName));
            }
            catch (Exception e)
            {
                GLB_LOG.Log_Exception(e);
            }
            serialPort = null;
        }

        public bool IsOpen()
        {
            return serialPort != null && serialPort.IsOpen;
        }

        public void WriteUart(string msg)
        {
            if (IsOpen() == false) return;

            try
            {
                serialPort.Write(msg);
                // TrimEnd removes trailing line breaks for the console display only; the port
                // receives msg unchanged.
                qDisplay.Enqueue("TX: " + msg.TrimEnd());
            }
            catch (Exception e)
            {
                GLB_LOG.Log_Exception(e);
            }
        }

        /// <summary>
        /// 마지막 호출 이후 수신된 내용 
        /// </summary>
        public string GetRxMessage()
        {
            lock (lockRx)
            {
                // Reading and clearing under the same lock means text appended by the receive
                // thread cannot land between the two steps and be lost.
                string msg = rxMessage.ToString();
                rxMessage.Clear();
                return msg;
            }
        }

        public bool IsEmpty()
        {
            lock (lockRx)
            {
                return rxMessage.Length == 0;
            }
        }

        // Mono 에서는 DataReceived 가 발생하지 않으므로 스레드에서 수신 
        private void ThrReceive()
        {
            while (app_closing == false)
            {
                try
                {
                    SerialPort port = serialPort;
                    // The port is read only when bytes are waiting, so empty strings are not
                    // appended or shown.
                    if (port != null && port.IsOpen && port.BytesToRead > 0)
                    {
                        string rx = port.ReadExisting();
                        lock (lockRx)
                        {
                            rxMessage.Append(rx);
                        }
                        qDisplay.Enqueue("RX: " + rx.TrimEnd());
                    }
                }
                catch (Exception e)
                {
                    // The exception is logged and polling continues on the next pass.
                    GLB_LOG.Log_Exception(e);
                }

                Thread.Sleep(10);
            }
        }

        private void tmr_Display_Tick(object sender, EventArgs e)
        {
            string msg;
            // Each tick empties the whole queue; for example, five lines queued in 100 ms appear
            // together.
            while (qDisplay.TryDequeue(out msg))
            {
                tbx_Console.AppendText(msg + Environment.NewLine);
            }
        }

        private void FRM_Uart_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close becomes Hide. Other reasons, such as an application exit call or a
            // Windows shutdown, close the form normally.
            if (e.CloseReason == CloseReason.UserClosing && app_closing == false)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private void InitializeComponent()
        {
            this.tbx_Console = new TextBox();
            this.tmr_Display = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // tbx_Console
            // 
            this.tbx_Console.Dock = DockStyle.Fill;
            this.tbx_Console.Font = new Font("Consolas", 9F);
            this.tbx_Console.Multiline = true;
            this.tbx_Console.ReadOnly = true;
            this.tbx_Console.ScrollBars = ScrollBars.Vertical;
            // 
            // tmr_Display
            // 
            this.tmr_Display.Interval = 100;
            this.tmr_Display.Tick += new EventHandler(this.tmr_Display_Tick);
            this.tmr_Display.Enabled = true;
            // 
            // FRM_Uart
            // 
            this.ClientSize = new Size(600, 400);
            this.Controls.Add(this.tbx_Console);
            this.Text = "UART";
            this.FormClosing += new FormClosingEventHandler(this.FRM_Uart_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
