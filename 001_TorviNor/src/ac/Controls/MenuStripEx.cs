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
        /// The base runs first; then a WM_MOUSEACTIVATE answer of MA_ACTIVATEANDEAT is changed to
        /// MA_ACTIVATE.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (ClickThrough && m.Msg == NativeConstants.WM_MOUSEACTIVATE && m.Result == (IntPtr) NativeConstants.MA_ACTIVATEANDEAT)
            {
                // Window was activated and the click eaten,
                // activate it and let the click pass through instead
                m.Result = (IntPtr) NativeConstants.MA_ACTIVATE;
            }
        }
    }
    
}
