using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using _Library_;
using Xunit;

namespace AVMP.Tests
{
    public class WindowTests
    {
        [Fact]
        public void Window_opens_with_tester_model_fluidics_and_title()
        {
            using (var wd = new WorkDir())
            using (var dlg = new Dialogs())
            {
                File.WriteAllLines(@"..\Config\tester.txt", new[] { "kim", "@lee" });
                File.WriteAllLines(@"..\Config\model.txt", new[] { "S-1000", "@S-1000A" });
                File.Copy(Path.Combine(WorkDir.ConfigSrc, "fluidics.txt"), @"..\Config\fluidics.txt");
                var w = new avMassProduction();
                w.Show();
                UI.Pump(300);

                Assert.Equal("Sigma-1000 QC 테스트 프로그램 (v1.6 - 2021.04.30)", w.Text);
                Assert.Equal("lee", UI.Get<ComboBox>(w, "cbTester").Text);
                Assert.Equal(new[] { "kim", "lee" }, UI.Get<ComboBox>(w, "cbTester").Items.Cast<string>());
                Assert.Equal("S-1000A", UI.Get<ComboBox>(w, "cbModel").Text);
                Assert.Equal(new[] { "Path 1", "Path 2" }, UI.Get<System.Collections.Generic.List<Button>>(w, "btnFluidics").Select(b => b.Text));
                Assert.True(File.Exists(@"..\Config\AutoTest\Default.csv"));
                Assert.Contains("Program Start: avMassProduction, Version: v1.6 - 2021.04.30", UI.Log("AVMP.log"));
                w.Close();
            }
        }
    }
}
