/*
 * An empty, centered window whose formClosed flag turns true once the FormClosed event fires, so
 * whoever holds it can check whether it is gone.
 */
using System.Windows.Forms;

namespace _Library_
{
    /// <summary>
    /// 통신 테스트 창, 닫히면 formClosed 
    /// </summary>
    public class LPC_Simul : Form
    {
        public bool formClosed = false;

        public LPC_Simul()
        {
            this.Text = "통신 테스트";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosed += (s, e) => formClosed = true;
        }
    }
}
