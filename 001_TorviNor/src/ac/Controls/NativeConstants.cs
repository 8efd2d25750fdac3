/*
 * The Windows mouse-activation message number and the four result codes a window procedure can
 * return for it.
 */
using System;

namespace ac.Controls
{
    internal static class NativeConstants
    {
        internal const UInt32 WM_MOUSEACTIVATE = 0x0021;
        internal const UInt32 MA_ACTIVATE = 1;
        internal const UInt32 MA_ACTIVATEANDEAT = 2;
        internal const UInt32 MA_NOACTIVATE = 3;
        internal const UInt32 MA_NOACTIVATEANDEAT = 4;
    }
}
