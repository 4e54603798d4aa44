/*
 * A UserControl with a name label and OK and NG buttons docked at the right. Pressing either
 * button, or calling SetResult, records the choice and colours only the chosen button; before
 * that, and after ResetResult, both stay grey. GetResult gives false both for NG and for no choice
 * yet, so not_clicked tells those cases apart.
 */
using System;
using System.Windows.Forms;

namespace _Library_._Components_.BUTTON
{
    /// <summary>
    /// 검사 항목 결과 (OK / NG), 작업자가 OK 또는 NG 를 눌러 판정할 수 있음 
    /// </summary>
    public class OKNG_BUTTON : UserControl
    {
        public bool not_clicked = true;

        private Label lbl_Name;
        private Button btn_Ok;
        private Button btn_Ng;

        public string BtnName
        {
            get { return lbl_Name.Text; }
            set { lbl_Name.Text = value; }
        }

        private bool _state_OkNg = false;
        public bool State_OkNg
        {
            get { return _state_OkNg; }
            set
            {
                _state_OkNg = value;
                // Both colours depend on not_clicked being false, so it must be cleared before
                // State_OkNg is set, as SetResult does.
                btn_Ok.BackColor = (not_clicked == false && _state_OkNg) ? PreFix.Colors.GOOD() : PreFix.Colors.GRAY_LIGHT();
                btn_Ng.BackColor = (not_clicked == false && !_state_OkNg) ? PreFix.Colors.RJCT() : PreFix.Colors.GRAY_LIGHT();
            }
        }

        public OKNG_BUTTON()
        {
            InitializeComponent();
            State_OkNg = false;
        }

        public void SetResult(bool bOk)
        {
            not_clicked = false;
            State_OkNg = bOk;
        }

        public bool GetResult()
        {
            return State_OkNg;
        }

        public void ResetResult()
        {
            // not_clicked is set first, so the following setter greys both buttons.
            not_clicked = true;
            State_OkNg = false;
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            SetResult(true);
        }

        private void btn_Ng_Click(object sender, EventArgs e)
        {
            SetResult(false);
        }

        /// <summary>
        /// Right-docked controls are laid out from the last added, so btn_Ng sits at the far right,
        /// btn_Ok to its left, and the label fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_Name = new Label();
            this.btn_Ok = new Button();
            this.btn_Ng = new Button();
            this.SuspendLayout();
            // 
            // lbl_Name
            // 
            this.lbl_Name.Dock = DockStyle.Fill;
            this.lbl_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_Ok
            // 
            this.btn_Ok.Dock = DockStyle.Right;
            this.btn_Ok.FlatStyle = FlatStyle.Flat;
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Text = "OK";
            this.btn_Ok.Width = 70;
            this.btn_Ok.Click += new EventHandler(this.btn_Ok_Click);
            // 
            // btn_Ng
            // 
            this.btn_Ng.Dock = DockStyle.Right;
            this.btn_Ng.FlatStyle = FlatStyle.Flat;
            this.btn_Ng.Name = "btn_Ng";
            this.btn_Ng.Text = "NG";
            this.btn_Ng.Width = 70;
            this.btn_Ng.Click += new EventHandler(this.btn_Ng_Click);
            // 
            // OKNG_BUTTON
            // 
            this.Controls.Add(this.lbl_Name);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.btn_Ng);
            this.Size = new System.Drawing.Size(305, 45);
            this.ResumeLayout(false);
        }
    }
}
