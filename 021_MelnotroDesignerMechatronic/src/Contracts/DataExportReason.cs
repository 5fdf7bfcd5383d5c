using System.Runtime.Serialization;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Requested export reason. Specifies what are the requirements
    /// for the exported data (full export, incremental export...)
    /// </summary>
    /// 
    [DataContract(Name = "DataExportReason", Namespace = "http://contracts.example/dll")]
    
    public enum DataExportReason
    {
        /// <summary>
        /// Export baseline - export all data changes separately - full export. This is used for first-time saving the project
        /// to repository etc.
        /// </summary>
        [EnumMember]
        ExportBaseline,
        /// <summary>
        /// Export changes in series - standard incremental data storing.
        /// </summary>
        [EnumMember]
        ExportChanges,
        /// <summary>
        /// Save collaboration state. This is used for storing collaboration state if not available in repository directly.
        /// </summary>
        [EnumMember]
        SaveCollaborationState
    }
}
