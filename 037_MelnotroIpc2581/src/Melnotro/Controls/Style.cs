using System;
using System.Collections.Generic;
using System.Drawing;

namespace Melnotro.Controls
{
    /// <summary>
    /// Shared look of the plug-in's dialogs, taken from the host's UI theme. The skinned control
    /// library this once came from is not available; this keeps the theme name and the colours
    /// the theme text names ("Key=#RRGGBB" lines, as read by the PCB drawing part's Style).
    /// </summary>
    public static class Style
    {
        public static string SkinName { get; private set; }

        public static Color DefaultTextColor { get; private set; } = SystemColors.WindowText;

        public static Color DefaultControlColor { get; private set; } = SystemColors.Control;

        /// <summary>
        /// No theme: system colours.
        /// </summary>
        public static void Init()
        {
            SkinName = null;
            DefaultTextColor = SystemColors.WindowText;
            DefaultControlColor = SystemColors.Control;
        }

        /// <summary>
        /// A theme given by name and attribute text; colours the text does not name keep their
        /// current value.
        /// </summary>
        public static void Init(string skinName, string resources)
        {
            SkinName = skinName;
            var colors = GetResourceColors(resources ?? string.Empty);
            Color color;
            if (colors.TryGetValue("TextColor", out color)) DefaultTextColor = color;
            if (colors.TryGetValue("ContainerBackgroundColor", out color)) DefaultControlColor = color;
        }

        private static Dictionary<string, Color> GetResourceColors(string resources)
        {
            var result = new Dictionary<string, Color>();
            foreach (string line in resources.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                var values = line.Split('=');
                if (values.Length == 2 && values[1].StartsWith("#"))
                {
                    result[values[0]] = ColorTranslator.FromHtml(values[1]);
                }
            }
            return result;
        }
    }
}
