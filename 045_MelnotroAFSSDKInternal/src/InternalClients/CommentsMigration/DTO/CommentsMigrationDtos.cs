/*
 * Describe the JSON bodies used in comment migration. A thread carries its own metadata,
 * properties and a list of comment texts with mentions. Each result has the same MigrationGuid and
 * ThreadGuid fields a thread has, plus a Success flag.
 */
using System;
using System.Collections.Generic;

using Melnotro.AFSSDK.Contracts.Comments.DTO;

namespace Melnotro.AFSSDK.Internal.InternalClients.CommentsMigration.DTO
{
    public sealed class DTOCommentThreadMigrationResult
    {
        public string MigrationGuid { get; set; }
        public string ThreadGuid { get; set; }
        /// <summary>
        /// Stays false when the response omits the field, so a missing flag reads the same as a
        /// failure.
        /// </summary>
        public bool Success { get; set; }
    }

    public sealed class DTOMigrationCommentText
    {
        public DateTime CreatedAt { get; set; }
        public DateTime ModifiedAt { get; set; }
        public string CreatedByGuid { get; set; }
        public string ModifiedByGuid { get; set; }
        public string Text { get; set; }
        public List<DTOMentionOperation> Mentions { get; set; }
    }
    
    public sealed class DTOMigrationCommentThread
    {
        public string MigrationGuid { get; set; }
        public string ThreadGuid { get; set; }
        public string EntityId { get; set; }
        public int Status { get; set; }
        public DateTime CreatedAt { get; set; }
        public DateTime ModifiedAt { get; set; }
        public string CreatedByGuid { get; set; }
        public string ModifiedByGuid { get; set; }
        public string Data { get; set; }
        public string Text { get; set; }
        public DTOProperties Properties { get; set; }
        public string AssignedTo { get; set; }
        /// <summary>
        /// This list is not initialized, so it stays null unless the caller sets it, and is then
        /// serialized as null.
        /// </summary>
        public List<DTOMigrationCommentText> Comments { get; set; }
    }
}
