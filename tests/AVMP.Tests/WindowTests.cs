/*
 * Opens avMassProduction with no board, inside a WorkDir, with a Dialogs object recording
 * message-box texts and answers. It checks file-backed behaviour: the tester, model and fluidics
 * lists in ..\Config, the default auto-test CSV, result saving to ..\Result, and resetting.
 * Further tests cover the clock label, the comm window and the result-folder button. Open calls
 * Show and then UI.Pump(200) before returning, and each test closes the window itself inside its
 * using blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using _Library_;
using _Library_._Components_.BUTTON;
using Xunit;

namespace AVMP.Tests
{
    /// <summary>The tester window on its own (no board).</summary>
    public class WindowTests
    {
        private static avMassProduction Open()
        {
            var w = new avMassProduction();
            w.Show();
            UI.Pump(200);
            return w;
        }

        [Fact]
        public void Window_opens_with_tester_model_fluidics_and_title()
        {
            using (var wd = new WorkDir())
            using (var dlg = new Dialogs())
            {
                // An entry starting with @ is the selected one: it becomes the combo text and is
                // listed without the @.
                File.WriteAllLines(@"..\Config\tester.txt", new[] { "kim", "@lee" });
                File.WriteAllLines(@"..\Config\model.txt", new[] { "S-1000", "@S-1000A" });
                // Each fluidics entry becomes a button; the copied file yields Path 1 and Path 2.
                File.Copy(Path.Combine(WorkDir.ConfigSrc, "fluidics.txt"), @"..\Config\fluidics.txt");
                var w = Open();

                Assert.Equal("Sigma-1000 QC 테스트 프로그램 (v1.6 - 2021.04.30)", w.Text);
                Assert.Equal("lee", UI.Get<ComboBox>(w, "cbTester").Text);
                Assert.Equal(new[] { "kim", "lee" }, UI.Get<ComboBox>(w, "cbTester").Items.Cast<string>());
                Assert.Equal("S-1000A", UI.Get<ComboBox>(w, "cbModel").Text);
                Assert.Equal(new[] { "Path 1", "Path 2" }, UI.Get<List<Button>>(w, "btnFluidics").Select(b => b.Text));
                // The window writes AutoTest\Default.csv with these eight name,value defaults.
                Assert.Equal(new[] { "av_valve_on_time,2", "av_valve_off_time,2", "lpc_valve_on_time,2", "lpc_valve_off_time,2",
                    "motor_start_speed,10", "motor_end_speed,50", "motor_speed_interval,10", "motor_test_time,5" },
                    File.ReadAllLines(@"..\Config\AutoTest\Default.csv"));
                Assert.Contains("Program Start: avMassProduction, Version: v1.6 - 2021.04.30", UI.Log("AVMP.log"));
                w.Close();
            }
        }

        [Fact]
        public void Tester_save_and_delete_rewrite_the_file_and_model_is_saved_on_close()
        {
            using (var wd = new WorkDir())
            using (var dlg = new Dialogs())
            {
                File.WriteAllLines(@"..\Config\tester.txt", new[] { "@kim", "lee" });
                File.WriteAllLines(@"..\Config\model.txt", new[] { "S-1000", "@S-1000" });
                var w = Open();
                var cbTester = UI.Get<ComboBox>(w, "cbTester");

                // Saving a new name appends it as the @ entry and drops the @ from the previous
                // one.
                cbTester.Text = "park";
                UI.Get<Button>(w, "btnTesterSave").PerformClick();
                Assert.Equal(new[] { "kim", "lee", "@park" }, File.ReadAllLines(@"..\Config\tester.txt"));

                cbTester.Text = "lee";
                // Deleting rewrites the file without that name and selects the first remaining
                // entry.
                UI.Get<Button>(w, "btnTesterDel").PerformClick();
                Assert.Equal(new[] { "kim", "park" }, File.ReadAllLines(@"..\Config\tester.txt"));
                Assert.Equal("kim", cbTester.Text);

                // With an empty name, neither save nor delete changes the file.
                cbTester.Text = "";
                UI.Get<Button>(w, "btnTesterSave").PerformClick();
                UI.Get<Button>(w, "btnTesterDel").PerformClick();
                Assert.Equal(new[] { "kim", "park" }, File.ReadAllLines(@"..\Config\tester.txt"));

                // The model file is rewritten on close, with the current text as the @ entry.
                UI.Get<ComboBox>(w, "cbModel").Text = "S-2000";
                w.Close();
                Assert.Equal(new[] { "S-1000", "@S-2000" }, File.ReadAllLines(@"..\Config\model.txt"));
            }
        }

        [Fact]
        public void Save_result_asks_for_missing_and_repeated_results_and_writes_the_csv()
        {
            using (var wd = new WorkDir())
            using (var dlg = new Dialogs())
            {
                var w = Open();
                string csv = @"..\Result\" + DateTime.Now.ToString("yyyy_MM_dd") + ".csv";

                // With results missing, the window asks first; No cancels and creates no file.
                dlg.Answer = DialogResult.No;
                UI.Get<Button>(w, "btnSaveResult").PerformClick();
                Assert.StartsWith("결과가 없는 항목이 있습니다.", dlg.Last);
                Assert.False(File.Exists(csv));

                dlg.Answer = DialogResult.Yes;
                // The stirrer is judged by pressing the OK button inside its OK/NG box.
                UI.Get<OKNG_BUTTON>(w, "okng_Stirrer").Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();   // judged by eye
                UI.Get<Button>(w, "btnSaveResult").PerformClick();
                Assert.Equal("결과가 저장되었습니다.", dlg.Last);
                string[] lines = File.ReadAllLines(csv);
                Assert.Equal(2, lines.Length);
                Assert.StartsWith("모델명,장비수,", lines[0]);
                string[] row = lines[1].Split(',');
                // Column 1 is 1, column 8 is NG, and the stirrer sits at 9 + 12 + 14 + 3 = 38.
                Assert.Equal("1", row[1]);
                Assert.Equal("NG", row[8]);
                Assert.Equal("O", row[9 + 12 + 14 + 3]);   // 스터러 from its OK/NG box

                // With every box set, only the repeat-save question is asked, so exactly one new
                // dialog text appears. No skips the write, and Yes appends a third line.
                int asked = dlg.Texts.Count;
                dlg.Answer = DialogResult.No;
                foreach (var b in UI.Get<List<OKNG_BUTTON>>(w, "okngBtns")) b.SetResult(true);
                UI.Get<Button>(w, "btnSaveResult").PerformClick();
                Assert.StartsWith("이미 결과가 파일에 저장되었습니다.", dlg.Last);
                Assert.Equal(asked + 1, dlg.Texts.Count);
                dlg.Answer = DialogResult.Yes;
                UI.Get<Button>(w, "btnSaveResult").PerformClick();
                Assert.Equal(3, File.ReadAllLines(csv).Length);
                w.Close();
            }
        }

        [Fact]
        public void Reset_result_asks_then_clears_results_and_valve_buttons()
        {
            using (var wd = new WorkDir())
            using (var dlg = new Dialogs())
            {
                var w = Open();
                var valve = UI.Get<DIO_BUTTON>(w, "btnAValve_02");
                var okng = UI.Get<OKNG_BUTTON>(w, "okng_Rtc");
                valve.IoState = true;
                valve.ResultNg = true;
                okng.SetResult(true);

                // No leaves the valve and result states as they are. Yes turns the valve off,
                // clears its NG and marks the box not clicked.
                dlg.Answer = DialogResult.No;
                UI.Get<Button>(w, "btnResetResult").PerformClick();
                Assert.StartsWith("결과 데이터가 모두 삭제됩니다.", dlg.Last);
                Assert.True(valve.IoState);
                Assert.False(okng.not_clicked);

                dlg.Answer = DialogResult.Yes;
                UI.Get<Button>(w, "btnResetResult").PerformClick();
                Assert.False(valve.IoState);
                Assert.False(valve.ResultNg);
                Assert.True(okng.not_clicked);
                w.Close();
            }
        }

        [Fact]
        public void Clock_label_ticks()
        {
            using (var wd = new WorkDir())
            using (var dlg = new Dialogs())
            {
                var w = Open();
                var lb = UI.Get<Label>(w, "lbDateTime");
                // The label shows the year in its yyyy년 form, and its text must change within
                // 2500.
                Assert.True(UI.WaitFor(() => lb.Visible && lb.Text.StartsWith(DateTime.Now.ToString("yyyy년"))));
                string first = lb.Text;
                Assert.True(UI.WaitFor(() => lb.Text != first, 2500));
                w.Close();
            }
        }

        [Fact]
        public void Comm_test_window_opens_on_top_and_anew_after_closing()
        {
            using (var wd = new WorkDir())
            using (var dlg = new Dialogs())
            {
                var w = Open();
                UI.Get<Button>(w, "btnComm").PerformClick();
                UI.Pump(100);
                // btnComm opens one topmost LPC_Simul; after it is closed, a second press creates
                // a new instance.
                var first = Application.OpenForms.OfType<LPC_Simul>().Single();
                Assert.True(first.TopMost);
                first.Close();
                UI.Pump(100);
                UI.Get<Button>(w, "btnComm").PerformClick();
                UI.Pump(100);
                var second = Application.OpenForms.OfType<LPC_Simul>().Single();
                Assert.NotSame(first, second);
                second.Close();
                w.Close();
            }
        }

        [Fact]
        public void Result_folder_button_logs_that_the_folder_cannot_be_opened_here()
        {
            using (var wd = new WorkDir())
            using (var dlg = new Dialogs())
            {
                var w = Open();
                // Only log text written after the click is checked, by skipping the length read
                // before it.
                int before = UI.Log("AVMP.log").Length;
                UI.Get<Button>(w, "btnResultFolder").PerformClick();
                Assert.Contains("ERROR", UI.Log("AVMP.log").Substring(before));
                w.Close();
            }
        }
    }
}
