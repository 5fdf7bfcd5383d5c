using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using SharingService.Contracts.DTO;

namespace SharingService.Client
{
    /// <summary>
    /// Contract implemented by client software of the sharing service; members here are
    /// asynchronous and return tasks that complete when the service call finishes.
    /// </summary>
    public interface ISharingClient
    {
        /// <summary>
        /// Get the subject info with the specified subjectId
        /// </summary>
        /// <param name="subjectId">Guid of the subject</param>
        /// <param name="regenerateData">
        /// If set recreates subject.data and regenerates subject resources information using the information in subject.meta
        /// </param>
        Task<DTOSubject> GetSubject(string subjectId, bool regenerateData = false);

        /// <summary>
        /// Get the subject info with the specified original id
        /// </summary>
        Task<DTOSubject> GetSubjectByOriginalId(string originalId, bool isDeleted = false);


        /// <summary>
        /// Get all original subject Ids starting from 0.
        /// </summary>
        Task<IEnumerable<string>> GetAllOriginalIds(int fromIndex = 0, int toIndex = 0, string typeFilter = null);


        /// <summary>
        /// Get all subjects owned by this user
        /// </summary>
        Task<IEnumerable<DTOSubject>> GetMySubjects(int fromIndex = 0, int toIndex = 0, string typeFilter = null);


        /// <summary>
        /// Get all subjects shared with this user
        /// </summary>
        Task<IEnumerable<DTOSubject>> GetSharedWithMe(string filter = null, int fromIndex = 0, int toIndex = 0, string typeFilter = null);

        /// <summary>
        /// Batch form of the shared-with-me lookup, taking original ids of subjects rather than
        /// subject guids.
        /// </summary>
        Task<IEnumerable<DTOSubject>> GetSharedWithMeForOriginals(string[] originalSubjectIds);

        /// <summary>
        /// Get all subjects for the specified user
        /// </summary>
        Task<IEnumerable<DTOSubject>> GetPersonalSharedWithUser(string userId, string filter = null, int fromIndex = 0, int toIndex = 0, string typeFilter = null);
        ///<summary>
        /// Get the list of subject views
        ///</summary>
        Task<IEnumerable<DTOSubjectView>> GetSubjectViews(string[] subjectIds);

        /// <summary>
        /// Creates new subject.
        /// </summary>
        Task<string> CreateSubject(DTOCreateSubject subject);
        /// <summary>
        /// Creates or updates subject.
        /// If original id is already used it updates the existing subject by the new data.
        /// </summary>
        Task<string> CreateOrUpdateSubject(DTOCreateSubject subject);
        /// <summary>
        /// Creates a new subject with pending share request
        /// </summary>
        Task<string> CreateOrUpdateShareSubjectByOriginalId(DTOCreateShareSubject subject);
        /// <summary>
        /// Creates subject from data
        /// </summary>
        Task<string> CreateSubjectFromData(DTOCreateSubject subject, IDictionary<string, Stream> files);

        /// <summary>
        /// Changes subject name and description for subject with original id.
        /// </summary>
        Task ChangeSubjectNameAndDescByOriginalId(string originalId, string newName, string newDescription);

        /// <summary>
        /// Updates the sharing control for the specified subject
        /// </summary>
        /// <param name="subjectGuid">Guid of the subject</param>
        /// <param name="sharingControl">Download = 1, Share = 2, Full = 3</param>
        Task UpdateSharingControl(string subjectGuid, int sharingControl);

        /// <summary>
        /// Sets new owner in subject and revokes old owner
        /// </summary>
        Task AddSubjectOwner(DTOAddSubjectOwnerRequest request);

        /// <summary>
        /// Opens writable stream to put the specified file in subject.data folder
        /// </summary>
        /// <param name="inputFiles">Files that need to be put in the data folder</param>
        Task PutSubjectData(string subjectGuid, IDictionary<string, Stream> inputFiles);

        /// <summary>
        /// Opens writable stream to put the specified file in subject.wp folder
        /// </summary>
        /// <param name="inputFile">package</param>
        Task PutSubjectPackage(string subjectGuid, KeyValuePair<string, Stream> inputFile);

        /// <summary>
        /// Opens writable stream to put the specified file in subject.wr folder
        /// </summary>
        /// <param name="inputFile">web review management file</param>
        Task PutSubjectWebReview(string subjectGuid, KeyValuePair<string, Stream> inputFile);


        /// <summary>
        /// Opens writable stream to put the specified file in subject.thumbnails folder.
        /// </summary>
        /// <param name="inputFiles">(path, stream) dictionary of the input thumbnails</param>
        Task PutSubjectThumbnails(string subjectGuid, IDictionary<string, Stream> inputFiles);

        /// <summary>
        /// Marks the subject as deleted and schedules removing it from storage after undo period.
        /// Can be invoked only by owners.
        /// </summary>
        Task DeleteSubject(string subjectGuid);
        /// <summary>
        /// Restores the deleted subject.
        /// </summary>
        Task RestoreSubject(string subjectGuid);

        /// <summary>
        /// Marks the subjects as deleted and schedules removing them from storage after undo period.
        /// Can be invoked only by owners.
        /// </summary>
        Task<IEnumerable<DTOOperationResult>> DeleteSubjectsByOriginalId(IEnumerable<string> originalIds);
        /// <summary>
        /// Restores the deleted subjects.
        /// </summary>
        Task<IEnumerable<DTOOperationResult>> RestoreSubjectsByOriginalId(IEnumerable<string> originalIds);

        /// <summary>
        /// Lists the representations held for a subject, each carrying its own package, thumbnails
        /// and availability.
        /// </summary>
        Task<IEnumerable<DTOSubjectRepresentation>> GetSubjectRepresentations(string subjectId);

        /// <summary>
        /// Asks the service to produce a representation of the given format; per the viewer upload
        /// contract, this call also signals that all files of one operation id are uploaded.
        /// </summary>
        Task ScheduleSubjectRepresentationConversion(string subjectId, DTOSubjectRepresentationFormat format);

        /// <summary>
        /// Gets subject shares info
        /// </summary>
        /// <param name="subjectId">Subject id</param>
        /// <param name="includePublic">Include Public share with All users </param>
        Task<DTOSubjectSharesAndShareRequests> GetSubjectSharesAndPendingRequests(string subjectId, bool includePublic = false);

        /// <summary>
        /// Grants access to the specified subject
        /// </summary>
        Task GrantAccess(IEnumerable<DTOAcl> acl);

        /// <summary>
        /// Revokes access to the specified subject
        /// </summary>
        Task RevokeAccess(IEnumerable<DTOAcl> acl);

        /// <summary>
        /// Gets subject join info with person profile.
        /// </summary>
        Task<IEnumerable<DTOSubjectShare>> GetSubjectShares(string subjectId);

        /// <summary>
        /// Revokes pending invites by provided emails
        /// </summary>
        Task RevokePendingInvites(string subjectId, IEnumerable<string> emails);

        /// <summary>
        /// Gets all pending reshare requests for the provided subject
        /// </summary>
        Task<List<DTOPendingShareRequest>> GetPendingReshareRequests(string subjectId);
        /// <summary>
        /// Gets all pending reshare requests for the provided subject
        /// </summary>
        Task<List<DTOPendingShareRequest>> GetPendingReshareRequestsBySubjectOriginalId(string originalId);
        /// <summary>
        /// Creates new resharing request to permission admin of current subject to review it.
        /// </summary>
        Task CreateResharingRequest(DTOCreateShareRequest createReshareRequest);

        /// <summary>
        /// Closes reshare requests for current subject. 
        /// If request is granted the request will enforce backend to giveaccess to the provided trustee to manage or download the subject.
        /// </summary>
        Task<List<DTOShareRequestClosingResult>> CloseReshareRequests(List<DTOClosedShareRequest> closedReshares);

        /// <summary>
        /// Opens a writable stream to put the viewer files
        /// </summary>
        /// <param name="subject">
        /// A class that holds values to be changed.
        /// Setting OriginalId in the class is mandatory since it is used in internal URL path. 
        /// All other values (name, descriotion) are optional and could be set to null in that case would not be changed.
        /// </param>
        /// <param name="files">
        /// Dictionary in the form of (source entities enumerated to be used by the viewer, stream)
        /// </param>
        Task UploadViewerData(DTOUploadViewerData subject, Dictionary<string, Stream> files);
    }
}
