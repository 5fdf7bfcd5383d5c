/*
 * Holds the edit and delete comment icons as WPF BitmapSources, converted once from embedded GDI+
 * bitmaps when the class is first used; public setters let callers replace either one.
 */
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace Melnotro.CommentsPanel.CircuitMaker {
    public static class BitmapResources {
        private static BitmapSource editComment = BitmapUtilities.LoadBitmap(Properties.Resources.EditComment);
        public static BitmapSource EditComment { get => editComment; set => editComment = value; }

        private static BitmapSource deleteComment = BitmapUtilities.LoadBitmap(Properties.Resources.DeleteComment);
        public static BitmapSource DeleteComment { get => deleteComment; set => deleteComment = value; }
    }
}
