using System.Runtime.Serialization;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Requested import reason. Specifies what are the requirements
    /// for the imported data (full sync, incremental sync...)
    /// </summary>
    /// 
    [DataContract( Name="DataImportReason", Namespace="http://contracts.example/dll")]
    public enum DataImportReason 
    {
        /// <summary>
        /// Import baseline - full synchronization. This happens when the very first version 
        /// of the data in Repository service is being downloaded. Such data is the base for further data ImportChanges sequence.
        /// </summary>
        [EnumMember]
        ImportBaseline,
        /// <summary>
        /// Import all CHANGES ("diffs"/"delta") from specified data. This is the most frequent 
        /// incremental synchronization mode. The data for each revision is a subset of data from previous revision.
        /// </summary>
        [EnumMember]
        ImportChanges,
        /// <summary>
        /// Import the "changes" data received in AutocommErrorInformation as a response to a request to previous UpdateProject 
        /// or CommitProject operation. There is a special request/response format for such operations. 
        /// </summary>
        [EnumMember]
        ImportResponse,
        /// <summary>
        /// Import collaboration state (dedicated changes mode). 
        /// The state might be provided by repository or stored by other means (for example as a file by the client application).
        /// The same data format is used as for ImportBaseline.
        /// Thi is used when the Collaboration Server is loading previously saved state of the collaboration.
        /// The state may be stored at the Repository or optionally in other place (local).
        /// </summary>
        [EnumMember]
        LoadCollaborationState
    }
}
