/*
 * Identifies a component by Guid plus Version and gives value equality and ordering operators.
 * Equality needs both parts equal. All four ordering operators go through Compare, which only
 * orders ids that share a Guid and treats a missing version as 0.0.
 */
using System;
using System.Runtime.Serialization;

namespace Melnotro.Infrastructure.Components
{
    /// <summary>
    /// Identity of a component: its Guid and version. Ids of the same component compare by
    /// version, so a newer version is "greater or equal" to an older request; ids of different
    /// components never compare as ordered.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://components.example/ns/Infrastructure/Components")]
    public class ComponentId : IEquatable<ComponentId>
    {
        public ComponentId(Guid id, Version version)
        {
            Id = id;
            Version = version;
        }

        [DataMember]
        public Guid Id { get; private set; }

        [DataMember]
        public Version Version { get; private set; }

        public bool Equals(ComponentId other)
        {
            // The static object.Equals compares the versions, so two null versions count as equal.
            return !ReferenceEquals(other, null) && Id == other.Id && Equals(Version, other.Version);
        }

        public override bool Equals(object obj) => Equals(obj as ComponentId);

        /// <summary>
        /// The Guid hash is XORed with the version hash, using 0 for a null version, which matches
        /// what Equals compares.
        /// </summary>
        public override int GetHashCode() => Id.GetHashCode() ^ (Version?.GetHashCode() ?? 0);

        /// <summary>
        /// The B format puts the Guid in braces, followed by " v" and the version.
        /// </summary>
        public override string ToString() => $"{Id:B} v{Version}";

        /// <summary>
        /// Two null references are equal; a null and a non-null id are not.
        /// </summary>
        public static bool operator ==(ComponentId left, ComponentId right) => ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);

        public static bool operator !=(ComponentId left, ComponentId right) => !(left == right);

        public static bool operator >=(ComponentId left, ComponentId right) => Compare(left, right, c => c >= 0);

        public static bool operator <=(ComponentId left, ComponentId right) => Compare(left, right, c => c <= 0);

        public static bool operator >(ComponentId left, ComponentId right) => Compare(left, right, c => c > 0);

        public static bool operator <(ComponentId left, ComponentId right) => Compare(left, right, c => c < 0);

        private static bool Compare(ComponentId left, ComponentId right, Func<int, bool> test)
        {
            // Ids of different components, or a null on either side, make every ordering operator
            // false, so for such a pair neither a < b nor a >= b holds.
            if (ReferenceEquals(left, null) || ReferenceEquals(right, null) || left.Id != right.Id)
                return false;

            // Example: same Guid with versions 2.1 and 2.0 gives a positive CompareTo, so > and >=
            // are true and < and <= are false. A null version counts as 0.0, so it is both <= and
            // >= an explicit 0.0 while == between them is false.
            var leftVersion = left.Version ?? new Version();
            var rightVersion = right.Version ?? new Version();
            return test(leftVersion.CompareTo(rightVersion));
        }
    }
}
