/*
 * Renders text in Direct3D. Glyphs are rasterised with Direct2D into shared 2048-pixel square
 * atlases, and each character becomes its own textured quad mesh. Glyph sets are cached per font
 * name and per packed weight, stretch, style and rounded size key. GetStringMesh clamps the size,
 * draws any missing characters into atlases, then lays out each formatted line: it scales the line
 * to the measured width, offsets it, aligns it and transforms it. ClearSelf releases the cached
 * glyphs, the atlases and the Direct2D device and context that the constructor created.
 */
using System;
using System.Collections.Generic;
using DirectXHelper.AtlasMaker;
using DirectXHelper.Meshes;
using DirectXHelper.Utils;
using Melnotro.Designer.PcbDrawing.Contracts;
using SharpDX.Direct2D1;
using SharpDX.DirectWrite;
using SharpDX.Mathematics.Interop;

namespace DirectXHelper.FontHelper
{
    public class FontsCollection
    {
        private const int ATLASSIZE = 2048;
        private const string FallbackFontName = "arial";

        /// <summary>
        /// Multiplier applied to the requested size before clamping to
        /// FontQualityMin..FontQualityMax in ScaleFontSizeClamped.
        /// </summary>
        private const float FontQualityScaler = 20f;
        private const float FontQualityMin = 75f;
        private const float FontQualityMax = 150f;
           
        private const float BlankIndentationPixels = 1f;

        /// <summary>
        /// Outer key is the font name; inner key is the packed value from FontParamsToI64.
        /// </summary>
        private Dictionary<string, Dictionary<long, CharsCollection>> chars;
        private List<Atlas> atlases;

        private Device deviceD2D;
        private DeviceContext deviceD2DContext;

        private SharpDX.Direct3D11.Device deviceD3D;

        #region INIT

        /// <summary>
        /// Packs the parameters into one key: the rounded size from bit 18, weight from bit 7,
        /// stretch from bit 3 and style in the low bits. E.g. weight 400, stretch 5, style 0 and
        /// size 75 give 19660800 + 51200 + 40 = 19712040. For DirectWrite's enum ranges the fields
        /// do not overlap.
        /// </summary>
        private long FontParamsToI64(FontWeight weight, FontStretch stretch, SharpDX.DirectWrite.FontStyle style, float size)
        {
            return ((long)Math.Round(size) << 18) + ((long)weight << 7) + ((long)stretch << 3) + (long)style;
        }

        private void ClearDictionary()
        {
            if (chars == null)
                return;
            foreach(string fontNames in chars.Keys)
            {
                // Each glyph collection releases its own resources before the dictionaries are
                // emptied.
                foreach (long fontParams in chars[fontNames].Keys)
                    chars[fontNames][fontParams].ClearSelf();
                chars[fontNames].Clear();
            }
            chars.Clear();

        }

        private void ClearAtlases() 
        {
            foreach (Atlas atlas in atlases)
                atlas.ClearSelf();
        }

        public FontsCollection(SharpDX.Direct3D11.Device deviceD3D)
        {
            chars = new Dictionary<string, Dictionary<long, CharsCollection>>();
            atlases = new List<Atlas>();
            this.deviceD3D = deviceD3D;
            InitD2D();
        }
        
        private void InitD2D()
        {
            // The Direct2D device is built on the DXGI interface of the given Direct3D device, so
            // Direct2D drawing and the Direct3D meshes use the same underlying device.
            SharpDX.DXGI.Device2 deviceDXGI = deviceD3D.QueryInterface<SharpDX.DXGI.Device2>();
            deviceD2D = new Device(deviceDXGI);
            deviceD2DContext = new DeviceContext(deviceD2D, DeviceContextOptions.None);
        }

        private void ClearD2D()
        {
            deviceD2DContext.Dispose();
            deviceD2D.Dispose();
        }

        public void ClearSelf()
        {
            ClearDictionary();
            ClearAtlases();
            ClearD2D();
        }

        #endregion

        /// <summary>
        /// Returns the cached glyph collection, creating empty entries on first request. Sizes that
        /// round to the same integer share the collection created by whichever request came first.
        /// </summary>
        public CharsCollection FindCharsCollection(string fontName, FontWeight weight, FontStretch stretch,
            SharpDX.DirectWrite.FontStyle style, float size)
        {
            if (!chars.ContainsKey(fontName)) 
                chars.Add(fontName, new Dictionary<long, CharsCollection>());

            Dictionary<long, CharsCollection> fontWidthDict = chars[fontName];
            long fontParamsCombined = FontParamsToI64(weight, stretch, style, size);

            if (!fontWidthDict.ContainsKey(fontParamsCombined))
                fontWidthDict.Add(fontParamsCombined, new CharsCollection(fontName, weight, stretch, style, size));
            return fontWidthDict[fontParamsCombined];

        }

        /// <summary>
        /// Characters for which AddChar yields null are skipped. Every other character gets space
        /// in an atlas and is drawn there. The context target changes only when a glyph lands in a
        /// different atlas than the previous one, and each BeginDraw is closed by Flush and
        /// EndDraw.
        /// </summary>
        private void CheckChars(string fontName, CharsCollection charCollection, string str)
        {
            if(str == null)
            {
                return;
            }

            // One opaque black brush serves every glyph drawn by this call and is disposed at the
            // end.
            SolidColorBrush brush = new SolidColorBrush(deviceD2DContext, new SharpDX.Mathematics.Interop.RawColor4(0, 0, 0, 1));

            Atlas currentAtlas = null;

            for(int i = 0; i < str.Length; i++)
            {
                char ch = str[i];
                CharDescription cdescr = charCollection.AddChar(ch);
                if (cdescr == null)
                    continue;

                AddCharToAtlases(cdescr);
  
                if (currentAtlas != cdescr.Atlas)
                {
                    // Closes the drawing session on the previous atlas before retargeting; on the
                    // first glyph no session is open yet.
                    if (currentAtlas != null)
                    {
                        deviceD2DContext.Flush();
                        deviceD2DContext.EndDraw();
                    }
                    currentAtlas = cdescr.Atlas;
                    deviceD2DContext.Target = cdescr.Atlas.Bitmap;
                    deviceD2DContext.BeginDraw();
                    
                }
                cdescr.Atlas.DrawChar(brush, deviceD2DContext, cdescr);

            }

            // Closes the last open session; none is open when no glyph was drawn.
            if (currentAtlas != null)
            {
                deviceD2DContext.Flush();
                deviceD2DContext.EndDraw();
            }

            brush.Dispose();
        }

        /// <summary>
        /// Tries the atlases first-fit in creation order; when none has room, a new ATLASSIZE by
        /// ATLASSIZE atlas is appended and used.
        /// </summary>
        private void AddCharToAtlases(CharDescription cdescr)
        {
            Atlas atlas;

            foreach (Atlas a in atlases)
                if (AddCharToAtlas(a, cdescr))
                    return;

            atlas = new Atlas(ATLASSIZE, ATLASSIZE, deviceD3D, deviceD2D, deviceD2DContext);
            atlases.Add(atlas);
            AddCharToAtlas(atlas, cdescr);
        }

        private bool AddCharToAtlas(AtlasMaker.Atlas atlas, CharDescription cdescr)
        {
            // Reserves a one-pixel border around the glyph box, e.g. a 20x30 glyph takes 22x32.
            // AddCharQuad later offsets by 1 and subtracts 2 to sample only the inner box.
            AtlasMaker.AtlasNodeRect rect = atlas.TryToAddRect(cdescr.BoxWidth + 2, cdescr.BoxHeight + 2);
            if (rect == null)
                return false;

            cdescr.SetAtlasInfo(rect, atlas);
            return true;
        }

        /// <summary>
        /// Transforms X and Y, then negates Y, which flips the vertical axis; Z and W pass through
        /// unchanged.
        /// </summary>
        private RawVector4 Scale(RawVector4 inputVector, System.Windows.Media.Matrix transform)
        {
            System.Windows.Point p = transform.Transform(new System.Windows.Point(inputVector.X, inputVector.Y));
            p.Y = -p.Y;
            return new RawVector4((float)p.X, (float)p.Y, inputVector.Z, inputVector.W);
        }
        /// <summary>
        /// A TextFormat without an explicit collection uses the system font collection. If no
        /// family of that name is found, the given fallback is returned, or "arial" when the
        /// fallback is null.
        /// </summary>
        public string CheckAvailFont(string fontName, string fallbackFontName, FontWeight weight, float size, SharpDX.DirectWrite.FontStyle style)
        {
            TextFormat t = new TextFormat(new SharpDX.DirectWrite.Factory(), fontName, weight, style, size);
            int index = -1;

            if (t.FontCollection.FindFamilyName(fontName, out index))
                return fontName;

            return fallbackFontName ?? FallbackFontName;
        }
        /// <summary>
        /// E.g. size 3 gives 60, raised to 75; size 5 gives 100; size 10 gives 200, capped at 150.
        /// Glyphs are therefore rasterised only within 75..150, and the mesh is rescaled
        /// afterwards.
        /// </summary>
        private float ScaleFontSizeClamped(float oldSize)
        {
            float size = oldSize * FontQualityScaler;

            if (size > FontQualityMax) size = FontQualityMax;
            if (size < FontQualityMin) size = FontQualityMin;

            return size;

        }
        
        public Dictionary<Mesh<VertexPUVC>, Atlas> GetStringMesh(RawVector2 textPosition, uint color, string fontName, FontWeight weight,
            FontStretch stretch, SharpDX.DirectWrite.FontStyle style, float size, double measuredFontSize, string str, System.Windows.Media.Matrix transform,
            float zoffset, IFormattedText formattedText, HorizontalAlignment horizontalAlignment, VerticalAlignment verticalAlignment)
        {
            // Taken before clamping, this ratio converts formatted-text measurements to the
            // requested size; e.g. size 10 with measured size 20 gives 0.5.
            double scaleFactorFromDesignSize = size / measuredFontSize;

            size = ScaleFontSizeClamped(size);

            CharsCollection charCollection = FindCharsCollection(fontName, weight, stretch, style, size);
            CheckChars(fontName, charCollection, str);
            Dictionary<Mesh<VertexPUVC>, Atlas> resDict = new Dictionary<Mesh<VertexPUVC>, Atlas>();
            int lineIndex = 0;
            foreach (var line in formattedText.FormattedLines)
            {
                // Incremented before use, so the first line is shifted by one full scaled line
                // height.
                lineIndex++;
                RawVector4[] lPositions = new RawVector4[line.TextLength * 4];
                RawVector2[] lUV = new RawVector2[line.TextLength * 4];
                Atlas[] lAtlases = new Atlas[line.TextLength];

                float xoffset = (float)0.0;
                for (int i = 0; i < line.TextLength; i++)
                {
                    // Indexing Chars directly relies on CheckChars having added every character of
                    // str.
                    char ch = str[line.TextStartIndex + i];
                    CharDescription charDescr = charCollection.Chars[ch];
                    lAtlases[i] = charDescr.Atlas;
                    AddCharQuad(charDescr, xoffset, zoffset, i, lPositions, lUV);
                    // The advance is converted to the same atlas-relative units that AddCharQuad
                    // uses for quad widths.
                    xoffset += (float)(charDescr.AdvanceWidth * charDescr.Atlas.UnWidth);
                }


                // Scales the line so that its laid-out width xoffset matches the measured width
                // times the size ratio; e.g. xoffset 0.1, width 40 and ratio 0.5 give a factor of
                // 200.
                Common.ScalePositions(lPositions, (float)(line.Size.Width * scaleFactorFromDesignSize / xoffset));
                // Line n, counting from 1, is shifted in Y by n scaled line heights from
                // textPosition.Y.
                Common.MovePositions(lPositions, textPosition.X, (float)(textPosition.Y + line.Size.Height * scaleFactorFromDesignSize * lineIndex));

                ApplyHoriznotalAlignment(horizontalAlignment, line.Size.Width * scaleFactorFromDesignSize, lPositions);
                ApplyVerticalAlignment(verticalAlignment, formattedText.Height * scaleFactorFromDesignSize, lPositions);

                AddTextLineMesh(color, transform, line, lPositions, lUV, lAtlases, resDict);
            }

            return resDict;
        }

        /// <summary>
        /// Two triangles covering a quad's four corners: 0-1-2 and 0-2-3.
        /// </summary>
        static uint[] indexesTemplate = {
                                                0, 1, 2,
                                                0, 2, 3
                                            };

        /// <summary>
        /// Fills slots charIndex*4 to charIndex*4+3 with corner positions and atlas coordinates.
        /// The UV origin skips the one-pixel border, and the size excludes both borders.
        /// </summary>
        private void AddCharQuad(CharDescription charDescription, float xoffset, float zoffset, int charIndex, RawVector4[] positions, RawVector2[] atlasPosition)
        {
            float u0 = charDescription.Atlas.UnWidth * (charDescription.AtlasNodeRect.Left + 1);
            float v0 = charDescription.Atlas.UnHeight * (charDescription.AtlasNodeRect.Top + 1);

            float awidth = charDescription.Atlas.UnWidth * (charDescription.AtlasNodeRect.Width - 2);
            float aheight = charDescription.Atlas.UnHeight * (charDescription.AtlasNodeRect.Height - 2);


            float x0 = (float)xoffset;
            float wwidth = awidth;
            float hheight = aheight;
            // Corners 0 and 1 sit at y - hheight with atlas row v0, and corners 2 and 3 sit at y
            // with the lower atlas row. The bottom side bearing, less the border pixel, sets y.
            float y = - charDescription.Atlas.UnHeight * (charDescription.BottomSideBearing - 1);

            int vInd = charIndex * 4;

            positions[vInd] = new RawVector4(x0, y - hheight, zoffset, 1);
            atlasPosition[vInd] = new RawVector2(u0, v0);

            positions[vInd + 1] = new RawVector4(x0 + wwidth, y - hheight, zoffset, 1);
            atlasPosition[vInd + 1] = new RawVector2(u0 + awidth, v0);

            positions[vInd + 2] = new RawVector4(x0 + wwidth, y, zoffset, 1);
            atlasPosition[vInd + 2] = new RawVector2(u0 + awidth, v0 + aheight);

            positions[vInd + 3] = new RawVector4(x0, y, zoffset, 1);
            atlasPosition[vInd + 3] = new RawVector2(u0, v0 + aheight);

        }

        /// <summary>
        /// Each character becomes a separate mesh paired with its atlas in resDict, so every mesh
        /// can be drawn with its own atlas. Vertices pass through Scale with the given transform.
        /// </summary>
        private void AddTextLineMesh(uint color, System.Windows.Media.Matrix transform, FormattedTextLineFragment formattedTextLineFragment, RawVector4[] positions,
            RawVector2[] uv, Atlas[] atlases, Dictionary<Mesh<VertexPUVC>, Atlas> resDict)
        {
            for (int charIndex = 0; charIndex < formattedTextLineFragment.TextLength; charIndex++)
            {
                int vInd = charIndex * 4;
                Mesh<VertexPUVC> lMesh = new Mesh<VertexPUVC>(deviceD3D);
                lMesh.Add(new VertexPUVC[]
                    {
                        new VertexPUVC(Scale(positions[vInd], transform), color, uv[vInd]),
                        new VertexPUVC(Scale(positions[vInd + 1], transform), color, uv[vInd + 1]),
                        new VertexPUVC(Scale(positions[vInd + 2], transform), color, uv[vInd + 2]),
                        new VertexPUVC(Scale(positions[vInd + 3], transform), color, uv[vInd + 3]),
                    }, indexesTemplate);

                resDict.Add(lMesh, atlases[charIndex]);
            }
        }

        /// <summary>
        /// Left or any other value leaves positions as they are. Center shifts left by half the
        /// width and Right by the whole width; e.g. width 40 gives -20 or -40.
        /// </summary>
        private void ApplyHoriznotalAlignment(HorizontalAlignment horizontalAlignment, double lineWidth, RawVector4[] positions)
        {
            switch (horizontalAlignment)
            {
                default:
                case HorizontalAlignment.Left:
                    break;
                case HorizontalAlignment.Center:
                    Common.MovePositions(positions, (float)(-lineWidth * 0.5), 0);
                    break;
                case HorizontalAlignment.Right:
                    Common.MovePositions(positions, (float)(-lineWidth), 0);
                    break;
            }
        }
        /// <summary>
        /// Shifts every position by the negative height whatever the alignment value is. When the
        /// text height equals that of its single line, this cancels the one-line-height shift from
        /// lineIndex, so the line ends at textPosition.Y.
        /// </summary>
        private void ApplyVerticalAlignment(VerticalAlignment verticalAlignment, double lineHeight, RawVector4[] positions)
        {
            Common.MovePositions(positions, 0, (float)(-lineHeight));
        }
    }
}
