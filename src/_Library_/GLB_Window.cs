/*
 * Form helpers: a modal notice that stays on top, enabling or disabling a container's direct child
 * controls, and minimizing or restoring a form.
 */
using System.Windows.Forms;

namespace _Library_
{
    public static class GLB_Window
    {
        public static void ShowMessage(string msg)
        {
            // The notice stays on top, has no taskbar entry and keeps its close box; ShowDialog
            // blocks until the user dismisses it.
            FRM_Notify_MsgOnly frm = new FRM_Notify_MsgOnly(msg, true, false, true);
            frm.ShowDialog();
        }

        /// <summary>
        /// 패널 자체가 아닌 패널 안의 컨트롤들을 활성화 
        /// </summary>
        public static void EnableAllControls(Control pnl)
        {
            // Only direct children change. Nested controls follow through their parent, because
            // WinForms treats a control inside a disabled parent as disabled.
            foreach (Control ctrl in pnl.Controls)
            {
                ctrl.Enabled = true;
            }
        }

        public static void DisableAllControls(Control pnl)
        {
            foreach (Control ctrl in pnl.Controls)
            {
                ctrl.Enabled = false;
            }
        }

        public static void Minimize(Form frm)
        {
            frm.WindowState = FormWindowState.Minimized;
        }

        public static void Restore(Form frm)
        {
            frm.WindowState = FormWindowState.Normal;
            // Activate brings the restored window to the front and gives it focus.
            frm.Activate();
        }
    }
}
