/*
 * Draws a round turntable as a user control and places a ring of circular pocket buttons on it.
 * Each pocket is recolored by work state and shows its target ID as a tooltip on hover. Resize
 * computes the table diameter from the shorter side. OnPaint draws the table, derives pocket size
 * and center from that diameter, and calls DrawTurnTable to rebuild the pockets only when the
 * layout key changes. Set_State and Set_TID index the pocket array built there, so they need at
 * least one paint first; Set_State marshals onto the UI thread itself, Set_TID does not.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace _Library_
{
    public class CMP_TurnTable_Circle : UserControl
    {
        /// <summary>
        /// Set_State maps these states to pocket colors: EMPTY gray, WORK yellow, DONE dark green.
        /// </summary>
        public enum WorkState
        {
            EMPTY,
            DONE,
            WORK
        }

        #region Value

        private bool _bIsSinglePicker = false;
        /// <summary>
        /// Setting this only invalidates; the pockets are shifted by half a pitch on the next
        /// paint, when the layout key no longer matches.
        /// </summary>
        public bool IsSinglePicker
        {
            get { return _bIsSinglePicker; }
            set { _bIsSinglePicker = value; Invalidate(); }
        }

        private int _Max_Pocket = 4;
        public int Max_Pocket
        {
            get { return _Max_Pocket; }
            set
            {
                _Max_Pocket = value;
                // Counts not divisible by 4 fall back to 4 because DrawTurnTable splits pockets
                // evenly into four groups; 10 becomes 4, while 12 gives 3 per group. Zero passes
                // the check and gives an empty ring.
                if (_Max_Pocket % 4 != 0)
                {
                    _Max_Pocket = 4;
                }
                Invalidate();
            }
        }

        /// <summary>
        /// Gap kept between the table and each control edge; Resize subtracts it twice from the
        /// shorter side.
        /// </summary>
        private const int len_EdgeMargin = 20;
        private const int len_PenWidth = 5;
        /// <summary>
        /// Set only by Resize; every pocket dimension is derived from it in OnPaint.
        /// </summary>
        private int len_Table_Diameter = 0;

        /// <summary>
        /// Pocket diameter as a fraction of the table diameter.
        /// </summary>
        private const double pocket_SizeRatio = 0.225;
        private int len_Pocket_Diameter = 0;
        private int len_Pocket_Radius = 0;
        /// <summary>
        /// How far pocket centers sit in from the table rim; the placement radius is the table
        /// radius minus this.
        /// </summary>
        private int len_Pocket_Margin = 0;

        /// <summary>
        /// Top-left position that puts a pocket button's center on the control's center;
        /// DrawTurnTable offsets each pocket from here.
        /// </summary>
        private int cent_X_Pocket = 0;
        private int cent_Y_Pocket = 0;
        /// <summary>
        /// Layout key of the last built ring; a built key always contains commas, so it never
        /// matches this initial value and the first paint builds the pockets.
        /// </summary>
        private string last_Layout = string.Empty;
        #endregion

        #region Component Circle

        /// <summary>
        /// Built by DrawTurnTable and indexed by pocket number in Set_State and Set_TID; null until
        /// the first paint.
        /// </summary>
        private USR_Button[] cmp_Pockets = null;

        /// <summary>
        /// Created on hover and disposed on leave, so at most one tooltip exists at a time.
        /// </summary>
        private ToolTip toolTip = null;

        private IContainer components = null;

        #endregion

        #region Function
        /// <summary>
        /// 생성자
        /// </summary>
        public CMP_TurnTable_Circle()
        {
            InitializeComponent();
            // Double buffering keeps the repeated repaint of the table and pockets from
            // flickering.
            this.DoubleBuffered = true;
            Invalidate();
        }

        /// <summary>
        /// Set target id value
        /// </summary>
        /// <param name="tid"></param>
        public void Set_TID(int pocketNo, string tid)
        {
            // No range check or thread marshaling here, unlike Set_State; pocketNo must lie in
            // 0..Max_Pocket-1 and the call must come from the UI thread.
            cmp_Pockets[pocketNo].Set_TargetID(tid);
        }

        /// <summary>
        /// Set target work state
        /// </summary>
        /// <param name="pocketNo"></param>
        /// <param name="workState"></param>
        public void Set_State(int pocketNo, WorkState workState, string tid = "")
        {
            try
            {
                // A negative pocketNo resets every pocket to light blue with ID "0"; workState and
                // tid are ignored in that case.
                if (pocketNo < 0)
                {
                    for (int i = 0; i < cmp_Pockets.Length; i++)
                    {
                        if (this.InvokeRequired == true)
                        {
                            // Invoke is synchronous, so the lambda reads the loop variable i
                            // before the loop advances it.
                            this.Invoke(new MethodInvoker(() => 
                            { 
                                cmp_Pockets[i].Set_PocketBackColor(PreFix.Colors.BLUE_LIGHT1());
                                cmp_Pockets[i].Set_TargetID("0");
                            }));
                        }
                        else
                        {
                            cmp_Pockets[i].Set_PocketBackColor(PreFix.Colors.BLUE_LIGHT1());
                            cmp_Pockets[i].Set_TargetID("0");
                        }
                    }
                    return;
                }

                // The same color mapping runs through Invoke when called from a worker thread. A
                // workState outside the three cases leaves the color unchanged but still sets the
                // ID.
                if (this.InvokeRequired == true)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        switch (workState)
                        {
                            case WorkState.EMPTY:
                                cmp_Pockets[pocketNo].Set_PocketBackColor(PreFix.Colors.GRAY());
                                break;
                            case WorkState.WORK:
                                cmp_Pockets[pocketNo].Set_PocketBackColor(PreFix.Colors.YELLOW());
                                break;
                            case WorkState.DONE:
                                cmp_Pockets[pocketNo].Set_PocketBackColor(PreFix.Colors.GREEN_DARK());
                                break;
                        }

                        cmp_Pockets[pocketNo].Set_TargetID(tid);
                    }));
                }
                else
                {
                    switch (workState)
                    {
                        case WorkState.EMPTY:
                            cmp_Pockets[pocketNo].Set_PocketBackColor(PreFix.Colors.GRAY());
                            break;
                        case WorkState.WORK:
                            cmp_Pockets[pocketNo].Set_PocketBackColor(PreFix.Colors.YELLOW());
                            break;
                        case WorkState.DONE:
                            cmp_Pockets[pocketNo].Set_PocketBackColor(PreFix.Colors.GREEN_DARK());
                            break;
                    }

                    cmp_Pockets[pocketNo].Set_TargetID(tid);
                }
            }
            catch (Exception)
            {
                // Errors, such as an index past the pocket array or a call before the first paint,
                // are swallowed; a log line is written only when tid is null or empty.
                if (string.IsNullOrEmpty(tid)) GLB_LOG.WRITE_LOG(GLB_LOG.LogName.ETC, "TEST CODE - CMP_TurnTable.SetState error - pocketNo : " + pocketNo.ToString() + ", workState : " + workState.ToString() + ", tid : null", false);
            }
        }

        /// <summary>
        /// Draw turn table
        /// </summary>
        private void DrawTurnTable()
        {
            // 기존 Turn Table 제거
            RemoveDisposeTurnTable();


            // Repeats the Max_Pocket setter's rule; the old pockets are already removed at this
            // point.
            if (_Max_Pocket % 4 != 0) return;

            // Angular pitch between pockets: 360/8 = 45 degrees for eight pockets.
            double degree_BetweenPocket = (double)360 / _Max_Pocket;            // Pocket 간 간격
            double single_Margin = 0d;
            if(IsSinglePicker)
            {
                // The single-picker layout shifts every pocket by half a pitch; with four pockets
                // they move from the diagonals to left, top, right and bottom.
                single_Margin = degree_BetweenPocket / 2d;
            }

            // Integer division happens before the conversion to double, so a diameter of 229 gives
            // 114.
            double len_RadiusTable = len_Table_Diameter / 2;                    // Table 반지름 길이

            // Table 위에 구역별 Pocket 배치 생성
            cmp_Pockets = new USR_Button[_Max_Pocket];                          
            // cnt is the pocket's 1-based position within its group, and cnt_Per_Quadrant is the
            // group size.
            int cnt = 0; int cnt_Per_Quadrant = _Max_Pocket / 4;
            for (int i = 0; i < _Max_Pocket; i++)
            {
                cmp_Pockets[i] = new USR_Button();
                cmp_Pockets[i].Set_CompPurpose(CompPurpose.TURNTABLE);
                cmp_Pockets[i].ComponentShape = CompShape.CIRCLE;
                // Width and height use the radius value, so each button is half the computed
                // pocket diameter.
                cmp_Pockets[i].Width = len_Pocket_Radius;
                cmp_Pockets[i].Height = len_Pocket_Radius;
                cmp_Pockets[i].MouseHover += new EventHandler(CMP_TurnTable_Circle_MouseHover);
                cmp_Pockets[i].MouseLeave += new EventHandler(CMP_TurnTable_Circle_MouseLeave);
                if(IsSinglePicker == false)
                {
                    // i % cnt_Per_Quadrant, with 0 mapped to the group size, gives
                    // 1..cnt_Per_Quadrant; with 8 pockets, i = 1..4 give 1, 2, 1, 2.
                    cnt = i % cnt_Per_Quadrant;
                    if (cnt == 0) cnt = cnt_Per_Quadrant;
                    // 좌표 90도 (첫번째 사분면)
                    if (i == 0)
                    {
                        // Each branch measures the angle from the horizontal and picks the signs
                        // of the cosine and sine offsets by group. Screen Y grows downward, so
                        // adding the sine puts a pocket below center. Pocket 0 sits half a pitch
                        // below the left horizontal, and indices then run clockwise. With 8
                        // pockets at the default size (placement radius 95), pocket 0 gets Left
                        // 122 - 87 = 35 and Top 125 + 36 = 161, 22.5 degrees below left.
                        cmp_Pockets[i].Left = cent_X_Pocket -
                            (int)(Math.Cos(GLB_Math.Get_RadianFromDegree(i * degree_BetweenPocket + degree_BetweenPocket / 2d)) * (len_RadiusTable - len_Pocket_Margin));
                        cmp_Pockets[i].Top = cent_Y_Pocket +
                            (int)(Math.Sin(GLB_Math.Get_RadianFromDegree(i * degree_BetweenPocket + degree_BetweenPocket / 2d)) * (len_RadiusTable - len_Pocket_Margin));
                    }
                    // 좌표 90도 초과 180도 이하 (두번째 사분면)
                    else if (i > 0 && i <= _Max_Pocket / 4)
                    {
                        // Upper-left group: the angle grows with cnt, moving pockets up toward the
                        // top.
                        cmp_Pockets[i].Left = cent_X_Pocket -
                            (int)(Math.Cos(GLB_Math.Get_RadianFromDegree((cnt - 1) * degree_BetweenPocket + degree_BetweenPocket / 2d)) *
                            (len_RadiusTable - len_Pocket_Margin));
                        cmp_Pockets[i].Top = cent_Y_Pocket -
                            (int)(Math.Sin(GLB_Math.Get_RadianFromDegree((cnt - 1) * degree_BetweenPocket + degree_BetweenPocket / 2d)) *
                            (len_RadiusTable - len_Pocket_Margin));
                    }
                    // 좌표 90도 이하 180도 초과 (세번째 사분면)
                    else if (i > _Max_Pocket / 4 && i <= 2 * _Max_Pocket / 4)
                    {
                        // Upper-right group: cnt_Per_Quadrant - cnt makes the angle shrink as cnt
                        // grows, so pockets continue clockwise from near the top down toward the
                        // right horizontal.
                        cmp_Pockets[i].Left = cent_X_Pocket +
                            (int)(Math.Cos(GLB_Math.Get_RadianFromDegree((cnt_Per_Quadrant - cnt) * degree_BetweenPocket + degree_BetweenPocket / 2d)) *
                            (len_RadiusTable - len_Pocket_Margin));
                        cmp_Pockets[i].Top = cent_Y_Pocket -
                            (int)(Math.Sin(GLB_Math.Get_RadianFromDegree((cnt_Per_Quadrant - cnt) * degree_BetweenPocket + degree_BetweenPocket / 2d)) *
                            (len_RadiusTable - len_Pocket_Margin));
                    }
                    // 좌표 270도 (네번째 사분면)
                    else if (i > 2 * _Max_Pocket / 4 && i <= 3 * _Max_Pocket / 4)
                    {
                        // Lower-right group: the angle grows again, from the right horizontal down
                        // toward the bottom.
                        cmp_Pockets[i].Left = cent_X_Pocket +
                            (int)(Math.Cos(GLB_Math.Get_RadianFromDegree((cnt - 1) * degree_BetweenPocket + degree_BetweenPocket / 2d)) *
                            (len_RadiusTable - len_Pocket_Margin));
                        cmp_Pockets[i].Top = cent_Y_Pocket +
                            (int)(Math.Sin(GLB_Math.Get_RadianFromDegree((cnt - 1) * degree_BetweenPocket + degree_BetweenPocket / 2d)) *
                            (len_RadiusTable - len_Pocket_Margin));
                    }
                    // 좌표 270도 이하 360도 초과 (네번째 사분면)
                    else if (i > 3 * _Max_Pocket / 4 && i <= 4 * _Max_Pocket / 4)
                    {
                        // Remaining lower-left pockets, with the angle shrinking toward the left
                        // horizontal. i never reaches Max_Pocket, so this group holds one pocket
                        // fewer than the others, and pocket 0 makes up the difference.
                        cmp_Pockets[i].Left = cent_X_Pocket -
                            (int)(Math.Cos(GLB_Math.Get_RadianFromDegree((cnt_Per_Quadrant - cnt) * degree_BetweenPocket + degree_BetweenPocket / 2d)) *
                            (len_RadiusTable - len_Pocket_Margin));
                        cmp_Pockets[i].Top = cent_Y_Pocket +
                            (int)(Math.Sin(GLB_Math.Get_RadianFromDegree((cnt_Per_Quadrant - cnt) * degree_BetweenPocket + degree_BetweenPocket / 2d)) *
                            (len_RadiusTable - len_Pocket_Margin));
                    }
                }
                else
                {
                    cnt = i % cnt_Per_Quadrant;
                    if (cnt == 0) cnt = cnt_Per_Quadrant;
                    // 좌표 90도 (첫번째 사분면)
                    if (i == 0)
                    {
                        // The single-picker branches repeat the same grouping. single_Margin is
                        // subtracted where the angle shrinks along the clockwise order and added
                        // where it grows, so every pocket moves half a pitch clockwise and pocket
                        // 0 lands exactly on the left horizontal.
                        cmp_Pockets[i].Left = cent_X_Pocket -
                            (int)(Math.Cos(GLB_Math.Get_RadianFromDegree(i * degree_BetweenPocket + degree_BetweenPocket / 2d - single_Margin)) * (len_RadiusTable - len_Pocket_Margin));
                        cmp_Pockets[i].Top = cent_Y_Pocket +
                            (int)(Math.Sin(GLB_Math.Get_RadianFromDegree(i * degree_BetweenPocket + degree_BetweenPocket / 2d - single_Margin)) * (len_RadiusTable - len_Pocket_Margin));
                    }
                    // 좌표 90도 초과 180도 이하 (두번째 사분면)
                    else if (i > 0 && i <= _Max_Pocket / 4)
                    {
                        cmp_Pockets[i].Left = cent_X_Pocket -
                            (int)(Math.Cos(GLB_Math.Get_RadianFromDegree((cnt - 1) * degree_BetweenPocket + degree_BetweenPocket / 2d + single_Margin)) *
                            (len_RadiusTable - len_Pocket_Margin));
                        cmp_Pockets[i].Top = cent_Y_Pocket -
                            (int)(Math.Sin(GLB_Math.Get_RadianFromDegree((cnt - 1) * degree_BetweenPocket + degree_BetweenPocket / 2d + single_Margin)) *
                            (len_RadiusTable - len_Pocket_Margin));
                    }
                    // 좌표 90도 이하 180도 초과 (세번째 사분면)
                    else if (i > _Max_Pocket / 4 && i <= 2 * _Max_Pocket / 4)
                    {
                        cmp_Pockets[i].Left = cent_X_Pocket +
                            (int)(Math.Cos(GLB_Math.Get_RadianFromDegree((cnt_Per_Quadrant - cnt) * degree_BetweenPocket + degree_BetweenPocket / 2d - single_Margin)) *
                            (len_RadiusTable - len_Pocket_Margin));
                        cmp_Pockets[i].Top = cent_Y_Pocket -
                            (int)(Math.Sin(GLB_Math.Get_RadianFromDegree((cnt_Per_Quadrant - cnt) * degree_BetweenPocket + degree_BetweenPocket / 2d - single_Margin)) *
                            (len_RadiusTable - len_Pocket_Margin));
                    }
                    // 좌표 270도 (네번째 사분면)
                    else if (i > 2 * _Max_Pocket / 4 && i <= 3 * _Max_Pocket / 4)
                    {
                        cmp_Pockets[i].Left = cent_X_Pocket +
                            (int)(Math.Cos(GLB_Math.Get_RadianFromDegree((cnt - 1) * degree_BetweenPocket + degree_BetweenPocket / 2d + single_Margin)) *
                            (len_RadiusTable - len_Pocket_Margin));
                        cmp_Pockets[i].Top = cent_Y_Pocket +
                            (int)(Math.Sin(GLB_Math.Get_RadianFromDegree((cnt - 1) * degree_BetweenPocket + degree_BetweenPocket / 2d + single_Margin)) *
                            (len_RadiusTable - len_Pocket_Margin));
                    }
                    // 좌표 270도 이하 360도 초과 (네번째 사분면)
                    else if (i > 3 * _Max_Pocket / 4 && i <= 4 * _Max_Pocket / 4)
                    {
                        cmp_Pockets[i].Left = cent_X_Pocket -
                            (int)(Math.Cos(GLB_Math.Get_RadianFromDegree((cnt_Per_Quadrant - cnt) * degree_BetweenPocket + degree_BetweenPocket / 2d - single_Margin)) *
                            (len_RadiusTable - len_Pocket_Margin));
                        cmp_Pockets[i].Top = cent_Y_Pocket +
                            (int)(Math.Sin(GLB_Math.Get_RadianFromDegree((cnt_Per_Quadrant - cnt) * degree_BetweenPocket + degree_BetweenPocket / 2d - single_Margin)) *
                            (len_RadiusTable - len_Pocket_Margin));
                    }
                }

                // Default zero-padded ID shown in the tooltip, so pocket 7 becomes "Pocket 07";
                // Set_State or Set_TID replace it later.
                cmp_Pockets[i].Set_TargetID("Pocket " + String.Format("{0:00}", i));

                this.Controls.Add(cmp_Pockets[i]);
            }
        }

        /// <summary>
        /// target button의 ToolTip 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CMP_TurnTable_Circle_MouseHover(object sender, EventArgs e)
        {
            USR_Button cmp_Target = sender as USR_Button;
            if (toolTip == null)
            {
                toolTip = new System.Windows.Forms.ToolTip();
                toolTip.InitialDelay = 50;
            }
            // The text is read from Tag_TargetID at hover time, so it reflects the latest
            // Set_State or Set_TID call.
            toolTip.SetToolTip(cmp_Target, cmp_Target.Tag_TargetID);
        }

        private void CMP_TurnTable_Circle_MouseLeave(object sender, EventArgs e)
        {
            if (toolTip != null)
            {
                // Disposing instead of hiding means the next hover builds a fresh tooltip.
                toolTip.Dispose();
                toolTip = null;
            }
        }

        /// <summary>
        /// 기존 Turn Table 제거
        /// </summary>
        private void RemoveDisposeTurnTable()
        {
            if (cmp_Pockets != null)
            {
                foreach (USR_Button item in cmp_Pockets)
                {
                    // Each old button is taken out of Controls before disposal; DrawTurnTable
                    // replaces the array reference right afterward.
                    this.Controls.Remove(item);
                    item.Dispose();
                }
            }
        }

        #endregion

        #region Event

        /// <summary>
        /// Paint 이벤트
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            this.BackColor = PreFix.Colors.BLUE();
            Graphics g = e.Graphics;

            // Turn Table 그리기
            Pen p = new Pen(PreFix.Colors.BLUE_DARK2(), len_PenWidth);
            // The table is centered in the control; at the default 268x275 size, with diameter
            // 228, its bounding box starts at (20, 23).
            g.DrawEllipse(p, (this.Width - len_Table_Diameter) / 2,
            (this.Height - len_Table_Diameter) / 2,
            len_Table_Diameter, len_Table_Diameter);

            SolidBrush b = new SolidBrush(PreFix.Colors.BLUE_DARK1());
            // Filled after the outline, so the fill covers the inner half of the 5-pixel stroke
            // and only the outer half stays visible as a rim.
            g.FillEllipse(b, (this.Width - len_Table_Diameter) / 2,
            (this.Height - len_Table_Diameter) / 2,
            len_Table_Diameter, len_Table_Diameter);
            p.Dispose();
            b.Dispose();

            // Value 지정...
            // Pocket 관련
            len_Pocket_Diameter = (int)(len_Table_Diameter * pocket_SizeRatio);
            // With diameter 228: pocket diameter (int)51.3 = 51, radius 25, margin (int)19.375 =
            // 19, and the center offsets subtract half the 25-pixel button size, giving (122,
            // 125). These are recomputed on every paint but only take effect when the pockets are
            // rebuilt below.
            len_Pocket_Radius = len_Pocket_Diameter / 2;
            len_Pocket_Margin = (int)(len_Pocket_Radius * 0.775);
            cent_X_Pocket = this.Width / 2 - len_Pocket_Radius / 2;
            cent_Y_Pocket = this.Height / 2 - len_Pocket_Radius / 2;

            // 배치된 Pocket 클래스 제거 / 다시그리기... (배치가 바뀐 경우만, 매번 다시 만들면 상태가 지워지고 Paint 가 반복됨)
            string layout = string.Format("{0},{1},{2},{3},{4}", len_Table_Diameter, _Max_Pocket, IsSinglePicker, this.Width, this.Height);
            // A rebuild replaces every button, so colors and IDs set through Set_State or Set_TID
            // return to their defaults whenever this key changes.
            if (layout == last_Layout) return;
            last_Layout = layout;
            DrawTurnTable();
        }

        /// <summary>
        /// Resize 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CMP_TurnTable_Resize(object sender, EventArgs e)
        {
            int width = this.Width;
            int height = this.Height;
            // Uses the shorter side so the table fits both ways; 268x275 gives 268 - 40 = 228.
            // Equal sides take the else branch with the same result.
            if ((width - height) < 0)
            {
                len_Table_Diameter = width - 2 * len_EdgeMargin;
            }
            else
            {
                len_Table_Diameter = height - 2 * len_EdgeMargin;
            }
        }

        /// <summary>
        /// 소멸자
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Child pocket buttons live in Controls and are disposed by base.Dispose along with
            // the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer

        /// <summary>
        /// The Resize handler is attached before Size is assigned, so the designer size already
        /// sets len_Table_Diameter before the first paint.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "CMP_TurnTable_Circle";
            this.Resize += new System.EventHandler(this.CMP_TurnTable_Resize);
            this.Size = new System.Drawing.Size(268, 275);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
