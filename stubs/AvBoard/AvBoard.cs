// STAND-IN for the AV board of the Sigma-1000 (a device, not rebuilt): it answers the tester
// window's commands over a serial port as the window's code expects (115200 8N1, commands end in
// \r\n, each answer ends with the prompt '@', no text but results holds "OK" or "NG").
// Start on its own:  mono AvBoard.exe PORT [item ...]   (items that answer NG: led3, pump0, motor,
// sensor2, sd, rtc, eeprom, serial1, ...). On a pty it needs stubs/pty_shim.so in LD_PRELOAD.
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace AvBoardStub
{
    public class AvBoard
    {
        public readonly HashSet<string> Fail = new HashSet<string>();
        public readonly List<string> Commands = new List<string>();
        public readonly bool[] Outputs = new bool[28];
        public readonly int[] Pumps = new int[2];
        public int Motor;
        public int Delay = 300;
        public bool Echo = true;
        public TimeSpan ClockOffset = TimeSpan.Zero;

        private readonly SerialPort port;
        private readonly object lockWrite = new object();
        private readonly StringBuilder line = new StringBuilder();
        private int testRun;
        private volatile bool closing;

        public AvBoard(string portName)
        {
            port = new SerialPort(portName, 115200, Parity.None, 8, StopBits.One);
            port.Open();
            Thread thr = new Thread(Receive) { IsBackground = true };
            thr.Start();
        }

        public DateTime Clock { get { return DateTime.Now + ClockOffset; } }

        public string[] CommandsSent()
        {
            lock (Commands) return Commands.ToArray();
        }

        public void Close()
        {
            closing = true;
            port.Close();
        }

        private void Receive()
        {
            while (!closing)
            {
                try
                {
                    if (port.IsOpen && port.BytesToRead > 0)
                    {
                        foreach (char c in port.ReadExisting())
                        {
                            if (c == '\n') { Handle(line.ToString().Trim()); line.Clear(); }
                            else line.Append(c);
                        }
                    }
                }
                catch (Exception) { if (closing) return; }
                Thread.Sleep(5);
            }
        }

        private void Send(string text)
        {
            lock (lockWrite)
            {
                if (port.IsOpen) port.Write(text);
            }
        }

        private void Later(int ms, Action action)
        {
            Task.Delay(ms).ContinueWith(t => action());
        }

        private string Result(string item) { return Fail.Contains(item) ? "NG" : "OK"; }

        private string ClockText() { return Clock.ToString("yyyy/MM/dd HH:mm:ss"); }

        private void Handle(string cmd)
        {
            if (cmd.Length == 0) return;
            lock (Commands) Commands.Add(cmd);

            string[] w = cmd.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (w[0] == "echo" && w.Length > 1 && w[1] == "off") { Echo = false; Send("ECHO DISABLED\r\n@"); return; }
            if (Echo) Send(cmd + "\r\n");

            int a, b;
            if (w[0] == "led" && w.Length == 3 && int.TryParse(w[1], out a) && int.TryParse(w[2], out b) && a >= 0 && a < Outputs.Length)
            {
                Outputs[a] = b != 0;
                Send(string.Format("LED {0} {1} OK\r\n@", a, b));
                string res = Result("led" + a);
                Later(Delay, () => Send(string.Format("VALVE {0} CHECK {1}\r\n@", a, res)));
            }
            else if (w[0] == "pump" && w.Length == 3 && int.TryParse(w[1], out a) && int.TryParse(w[2], out b) && (a == 0 || a == 1))
            {
                Pumps[a] = b;
                Send(string.Format("PUMP {0} SPEED {1} {2}\r\n@", a, b, Result("pump" + a)));
            }
            else if (w[0] == "motor" && w.Length == 2 && int.TryParse(w[1], out a))
            {
                Motor = a;
                Send(string.Format("MOTOR SPEED {0} {1}\r\n@", a, Result("motor")));
            }
            else if (w[0] == "sensor")
            {
                // all 0, sensor 1 ~ 4 each alone, all 0 (a failing sensor stays 0)
                for (int i = 0; i < 6; i++)
                {
                    char[] digits = "00000000".ToCharArray();
                    if (i >= 1 && i <= 4 && !Fail.Contains("sensor" + i)) digits[i - 1] = '1';
                    string reading = "SENSOR: " + new string(digits) + "\r\n" + (i == 5 ? "@" : "");
                    Later(100 + i * 200, () => Send(reading));
                }
            }
            else if (w[0] == "test" && w.Length >= 2)
            {
                string item = w[1] + (w.Length > 2 ? w[2] : "");
                int run = Interlocked.Increment(ref testRun);
                Later(500, () => { if (run == testRun) Send(string.Format("TEST {0} {1}\r\n@", item.ToUpper(), Result(item))); });
            }
            else if (w[0] == "x")
            {
                Interlocked.Increment(ref testRun);
                Send("STOPPED\r\n@");
            }
            else if (w[0] == "version")
            {
                Send("AV BOARD STAND-IN,FW 1.0.0,2021-04-30\r\n@");
            }
            else if (w[0] == "time" && w.Length == 4)
            {
                DateTime c = Clock;
                ClockOffset = new DateTime(c.Year, c.Month, c.Day, int.Parse(w[1]), int.Parse(w[2]), int.Parse(w[3])) - DateTime.Now;
                Send(ClockText() + "\r\n@");
            }
            else if (w[0] == "date" && w.Length == 4)
            {
                DateTime c = Clock;
                ClockOffset = new DateTime(2000 + int.Parse(w[1]), int.Parse(w[2]), int.Parse(w[3]), c.Hour, c.Minute, c.Second) - DateTime.Now;
                Send(ClockText() + "\r\n@");
            }
            else if (w[0] == "time")
            {
                Send(ClockText() + "\r\n@");
            }
            else if (w[0] == "set" && w.Length == 3 && w[1] == "delay" && int.TryParse(w[2], out a))
            {
                Delay = a;
                Send(string.Format("DELAY {0} MS\r\n@", a));
            }
            else
            {
                Send("UNKNOWN COMMAND\r\n@");
            }
        }

        public static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: AvBoard.exe PORT [item that answers NG ...]");
                return;
            }
            AvBoard board = new AvBoard(args[0]);
            for (int i = 1; i < args.Length; i++) board.Fail.Add(args[i]);
            Console.WriteLine("AV board stand-in on {0}; Enter ends it.", args[0]);
            Console.ReadLine();
            board.Close();
        }
    }
}
