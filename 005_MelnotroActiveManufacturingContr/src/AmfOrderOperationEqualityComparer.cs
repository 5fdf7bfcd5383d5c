/*
 * Compares order operation DTOs by value. Two are equal when they are the same reference, or when
 * both are non-null and their Operation, IsSuggested and Ordering all match. GetHashCode combines
 * those same three fields, so values that are equal here land in the same hash bucket. Default is
 * a shared instance for callers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Melnotro.ActiveManufacturing.Contracts.Dto;

namespace Melnotro.ActiveManufacturing.Contracts
{
    /// <summary>
    /// Default equality comparer for order operations.
    /// </summary>
    public class AmfOrderOperationEqualityComparer: IEqualityComparer<AmfOrderOperationDto>
    {
        /// <summary>
        /// The default instance.
        /// </summary>
        public static readonly IEqualityComparer<AmfOrderOperationDto> Default =
            new AmfOrderOperationEqualityComparer();

        /// <summary>
        /// <see cref="IEqualityComparer{T}.Equals(T,T)"/>.
        /// </summary>
        [SuppressMessage("StyleCop.CSharp.SpacingRules", "SA1025:Code must not contain multiple whitespace in a row")]
        public bool Equals(AmfOrderOperationDto x, AmfOrderOperationDto y)
        {
            // One shared reference, including both being null, counts as equal before any field is
            // read.
            if (ReferenceEquals(x, y)) return true;
            if (x == null) return false;
            if (y == null) return false;
            // Both arguments are non-null from here on.
            return x.Operation == y.Operation &&
                x.IsSuggested == y.IsSuggested &&
                x.Ordering == y.Ordering;
        }

        /// <summary>
        /// <see cref="IEqualityComparer{T}.GetHashCode(T)"/>.
        /// </summary>
        [SuppressMessage("StyleCop.CSharp.SpacingRules", "SA1025:Code must not contain multiple whitespace in a row")]
        public int GetHashCode(AmfOrderOperationDto obj)
        {
            // XORs the three field hashes; obj is dereferenced, so it must be non-null.
            return obj.Operation.GetHashCode() ^ obj.IsSuggested.GetHashCode() ^ obj.Ordering.GetHashCode();
        }
    }
}
