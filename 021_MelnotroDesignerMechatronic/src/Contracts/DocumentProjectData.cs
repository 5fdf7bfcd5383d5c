/*
 * Plain data classes for project records. BaseProjectData carries an id and a name.
 * DocumentProjectData adds variant, assembly and multiboard fields, plus three read-only
 * properties derived from them. FolderData is a separate folder record with parent and subfolder
 * links.
 */
using System.Collections.Generic;
using Melnotro.Designer.Mechatronic.Contracts.Properties;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    public class BaseProjectData
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }

    public class FolderData
    {
        public string Description { get; set; }
        public string SharedName { get; set; }
        public bool IsShared { get; set; }
        public string FolderTypeGUID { get; set; }
        public string ParentFolderGUID {get;set;}
        public int Attributes { get; set;}
        /// <summary>
        /// ParentFolder, ParentFolderGUID and SubFolders are independent auto-properties, so
        /// setting one does not update the others.
        /// </summary>
        public FolderData ParentFolder { get; set; }
        public List<FolderData> SubFolders { get; set; }
        public bool IsActive { get; set; }
        public string GUID { get; set; }
        public string HRID { get; set; }
        public System.DateTime CreatedAt { get; set; }
        public System.DateTime LastModifiedAt { get; set; }
        public string CreatedByGUID { get; set; }
        public string LastModifiedByGUID { get; set; }
        public string CreatedByName { get; set; }
        public string LastModifiedByName { get; set; }
        public bool BackFolder { get; set; }
    }
    public class DocumentProjectData : BaseProjectData
    {
        /// <summary>
        /// The variant name for the project.
        /// </summary>
        public string ActiveProjectVariantName { get; set; }

        /// <summary>
        /// Returns <code>true</code> in case the project has a variant (Variant name is defined). Returns <code>false</code> otherwise.
        /// </summary>
        public bool HasVariant
        {
            // A null or empty variant name means there is no variant.
            get { return !string.IsNullOrEmpty(ActiveProjectVariantName); }
        }

        public string ProjectAssemblyId { get; set; }

        public string RootAssemblyId { get; set; }

        public object ProjectAssembly { get; set; }

        public object RootAssembly { get; set; }

        public List<string> AssemblyInstancePath { get; set; }

        public string MultiboardAssemblyProjectyId { get; set; }

        public bool IsMultiboard
        {
            // Any non-empty MultiboardAssemblyProjectyId marks the project as multiboard, whatever
            // Type holds.
            get { return !string.IsNullOrEmpty( MultiboardAssemblyProjectyId ); }
        }

        public string Type { get; set; }

        public string DisplayType
        {
            get
            {
                // Multiboard is checked first, so a multiboard project with Type "HarnessDesign"
                // still shows the multiboard label.
                if( IsMultiboard )
                    return LocalizedStrings.MultiboardDisplayType;
                // The match ignores case, so "harnessdesign" gives the harness label; any other
                // Type, including null, falls through to the PCB label.
                if( "HarnessDesign".Equals( Type, System.StringComparison.OrdinalIgnoreCase ) )
                    return LocalizedStrings.HarnessDisplayType;

                return LocalizedStrings.PcbDisplayType;
            }
        }
    }
}
