using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    /// <summary>
    /// Holds info about data, which should be stored into DataDownloadUrl from uploaded files.
    /// </summary>
    [DataContract]
    public class DTOUploadViewerData
    {
       /// <summary>
       /// Required id of the subject that receives the data.
       /// </summary>
       [DataMember(IsRequired = true)]
        public string SubjectId { get; set; }

        /// <summary>
        /// Required items whose uploaded files are stored.
        /// </summary>
        [DataMember(IsRequired = true)]
        public DTOSubjectDependentItem[] DependentItems { get; set; }
    }
}
