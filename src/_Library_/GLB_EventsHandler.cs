/*
 * WinForms helpers that drag a form by its press point, swap its cursor on hover and leave, and
 * log lines to a capped ListBox.
 */
using System.Collections.Concurrent;
using System.Drawing;
using System.Windows.Forms;

namespace _Library_
{
    public class GLB_EventsHandler
    {
        public static class ObjectMove_DragDrop
        {
            /// <summary>
            /// One press point is shared by every form using these handlers, and Object_MouseDown
            /// must run before Object_MouseMove.
            /// </summary>
            static Point mousePoint;
            public static void Object_MouseDown(MouseEventArgs e)
            {
                mousePoint = new Point(e.X, e.Y);
            }

            public static void Object_MouseHover(Form frm)
            {
                frm.Cursor = Cursors.NoMove2D;
            }

            public static void Object_MouseLeave(Form frm)
            {
                frm.Cursor = Cursors.Arrow;
            }

            public static void Object_MouseMove(Form frm, MouseEventArgs e)
            {
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    // Pressed at (10,10) and now at (15,12), the form shifts 5 right and 2 down.
                    frm.Location = new Point(frm.Left - (mousePoint.X - e.X), frm.Top - (mousePoint.Y - e.Y));
                }
            }
        }

        public static class ObjectDisplay
        {


            /// <summary>
            /// Drops at most one oldest item per call, so the count stays at nMaxItem once reached.
            /// Selecting the last index scrolls to it, and clearing SelectedItem removes the
            /// highlight.
            /// </summary>
            public static void DisplayStringOnListBox(ListBox lbx, string msg, int nMaxItem = 500)
            {
                if (lbx.Items.Count >= nMaxItem)
                {
                    lbx.Items.RemoveAt(0);
                }

                lbx.Items.Add(msg);
                lbx.SelectedIndex = lbx.Items.Count - 1;
                lbx.SelectedItem = null;

            }
        }
    }
}
