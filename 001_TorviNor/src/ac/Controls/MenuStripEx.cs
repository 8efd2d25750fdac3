using System;
using System.Windows.Forms;

namespace ac.Controls
{
    public class MenuStripEx : MenuStrip
    {
        public MenuStripEx()
        {
            ClickThrough = true;
        }

        public bool ClickThrough { get; set; }

        /// <summary>
        /// 0x21 is WM_MOUSEACTIVATE. The base runs first; then MA_ACTIVATEANDEAT (2) is changed to
        /// MA_ACTIVATE (1).
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (ClickThrough && m.Msg == 0x21 && m.Result == (IntPtr) 2)
            {
                // Window was activated and the click eaten,
                // activate it and let the click pass through instead
                m.Result = (IntPtr) 1;
            }
        }
    }
    
}
