using System.Collections.Generic;
using SharpDX.DirectWrite;
using Factory = SharpDX.DirectWrite.Factory;

namespace DirectXHelper.FontHelper;

/// <summary>
/// One font at one size, with a cache of its measured characters.
/// </summary>
public class CharsCollection
{
    public Dictionary<char, CharDescription> Chars { get; private set; }

    public Factory Factory { get; private set; }
    public TextFormat TextFormat { get; private set; }
    public FontFamily FontFamily { get; private set; }
    public Font Font { get; private set; }
    public FontFace FontFace { get; private set; }
    public FontWeight Weight { get; private set; }
    public FontStretch Stretch { get; private set; }
    public FontStyle Style { get; private set; }
    public float Size { get; private set; }

    public float PixelsSizeScaler { get; private set; }

    public CharsCollection(string fontName, FontWeight weight, FontStretch stretch, FontStyle style, float size)
    {
        Chars = new Dictionary<char, CharDescription>();

        Weight = weight;
        Stretch = stretch;
        Style = style;
        Size = size;
        Factory = new Factory();
        TextFormat = new TextFormat(Factory, fontName, Weight, Style, size);

        //получение шрифта, в котором достаются информации о символе. Это для того, есть FontSize - размер в пикселах, а нам нужен в поинтах. Его тоже можно было распарсить
        int index = -1;
        // If the family is not found, the first family of the collection is used instead.
        if (!TextFormat.FontCollection.FindFamilyName(fontName, out index))
        {
            index = 0;
        }
        FontFamily = TextFormat.FontCollection.GetFontFamily(index);
        Font = FontFamily.GetFirstMatchingFont(Weight, Stretch, Style);
        FontFace = new FontFace(Font);

        // Design units to pixels. Example: FontSize 16 with 2048 units per em gives 0.0078125.
        PixelsSizeScaler = (float)TextFormat.FontSize / FontFace.Metrics.DesignUnitsPerEm;
    }

    public void ClearSelf()
    {
        Chars.Clear();
    }

    /// <summary>
    /// Возвращает Null если уже есть такой символ
    /// </summary>
    /// <param name="chr"></param>
    /// <returns></returns>
    public CharDescription AddChar(char chr)
    {
        // A null result means the character is already cached, so only new characters are returned
        // to be placed in an atlas.
        if (Chars.ContainsKey(chr))
        {
            return null;
        }
        //куча строк по последовательному распознавнию дожна будет остаться именно здесь
        //нельзя вытаскивать во внешний метод, потому что нам надо будет вызывать конструктор charDescription, чтобы получить нужные смещения, а конструктор будет вызываться из внешнего метода
        CharDescription TextD = new CharDescription(this, chr);
        Chars.Add(chr, TextD);
        return TextD;
    }
}
