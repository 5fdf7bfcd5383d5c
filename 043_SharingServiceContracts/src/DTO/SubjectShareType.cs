/*
 * Kind of a DTOSubjectShare entry, where Owner is 0, Acl is 1 and PendingInvite is 2.
 */
namespace SharingService.Contracts.DTO
{
    public enum SubjectShareType
    {
        Owner = 0,
        Acl,
        PendingInvite
    }
}
