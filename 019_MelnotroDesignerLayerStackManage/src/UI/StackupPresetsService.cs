/*
 * Loads the list of stackup presets from Presets/Presets.xml next to the running assembly, and
 * builds full paths to preset files in that folder. The list is read once and kept for the life of
 * the service.
 */
using System.ComponentModel.Composition;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using Melnotro.Designer.LayerStackManager.Interfaces.UI;

namespace Melnotro.Designer.LayerStackManager.UI
{
    [Export(typeof(IStackupPresetsService))]
    internal class StackupPresetsService : IStackupPresetsService
    {
        public StackupPresetInfo[] GetAvailablePresets()
        {
            // The result is cached after the first call, including the empty result, so changes to
            // the file later are not picked up.
            if (presets == null)
            {
                // Read Presets.xml and deserialize it if it exists
                string assemblyDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                string presetsFileName = Path.Combine(assemblyDirectory, @"Presets", "Presets.xml");
                if (File.Exists(presetsFileName))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(StackupPresetsConfiguration));
                    using (FileStream file = new FileStream(presetsFileName, FileMode.Open, FileAccess.Read))
                    {
                        // A malformed file makes Deserialize throw; presets then stays null and
                        // the next call tries to read the file again.
                        StackupPresetsConfiguration presetsConfiguration = (StackupPresetsConfiguration)serializer.Deserialize(file);
                        presets = presetsConfiguration.Presets;
                    }
                }
                else
                {
                    // A missing file gives an empty list rather than null.
                    presets = new StackupPresetInfo[] { };
                }
            }
            return presets;
        }

        /// <summary>
        /// Only combines the path; it does not check that the file exists.
        /// </summary>
        public string GetPresetFullPath(string presetFileName)
        {
            string assemblyDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            return Path.Combine(assemblyDirectory, @"Presets", presetFileName);
        }

        private StackupPresetInfo[] presets = null;
    }
}
