/*
 * Flag values for where a drop falls relative to the target item; because they are flags, center
 * can be combined with before or after.
 */
using System;

namespace Melnotro.Controls.Wpf.DragDropSupport
{
    [Flags]
    public enum RelativeInsertPosition
    {
        None = 0,
        BeforeTargetItem = 1,
        AfterTargetItem = 2,
        TargetItemCenter = 4
    }
}
