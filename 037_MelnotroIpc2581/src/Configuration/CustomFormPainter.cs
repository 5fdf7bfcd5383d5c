/*
 * Paints a form caption that is trimmed with an ellipsis and centered both ways, using the skin's
 * default appearance. HTML captions go through the base HTML drawing, while plain ones get a
 * shadow and then the string inside a computed rectangle.
 */
using DevExpress.Skins;
using DevExpress.Skins.XtraForm;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;

using System.Drawing;
using System.Windows.Forms;

namespace Melnotro.Ipc2581.Configuration
{
    public class CustomFormPainter : FormPainter
    {
        public CustomFormPainter(Control owner, ISkinProvider provider) : base(owner, provider)
        {
        }

        protected override void DrawText(GraphicsCache cache)
        {
            string s = this.Text;
            // Nothing is painted when there is no caption or no room for it.
            if (string.IsNullOrEmpty(s) || this.TextBounds.IsEmpty)
            {
                return;
            }

            using (AppearanceObject textAppear = new AppearanceObject(GetDefaultAppearance()))
            {
                textAppear.TextOptions.Trimming = Trimming.EllipsisCharacter;
                textAppear.TextOptions.HAlignment = HorzAlignment.Center;
                textAppear.TextOptions.VAlignment = VertAlignment.Center;
                if (AllowHtmlDraw)
                {
                    DrawHtmlText(cache, textAppear);
                }
                else
                {
                    // The rectangle keeps the full width and the measured text height and is
                    // centered in TextBounds, so a 30-high area with 14-high text starts 8 below
                    // its top.
                    Rectangle r = RectangleHelper.GetCenterBounds(this.TextBounds, new Size(TextBounds.Width, CalcTextHeight(cache, textAppear)));
                    DrawTextShadow(cache, textAppear, r);
                    cache.DrawString(s, textAppear.Font, textAppear.GetForeBrush(cache), r, textAppear.GetStringFormat());
                }
            }
        }
    }
}
