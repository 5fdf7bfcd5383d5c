/*
 * Lists the three kinds of change-set entry, serialized as data-contract enum members under the
 * shared contract namespace.
 */
using System.Runtime.Serialization;

namespace Melnotro.Infrastructure.Data.Repositories
{
    [DataContract (Namespace = RepositoryConstants.ContractNamespace)]
    public enum ChangeSetEntryKind
    {
        [EnumMember]
        Added,
        [EnumMember]
        Deleted,
        [EnumMember]
        PropModified
    }
}
