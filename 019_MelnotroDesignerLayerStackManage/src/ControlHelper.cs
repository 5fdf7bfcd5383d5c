using System;
using System.Drawing;
using System.Windows.Forms;

namespace Melnotro.Designer.LayerStackManager
{
    /// <summary>
    /// Stops a control from repainting while it is filled; its caller (StackEditorUI) pairs every
    /// SuspendDrawing with a ResumeDrawing. Written for this build.
    /// </summary>
    internal static class ControlHelper
    {
        private const int WM_SETREDRAW = 0x000B;

        public static void SuspendDrawing(Control control)
        {
            Message message = Message.Create(control.Handle, WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
            NativeWindow.FromHandle(control.Handle)?.DefWndProc(ref message);
        }

        public static void ResumeDrawing(Control control)
        {
            Message message = Message.Create(control.Handle, WM_SETREDRAW, new IntPtr(1), IntPtr.Zero);
            NativeWindow.FromHandle(control.Handle)?.DefWndProc(ref message);
            control.Refresh();
        }

        /// <summary>
        /// Control.DrawToBitmap paints the control and its children on .NET, but only the control
        /// itself on Mono; the children are drawn here too (the same pixels again on .NET).
        /// </summary>
        public static void DrawToBitmapWithChildren(Control control, Bitmap bitmap, Rectangle targetBounds)
        {
            control.DrawToBitmap(bitmap, targetBounds);
            foreach (Control child in control.Controls)
            {
                if (child.Visible)
                    DrawToBitmapWithChildren(child, bitmap, new Rectangle(targetBounds.Location + (Size)child.Location, child.Size));
            }
        }
    }
}
