/*
 * Names the registry server, section, version and value names of the earlier settings layout,
 * which the data manager reads when it migrates preferences from a previous version.
 */
using System;

namespace Melnotro.Designer.PcbDrawing
{
    internal class OldRegistryKeys
    {
        /// <summary>
        /// Server and section share one string, and both are appended in turn to the old
        /// preferences key path.
        /// </summary>
        public const string ServerV1 = "PcbDrawing";
        public const string SectionV1 = "PcbDrawing";
        public const string VersionV1 = "Version";

        /// <summary>
        /// The current INI export writes its own values under these same key names.
        /// </summary>
        public const string ComponentDisplaySettingsColorV1 = "ComponentDisplaySettings.Color";
        public const string ComponentDisplaySettingsDesignatorLocationV1 = "ComponentDisplaySettings.DesignatorLocation";
        public const string ComponentDisplaySettingsGeometrySourceV1 = "ComponentDisplaySettings.GeometrySource";
        public const string ComponentDisplaySettingsHatchingPatternV1 = "ComponentDisplaySettings.HatchingPattern";
        public const string ComponentDisplaySettingsReferenceMarkerDisplayModeV1 = "ComponentDisplaySettings.ReferenceMarkerDisplayMode";
        public const string ComponentDisplaySettingsShowDesignatorV1 = "ComponentDisplaySettings.ShowDesignator";

        public const string DocumentTemplatesLocationv1 = "DocumentTemplatesLocation";
    }
}
