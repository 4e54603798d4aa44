/*
 * xUnit tests of the handler display controls. Each test hosts one control on a shown 600 by 600
 * Form, pumps messages so handles and layout exist, and reads private fields by reflection through
 * UI.Get to check pocket layout, colours, index texts and click events. The using block disposes
 * the form and with it the hosted control.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using _Library_;
using Xunit;

namespace AVMP.Tests
{
    /// <summary>Handler display controls on a shown form.</summary>
    public class DisplayTests
    {
        /// <summary>
        /// Show plus Pump(100) creates the handles and runs layout before any assertion reads
        /// positions.
        /// </summary>
        private static Form Host(Control c)
        {
            var f = new Form { ClientSize = new Size(600, 600) };
            f.Controls.Add(c);
            f.Show();
            UI.Pump(100);
            return f;
        }

        /// <summary>
        /// The label is found by its field name, so renaming that designer field breaks these
        /// lookups.
        /// </summary>
        private static Label Label1(Control c) { return UI.Get<Label>(c, "label1"); }

        [Fact]
        public void Tray_pockets_states_indexes_and_clicks()
        {
            var tray = new CMP_Tray();
            using (Form f = Host(tray))
            {
                tray.Max_X = 3;
                tray.Max_Y = 2;
                // The pocket array is read after both Max_ values are set, because it is rebuilt
                // when they change.
                var pockets = UI.Get<USR_Button[,]>(tray, "cmp_Pocket");
                Assert.Equal(6, pockets.Length);
                // Pockets are indexed [x, y]: a larger x lies further right and a larger y further
                // down.
                Assert.True(pockets[2, 1].Left > pockets[1, 1].Left && pockets[2, 1].Top > pockets[2, 0].Top);

                tray.Set_TrayID("TR-01");
                Assert.Equal("TR-01", Label1(tray).Text);
                tray.Set_State(1, 0, CMP_Tray.WorkState.GOOD);
                tray.Set_State(2, 1, CMP_Tray.WorkState.REJECT_VD);
                Assert.Equal(PreFix.Colors.GREEN_DARK(), pockets[1, 0].BackColor);
                Assert.Equal(PreFix.Colors.PURPLE_DARK(), pockets[2, 1].BackColor);
                // CLEAR resets every pocket, whatever coordinates are passed.
                tray.Set_State(0, 0, CMP_Tray.WorkState.CLEAR);
                Assert.True(pockets.Cast<USR_Button>().All(p => p.BackColor == PreFix.Colors.BLUE_LIGHT1()));

                tray.IndexVisible = true;
                // With zero-based indexes, pocket [2,1] shows "2,1"; after IsZeroBase turns false
                // it shows "3,2".
                Assert.Equal("2,1", pockets[2, 1].Text);
                tray.IsZeroBase = false;   // redraws: the indexes stay shown
                Assert.Equal("3,2", pockets[2, 1].Text);
                tray.IndexVisible = false;
                Assert.Equal("", pockets[2, 1].Text);

                int cx = -1, cy = -1, clicks = 0;
                tray.TrayClickedEvent += (x, y) => { cx = x; cy = y; clicks++; };
                pockets[1, 1].PerformClick();
                // Before REVIEW mode is set, a pocket click raises no TrayClickedEvent.
                Assert.Equal(-1, cx);
                tray.Set_TrayViewMode(ViewModes.REVIEW);
                // The mode is set twice while one click is expected, which checks that repeating
                // the mode does not report a click twice.
                tray.Set_TrayViewMode(ViewModes.REVIEW);
                pockets[1, 1].PerformClick();
                // With IsZeroBase false, pocket [1,1] is reported as (2,2), and the handler ran
                // once.
                Assert.Equal(new[] { 2, 2, 1 }, new[] { cx, cy, clicks });
            }
        }

        [Fact]
        public void Wmms_tray_numbers_its_pockets_and_reports_clicks()
        {
            var tray = new CMP_Tray_Wmms();
            using (Form f = Host(tray))
            {
                tray.Max_X = 4;
                tray.Max_Y = 3;
                var pockets = UI.Get<USR_Button[,]>(tray, "cmp_Pocket");
                Assert.Equal(12, pockets.Length);
                // Without IndexVisible, this tray already shows one-based numbers: pocket [3,2]
                // reads "4,3".
                Assert.Equal("4,3", pockets[3, 2].Text);
                tray.IndexVisible = true;
                // Assigning the same Max_Y again forces a redraw, after which the shown index is
                // the zero-based "3,2".
                tray.Max_Y = 3;   // redraws: the indexes stay shown
                Assert.Equal("3,2", pockets[3, 2].Text);
                tray.Set_TrayID("W-9");
                Assert.Equal("W-9", Label1(tray).Text);
                tray.Set_State(3, 2, CMP_Tray_Wmms.WorkState.WORK);
                Assert.Equal(PreFix.Colors.YELLOW(), pockets[3, 2].BackColor);
                tray.Set_State(0, 0, CMP_Tray_Wmms.WorkState.CLEAR);
                Assert.Equal(PreFix.Colors.BLUE_LIGHT1(), pockets[3, 2].BackColor);

                int cx = -1, cy = -1, clicks = 0;
                tray.TrayClickedEvent += (x, y) => { cx = x; cy = y; clicks++; };
                tray.Set_TrayViewMode(ViewModes.MOVE);
                tray.Set_TrayViewMode(ViewModes.MOVE);
                pockets[3, 1].PerformClick();
                // This tray reports zero-based coordinates: pocket [3,1] gives (3,1).
                Assert.Equal(new[] { 3, 1, 1 }, new[] { cx, cy, clicks });
                tray.Max_X = 5;   // new pockets keep the move mode
                // The array is fetched again because growing Max_X replaces it, and the new column
                // 4 still answers in MOVE mode.
                UI.Get<USR_Button[,]>(tray, "cmp_Pocket")[4, 2].PerformClick();
                Assert.Equal(new[] { 4, 2, 2 }, new[] { cx, cy, clicks });
            }
        }

        [Fact]
        public void Magazine_floors_states_and_review_clicks()
        {
            var magz = new CMP_Magz();
            using (Form f = Host(magz))
            {
                magz.Max_F = 4;
                var floors = UI.Get<USR_Button[]>(magz, "cmp_Floor");
                // Floors are labelled with two-digit one-based numbers, and floor 0 sits at the
                // bottom, lowest on screen.
                Assert.Equal(new[] { "01 F", "02 F", "03 F", "04 F" }, floors.Select(b => b.Text));
                Assert.True(floors[0].Top > floors[3].Top);

                magz.Set_MagzID("MG-2");
                Assert.Equal("MG-2", Label1(magz).Text);
                magz.Set_State(1, CMP_Magz.WorkState.DONE);
                Assert.Equal(PreFix.Colors.BLUE_DARK1(), floors[1].BackColor);
                // A floor index of 9 beyond Max_F lands on the top floor, index 3.
                magz.Set_State(9, CMP_Magz.WorkState.WORK);
                Assert.Equal(PreFix.Colors.YELLOW(), floors[3].BackColor);
                // CLEAR given for floor 0 resets all floors.
                magz.Set_State(0, CMP_Magz.WorkState.CLEAR);
                Assert.True(floors.All(b => b.BackColor == PreFix.Colors.BLUE_LIGHT1()));

                int floor = -1; string trayId = null;
                magz.MagzClickedEvent += (fl, t) => { floor = fl; trayId = t; };
                magz.Set_TrayID(2, "TR-77");
                magz.Set_MagzViewMode(ViewModes.REVIEW);
                floors[2].PerformClick();
                Assert.Equal(2, floor);
                Assert.Equal("TR-77", trayId);
                magz.ClearMagz();
                floors[2].PerformClick();
                // After ClearMagz, the same floor reports an empty tray ID instead of "TR-77".
                Assert.Equal("", trayId);
            }
        }

        [Fact]
        public void Turntable_places_pockets_round_colours_them_and_shows_target_ids()
        {
            var table = new CMP_TurnTable_Circle();   // default size, never resized
            using (Form f = Host(table))
            {
                Func<USR_Button[]> pockets = () => table.Controls.OfType<USR_Button>().ToArray();
                table.Max_Pocket = 8;
                // Each change to the table is followed by a 150 ms pump before its pockets are
                // read.
                UI.Pump(150);
                var p = pockets();
                Assert.Equal(8, p.Length);
                // Eight distinct locations mean no two pockets were placed on the same spot.
                Assert.Equal(8, p.Select(b => b.Location).Distinct().Count());
                Assert.All(p, b => Assert.True(b.Width > 0));
                Assert.All(p, b => Assert.Equal(CompShape.CIRCLE, b.ComponentShape));
                Point before = p[0].Location;

                table.Set_State(2, CMP_TurnTable_Circle.WorkState.DONE, "TID-2");
                Assert.Equal(PreFix.Colors.GREEN_DARK(), p[2].BackColor);
                Assert.Equal("TID-2", p[2].Tag_TargetID);
                // The tooltip is checked after invoking the protected OnMouseHover on the pocket.
                UI.Protected(p[2], "OnMouseHover", EventArgs.Empty);
                Assert.Equal("TID-2", UI.Get<ToolTip>(table, "toolTip").GetToolTip(p[2]));
                // Index -1 with EMPTY resets every pocket: target ID "0" and colour BLUE_LIGHT1.
                table.Set_State(-1, CMP_TurnTable_Circle.WorkState.EMPTY);
                Assert.All(p, b => Assert.Equal("0", b.Tag_TargetID));
                Assert.Equal(PreFix.Colors.BLUE_LIGHT1(), p[2].BackColor);

                table.IsSinglePicker = true;
                UI.Pump(150);
                // Switching to single-picker mode moves the first pocket.
                Assert.NotEqual(before, pockets()[0].Location);

                table.Max_Pocket = 6;
                UI.Pump(150);
                // Asking for 6 pockets leaves 4, both in Max_Pocket and in the child buttons.
                Assert.Equal(4, table.Max_Pocket);
                Assert.Equal(4, pockets().Length);
            }
        }

        [Fact]
        public void Machine_status_texts_colours_and_blinking()
        {
            var status = new CMP_MachineStatus();
            using (Form f = Host(status))
            {
                Label lbl = UI.Get<Label>(status, "lbl_Status");
                status.CurrentStatus = GEN_STATE.RUN;
                Assert.Equal("RUN", lbl.Text);
                Assert.Equal(PreFix.Colors.GREEN(), lbl.BackColor);
                // RUN does not blink: after 1.1 s the label still has the same GREEN.
                UI.Pump(1100);
                Assert.Equal(PreFix.Colors.GREEN(), lbl.BackColor);

                status.CurrentStatus = GEN_STATE.ALARM;
                Assert.Equal("ALARM", lbl.Text);
                var seen = new System.Collections.Generic.HashSet<Color>();
                // ALARM blinks: each WaitFor pass samples the colour, for up to 2.5 s, until both
                // reds have been seen.
                UI.WaitFor(() => { seen.Add(lbl.BackColor); return seen.Contains(PreFix.Colors.RED()) && seen.Contains(PreFix.Colors.RED_DARK2()); }, 2500);
                Assert.Contains(PreFix.Colors.RED(), seen);
                Assert.Contains(PreFix.Colors.RED_DARK2(), seen);

                status.SupportLanguage = SupportLanguage.KOR;
                status.CurrentStatus = GEN_STATE.PAUSE;
                // With KOR selected, the status texts come in Korean.
                Assert.Equal("일시 정지", lbl.Text);
                status.CurrentStatus = GEN_STATE.READY;
                Assert.Equal("대기", lbl.Text);
                status.CurrentStatus = GEN_STATE.UNKNOWN;
                Assert.Equal("알 수 없음", lbl.Text);
                Assert.Equal(PreFix.Colors.GRAY(), lbl.BackColor);
            }
        }

        [Fact]
        public void Check_and_radio_buttons_colour_by_purpose_and_state()
        {
            var chk = new USR_CheckBox(CompPurpose.DIO) { Width = 60 };
            var rb = new USR_RadioButton(CompPurpose.MOTION);
            var none = new USR_CheckBox();
            var late = new USR_CheckBox { ComponentUseFor = CompPurpose.DIO };
            var panel = new Panel { Dock = DockStyle.Fill };
            panel.Controls.Add(chk);
            panel.Controls.Add(rb);
            panel.Controls.Add(none);
            panel.Controls.Add(late);
            using (Form f = Host(panel))
            {
                // The DIO purpose starts RED_LIGHT and turns RED_DARK once DIO_StateChange(true)
                // is called.
                Assert.Equal(PreFix.Colors.RED_LIGHT(), chk.BackColor);
                chk.DIO_StateChange(true);
                Assert.True(chk.IOState);
                Assert.Equal(PreFix.Colors.RED_DARK(), chk.BackColor);
                late.DIO_StateChange(true);
                // A purpose assigned through the property after construction colours the same way
                // as one given to the constructor.
                Assert.Equal(PreFix.Colors.RED_DARK(), late.BackColor);

                none.Checked = true;
                Assert.Equal(PreFix.Colors.BLUE_DARK1(), none.BackColor);
                none.Checked = false;
                Assert.Equal(PreFix.Colors.BLUE_LIGHT1(), none.BackColor);

                Assert.Equal(PreFix.Colors.PURPLE_LIGHT(), rb.BackColor);
                rb.Checked = true;
                Assert.Equal(PreFix.Colors.ORANGE(), rb.BackColor);

                chk.Set_Text("AB");
                // At Width 60, the short text hits the cap of 10, while the 17-character text
                // drops to 4 and keeps its full text.
                Assert.Equal(10f, chk.Font.Size);
                chk.Set_Text("A LONG LABEL TEXT");
                Assert.Equal(4f, chk.Font.Size);
                Assert.Equal("A LONG LABEL TEXT", chk.Text);
            }
        }
    }
}
