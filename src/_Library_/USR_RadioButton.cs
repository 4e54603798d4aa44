/*
 * Draws a WinForms radio button as a push-style button whose background switches between a light
 * and a dark palette color as it is checked. The palette is picked by a CompPurpose value through
 * Set_CompPurpose, which also repaints for the current checked state.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace _Library_
{
    public class USR_RadioButton : System.Windows.Forms.RadioButton
    {
        #region User properties
        #region _CmpUseFor
        [System.ComponentModel.Category("UserComp")]
        [System.ComponentModel.Description("Button Purpose")]
        private CompPurpose _CmpUseFor = CompPurpose.NONE;
        /// <summary>
        /// The setter returns early when the value is unchanged, so reassigning the same purpose
        /// does not repaint; calling Set_CompPurpose directly always repaints.
        /// </summary>
        public CompPurpose ComponentUseFor
        {
            get
            {
                return _CmpUseFor;
            }
            set
            {
                if (_CmpUseFor == value)
                {
                    return;
                }
                else
                {
                    _CmpUseFor = value;
                    Set_CompPurpose(_CmpUseFor);
                }
            }
        }
        #endregion
        #endregion

        #region User members
        // 컨트롤 색깔 
        Color color_Light = PreFix.Colors.BLUE_LIGHT1();
        Color color_General = PreFix.Colors.BLUE();
        /// <summary>
        /// These starting colors stay in use for any purpose other than NONE or MOTION, such as
        /// DIO, because Set_CompPurpose has no branch for it.
        /// </summary>
        Color color_Dark = Color.LightPink;

        #endregion


        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set_CompPurpose replaces the fixed BackColor from the designer with the palette color
        /// for the current checked state.
        /// </summary>
        public USR_RadioButton()
        {
            InitializeComponent();
            this.BackColor = this.color_Light;
            Set_CompPurpose(CompPurpose.NONE);
            this.Invalidate();
        }

        public USR_RadioButton(CompPurpose cmpPurpose)
        {
            InitializeComponent();
            this.BackColor = color_Light;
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
                    break;
                case CompPurpose.MOTION:
                    color_Light = PreFix.Colors.PURPLE_LIGHT();
                    color_General = PreFix.Colors.PURPLE();
                    color_Dark = PreFix.Colors.ORANGE();
                    break;
            }
            // Runs for every purpose, so an unmatched one still repaints from the current palette.
            this.BackColor = this.Checked ? this.color_Dark : this.color_Light;
        }

        private void UsrBtn_MouseHover(object sender, EventArgs e)
        {
        }
        private void UsrBtn_MouseLeave(object sender, EventArgs e)
        {
        }
        private void UsrBtn_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Also fires when another radio button in the same container is selected and this one is
        /// cleared, which repaints it light.
        /// </summary>
        private void USR_RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Checked)
            {
                this.BackColor = this.color_Dark;
            }
            else
            {
                this.BackColor = this.color_Light;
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
        /// UseVisualStyleBackColor is turned off so the BackColor set from the palette is actually
        /// drawn.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // USR_RadioButton
            // 
            this.Appearance = System.Windows.Forms.Appearance.Button;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(205)))), ((int)(((byte)(225)))));
            this.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Font = new System.Drawing.Font("Consolas", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UseVisualStyleBackColor = false;
            this.CheckedChanged += new System.EventHandler(this.USR_RadioButton_CheckedChanged);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
