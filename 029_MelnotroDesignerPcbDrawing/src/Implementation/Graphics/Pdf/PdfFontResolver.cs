using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using PdfSharp.Fonts;

namespace PdfSharp.Drawing
{
    /// <summary>
    /// Where the PDF export finds its fonts. The WPF build of the PDF library the export was written for used the
    /// system's fonts itself; the served build must be told. On Windows it reads the Windows fonts; elsewhere the
    /// font a family name and style stand for is asked of fontconfig (fc-match) and read from its file.
    /// </summary>
    public class PdfFontResolver : IFontResolver
    {
        private static readonly object SyncRoot = new object();
        private static bool installed;
        private readonly Dictionary<string, string> files = new Dictionary<string, string>();

        /// <summary>Sets the fonts up once, before the first PDF font is made.</summary>
        public static void EnsureInstalled()
        {
            lock (SyncRoot)
            {
                if (installed || GlobalFontSettings.FontResolver != null)
                {
                    installed = true;
                    return;
                }

                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    GlobalFontSettings.UseWindowsFontsUnderWindows = true;
                else
                    GlobalFontSettings.FontResolver = new PdfFontResolver();
                installed = true;
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            var pattern = familyName + ":weight=" + (bold ? "bold" : "regular") + ":slant=" + (italic ? "italic" : "roman");
            lock (files)
            {
                if (!files.TryGetValue(pattern, out var file))
                {
                    file = Match(pattern);
                    files[pattern] = file;
                }

                return file == null ? null : new FontResolverInfo(file);
            }
        }

        /// <summary>The face name is the font file's path.</summary>
        public byte[] GetFont(string faceName) => File.ReadAllBytes(faceName);

        private static string Match(string pattern)
        {
            try
            {
                var start = new ProcessStartInfo("fc-match", "-f \"%{file}\" \"" + pattern.Replace("\"", string.Empty) + "\"")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    CreateNoWindow = true,
                };
                using (var process = Process.Start(start))
                {
                    var file = process.StandardOutput.ReadToEnd().Trim();
                    process.WaitForExit();
                    // fc-match names a file of a TrueType/OpenType font the PDF can embed, or nothing.
                    return File.Exists(file) && (file.EndsWith(".ttf", StringComparison.OrdinalIgnoreCase) || file.EndsWith(".otf", StringComparison.OrdinalIgnoreCase)) ? file : null;
                }
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // No fontconfig on this machine.
                return null;
            }
        }
    }
}
