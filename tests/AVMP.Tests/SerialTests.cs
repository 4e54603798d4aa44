using System;
using System.Linq;
using System.Windows.Forms;
using _Library_;
using Xunit;

namespace AVMP.Tests
{
    public class SerialTests
    {
        [Fact]
        public void Manual_AV_valve_test_OK_and_NG_locks_the_others()
        {
            using (var bench = new Bench())
            {
                var v3 = bench.Ctl<DIO_BUTTON>("btnAValve_03");
                var v4 = bench.Ctl<DIO_BUTTON>("btnAValve_04");
                v3.PerformClick();
                Assert.True(v3.IoState);
                Assert.True(v4.ButtonLock);
                v4.PerformClick();
                Assert.False(v4.IoState);
                Assert.True(bench.Sent("led 3 1"));
                Assert.True(UI.WaitFor(() => !v4.ButtonLock, 2000));
                Assert.False(v3.ResultNg);

                bench.Board.Fail.Add("led3");
                v3.PerformClick();
                Assert.True(bench.Sent("led 3 0"));
                Assert.True(UI.WaitFor(() => v3.ResultNg, 2000));
            }
        }
    }
}
