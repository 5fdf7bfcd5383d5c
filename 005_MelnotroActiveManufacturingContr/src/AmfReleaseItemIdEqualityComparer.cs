/*
 * Compares vault item id DTOs by ItemId and RevisionId. One shared reference, or two nulls, counts
 * as equal, and a single null counts as unequal. GetHashCode XORs the same two fields, so ids that
 * are equal here share a hash. Default is a shared instance.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Melnotro.ActiveManufacturing.Contracts.Dto;

namespace Melnotro.ActiveManufacturing.Contracts
{
    /// <summary>
    /// Default equality comparer for release item ids.
    /// </summary>
    public class AmfReleaseItemIdEqualityComparer: IEqualityComparer<AmfVaultItemIdDto>
    {
        /// <summary>
        /// The default instance.
        /// </summary>
        public static readonly IEqualityComparer<AmfVaultItemIdDto> Default =
            new AmfReleaseItemIdEqualityComparer();

        /// <summary>
        /// <see cref="IEqualityComparer{T}.Equals(T,T)"/>.
        /// </summary>
        [SuppressMessage("StyleCop.CSharp.SpacingRules", "SA1025:Code must not contain multiple whitespace in a row")]
        public bool Equals(AmfVaultItemIdDto x, AmfVaultItemIdDto y)
        {
            // This reference check also settles the case where both are null.
            if (ReferenceEquals(x, y)) return true;
            if (x == null) return false;
            if (y == null) return false;
            // Any other DTO members are ignored; only these two fields decide equality.
            return x.ItemId == y.ItemId &&
                x.RevisionId == y.RevisionId;
        }

        /// <summary>
        /// <see cref="IEqualityComparer{T}.GetHashCode(T)"/>.
        /// </summary>
        [SuppressMessage("StyleCop.CSharp.SpacingRules", "SA1025:Code must not contain multiple whitespace in a row")]
        public int GetHashCode(AmfVaultItemIdDto obj)
        {
            // obj must be non-null, because both fields are read from it.
            return obj.ItemId.GetHashCode() ^ obj.RevisionId.GetHashCode();
        }
    }
}
