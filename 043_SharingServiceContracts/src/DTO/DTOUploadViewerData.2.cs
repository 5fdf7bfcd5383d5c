using System.Runtime.Serialization;

namespace SharingService.Contracts.DTO
{
    /// <summary>
    /// Describes a viewer upload; OriginalId must be set because it is part of the request path.
    /// </summary>
    [DataContract]
    public class DTOUploadViewerData
    {
        /// <summary>
        /// Original Id of a subject.
        /// </summary>
        [DataMember]
        public string OriginalId;

        /// <summary>
        /// New name of a subject. If set to null no change occurs.
        /// </summary>
        [DataMember]
        public string Name;

        /// <summary>
        /// New description of a subject. If set to null no change occurs.
        /// </summary>
        [DataMember]
        public string Description;

        /// <summary>
        /// The unique id of the file (operation). All files to be used by a viewer must be uploaded with the 
        /// same operation id. Upon the completion of upload(s) the viewer must be notified with a call 
        /// to ScheduleSubjectRepresentationConversion. There can be only one unique operation id at a time in the subject 
        /// reserved for file upload and the comini operations always overwrite the existing one.
        /// </summary>
        [DataMember]
        public string OperationId;
    }
}
