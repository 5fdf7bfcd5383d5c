/*
 * Stores settings as plain settable properties with no checks: a folder path, a project reference,
 * and switches for collaboration, test mode, model source and export options.
 */
using System;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    public class CreoDesignDataConfiguration
    {
        public String PartsLibraryFolderPath{ get; set; }

        public bool EnableCopperCollaboration { get; set; }

        public bool EnableViasCollaboration { get; set; }


        public ProjectData Project { get; set; }

        public bool LocalFilesTestMode { get; set; }

        public bool UseStepModels { get; set; }

        /// <summary>
        /// The four ModelExport flags are independent and all start false, so any combination,
        /// including none, can be set.
        /// </summary>
        public bool ModelExportWireframe { get; set; }

        public bool ModelExportSurfaces { get; set; }

        public bool ModelExportSolid { get; set; }

        public bool ModelExportShells { get; set; }

        public bool AbsoluteAccuracy { get; set; }

    }
}
