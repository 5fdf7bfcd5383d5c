/*
 * Entity reference held as a value object: an id, an optional library id and an optional name.
 * ToSerializationString writes these in the compact text form "library/id:name", and the two parse
 * methods read that form back. The type converter attached to the class uses that text form in
 * both directions, so anything converting through TypeDescriptor sees the same string. Equality
 * and hashing look at Id alone.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;

namespace Melnotro.Data.XLibraries.DataContracts
{
    /// <summary>
    /// Conversions to and from string go through EntityReferenceTypeConverter below, which calls
    /// ToSerializationString and TryParseFromSerializationString.
    /// </summary>
    [TypeConverter(typeof(EntityReferenceTypeConverter))]
    [DataContract(Namespace = "http://xlibs.example/ns/Data/XLibraries")]
    public class EntityReference
    {
        /// <summary>
        /// ReferenceEquals covers two nulls or the same instance; the object cast keeps the null
        /// test from recursing into this operator.
        /// </summary>
        public static bool operator ==(EntityReference left, EntityReference right)
        {
            return ReferenceEquals(left, right) || ((object)left != null && left.Equals(right));
        }

        public static bool operator !=(EntityReference left, EntityReference right)
        {
            return !(left == right);
        }

        public static EntityReference ParseFromSerializationString(string s)
        {
            Guid id;
            string name = null;

            var colonIndex = s.IndexOf(':');
            if (colonIndex < 0)
            {
                id = Guid.Parse(s);
            }
            else
            {
                id = Guid.Parse(s.Remove(colonIndex));
                name = s.Substring(colonIndex + 1);
            }

            return new EntityReference(id, name);
        }

        /// <summary>
        /// Accepts "id", "id:name", "library/id" and "library/id:name". The slash is searched only
        /// before the colon, so a name may contain slashes. The out value is always assigned; on
        /// failure it has Guid.Empty as id and a null library id.
        /// </summary>
        public static bool TryParseFromSerializationString(string s, out EntityReference entityReference)
        {
            var success = true;
            var id = Guid.Empty;
            Guid? libraryId = null;

            var colonIndex = s.IndexOf(':');
            var idPart = colonIndex < 0 ? s : s.Remove(colonIndex);
            var name = colonIndex < 0 ? null : s.Substring(colonIndex + 1);

            var slashIndex = idPart.IndexOf('/');

            if (slashIndex < 0)
            {
                success = Guid.TryParse(idPart, out id);
            }
            else
            {
                Guid tmpLibraryId;
                // Short-circuit: if the library part fails, the id part is not parsed and id keeps
                // Guid.Empty.
                success = Guid.TryParse(idPart.Remove(slashIndex), out tmpLibraryId) && Guid.TryParse(idPart.Substring(slashIndex + 1), out id);
                if (success)
                    libraryId = tmpLibraryId;
            }

            entityReference = new EntityReference(id, libraryId, name);
            return success;
        }

        public EntityReference(Guid id, string name)
        {
            Id = id;
            Name = name;
        }

        public EntityReference(Guid id, Guid? libraryId, string name)
        {
            Id = id;
            LibraryId = libraryId;
            Name = name;
        }

        [DataMember(EmitDefaultValue = false)]
        public Guid Id { get; private set; }

        [DataMember(EmitDefaultValue = false)]
        public Guid? LibraryId { get; private set; }

        [DataMember(EmitDefaultValue = false)]
        public string Name { get; private set; }

        /// <summary>
        /// Inverse of TryParseFromSerializationString: library id and slash only when present, then
        /// the id, then colon and name only for a non-empty name, so an empty name reads back as
        /// null.
        /// </summary>
        public string ToSerializationString()
        {
            var sb = new StringBuilder(256);

            if (LibraryId.HasValue)
            {
                sb.Append(LibraryId);
                sb.Append('/');
            }
            sb.Append(Id);

            if (!String.IsNullOrEmpty(Name))
            {
                sb.Append(':');
                sb.Append(Name);
            }

            return sb.ToString();
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Compares Id alone, so references that differ only in LibraryId or Name are equal;
        /// GetHashCode follows the same rule.
        /// </summary>
        public override bool Equals(object obj)
        {
            var op = obj as EntityReference;
            if ((object)op != null)
                return Id.Equals(op.Id);
            return false;
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
    }

    class EntityReferenceTypeConverter : TypeConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            var ent = (EntityReference)value;
            if (destinationType == typeof(string))
            {
                return ent.ToSerializationString();
            }
            throw new NotSupportedException();
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var str = value as string;
            if (str != null)
            {
                // Accepts an optional library id; a malformed string throws FormatException.
                EntityReference ent;
                if (!EntityReference.TryParseFromSerializationString(str, out ent))
                    throw new FormatException();
                return ent;
            }
            throw new NotSupportedException();
        }
    }
}
