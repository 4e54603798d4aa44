using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using _Library_;
using AvBoardStub;

namespace AVMP.Tests
{
    /// <summary>
    /// The tester window wired to the AV board stand-in through a socat pty pair
    /// (the test process runs with stubs/pty_shim.so in LD_PRELOAD).
    /// The window opens only COM ports, so the test opens its public frmUart on the pty;
    /// every step after that is the window's own.
    /// </summary>
    public sealed class Bench : IDisposable
    {
        public readonly WorkDir Work = new WorkDir();
        public readonly Dialogs Dialogs = new Dialogs();
        public readonly avMassProduction Window;
        public readonly AvBoard Board;
        private readonly Process socat;

        public Bench(bool open = true)
        {
            string a = Work["ttyWindow"], b = Work["ttyBoard"];
            // raw,echo=0 keeps the pty from echoing or changing line ends, so any echo the window
            // sees comes from the board.
            socat = Process.Start(new ProcessStartInfo("socat", string.Format("pty,raw,echo=0,link={0} pty,raw,echo=0,link={1}", a, b)) { UseShellExecute = false });
            // The links exist only once socat has made them, so the board cannot open b before
            // this.
            UI.WaitFor(() => File.Exists(a) && File.Exists(b));
            Board = new AvBoard(b);

            File.WriteAllLines(@"..\Config\tester.txt", new[] { "@kim" });
            // File.Copy does not overwrite, so a fluidics.txt left in Config throws here.
            File.Copy(Path.Combine(WorkDir.ConfigSrc, "fluidics.txt"), @"..\Config\fluidics.txt");
            Window = new avMassProduction();
            Window.Show();
            UI.Pump(200);
            // With open false the port stays closed, so a test can drive the opening itself.
            if (open && Window.frmUart.OpenUart(a, 115200, 8, 1) != 0) throw new InvalidOperationException("pty did not open");
        }

        public T Ctl<T>(string name) where T : Control { return UI.Get<T>(Window, name); }

        public void Click(string name) { Ctl<Button>(name).PerformClick(); }

        /// <summary>Clicks a button that the designer hides (all on/off, relays, stop): its own OnClick.</summary>
        public void Press(string name) { UI.Protected(Ctl<Button>(name), "OnClick", EventArgs.Empty); }

        /// <summary>Waits until the board has received the command.</summary>
        public bool Sent(string cmd, int ms = 3000) { return UI.WaitFor(() => Board.CommandsSent().Contains(cmd), ms); }

        public void Dispose()
        {
            // Window errors are swallowed so the board, socat and work folder are still released.
            try { Window.Close(); Window.Dispose(); } catch (Exception) { }
            Board.Close();
            try { socat.Kill(); } catch (Exception) { }
            Dialogs.Dispose();
            Work.Dispose();
        }
    }
}
