/*
 * Draws a WinForms check box as a push-style toggle button whose background colors come from a
 * palette picked by a CompPurpose value. Set_CompPurpose fills the shared color fields, and both
 * constructors call it right after InitializeComponent, which sets the look and wires the mouse
 * handlers. The hover, leave, mouse-up and checked-changed handlers then read those fields to
 * recolor the control. For DIO use, DIO_StateChange paints on and off colors from an I/O state
 * rather than the checked state. Set_Text shrinks the font to fit the width before it sets the
 * text.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace _Library_
{
    public class USR_CheckBox : System.Windows.Forms.CheckBox
    {
        // CheckBox 표시 가능 폰트의 최대 사이즈 
        private const int MAX_FONTSIZE_For_CMP_DIO = 10;

        #region User properties
        #region _CmpUseFor
        [System.ComponentModel.Category("UserComp")]
        [System.ComponentModel.Description("Button Purpose")]
        private CompPurpose _CmpUseFor = CompPurpose.NONE;
        /// <summary>
        /// The setter calls Set_CompPurpose without comparing against the current value, so
        /// assigning the same purpose recolors the control again.
        /// </summary>
        public CompPurpose ComponentUseFor
        {
            get
            {
                return _CmpUseFor;
            }
            set
            {
                Set_CompPurpose(value);
            }
        }
        #endregion
        #region _ioState
        private bool _ioState = false;
        /// <summary>
        /// Holds the last state passed to DIO_StateChange, but the mouse and checked handlers color
        /// by Checked, not by this value, so a later click or hover can paint over the I/O color.
        /// </summary>
        public bool IOState
        {
            get
            {
                return _ioState;
            }
            set
            {
                _ioState = value;
            }
        }
        #endregion
        #endregion

        #region User members
        // 컨트롤 색깔 
        Color color_Light, color_General, color_Dark;
        // CmpPurpose == Dio 
        Color color_Off, color_On;
        #endregion


        private System.ComponentModel.IContainer components = null;

        public USR_CheckBox()
        {
            InitializeComponent();
            Set_CompPurpose(CompPurpose.NONE);
        }

        /// <summary>
        /// Only a NONE purpose attaches chk_USER_CheckedChanged, so a control built here with DIO
        /// or MOTION does not run that handler when its checked state changes.
        /// </summary>
        public USR_CheckBox(CompPurpose cmpPurpose)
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
                case CompPurpose.NONE:
                    color_Light = PreFix.Colors.BLUE_LIGHT1();
                    color_General = PreFix.Colors.BLUE();
                    color_Dark = PreFix.Colors.BLUE_DARK1();
                    if (this.Checked)
                    {
                        this.BackColor = this.color_Dark;
                    }
                    else
                    {
                        this.BackColor = this.color_Light;
                    }
                    // This is the only place the checked-changed handler is attached, and it stays
                    // attached if the purpose later changes; its DIO and MOTION branches run only
                    // in that case.
                    this.CheckedChanged += chk_USER_CheckedChanged;
                    break;

                case CompPurpose.DIO:
                    color_Light = PreFix.Colors.ORANGE_LIGHT();
                    color_General = PreFix.Colors.ORANGE();
                    color_Dark = PreFix.Colors.ORANGE_DARK();
                    color_Off = PreFix.Colors.RED_LIGHT();
                    color_On = PreFix.Colors.RED_DARK();
                    if (this.Checked)
                    {
                        this.BackColor = this.color_On;
                    }
                    else
                    {
                        this.BackColor = this.color_Off;
                    }
                    break;
                // MOTION sets its palette but leaves BackColor and the on/off colors as they were,
                // and the hover and leave handlers skip recoloring for it.
                case CompPurpose.MOTION:
                    color_Light = PreFix.Colors.PURPLE_LIGHT();
                    color_General = PreFix.Colors.PURPLE();
                    color_Dark = PreFix.Colors.YELLOW();
                    break;
            }
        }

        /// <summary>
        /// Estimates the text width as one font-size unit per character and fits that to the
        /// control width. The size is then clamped between Min_FontSize and the maximum constant
        /// before a new bold Consolas font and the text are set.
        /// </summary>
        public void Set_Text(string txt)
        {
            // 1. 최대 폰트 크기 검사 
            float max_font_size = MAX_FONTSIZE_For_CMP_DIO; // default
            // When the width does not exceed the edge margin, the fit loop is skipped and the
            // maximum constant is used. A null txt throws at txt.Length only when this check
            // passes.
            if (this.Width - PreFix.Def_Int.Length_EdgeMarginForButtonText > 0)
            {
                // 지정된 컨트롤 크기에서 표시할 수 있는 폰트 검사 
                // 1) 현재 font 크기 
                float currentFontSize = this.Font.Size;

                // 2) 컨트롤 사이즈 비교하며 폰트 최대 사이즈 검사 
                while (txt.Length * currentFontSize >= this.Width - PreFix.Def_Int.Length_EdgeMarginForButtonText)
                {
                    // Whole units are subtracted, so the fraction of the starting size is kept.
                    // With long text the size can reach zero or below; the product then falls
                    // under the width, the loop ends, and the lower clamp raises the size again.
                    currentFontSize--;
                }

                // Example: with 40 left after the margin, 4 characters and a 15.75 font, the
                // products go 63, 59, 55, 51, 47, 43, then 39 < 40, ending at 9.75. Empty text
                // skips the loop. The loop starts from the current Font, so a repeated call never
                // goes above the previous result.
                max_font_size = currentFontSize;
            }

            // 2. 적용 폰트 사이즈 최대 사이즈 이하인지 검사 
            if (max_font_size > MAX_FONTSIZE_For_CMP_DIO)
            {
                // In the example, 9.75 passes unchanged, while a 15.75 font with short text is cut
                // to 10.
                max_font_size = MAX_FONTSIZE_For_CMP_DIO;
            }
            else if (max_font_size < PreFix.Def_Int.Min_FontSize)
            {
                max_font_size = PreFix.Def_Int.Min_FontSize;
            }
            this.Font = new Font(new FontFamily("Consolas"),
                max_font_size,
                FontStyle.Bold);

            // 3. 텍스트 지정 
            this.Text = txt;
        }
        

        /// <summary>
        /// color_On and color_Off are set only in the DIO branch of Set_CompPurpose. Under any
        /// other purpose they keep the values from an earlier DIO call, or the default empty color.
        /// </summary>
        public void DIO_StateChange(bool state)
        {
            IOState = state;
            if (state)
            {
                BackColor = color_On;
            }
            else
            {
                BackColor = color_Off;
            }
        }

        private void UsrChk_MouseHover(object sender, EventArgs e)
        {
            // A checked button keeps its color and cursor while hovered.
            if (this.Checked)
            {
                return;
            }
            switch (_CmpUseFor)
            {
                case CompPurpose.NONE:
                    BackColor = color_General; break;
                case CompPurpose.DIO:
                    BackColor = color_General; break;
                default:
                    break;
            }
            Cursor = System.Windows.Forms.Cursors.Hand;
        }
        private void UsrChk_MouseLeave(object sender, EventArgs e)
        {
            // Undoes the hover color by repainting from the checked state, and resets the cursor
            // for every purpose.
            switch (_CmpUseFor)
            {
                case CompPurpose.NONE:
                    if (this.Checked)
                    {
                        this.BackColor = color_Dark;
                    }
                    else
                    {
                        this.BackColor = color_Light;
                    }
                    break;

                case CompPurpose.DIO:
                    if (this.Checked)
                    {
                        this.BackColor = color_On;
                    }
                    else
                    {
                        this.BackColor = color_Off;
                    }
                    break;
            }
            Cursor = System.Windows.Forms.Cursors.Default;
        }
        private void UsrChk_MouseUp(object sender, MouseEventArgs e)
        {
            // Applies the same coloring as the leave handler after a mouse release, so the hover
            // color does not stay on the button.
            switch (_CmpUseFor)
            {
                case CompPurpose.NONE:
                    if (this.Checked)
                    {
                        this.BackColor = color_Dark;
                    }
                    else
                    {
                        this.BackColor = color_Light;
                    }
                    break;

                case CompPurpose.DIO:
                    if (this.Checked)
                    {
                        this.BackColor = color_On;
                    }
                    else
                    {
                        this.BackColor = color_Off;
                    }
                    break;
            }
        }

        private void chk_USER_CheckedChanged(object sender, EventArgs e)
        {
            // Here MOTION shares the dark/light rule with NONE, unlike in the mouse handlers.
            switch (_CmpUseFor)
            {
                case CompPurpose.NONE:
                case CompPurpose.MOTION:
                    if (this.Checked)
                    {
                        this.BackColor = color_Dark;
                    }
                    else
                    {
                        this.BackColor = color_Light;
                    }
                    break;

                case CompPurpose.DIO:
                    if (this.Checked)
                    {
                        this.BackColor = color_On;
                    }
                    else
                    {
                        this.BackColor = color_Off;
                    }
                    break;
            }
        }

        #region DesignerRegion
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets button appearance, a 50 by 50 size and the 15.75 bold Consolas starting font that
        /// Set_Text shrinks from, then wires the three mouse handlers. CheckedChanged is wired by
        /// Set_CompPurpose instead.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // USR_CheckBox
            // 
            this.Appearance = System.Windows.Forms.Appearance.Button;
            this.Font = new System.Drawing.Font("Consolas", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(50, 50);
            this.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.MouseHover += new System.EventHandler(this.UsrChk_MouseHover);
            this.MouseLeave += new System.EventHandler(this.UsrChk_MouseLeave);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UsrChk_MouseUp);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
