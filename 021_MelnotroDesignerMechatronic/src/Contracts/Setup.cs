/*
 * These are plain settable data holders with no logic, checks or defaults. They carry a
 * collaboration file's name, time and revision, a collaboration folder and board file name, two
 * sets of design data options, and the settings for a data export.
 */
using System;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    public class CollaborationFile
    {
        public string Name { get; set; }

        public DateTime Timestamp { get; set; }

        public int Revision { get; set; }
    }

    public class CollaborationSettings
    {   
        public string EdmdDirectoryPath { get; set; }

        public string PcbFileName { get; set; }
    }

    public class AdDesignDataConfiguration
    {
        public string LocalTestModelsFolderPath { get; set; }

        public bool ExportComponentParameters { get; set; }
        public bool ExportCopper { get; set;}
        public bool ExportTopAndBottomCopperOnly { get; set; }
    }

    public class SwDesignDataConfiguration
    {
        public string PartsLibraryFolderPath { get; set; }

        public ProjectData Project { get; set; }
        public bool LocalFilesTestMode { get; set; }
    }

    /// <summary>
    /// There is no constructor, so each of the three properties keeps its type's default value
    /// until a caller assigns it.
    /// </summary>
    public class DataExportContext
    {
        public LayersExportMode LayersExportMode { get; set; }
        public BoardCopperExportFeatures CopperExportFeatures { get; set; }
        public BoardCollaborationFlags CollaborationFlags { get; set; }
    }
}
