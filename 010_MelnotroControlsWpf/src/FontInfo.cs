/*
 * Pairs a FontFamily with an OpenType flag that Utils.CheckIfIsOpenType computes once in the
 * constructor, so later reads cost nothing. ToString delegates to the family's own ToString.
 */
using System.Windows.Media;
using Melnotro.Controls.Wpf.Core;

namespace Melnotro.Controls.Wpf
{
    public class FontInfo
    {
        private readonly FontFamily fontFamily;
        private readonly bool isFontOpenType;

        public FontInfo(FontFamily fontFamily)
        {
            this.fontFamily = fontFamily;
            isFontOpenType = Utils.CheckIfIsOpenType(fontFamily);
        }

        public FontFamily FontFamily => fontFamily;

        public bool IsFontOpenType => isFontOpenType;

        public override string ToString()
        {
            return fontFamily.ToString();
        }
    }
}
