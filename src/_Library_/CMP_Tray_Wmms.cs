/*
 * Draws a tray as a scrollable grid of numbered pocket buttons above a caption label, and lets
 * callers colour each pocket by work state. Unlike a layout that follows the control's current
 * size, DrawTray here sizes the control from the column and row counts, treating at least 12
 * columns of 50-pixel pockets as the width, and rebuilds the button array when the pocket count
 * changes. Max_X, Max_Y, IsZeroBase and resizing all lead back to DrawTray. Set_State recolours
 * one pocket and scrolls the pocket panel to it, marshalling onto the UI thread when needed, and
 * pockets raise TrayClickedEvent only once Set_TrayViewMode switches them to MOVE or REVIEW.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace _Library_
{
    public class CMP_Tray_Wmms : UserControl
    {
        /// <summary>
        /// Set_State turns every state except CLEAR into a pocket colour; CLEAR resets the whole
        /// tray instead.
        /// </summary>
        public enum WorkState { CLEAR, EMPTY, DONE, WORK, LOAD, GOOD, REJECT_ALL, REJECT_GEN, REJECT_VD }

        public ViewModes TrayViewMode
        {
            get { return _TrayViewMode; }
            set { _TrayViewMode = value; }
        }
        public ViewModes _TrayViewMode = ViewModes.NONE;

        /// <summary>
        /// Spacing in pixels kept around and between pockets, including the outer edges.
        /// </summary>
        private const int LEN_GAP = 2;

        /// <summary>
        /// Pockets are at least 50 by 50 pixels, and DrawTray sizes the tray from these values as
        /// well.
        /// </summary>
        private const int LEN_MIN_WIDTH = 50;
        private const int LEN_MIN_HEIGHT = 50;
        private const int LEN_LABEL_HEIGHT = 30; // 2 + 26 + 2;

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label label1;
        private System.ComponentModel.IContainer components = null;

        private bool _bZeroBase = true;
        /// <summary>
        /// Offset added to every index handed to pockets: 0 when IsZeroBase is true, 1 otherwise.
        /// </summary>
        private int nPlusZeroOrOne = 0;

        /// <summary>
        /// Width of the whole control; the setter adds LEN_GAP, and any value below 52 gives a
        /// width of 54.
        /// </summary>
        private int len_TrayWidth
        {
            get => this.Width;
            set
            {
                if (value < (LEN_MIN_WIDTH + (LEN_GAP))) this.Width = (LEN_MIN_WIDTH + (LEN_GAP) + (LEN_GAP));
                else this.Width = value + (LEN_GAP);
            }
        }
        /// <summary>
        /// Height of the pocket area (Panel1); the setter sizes the control and the splitter to
        /// match.
        /// </summary>
        private int len_TrayHeight
        {
            get => this.splitContainer1.Panel1.Height;
            set
            {
                int tmpHeight = 0;
                // Values below 52 are raised to 52, so the pocket area always fits at least one
                // minimum pocket plus a gap.
                if (value < (LEN_MIN_HEIGHT + LEN_GAP)) tmpHeight = (LEN_MIN_HEIGHT + LEN_GAP);
                else tmpHeight = value;

                // Example for 3 rows: 1 + 30 + 158 + 2 = 191 for the whole control.
                int tmpForm_Height = splitContainer1.SplitterWidth + LEN_LABEL_HEIGHT + tmpHeight + LEN_GAP;

                this.Height = tmpForm_Height;
                this.splitContainer1.SplitterDistance = tmpHeight;
                this.splitContainer1.Height = tmpForm_Height;
            }
        }

        [System.ComponentModel.Category("UserSet"), System.ComponentModel.Description("Index Start at 0")]
        public bool IsZeroBase
        {
            get => _bZeroBase;
            set
            {
                _bZeroBase = value;
                // With false, the top-left pocket is given index (1,1) rather than (0,0); the
                // visible pocket text stays one-based either way.
                if (_bZeroBase) nPlusZeroOrOne = 0;
                else nPlusZeroOrOne = 1;
                DrawTray(TrayID, IndexVisible);
                DrawDivider();
            }
        }

        private int _Max_X = 1;
        [System.ComponentModel.Category("UserSet"), System.ComponentModel.Description("Number Of Column(X)")]
        public int Max_X
        {
            get => _Max_X;
            set
            {
                // Values below 1 are raised to 1, which also keeps DrawTray from dividing by zero.
                if (value < 1) _Max_X = 1;
                else _Max_X = value;

                DrawTray(TrayID, IndexVisible);
                DrawDivider();
            }
        }

        private int _Max_Y = 1;
        [System.ComponentModel.Category("UserSet"), System.ComponentModel.Description("Number Of Row(Y)")]
        public int Max_Y
        {
            get => _Max_Y;
            set
            {
                if (value < 1) _Max_Y = 1;
                else _Max_Y = value;
                DrawTray(TrayID, IndexVisible);
                DrawDivider();
            }
        }

        private string _TrayID = "TrayID";
        [System.ComponentModel.Category("UserSet"), System.ComponentModel.Description("Current Tray ID")]
        public string TrayID
        {
            get => _TrayID;
            // Private, so callers go through Set_TrayID, which also updates the label; the value
            // is passed on to each existing pocket.
            private set
            {
                _TrayID = value;

                if (cmp_Pocket != null)
                {

                    foreach (USR_Button pocket in cmp_Pocket)
                    {
                        pocket.Set_TrayID(value);
                    }
                }
            }
        }

        private bool _IndexVisible = false;
        public bool IndexVisible
        {
            get => _IndexVisible;
            set
            {
                // Pushes the new visibility to each pocket along with its offset-adjusted column
                // and row.
                _IndexVisible = value;
                if (cmp_Pocket != null)
                {
                    for (int row = 0; row < Max_Y; row++)
                    {
                        for (int column = 0; column < Max_X; column++)
                        {
                            cmp_Pocket[column, row].Set_IndexXY(column + nPlusZeroOrOne, row + nPlusZeroOrOne, _IndexVisible);
                        }
                    }
                }
            }
        }



        public delegate void TrayClicked(int idx_x, int idx_y);
        public event TrayClicked TrayClickedEvent;
        /// <summary>
        /// Pocket buttons indexed [column, row], sized Max_X by Max_Y; null until DrawTray first
        /// builds them.
        /// </summary>
        private USR_Button[,] cmp_Pocket = null;

        private int len_PocketWidth = 0;
        private int len_PocketHeight = 0;

        /// <summary>
        /// Once set by a minimum-size clamp in DrawTray, this flag stays true.
        /// </summary>
        bool bMustRedraw = false;

        public CMP_Tray_Wmms()
        {
            // Must come first, because DrawTray reads and sets the split container's sizes.
            InitializeComponent();
            DrawTray(TrayID, IndexVisible);
            DrawDivider();
        }

        public void Set_TrayViewMode(ViewModes trayViewMode)
        {
            TrayViewMode = trayViewMode;

            // Other modes leave pocket handlers and purpose unchanged.
            if ((TrayViewMode == ViewModes.MOVE) || (TrayViewMode == ViewModes.REVIEW))
            {
                if (cmp_Pocket != null)
                {
                    for (int row = 0; row < Max_Y; row++)
                    {
                        for (int column = 0; column < Max_X; column++)
                        {
                            // Removing before adding leaves exactly one handler per pocket,
                            // however often this runs.
                            cmp_Pocket[column, row].Click -= new System.EventHandler(this.CMP_Tray_Click);
                            cmp_Pocket[column, row].Click += new System.EventHandler(this.CMP_Tray_Click);
                            cmp_Pocket[column, row].Set_CompPurpose(CompPurpose.MOTION);
                        }
                    }
                }
            }
        }

        public void Set_TrayID(string trayId)
        {
            TrayID = trayId;

            label1.Text = trayId;
        }

        /// <summary>
        /// For CLEAR the indexes are ignored and the whole tray resets; LOAD falls through to the
        /// default colour, and WORK and REJECT_GEN share yellow.
        /// </summary>
        public void Set_State(int idx_X, int idx_Y, WorkState sts)
        {
            Color setColor;
            if (sts == WorkState.CLEAR)
            {
                // Invoke runs the update synchronously on the thread that owns the control, so
                // worker threads can call this.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() => ClearTray()));
                }
                else
                {
                    ClearTray();
                }
            }
            else
            {
                switch (sts)
                {
                    case WorkState.WORK:
                        setColor = PreFix.Colors.YELLOW();
                        break;
                    case WorkState.DONE:
                        setColor = PreFix.Colors.BLUE_DARK1();
                        break;
                    case WorkState.EMPTY:
                        setColor = PreFix.Colors.GRAY();
                        break;
                    case WorkState.GOOD:
                        setColor = PreFix.Colors.GREEN_DARK();
                        break;
                    case WorkState.REJECT_ALL:
                        setColor = PreFix.Colors.RED_DARK2();
                        break;
                    case WorkState.REJECT_GEN:
                        setColor = PreFix.Colors.YELLOW();
                        break;
                    case WorkState.REJECT_VD:
                        setColor = PreFix.Colors.PURPLE_DARK();
                        break;
                    default:
                        setColor = PreFix.Colors.PURPLE_DARK2();
                        break;
                }
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        cmp_Pocket[idx_X, idx_Y].BackColor = setColor;
                        Point pocketLocation = cmp_Pocket[idx_X, idx_Y].Location;
                        // Panel1 auto-scrolls, so moving its scroll position to the pocket's
                        // location brings the updated pocket into view.
                        splitContainer1.Panel1.AutoScrollPosition = pocketLocation;
                    }));
                }
                else
                {
                    cmp_Pocket[idx_X, idx_Y].BackColor = setColor;
                    Point pocketLocation = cmp_Pocket[idx_X, idx_Y].Location;
                    splitContainer1.Panel1.AutoScrollPosition = pocketLocation;
                }
            }
        }

        /// <summary>
        /// Blanks every pocket's tray ID and paints it light blue; it touches controls directly, so
        /// call it on the UI thread.
        /// </summary>
        public void ClearTray()
        {

            for (int row = 0; row < Max_Y; row++)
            {
                for (int column = 0; column < Max_X; column++)
                {
                    cmp_Pocket[column, row].Set_TrayID("");
                    cmp_Pocket[column, row].BackColor = PreFix.Colors.BLUE_LIGHT1();
                }
            }
        }

        private void DrawTray(string trayId = "", bool idxVisible = true)
        {
            // The tray is never narrower than 12 columns' worth: 4 columns gives 12 × 50 + 13 × 2
            // - 12 = 614, which the setter turns into a width of 616.
            int columns = Max_X < 12 ? 12 : Max_X;
            this.len_TrayWidth = (columns * LEN_MIN_WIDTH) + ((columns + 1) * LEN_GAP) - 12;
            // Spreads the width over the real columns, e.g. (616 - 10) / 4 = 151 for 4 columns.
            len_PocketWidth = (len_TrayWidth - ((Max_X + 1) * LEN_GAP)) / Max_X;

            // Three rows ask for 3 × 50 + 4 × 2 = 158; when Panel1 takes that height, each pocket
            // gets (158 - 8) / 3 = 50.
            this.len_TrayHeight = (Max_Y * LEN_MIN_HEIGHT) + ((Max_Y + 1) * LEN_GAP);
            len_PocketHeight = (len_TrayHeight - ((Max_Y + 1) * LEN_GAP)) / Max_Y;

            // Example: 20 columns give a width of 1032 and (1032 - 42) / 20 = 49, so pockets are
            // raised to 50 and the tray is widened to 1044.
            if (len_PocketWidth < LEN_MIN_WIDTH)
            {
                len_PocketWidth = LEN_MIN_WIDTH;
                bMustRedraw = true;
            }
            if (len_PocketHeight < LEN_MIN_HEIGHT)
            {
                len_PocketHeight = LEN_MIN_HEIGHT;
                bMustRedraw = true;
            }

            if (bMustRedraw)
            {
                // Unhooked while the size changes so the Resize event does not call DrawTray again
                // in the middle of this pass.
                this.Resize -= new System.EventHandler(CMP_Tray_Resize);

                len_TrayWidth = (len_PocketWidth * Max_X) + ((Max_X + 1) * LEN_GAP);
                len_TrayHeight = (len_PocketHeight * Max_Y) + ((Max_Y + 1) * LEN_GAP);

                this.Resize += new System.EventHandler(CMP_Tray_Resize);
            }


            // The buttons are recreated only when there are none yet or the total count Max_X ×
            // Max_Y differs.
            if ((cmp_Pocket == null) || (cmp_Pocket.Length != (Max_X * Max_Y)))
            {
                RemoveAndDisposePocket();
                cmp_Pocket = new USR_Button[Max_X, Max_Y];
                for (int i = 0; i < Max_Y; i++)
                {
                    for (int j = 0; j < Max_X; j++)
                    {
                        cmp_Pocket[j, i] = new USR_Button(CompPurpose.TRAY);
                        this.splitContainer1.Panel1.Controls.Add(cmp_Pocket[j, i]);
                    }
                }
                // New buttons start with the TRAY purpose, so the current view mode is applied
                // again to wire clicks.
                Set_TrayViewMode(TrayViewMode);
            }

            for (int i = 0; i < Max_Y; i++)
            {
                for (int j = 0; j < Max_X; j++)
                {
                    cmp_Pocket[j, i].Width = len_PocketWidth;
                    cmp_Pocket[j, i].Height = len_PocketHeight;
                    // A new font object is created for each pocket on every layout pass.
                    cmp_Pocket[j, i].Font = new Font("Consolas", 13f, this.Font.Style | FontStyle.Bold, GraphicsUnit.Pixel);
                    cmp_Pocket[j, i].TextAlign = ContentAlignment.MiddleCenter;
                    // Caption shows one-based "column,row", e.g. "1,1" for the top-left pocket,
                    // whatever IsZeroBase is set to.
                    cmp_Pocket[j, i].Text = $"{j + 1},{i + 1}";
                    // Column 2 with 151-pixel pockets sits at 2 + 2 × (151 + 2) = 308.
                    cmp_Pocket[j, i].Left = LEN_GAP + (j * (len_PocketWidth + LEN_GAP));
                    cmp_Pocket[j, i].Top = LEN_GAP + (i * (len_PocketHeight + LEN_GAP));

                    cmp_Pocket[j, i].Set_IndexXY(j + nPlusZeroOrOne, i + nPlusZeroOrOne, idxVisible);

                    cmp_Pocket[j, i].Set_TrayID(trayId);
                }
            }
            // Colours are compared first so they are only assigned when they differ.
            if (label1.BackColor != PreFix.Colors.BLUE_DARK1()) label1.BackColor = PreFix.Colors.BLUE_DARK1();
            if (this.BackColor != PreFix.Colors.BLUE()) this.BackColor = PreFix.Colors.BLUE();

            DrawDivider();
        }

        /// <summary>
        /// Handles pending window messages, on the owning UI thread when called from another
        /// thread.
        /// </summary>
        private void AppDoEvents()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => Application.DoEvents()));
            }
            else
            {
                Application.DoEvents();
            }
        }

        private void RemoveAndDisposePocket()
        {
            if (cmp_Pocket != null)
            {
                foreach (var pocket in cmp_Pocket)
                {
                    this.Controls.Remove(pocket);
                    pocket.Dispose();
                }
                cmp_Pocket = null;
            }
        }

        private void DrawDivider()
        {
        }

        /// <summary>
        /// Any resize lays out the pockets again, although here their size depends on the counts
        /// rather than the control size.
        /// </summary>
        private void CMP_Tray_Resize(object sender, EventArgs e)
        {
            DrawTray(TrayID, IndexVisible);
        }

        private void CMP_Tray_SizeChanged(object sender, EventArgs e)
        {
            DrawDivider();
        }

        private void CMP_Tray_Paint(object sender, PaintEventArgs e)
        {
            DrawDivider();
        }

        private void CMP_Tray_Click(object sender, EventArgs e)
        {
            if (TrayClickedEvent != null)
            {
                USR_Button pocket = (USR_Button)sender;
                // int.Parse throws if a pocket's Tag_X or Tag_Y does not hold a whole number.
                TrayClickedEvent.Invoke(int.Parse(pocket.Tag_X), int.Parse(pocket.Tag_Y));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a horizontal split: the auto-scrolling Panel1 holds the pockets, the
        /// fixed-height Panel2 holds the caption label, and Resize is wired to redraw the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.AutoScrollMinSize = new System.Drawing.Size(10, 10);
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(2);
            this.splitContainer1.Size = new System.Drawing.Size(216, 237);
            this.splitContainer1.SplitterDistance = 211;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Consolas", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(2, 2);
            this.label1.Margin = new System.Windows.Forms.Padding(2);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(2);
            this.label1.Size = new System.Drawing.Size(212, 21);
            this.label1.TabIndex = 0;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CMP_Tray_Wmms
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.splitContainer1);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "CMP_Tray_Wmms";
            this.Size = new System.Drawing.Size(216, 237);
            this.SizeChanged += new System.EventHandler(this.CMP_Tray_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.CMP_Tray_Paint);
            this.Resize += new System.EventHandler(this.CMP_Tray_Resize);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
