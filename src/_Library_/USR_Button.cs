/*
 * A WinForms button used as one cell (pocket, floor) of the handler displays. It takes its back
 * colour from a purpose and can be clipped to a circle, and the clip is rebuilt on every resize.
 * Set_Text shrinks the font so the text fits the width. Set_IndexXY and Set_IndexF show a position
 * and keep the raw numbers in the Tag_ properties for callers to read.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace _Library_
{
    public class USR_Button : System.Windows.Forms.Button
    {
        // Button 표시 가능 폰트의 최대 사이즈 
        private const int MAX_FONTSIZE_For_CMP = 10;

        #region User properties
        #region _CmpUseFor
        [System.ComponentModel.Category("UserComp")]
        [System.ComponentModel.Description("Button Purpose")]
        private CompPurpose _CmpUseFor = CompPurpose.NONE;
        public CompPurpose ComponentUseFor
        {
            get
            {
                return _CmpUseFor;
            }
            set
            {
                // The setter goes through Set_CompPurpose, so assigning the property also
                // recolours the button.
                Set_CompPurpose(value);
            }
        }
        #endregion
        #region _CmpShape
        private CompShape _CmpShape = CompShape.RECTANGLE;
        public CompShape ComponentShape
        {
            get
            {
                return _CmpShape;
            }
            set
            {
                _CmpShape = value;
                // The new shape applies at once; OnResize applies it again whenever the size
                // changes.
                Set_Shape();
            }
        }
        #endregion
        #region _ioState
        private bool _ioState = false;
        public bool IOState
        {
            get
            {
                return _ioState;
            }
            set
            {
                // This setter only stores the value; nothing in this class repaints or recolours
                // on it.
                _ioState = value;
            }
        }
        #endregion

        public string Tag_X { get; private set; } = "";
        public string Tag_Y { get; private set; } = "";
        public string Tag_F { get; private set; } = "";
        public string Tag_TargetID { get; private set; } = "";
        #endregion

        #region User members
        private string sTrayID = "";
        private string sMagzID = "";
        /// <summary>
        /// This holds the last index string, so Set_Index can tell whether the current Text is that
        /// index before it clears it.
        /// </summary>
        private string sIndexText = "";
        #endregion

        public USR_Button()
        {
            InitializeComponent();
            // Applying NONE here gives a new button the BLUE_LIGHT1 back colour.
            Set_CompPurpose(CompPurpose.NONE);
        }

        public USR_Button(CompPurpose cmpPurpose)
        {
            InitializeComponent();
            Set_CompPurpose(cmpPurpose);
        }

        /// <summary>
        /// CompPurpose에 맞게 색깔 지정 
        /// </summary>
        /// <param name="cmpPurpose"></param>
        public void Set_CompPurpose(CompPurpose cmpPurpose)
        {
            _CmpUseFor = cmpPurpose;
            switch (_CmpUseFor)
            {
                case CompPurpose.DIO:
                    this.BackColor = PreFix.Colors.ORANGE_LIGHT();
                    break;
                case CompPurpose.MOTION:
                    this.BackColor = PreFix.Colors.PURPLE_LIGHT();
                    break;
                case CompPurpose.REVIEW:
                    this.BackColor = PreFix.Colors.GREEN_LIGHT();
                    break;
                default:    // NONE, TRAY, MAGZ, TURNTABLE
                    this.BackColor = PreFix.Colors.BLUE_LIGHT1();
                    break;
            }
        }

        public void Set_Text(string txt)
        {
            // 1. 최대 폰트 크기 검사 
            float max_font_size = MAX_FONTSIZE_For_CMP; // default
            // The text width is estimated as character count times font size in points, with the
            // edge margin subtracted from Width. When no room is left, the cap of 10 is kept.
            if (this.Width - PreFix.Def_Int.Length_EdgeMarginForButtonText > 0)
            {
                float currentFontSize = this.Font.Size;

                // The loop lowers the size by 1 until the text fits. It stops at a size of 0 or
                // less at the latest, because the product is then not positive and the room is.
                // For example, 17 characters with 60 of room, starting at 15.75, stop at 2.75 (17
                // × 3.75 = 63.75, 17 × 2.75 = 46.75). Empty text never enters the loop.
                while (txt.Length * currentFontSize >= this.Width - PreFix.Def_Int.Length_EdgeMarginForButtonText)
                {
                    currentFontSize--;
                }

                // The size keeps the starting font's fraction, for example 15.75 becomes 2.75
                // rather than a whole number.
                max_font_size = currentFontSize;
            }

            // 2. 적용 폰트 사이즈 최대 사이즈 이하인지 검사 
            if (max_font_size > MAX_FONTSIZE_For_CMP)
            {
                // For a short text such as "AB" the loop leaves 15.75, which is capped here to 10.
                max_font_size = MAX_FONTSIZE_For_CMP;
            }
            else if (max_font_size < PreFix.Def_Int.Min_FontSize)
            {
                // The floor at Min_FontSize means a very long text can still run past the edges.
                max_font_size = PreFix.Def_Int.Min_FontSize;
            }
            this.Font = new Font(new FontFamily("Consolas"), max_font_size, FontStyle.Bold);

            // 3. 텍스트 지정 
            this.Text = txt;
        }

        public void Set_TrayID(string trayId) { sTrayID = trayId; }
        public void Set_MagzID(string magzId) { sMagzID = magzId; }
        public void Set_TargetID(string targetId) { Tag_TargetID = targetId; }

        public void Set_IndexXY(int idx_X, int idx_Y, bool bVisible)
        {
            Tag_X = idx_X.ToString();
            Tag_Y = idx_Y.ToString();
            // Tag_X and Tag_Y keep the bare numbers, while the shown text is "x,y".
            Set_Index(string.Format("{0},{1}", idx_X, idx_Y), bVisible);
        }

        public void Set_IndexF(int idx_F, bool bVisible)
        {
            Tag_F = idx_F.ToString();
            Set_Index(idx_F.ToString(), bVisible);
        }

        // 인덱스 표시 : 숨길 때는 표시 중이던 인덱스만 지움 
        private void Set_Index(string indexText, bool bVisible)
        {
            // When hiding, Text is cleared only if it still shows the previous index, so text set
            // by Set_Text survives. The new index is stored even when it is hidden.
            if (bVisible == false && this.Text == sIndexText) this.Text = "";
            sIndexText = indexText;
            if (bVisible)
            {
                // A visible index uses the fixed Gen_IndexFontSize, not the fitted size of
                // Set_Text.
                this.Font = new Font(new FontFamily("Consolas"), PreFix.Def_Int.Gen_IndexFontSize, FontStyle.Bold);
                this.Text = sIndexText;
            }
        }

        public void Set_PocketBackColor(Color color)
        {
            this.BackColor = color;
        }

        private void Set_Shape()
        {
            if (_CmpShape == CompShape.CIRCLE)
            {
                // The old region is disposed only after the new one is assigned, so the control
                // never holds a disposed region.
                Region oldRegion = this.Region;
                using (GraphicsPath path = new GraphicsPath())
                {
                    // The ellipse spans the whole bounds, so a non-square button becomes an oval.
                    path.AddEllipse(0, 0, this.Width, this.Height);
                    this.Region = new Region(path);
                }
                if (oldRegion != null) oldRegion.Dispose();
            }
            else
            {
                // A null Region brings back the full rectangular shape.
                this.Region = null;
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The base runs first, raising Resize, and then the circle is rebuilt for the new
            // Width and Height.
            Set_Shape();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // USR_Button
            // 
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Font = new System.Drawing.Font("Consolas", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UseVisualStyleBackColor = false;
            this.ResumeLayout(false);
        }
    }
}
