using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Melnotro.Designer.PtcCreo.InstallUI
{
    /// <summary>
    /// The config.pro file in a Creo text folder. The plugin is registered by one PROTKDAT line
    /// pointing at its Melnotro.dat; all other lines are kept as read.
    /// </summary>
    class CreoConfig
    {
        public const string ConfigFileName = "config.pro";
        private const string DatOption = "PROTKDAT";

        private readonly List<string> lines = new List<string>();

        /// <summary>
        /// Path of the plugin dat file the config points at, or empty when the plugin is not
        /// registered; an empty value removes the registration on Save.
        /// </summary>
        public string DatFilePath { get; set; } = "";

        /// <summary>
        /// True when the loaded config already registers the plugin.
        /// </summary>
        public bool IsLinked { get; private set; }

        /// <summary>
        /// Reads config.pro from the given text folder; false when the file is missing or
        /// unreadable.
        /// </summary>
        public bool Load(string textPath)
        {
            lines.Clear();
            DatFilePath = "";
            IsLinked = false;

            if (string.IsNullOrEmpty(textPath))
                return false;

            string path = Path.Combine(textPath, ConfigFileName);
            if (!File.Exists(path))
                return false;

            try
            {
                lines.AddRange(File.ReadAllLines(path));
            }
            catch
            {
                return false;
            }

            string dat = lines.Select(GetPluginDatPath).FirstOrDefault(p => p != null);
            if (dat != null)
            {
                DatFilePath = dat;
                IsLinked = true;
            }
            return true;
        }

        /// <summary>
        /// Writes config.pro back with the plugin line replaced in place, added at the end, or
        /// dropped when DatFilePath is empty.
        /// </summary>
        public void Save(string textPath)
        {
            var result = new List<string>();
            bool written = false;
            foreach (string line in lines)
            {
                if (GetPluginDatPath(line) == null)
                {
                    result.Add(line);
                }
                else if (!written && !string.IsNullOrEmpty(DatFilePath))
                {
                    result.Add(FormatDatLine(DatFilePath));
                    written = true;
                }
            }

            if (!written && !string.IsNullOrEmpty(DatFilePath))
            {
                result.Add(FormatDatLine(DatFilePath));
            }

            File.WriteAllLines(Path.Combine(textPath, ConfigFileName), result);
            lines.Clear();
            lines.AddRange(result);
            IsLinked = !string.IsNullOrEmpty(DatFilePath);
        }

        private static string FormatDatLine(string datFilePath)
        {
            return datFilePath.Contains(" ")
                ? $"{DatOption} \"{datFilePath}\""
                : $"{DatOption} {datFilePath}";
        }

        /// <summary>
        /// The dat path of a PROTKDAT line naming the plugin dat file, otherwise null; other
        /// toolkit registrations are left alone.
        /// </summary>
        private static string GetPluginDatPath(string line)
        {
            string trimmedLine = line.Trim();
            if (!trimmedLine.StartsWith(DatOption, StringComparison.OrdinalIgnoreCase) ||
                trimmedLine.Length == DatOption.Length ||
                !char.IsWhiteSpace(trimmedLine[DatOption.Length]))
                return null;

            string value = trimmedLine.Substring(DatOption.Length).Trim().Trim('"');
            int separator = value.LastIndexOfAny(new[] { '\\', '/' });
            string name = separator < 0 ? value : value.Substring(separator + 1);
            return name.Equals(CreoVersion.DatFileName, StringComparison.OrdinalIgnoreCase) ? value : null;
        }
    }
}
