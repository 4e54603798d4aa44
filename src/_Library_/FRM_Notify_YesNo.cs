/*
 * Modal yes/no question: each button sets DialogResult to Yes or No, which ends ShowDialog with
 * that value, while closing through the title bar returns Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace _Library_
{
    /// <summary>
    /// 예/아니오 질문 (모달), DialogResult.Yes 또는 No 
    /// </summary>
    public class FRM_Notify_YesNo : Form
    {
        private Label lbl_Message;
        private Button btn_Yes;
        private Button btn_No;

        /// <summary>
        /// The taskbar entry and the control box keep the Form defaults here, unlike
        /// FRM_Notify_MsgOnly, which takes both as arguments.
        /// </summary>
        public FRM_Notify_YesNo(string sMessage, bool bTopMost)
        {
            InitializeComponent();
            lbl_Message.Text = sMessage;
            TopMost = bTopMost;
        }

        private void btn_Yes_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Yes;
        }

        private void btn_No_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
        }

        private void InitializeComponent()
        {
            this.lbl_Message = new Label();
            this.btn_Yes = new Button();
            this.btn_No = new Button();
            this.SuspendLayout();
            // 
            // lbl_Message
            // 
            this.lbl_Message.Location = new Point(12, 12);
            this.lbl_Message.Size = new Size(376, 96);
            this.lbl_Message.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btn_Yes
            // 
            this.btn_Yes.Location = new Point(100, 116);
            this.btn_Yes.Size = new Size(90, 32);
            this.btn_Yes.Text = "예";
            this.btn_Yes.Click += new EventHandler(this.btn_Yes_Click);
            // 
            // btn_No
            // 
            this.btn_No.Location = new Point(210, 116);
            this.btn_No.Size = new Size(90, 32);
            this.btn_No.Text = "아니오";
            this.btn_No.Click += new EventHandler(this.btn_No_Click);
            // 
            // FRM_Notify_YesNo
            // 
            this.ClientSize = new Size(400, 160);
            this.Controls.Add(this.lbl_Message);
            this.Controls.Add(this.btn_Yes);
            this.Controls.Add(this.btn_No);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "확인";
            this.ResumeLayout(false);
        }
    }
}
