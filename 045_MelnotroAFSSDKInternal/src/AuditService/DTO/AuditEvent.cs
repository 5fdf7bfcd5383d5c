/*
 * Plain data record for one audit entry; AuditServiceClient serializes a sequence of these into
 * the JSON array it posts.
 */
using System;

namespace Melnotro.AFSSDK.Internal.AuditService.DTO
{
    public class AuditEvent
    {
        public String Author { get; set; }
        public String Action { get; set; }
        public String ObjectType { get; set; }
        public String PrimaryObjectId { get; set; }
        public String Message { get; set; }
    }
}
