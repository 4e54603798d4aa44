/*
 * Shows a machine state as a colored, language-dependent text label, and makes the label blink for
 * the states that need attention. Setting SupportLanguage picks a string table and font, then
 * resets the text to the unknown state. Setting CurrentStatus stores the state and runs SetStatus
 * on the UI thread, which sets the text and base color and starts or stops a 500 ms timer. For
 * READY, PAUSE and ALARM, each tick swaps the background between two fixed colors, while UNKNOWN
 * and RUN stop the timer and keep a steady color. The language must be set before any status,
 * because SetStatus reads CurrentLanguage.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace _Library_
{
    public partial class CMP_MachineStatus : UserControl
    {
        /// <summary>
        /// Font family that matches the selected language; the default branch of the
        /// SupportLanguage setter leaves it at its previous value.
        /// </summary>
        private string fontname = "";

        #region DEFINE Language
        /// <summary>
        /// String table holding one display text per GEN_STATE value; KOR and ENG fill it in their
        /// constructors, and SetStatus reads the field that matches the current state.
        /// </summary>
        public class Language
        {
            public string STS_UNKNOWN;
            public string STS_READY;
            public string STS_RUN;
            public string STS_PAUSE;
            public string STS_ALARM;
        }

        private class KOR : Language
        {
            public KOR()
            {
                this.STS_UNKNOWN = "알 수 없음";
                this.STS_READY = "대기";
                this.STS_RUN = "운용 중";
                this.STS_PAUSE = "일시 정지";
                this.STS_ALARM = "알람 발생";
            }
        }

        private class ENG : Language
        {
            public ENG()
            {
                STS_UNKNOWN = "UNKNOWN";
                STS_READY = "READY";
                STS_RUN = "RUN";
                STS_PAUSE = "PAUSE";
                STS_ALARM = "ALARM";
            }
        }
        #endregion DEFINE Language

        /// <summary>
        /// Null until SupportLanguage is first set, which the constructor does before its first
        /// CurrentStatus assignment.
        /// </summary>
        Language CurrentLanguage = null;

        private SupportLanguage _supportLanguage = SupportLanguage.KOR;

        [Category("UserSet"), Description("Display Language Selection")]
        public SupportLanguage SupportLanguage
        {
            get
            {
                return _supportLanguage;
            }
            // The new font keeps the current size but switches family and forces bold. The text is
            // then reset to the unknown text whatever CurrentStatus holds, and the matching state
            // text only returns on the next CurrentStatus assignment.
            set
            {
                _supportLanguage = value;
                switch (_supportLanguage)
                {
                    case SupportLanguage.ENG:
                        CurrentLanguage = new ENG();
                        fontname = "Consolas";
                        break;

                    case SupportLanguage.KOR:
                        CurrentLanguage = new KOR();
                        fontname = "Malgun Gothic";
                        break;

                    // Any other value falls back to the Korean strings without changing fontname.
                    default:
                        CurrentLanguage = new KOR();
                        break;
                }

                lbl_Status.Font = new Font(fontname, lbl_Status.Font.Size, FontStyle.Bold);
                lbl_Status.Text = CurrentLanguage.STS_UNKNOWN;
                Invalidate();
            }
        }

        private GEN_STATE _CurrentStatus = GEN_STATE.UNKNOWN;

        public GEN_STATE CurrentStatus
        {
            get { return _CurrentStatus; }
            // The field is written on the calling thread before marshaling, so the getter already
            // returns the new state while Invoke is pending; Invoke blocks the caller until
            // SetStatus has run on the UI thread.
            set
            {
                _CurrentStatus = value;

                if (InvokeRequired)
                {
                    Invoke((MethodInvoker)delegate
                    {
                        SetStatus();
                    });
                }
                else
                {
                    SetStatus();
                }
            }
        }

        /// <summary>
        /// Must run on the UI thread because it touches lbl_Status and the Forms timer. In the
        /// blinking states the Enabled check leaves a running timer alone, so going from READY to
        /// ALARM keeps the blink going without restarting its interval.
        /// </summary>
        private void SetStatus()
        {
            switch (_CurrentStatus)
            {
                case GEN_STATE.UNKNOWN:
                    lbl_Status.BackColor = PreFix.Colors.GRAY();
                    lbl_Status.Text = CurrentLanguage.STS_UNKNOWN;
                    tmr_Toggle.Stop();
                    tmr_Toggle.Enabled = false;
                    break;

                case GEN_STATE.READY:
                    lbl_Status.BackColor = PreFix.Colors.GREEN_LIGHT();
                    lbl_Status.Text = CurrentLanguage.STS_READY;
                    if (!tmr_Toggle.Enabled)
                    {
                        tmr_Toggle.Enabled = true;
                        tmr_Toggle.Start();
                    }
                    break;

                case GEN_STATE.RUN:
                    lbl_Status.BackColor = PreFix.Colors.GREEN();
                    lbl_Status.Text = CurrentLanguage.STS_RUN;
                    tmr_Toggle.Stop();
                    tmr_Toggle.Enabled = false;
                    break;

                case GEN_STATE.PAUSE:
                    lbl_Status.BackColor = PreFix.Colors.YELLOW_DARK();
                    lbl_Status.Text = CurrentLanguage.STS_PAUSE;
                    if (!tmr_Toggle.Enabled)
                    {
                        tmr_Toggle.Enabled = true;
                        tmr_Toggle.Start();
                    }
                    break;

                case GEN_STATE.ALARM:
                    lbl_Status.BackColor = PreFix.Colors.RED_DARK();
                    lbl_Status.Text = CurrentLanguage.STS_ALARM;
                    if (!tmr_Toggle.Enabled)
                    {
                        tmr_Toggle.Enabled = true;
                        tmr_Toggle.Start();
                    }
                    break;

                default: break;
            }
        }

        /// <summary>
        /// Blink phase shared by all blinking states and not reset on a state change, so a new
        /// state may start on either of its two colors.
        /// </summary>
        private bool bToggle = false;
        private Color color_Ready_A, color_Ready_B;
        private Color color_Pause_A, color_Pause_B;
        private Color color_Alarm_A, color_Alarm_B;

        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread; it exists before the constructor
        /// body runs and is disposed in Dispose.
        /// </summary>
        Timer tmr_Toggle = new Timer();

        #region USER FUNCTIONS: CMP_MachineStatus
        public CMP_MachineStatus()
        {
            // Must come first because the SupportLanguage setter below writes to lbl_Status.
            InitializeComponent();
            this.color_Ready_A = PreFix.Colors.GREEN();
            this.color_Ready_B = PreFix.Colors.GREEN_LIGHT();

            this.color_Pause_A = PreFix.Colors.YELLOW();
            this.color_Pause_B = PreFix.Colors.YELLOW_DARK();

            this.color_Alarm_A = PreFix.Colors.RED();
            this.color_Alarm_B = PreFix.Colors.RED_DARK2();

            tmr_Toggle.Interval = 500;
            tmr_Toggle.Tick += new EventHandler(tmr_Toggle_Tick);

            SupportLanguage = SupportLanguage.ENG;
            CurrentStatus = GEN_STATE.UNKNOWN;
        }

        /// <summary>
        /// Example: in PAUSE with bToggle false, a tick paints color_Pause_B and sets bToggle; 500
        /// ms later the next tick paints color_Pause_A and clears it. UNKNOWN and RUN fall to
        /// default and leave the label unchanged.
        /// </summary>
        private void tmr_Toggle_Tick(object sender, EventArgs e)
        {
            if (tmr_Toggle.Enabled)
            {
                switch (this.CurrentStatus)
                {
                    case GEN_STATE.READY:
                        if (bToggle)
                        {
                            lbl_Status.BackColor = color_Ready_A;
                            bToggle = false;
                        }
                        else
                        {
                            lbl_Status.BackColor = color_Ready_B;
                            bToggle = true;
                        }
                        break;

                    case GEN_STATE.PAUSE:
                        if (bToggle)
                        {
                            lbl_Status.BackColor = color_Pause_A;
                            bToggle = false;
                        }
                        else
                        {
                            lbl_Status.BackColor = color_Pause_B;
                            bToggle = true;
                        }
                        break;

                    case GEN_STATE.ALARM:
                        if (bToggle)
                        {
                            lbl_Status.BackColor = color_Alarm_A;
                            bToggle = false;
                        }
                        else
                        {
                            lbl_Status.BackColor = color_Alarm_B;
                            bToggle = true;
                        }
                        break;

                    default: break;
                }
            }
        }
        #endregion USER FUNCTIONS: CMP_MachineStatus
    }
}
