/*
 * Adapts two delegates into an IEqualityComparer, so set and dictionary lookups use the caller's
 * equality and hashing rules instead of the type's own.
 */
using System;
using System.Collections.Generic;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions
{
    public class EqualityComparer<T> : IEqualityComparer<T>
    {
        readonly Func<T, T, bool> equals;
        readonly Func<T, int> hashCode;

        public EqualityComparer(Func<T, T, bool> equals, Func<T, int> hashCode)
        {
            this.equals = equals;
            this.hashCode = hashCode;
        }

        public virtual bool Equals(T x, T y)
        {
            return equals(x, y);
        }

        /// <summary>
        /// The delegate must give equal codes to values that equals treats as equal, or hashed
        /// collections will miss matches.
        /// </summary>
        public virtual int GetHashCode(T obj)
        {
            return hashCode(obj);
        }
    }
}
