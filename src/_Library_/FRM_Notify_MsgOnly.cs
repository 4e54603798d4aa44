/*
 * Modal notice with one button: the constructor sets the text and window options, and clicking the
 * button sets DialogResult.OK, which ends ShowDialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace _Library_
{
    /// <summary>
    /// 메시지 (모달), 확인 버튼 하나 
    /// </summary>
    public class FRM_Notify_MsgOnly : Form
    {
        private Label lbl_Message;
        private Button btn_Ok;

        public FRM_Notify_MsgOnly(string sMessage, bool bTopMost, bool bShowInTaskbar, bool bControlBox)
        {
            InitializeComponent();
            lbl_Message.Text = sMessage;
            TopMost = bTopMost;
            ShowInTaskbar = bShowInTaskbar;
            // With ControlBox false the title bar has no close button, so the OK button becomes
            // the normal way to dismiss the dialog.
            ControlBox = bControlBox;
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lbl_Message = new Label();
            this.btn_Ok = new Button();
            this.SuspendLayout();
            // 
            // lbl_Message
            // 
            this.lbl_Message.Location = new Point(12, 12);
            this.lbl_Message.Size = new Size(376, 96);
            this.lbl_Message.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btn_Ok
            // 
            this.btn_Ok.Location = new Point(155, 116);
            this.btn_Ok.Size = new Size(90, 32);
            this.btn_Ok.Text = "확인";
            this.btn_Ok.Click += new EventHandler(this.btn_Ok_Click);
            // 
            // FRM_Notify_MsgOnly
            // 
            this.ClientSize = new Size(400, 160);
            this.Controls.Add(this.lbl_Message);
            this.Controls.Add(this.btn_Ok);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "알림";
            this.ResumeLayout(false);
        }
    }
}
