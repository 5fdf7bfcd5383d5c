namespace SharingService.Contracts
{
    /// <summary>
    /// Contains messages that internal services will be called with if they detect specific problems
    /// </summary>
    public static class ErrorMessages
    {
        /// <summary>
        /// Access token is invalid
        /// </summary>
        public const string TokenInvalid = "Invalid token";

        /// <summary>
        /// Access token has expired
        /// </summary>
        public const string TokenExpired = "Token expired";

        /// <summary>
        /// Subject not found
        /// </summary>
        public const string SubjectNotFound = "Subject not found";

        /// <summary>
        /// Trying to delete the subject which is already subject to removal
        /// </summary>
        public const string SubjectAlreadyDeleted = "Subject already deleted";

        /// <summary>
        /// Trying to restore the subject that is not removed
        /// </summary>
        public const string SubjectAlreadyRestored = "Subject already restored";

        /// <summary>
        /// Attempt to remove a subject by user that is not an owner
        /// </summary>
        public const string SubjectDeleteAccessForOwnerOnly = "Subject can be removed only by the subject owner";

        /// <summary>
        /// Attempt to restore a subject by user that is not an owner
        /// </summary>
        public const string SubjectRestoreAccessForOwnerOnly = "Subject can be restored only by the subject owner";
    }
}
