/*
 * Draws a magazine as a column of Max_F floor buttons stacked up from the bottom of the upper
 * panel, with the magazine ID in a label below. Changing Max_F or resizing the control calls
 * DrawMagz, which splits the panel height among the floors, grows the control when floors would
 * drop under the minimum height, and rebuilds the buttons and TrayID array when the floor count
 * changes. Callers color single floors with Set_State and store tray IDs with Set_TrayID. In
 * REVIEW or MOVE mode, clicking a floor raises MagzClickedEvent with the floor index and its
 * stored tray ID.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace _Library_
{
    public partial class CMP_Magz : UserControl
    {
        /// <summary>
        /// Floor states for Set_State: CLEAR resets the whole magazine, and every other value
        /// recolors one floor.
        /// </summary>
        public enum WorkState
        {
            CLEAR = 0,
            READY = 1,
            EMPTY = 2,
            DONE = 3,
            WORK = 4
        }

        /// <summary>
        /// Receives the zero-based floor index and that floor's stored tray ID, which stays null
        /// until Set_TrayID or ClearMagz writes it.
        /// </summary>
        public delegate void MagzClicked(int floor, string trayId);

        public event MagzClicked MagzClickedEvent;

        #region USER SET CATEGORIES: Magzine
        private const int LEN_GAP = 2;
        private const int LEN_MIN_HEIGHT = 20;

        private const int LEN_LABEL_HEIGHT = 35;

        private int _Max_F = 1;

        [Category("UserSet"), Description("Number Of Floor")]
        public int Max_F
        {
            get
            {
                return _Max_F;
            }
            // Values below 1 are stored as 1, so the floor-height division in DrawMagz never
            // divides by zero; every assignment redraws.
            set
            {
                if (value < 1)
                {
                    _Max_F = 1;
                }
                else
                {
                    _Max_F = value;
                }

                DrawMagz();
            }
        }

        public ViewModes _MagzViewMode = ViewModes.NONE;

        public ViewModes MagzViewMode
        {
            get
            {
                return _MagzViewMode;
            }
            set
            {
                _MagzViewMode = value;
            }
        }

        #endregion USER SET CATEGORIES: Magzine 

        #region SUB FUNCTIONS : Magzine
        private int len_MagzWidth
        {
            get
            {
                return splitContainer1.Panel1.Width;
            }
        }

        private int len_MagzHeight
        {
            get
            {
                return splitContainer1.Panel1.Height;
            }

            // Raises the request to at least LEN_MIN_HEIGHT + LEN_GAP (22) and sizes the whole
            // control around it: for 222 the control becomes 1 + 35 + 222 + 2 = 260 pixels high,
            // with the splitter 222 pixels from the top.
            set
            {
                int _value = 0;

                if (value < (LEN_MIN_HEIGHT + LEN_GAP))
                {
                    _value = LEN_MIN_HEIGHT + LEN_GAP;
                }
                else
                {
                    _value = value;
                }

                int _height = splitContainer1.SplitterWidth + LEN_LABEL_HEIGHT + _value + LEN_GAP;
                this.Height = _height;
                splitContainer1.SplitterDistance = _value;
                splitContainer1.Height = _height;
            }
        }

        private int len_FloorWidth = 0;
        private int len_FloorHeight = 0;

        private String MagzID = "";
        private String[] TrayID = null;

        /// <summary>
        /// Once set it is never cleared, so every later DrawMagz also snaps the height to fit the
        /// floors exactly.
        /// </summary>
        private bool bMustRedraw = false;

        private USR_Button[] cmp_Floor = null;

        #endregion SUB FUNCTIONS : Magzine

        public CMP_Magz()
        {
            InitializeComponent();
            DrawMagz();
        }

        /// <summary>
        /// Removing a handler before adding it keeps one Click subscription per button however
        /// often this runs; modes other than REVIEW and MOVE leave subscriptions and button purpose
        /// untouched.
        /// </summary>
        public void Set_MagzViewMode(ViewModes magzViewMode)
        {
            MagzViewMode = magzViewMode;

            if (MagzViewMode == ViewModes.REVIEW)
            {
                if (cmp_Floor != null)
                {
                    for (int i = 0; i < Max_F; i++)
                    {
                        cmp_Floor[i].Click -= new EventHandler(CMP_Magz_Click);
                        cmp_Floor[i].Click += new EventHandler(CMP_Magz_Click);
                        cmp_Floor[i].Set_CompPurpose(CompPurpose.REVIEW);
                    }
                }
            }
            else if (MagzViewMode == ViewModes.MOVE)
            {
                if (cmp_Floor != null)
                {
                    for (int i = 0; i < Max_F; i++)
                    {
                        cmp_Floor[i].Click -= new EventHandler(CMP_Magz_Click);
                        cmp_Floor[i].Click += new EventHandler(CMP_Magz_Click);
                        cmp_Floor[i].Set_CompPurpose(CompPurpose.MOTION);
                    }
                }
            }
        }

        public void Set_MagzID(String magzId)
        {
            MagzID = magzId;
            label1.Text = MagzID;
        }

        /// <summary>
        /// Only the array is updated: indexes not below its length are ignored, and the button text
        /// is left as it is.
        /// </summary>
        public void Set_TrayID(int floorNo, String trayId)
        {
            if (TrayID == null) return;

            if (!(TrayID.Length > floorNo)) return;

            TrayID[floorNo] = trayId;
        }

        /// <summary>
        /// 매거진 단수별 상태 적용 
        /// </summary>
        /// <param name="idx_F">해당 매거진의 단 Index</param>
        /// <param name="sts">단별의 상태 (작업가능 | 작업중 | 작업완료 | 排出준비 )</param>
        public void Set_State(int idx_F, WorkState sts)
        {
            Color setColor = Color.Black;

            //Max_F + 2 : Grouping에서 전체 Magazine 갯수를 입력할 경우 최대 값 이상의 값이 들어올 수 있음
            if (idx_F >= Max_F)
            {
                // Out-of-range indexes are logged and redirected to the top floor rather than
                // rejected.
                GLB_LOG.WRITE_LOG(GLB_LOG.LogName.ETC, "TEST CODE - " + MagzID + "Magz index Error : " + idx_F.ToString() );
                idx_F = Max_F - 1;
            }
                

            // CLEAR ignores idx_F and resets every floor through ClearMagz.
            if (sts == WorkState.CLEAR)
            {
                if (InvokeRequired)
                {
                    GLB_LOG.WRITE_LOG(GLB_LOG.LogName.ETC, "TEST CODE - " + MagzID + " Magz Component CLEAR Invoke" );
                    this.Invoke((MethodInvoker)delegate
                    {
                        ClearMagz();
                    });
                }
                else
                {
                    ClearMagz();
                }
            }
            else
            {
                // Every remaining enum value is mapped here, so Black stays only for a value
                // outside the enum; Invoke below waits until the UI thread has applied the
                // captured color.
                switch (sts)
                {
                    case WorkState.READY:
                        setColor = PreFix.Colors.PURPLE_DARK2();
                        break;

                    case WorkState.WORK:
                        setColor = PreFix.Colors.YELLOW();
                        break;

                    case WorkState.DONE:
                        setColor = PreFix.Colors.BLUE_DARK1();
                        break;

                    case WorkState.EMPTY:
                        setColor = PreFix.Colors.GRAY();
                        break;
                }

                if (InvokeRequired)
                {
                    GLB_LOG.WRITE_LOG(GLB_LOG.LogName.ETC, "TEST CODE - " + MagzID + " Magz Component COLOR Invoke" );
                    this.Invoke((MethodInvoker)delegate
                    {
                        cmp_Floor[idx_F].BackColor = setColor;
                    });
                }
                else
                {
                    cmp_Floor[idx_F].BackColor = setColor;
                }
            }
        }

        /// <summary>
        /// Clears tray IDs on both the buttons and the TrayID array and paints each floor in the
        /// idle color; it touches controls directly, so it needs the UI thread.
        /// </summary>
        public void ClearMagz()
        {
            for (int i = 0; i < Max_F; i++)
            {
                cmp_Floor[i].Set_TrayID("");
                TrayID[i] = "";
                cmp_Floor[i].BackColor = PreFix.Colors.BLUE_LIGHT1();
            }
        }

        private void DrawMagz(string magzId = "")
        {
            len_FloorWidth = len_MagzWidth - LEN_GAP * 2;
            // There is one gap above, below and between the floors. Example: with a 114-pixel
            // panel and Max_F 10, (114 - 11 * 2) / 10 = 9, under the minimum of 20, so floors
            // become 20 high and the panel is reset to 20 * 10 + 11 * 2 = 222.
            len_FloorHeight = (len_MagzHeight - (Max_F + 1) * LEN_GAP) / Max_F;

            if (len_FloorHeight < LEN_MIN_HEIGHT)
            {
                len_FloorHeight = LEN_MIN_HEIGHT;
                bMustRedraw = true;
            }

            if (bMustRedraw)
            {
                // Changing the height raises Resize, whose handler calls DrawMagz again; detaching
                // it around the assignment prevents that re-entry.
                Resize -= new EventHandler(CMP_Magz_Resize);
                len_MagzHeight = len_FloorHeight * Max_F + (Max_F + 1) * LEN_GAP;
                Resize += new EventHandler(CMP_Magz_Resize);
            }

            // Buttons and tray IDs are recreated only when the floor count changes, which drops
            // all stored tray IDs; the view mode is reapplied so the new buttons get their Click
            // handlers.
            if (cmp_Floor == null || cmp_Floor.Length != Max_F)
            {
                RemoveAndDisposeFloor();

                cmp_Floor = new USR_Button[Max_F];
                TrayID = new String[Max_F];
                for (int i = 0; i < Max_F; i++)
                {
                    cmp_Floor[i] = new USR_Button(CompPurpose.MAGZ);
                    splitContainer1.Panel1.Controls.Add(cmp_Floor[i]);
                }
                Set_MagzViewMode(MagzViewMode);
            }

            for (int i = 0; i < Max_F; i++)
            {
                cmp_Floor[i].Width = len_FloorWidth;
                cmp_Floor[i].Height = len_FloorHeight;
                cmp_Floor[i].Left = LEN_GAP;
                // Floor 0 sits at the bottom: with 20-pixel floors in a 222-pixel panel, floor 0
                // gets Top 200 and floor 9 gets Top 2. The text is one-based, so index 0 reads 01
                // F.
                cmp_Floor[i].Top = splitContainer1.Panel1.Height - (i + 1) * (len_FloorHeight + LEN_GAP);
                cmp_Floor[i].Set_MagzID(magzId);
                cmp_Floor[i].Set_IndexF(i, false);
                cmp_Floor[i].Set_Text(string.Format("{0:00} F", i + 1));
            }

            if (label1.BackColor != PreFix.Colors.BLUE_DARK1())
            {
                label1.BackColor = PreFix.Colors.BLUE_DARK1();
            }
            if (BackColor != PreFix.Colors.BLUE())
            {
                BackColor = PreFix.Colors.BLUE();
            }
        }

        /// <summary>
        /// Disposes the current buttons and nulls the array so DrawMagz allocates new ones for the
        /// new count.
        /// </summary>
        private void RemoveAndDisposeFloor()
        {
            if (cmp_Floor != null)
            {
                foreach (USR_Button floor in cmp_Floor)
                {
                    if (floor != null)
                    {
                        Controls.Remove(floor);
                        floor.Dispose();
                    }
                }
                cmp_Floor = null;
            }
        }

        /// <summary>
        /// A line goes just below floors 5, 10 and so on, in the gap under each; with Max_F 10 the
        /// only line falls between 05 F and 06 F. It draws onto the panel's window handle instead
        /// of the Paint event's Graphics.
        /// </summary>
        private void DrawDivider()
        {
            for (int i = 0; i < Max_F; i++)
            {
                if (i % 5 == 0)
                {
                    if (i == 0) continue;

                    int Y = cmp_Floor[i].Bottom + 1;

                    using (Graphics g = Graphics.FromHwnd(splitContainer1.Panel1.Handle))
                    using (Pen p = new Pen(PreFix.Colors.INSP_LIGHT(), 2))
                    {
                        g.DrawLine(p, new Point(LEN_GAP, Y), new Point(LEN_GAP + len_FloorWidth, Y));
                        g.Flush();
                    }
                }
            }
        }

        #region EVENTS : Magzine
        private void CMP_Magz_Resize(object sender, EventArgs e)
        {
            DrawMagz();
        }

        private void splitContainer1_Panel1_Paint(object sender, PaintEventArgs e)
        {
            DrawDivider();
        }

        /// <summary>
        /// Tag_F is parsed as the floor index, which is both passed on and used to look up the tray
        /// ID.
        /// </summary>
        private void CMP_Magz_Click(object sender, EventArgs e)
        {
            if (MagzClickedEvent != null)
            {
                USR_Button cmp_Magz = (USR_Button)sender;

                MagzClickedEvent(
                    int.Parse(cmp_Magz.Tag_F),
                    TrayID[int.Parse(cmp_Magz.Tag_F)]);
            }
        }
        #endregion EVENTS : Magzine
    }
}
