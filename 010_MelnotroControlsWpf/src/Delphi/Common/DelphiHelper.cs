using System;
using System.Windows.Input;

namespace Melnotro.Controls.Wpf.Delphi.Common
{
    /// <summary>
    /// Turns WPF mouse buttons and modifier keys into the Delphi host's TMouseButton and TShiftState
    /// codes. TShiftState is a set: bit n stands for the member with ordinal n (ssShift 0, ssAlt 1,
    /// ssCtrl 2, ssLeft 3, ssRight 4, ssMiddle 5, ssDouble 6).
    /// </summary>
    public static class DelphiHelper
    {
        private const UInt16 ssShift = 1 << 0;
        private const UInt16 ssAlt = 1 << 1;
        private const UInt16 ssCtrl = 1 << 2;
        private const UInt16 ssLeft = 1 << 3;
        private const UInt16 ssRight = 1 << 4;
        private const UInt16 ssMiddle = 1 << 5;

        /// <summary>
        /// mbLeft 0, mbRight 1, mbMiddle 2; the extra buttons count as mbMiddle.
        /// </summary>
        public static int GetTMouseButton(MouseButton button)
        {
            switch (button)
            {
                case MouseButton.Left:
                    return 0;
                case MouseButton.Right:
                    return 1;
                default:
                    return 2;
            }
        }

        public static UInt16 GetTShiftState(ModifierKeys modifiers)
        {
            UInt16 state = 0;
            if ((modifiers & ModifierKeys.Shift) != 0) state |= ssShift;
            if ((modifiers & ModifierKeys.Alt) != 0) state |= ssAlt;
            if ((modifiers & ModifierKeys.Control) != 0) state |= ssCtrl;
            return state;
        }

        /// <summary>
        /// The modifier keys plus the pressed mouse button.
        /// </summary>
        public static UInt16 GetTShiftState(ModifierKeys modifiers, MouseButton button)
        {
            var state = GetTShiftState(modifiers);
            switch (button)
            {
                case MouseButton.Left:
                    return (UInt16)(state | ssLeft);
                case MouseButton.Right:
                    return (UInt16)(state | ssRight);
                case MouseButton.Middle:
                    return (UInt16)(state | ssMiddle);
                default:
                    return state;
            }
        }
    }
}
