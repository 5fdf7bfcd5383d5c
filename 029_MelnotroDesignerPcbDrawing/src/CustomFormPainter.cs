using Melnotro.Designer.PcbDrawing.Contracts;
using DevExpress.Skins;
using DevExpress.Skins.XtraForm;
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.Utils;
using System.Windows.Forms;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Caption painter that draws the form title centred both ways and trimmed with an ellipsis
    /// when it is wider than the caption area.
    /// </summary>
    public class CustomFormPainter : FormPainter
    {
        /// <summary> Initializes a new instance of the FormPainter class with the specified parameters. </summary>
        /// <param name="owner">A Control that inherents the FormPainter custom painting.</param>
        /// <param name="provider">An object that provides skins to the FormPainter custom painting.</param>
        public CustomFormPainter(Control owner, ISkinProvider provider)
            : base(owner, provider) { }

        /// Draws caption text string.
        /// <param name="cache">A GraphicsCache class that provides a set of methods for drawing to a specified graphics context.</param> 
        protected override void DrawText(GraphicsCache cache)
        {
            string text = Text;
            // Nothing to draw for a missing or blank caption, or when the caption area has no
            // size.
            if (string.IsNullOrEmpty(text) || TextBounds.IsEmpty)
            {
                return;
            }

            // A copy of the default appearance is changed, so the shared default keeps its own
            // trimming and alignment.
            using (AppearanceObject captionAppearance = new AppearanceObject(GetDefaultAppearance()))
            {
                captionAppearance.TextOptions.Trimming = Trimming.EllipsisCharacter;
                captionAppearance.TextOptions.HAlignment = HorzAlignment.Center;
                captionAppearance.TextOptions.VAlignment = VertAlignment.Center;

                // HTML captions are drawn by the base HTML path with the same trimmed, centred
                // appearance and skip the shadow and plain drawing.
                if (AllowHtmlDraw)
                {
                    DrawHtmlText(cache, captionAppearance);
                    return;
                }

                // Full caption width, with the height of one text line, centred vertically in
                // TextBounds; for bounds 30 high and text 14 high the text starts 8 below the top.
                Rectangle bounds = RectangleHelper.GetCenterBounds(
                    TextBounds,
                    new Size(TextBounds.Width, CalcTextHeight(cache, captionAppearance)));
                // The shadow goes first so the text is painted over it.
                DrawTextShadow(cache, captionAppearance, bounds);
                cache.DrawString(text, captionAppearance.Font, captionAppearance.GetForeBrush(cache), bounds, captionAppearance.GetStringFormat());
            }
        }
    }
}
