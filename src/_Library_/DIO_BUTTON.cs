/*
 * A Button that shows one digital I/O point by colour. Setting IoState or ResultNg repaints at
 * once through UpdateLook, and NG colouring wins over on or off. A click flips IoState only for
 * USE_DIO buttons that are not locked; other uses only raise Click.
 */
using System;
using System.Windows.Forms;

namespace _Library_
{
    /// <summary>
    /// DIO 버튼 (밸브, 릴레이, 센서). 클릭하면 IoState 반전 (USE_DIO), 센서는 표시만 
    /// </summary>
    public class DIO_BUTTON : Button
    {
        public ENUM_CLASS.enDioButtonUse BtnUse { get; set; } = ENUM_CLASS.enDioButtonUse.USE_DIO;

        public bool ButtonLock { get; set; } = false;

        public string Label { get; set; } = "";

        private bool _ioState = false;
        public bool IoState
        {
            get { return _ioState; }
            set { _ioState = value; UpdateLook(); }
        }

        private bool _resultNg = false;
        public bool ResultNg
        {
            get { return _resultNg; }
            set { _resultNg = value; UpdateLook(); }
        }

        public DIO_BUTTON()
        {
            UpdateLook();
        }

        public void SetResult(bool bOk)
        {
            // SetResult(true) clears the NG colour, and the button falls back to its on or off
            // colour.
            ResultNg = !bOk;
        }

        protected override void OnClick(EventArgs e)
        {
            if (BtnUse == ENUM_CLASS.enDioButtonUse.USE_DIO)
            {
                // A locked USE_DIO button returns before base.OnClick, so Click subscribers are
                // not raised either.
                if (ButtonLock) return;
                IoState = !IoState;
            }
            // Click handlers run after the toggle, so they already see the new IoState.
            base.OnClick(e);
        }

        // 색깔 : NG 빨강, ON 초록(센서 노랑), OFF 회색 
        private void UpdateLook()
        {
            if (_resultNg) BackColor = PreFix.Colors.RJCT();
            else if (_ioState) BackColor = (BtnUse == ENUM_CLASS.enDioButtonUse.USE_DIO) ? PreFix.Colors.GOOD() : PreFix.Colors.YELLOW_DARK();
            else BackColor = PreFix.Colors.GRAY_LIGHT();
        }
    }
}
