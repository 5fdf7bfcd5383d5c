using System;
using SharpDX.DirectWrite;
using DirectXHelper.AtlasMaker;

namespace DirectXHelper.FontHelper;

/// <summary>
/// Glyph metrics in pixels, measured from the left and top of the glyph's cell. They set the size
/// of the box reserved in the atlas.
/// </summary>
public class CharDescription
{
    public CharsCollection ParentCharCollection { get; private set; }
    public char Char { get; private set; }
    public float BaseLine { get; private set; }
    public float Descent { get; private set; }

    public float BottomSideBearing { get; private set; }

    /// <summary>
    /// От левого края области символа до левого края белого (непрозрачного) поля внутри
    /// </summary>
    public float ToLeft { get; private set; }
    /// <summary>
    /// От левого края области символа до правого края белого (непрозрачного) поля внутри
    /// </summary>
    public float ToRight { get; private set; }
    /// <summary>
    /// От левого края области символа до верхнего края белого (непрозрачного) поля внутри
    /// </summary>
    public float ToTop { get; private set; }
    /// <summary>
    /// От левого края области символа до нижнего края белого (непрозрачного) поля внутри
    /// </summary>
    public float ToBottom { get; private set; }

    public float AdvanceWidth { get; private set; }
    public float AdvanceHeight { get; private set; }

    /// <summary>
    /// Информация об области, отведенной для символа в атласе
    /// </summary>
    public AtlasNodeRect AtlasNodeRect { get; private set; }
    /// <summary>
    /// В каком атласе лежит символ
    /// </summary>
    public Atlas Atlas { get; private set; }

    public CharDescription(CharsCollection prntCharCollection, char chr)
    {
        ParentCharCollection = prntCharCollection;
        Char = chr;

        int[] chrUni = new[] { Convert.ToInt32(Char) };
        //описание смещений и размеров по данному символу
        short[] glyphIndices = ParentCharCollection.FontFace.GetGlyphIndices(chrUni);
        GlyphMetrics[] dgm = ParentCharCollection.FontFace.GetDesignGlyphMetrics(glyphIndices, false);

        float pixelSizeScaler = ParentCharCollection.PixelsSizeScaler;

        // Font metrics are in design units; multiplying by Size / DesignUnitsPerEm turns them into
        // pixels.
        float baseCS = ParentCharCollection.Size * (ParentCharCollection.Font.Metrics.Ascent) / ParentCharCollection.Font.Metrics.DesignUnitsPerEm;
        float gapC = ParentCharCollection.Size * ParentCharCollection.Font.Metrics.LineGap / ParentCharCollection.Font.Metrics.DesignUnitsPerEm;
        Descent = ParentCharCollection.Size * ParentCharCollection.Font.Metrics.Descent / ParentCharCollection.Font.Metrics.DesignUnitsPerEm;

        // Glyph metrics use PixelsSizeScaler; font-wide values use Size. Both give pixels when
        // TextFormat.FontSize equals Size.
        AdvanceHeight = dgm[0].AdvanceHeight * pixelSizeScaler;
        AdvanceWidth = dgm[0].AdvanceWidth * pixelSizeScaler;

        float leftSB = dgm[0].LeftSideBearing * pixelSizeScaler;
        float topSB = dgm[0].TopSideBearing * pixelSizeScaler;
        BottomSideBearing = dgm[0].BottomSideBearing * pixelSizeScaler;
        float rigthSB = dgm[0].RightSideBearing * pixelSizeScaler;

        // The baseline sits below the ascent plus the line gap.
        BaseLine = (baseCS + gapC);

        ToLeft = leftSB;
        ToRight = AdvanceWidth - rigthSB;
        // Top edge = baseline + descent - advance height + top bearing, minus 1.
        ToTop = Descent + (BaseLine) - (AdvanceHeight) + topSB - 1.0f;
        ToBottom = Descent + (BaseLine) - (BottomSideBearing) - 1.0f;

    }

    public int BoxHeight
    {
        get
        {
            // Adds 2 as a border and rounds to the nearest pixel. Example: ToTop 3.2, ToBottom
            // 14.9 gives (int)(2 + 11.7 + 0.5) = 14.
            return (int)(0.0f + 2.0f + ToBottom - ToTop + 0.5f);
        }
    }

    public int BoxWidth { get
        {
            return (int)(0.0f + 2.0f + ToRight - ToLeft + 0.5f);
        } 
    }

    public void SetAtlasInfo(AtlasNodeRect atlasNodeRect, Atlas atlas)
    {
        AtlasNodeRect = atlasNodeRect;
        Atlas = atlas;
    }
}
