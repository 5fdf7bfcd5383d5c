// Plain stand-in for the NX program's .NET API (NXOpen namespace): the object model the NX add-in (046) calls.
// Objects live in memory only: tags are handed out by the session, attributes are stored per object, parts hold
// their features, bodies, sketches and components in lists. No geometry kernel stands behind it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace NXOpen
{
    /// <summary>Object identifier handed out by the session; Null is no object.</summary>
    public enum Tag : uint
    {
        Null = 0
    }

    /// <summary>Error raised by the host API.</summary>
    public class NXException : ApplicationException
    {
        public NXException(string message) : base(message) { }

        public NXException(int errorCode, string message) : base(message) { ErrorCode = errorCode; }

        public int ErrorCode { get; }

        /// <summary>
        /// The message here holds only the code, whereas NX gives the error text it has for that
        /// code.
        /// </summary>
        public static NXException Create(int errorCode) => new NXException(errorCode, "NX error " + errorCode);
    }

    public abstract class TaggedObject
    {
        private static uint lastTag;
        private static readonly Dictionary<Tag, TaggedObject> objects = new Dictionary<Tag, TaggedObject>();

        protected TaggedObject()
        {
            lock (objects)
            {
                Tag = (Tag)(++lastTag);
                objects[Tag] = this;
            }
        }

        public Tag Tag { get; }

        internal static TaggedObject Find(Tag tag)
        {
            lock (objects)
            {
                objects.TryGetValue(tag, out var result);
                return result;
            }
        }

        internal static void Forget(TaggedObject obj)
        {
            lock (objects)
            {
                objects.Remove(obj.Tag);
            }
        }
    }

    public interface INXObject
    {
        string Name { get; }
        string JournalIdentifier { get; }
        BasePart OwningPart { get; }
    }

    /// <summary>Named object that carries user attributes.</summary>
    public class NXObject : TaggedObject, INXObject
    {
        public enum AttributeType
        {
            Invalid,
            Null,
            Boolean,
            Integer,
            Real,
            String,
            Time,
            Reference,
            Any = 100
        }

        public struct AttributeInformation
        {
            public string Title;
            public AttributeType Type;
            public bool BooleanValue;
            public int IntegerValue;
            public double RealValue;
            public string StringValue;
            public string TimeValue;
            public string Category;
            public string TitleAlias;
            public bool Locked;
            public bool Unset;
            public bool Required;
            public bool PdmBased;
            public bool NotSaved;
            public bool Inherited;
            public bool IsOverride;
            public bool OwnedBySystem;
            public Expression Expression;
        }

        internal readonly List<AttributeInformation> attributes = new List<AttributeInformation>();

        public NXObject() { }

        internal NXObject(BasePart owningPart)
        {
            OwningPart = owningPart;
        }

        public virtual string Name { get; private set; } = string.Empty;

        public virtual string JournalIdentifier => Name.Length > 0 ? Name : GetType().Name.ToUpperInvariant() + "(" + (uint)Tag + ")";

        public BasePart OwningPart { get; internal set; }

        public bool IsOccurrence => Prototype != null;

        public virtual INXObject Prototype { get; internal set; }

        public virtual void SetName(string name)
        {
            Name = name ?? string.Empty;
        }

        /// <summary>The attributes the object's reads see: its own (a component's also its part's, see Component).</summary>
        internal virtual List<AttributeInformation> Readable => attributes;

        /// <summary>The first attribute of that title the object's reads see (null if none).</summary>
        private AttributeInformation? Find(string title) => Readable.Where(a => string.Equals(a.Title, title, StringComparison.Ordinal)).Select(a => (AttributeInformation?)a).FirstOrDefault();

        private int IndexOf(string category, string title) => attributes.FindIndex(a => string.Equals(a.Title, title, StringComparison.Ordinal) && string.Equals(a.Category ?? string.Empty, category ?? string.Empty, StringComparison.Ordinal));

        private void Store(AttributeInformation info)
        {
            var index = IndexOf(info.Category, info.Title);
            if (index >= 0)
            {
                attributes[index] = info;
            }
            else
            {
                attributes.Add(info);
            }
            if (OwningPart != null && !ReferenceEquals(OwningPart, this))
            {
                OwningPart.MarkModified();
            }
            else if (this is BasePart part)
            {
                part.MarkModified();
            }
        }

        public void SetAttribute(string title, string value) => Store(new AttributeInformation { Title = title, Type = AttributeType.String, StringValue = value });

        public void SetAttribute(string title, int value) => Store(new AttributeInformation { Title = title, Type = AttributeType.Integer, IntegerValue = value });

        public void SetAttribute(string title, double value) => Store(new AttributeInformation { Title = title, Type = AttributeType.Real, RealValue = value });

        /// <summary>
        /// The update option is ignored here and the value is stored at once, while NX honours it
        /// and updates the model now or later as chosen.
        /// </summary>
        public void SetAttribute(string title, string value, Update.Option option) => SetAttribute(title, value);

        public void SetAttribute(string title, int value, Update.Option option) => SetAttribute(title, value);

        public void SetAttribute(string title, double value, Update.Option option) => SetAttribute(title, value);

        /// <summary>
        /// The index and the update option are ignored, so each title holds one value here, whereas
        /// NX keeps array attributes with one value per index.
        /// </summary>
        public void SetUserAttribute(string title, int index, string value, Update.Option option) => SetAttribute(title, value);

        public void SetUserAttribute(string title, int index, int value, Update.Option option) => SetAttribute(title, value);

        public void SetUserAttribute(string title, int index, double value, Update.Option option) => SetAttribute(title, value);

        public void SetUserAttribute(AttributeInformation info, Update.Option option) => Store(info);

        public bool HasUserAttribute(string title, AttributeType type, int index)
        {
            var found = Find(title);
            return found != null && (type == AttributeType.Any || found.Value.Type == type);
        }

        private AttributeInformation Get(string title, AttributeType type)
        {
            var found = Find(title);
            if (found == null || (type != AttributeType.Any && found.Value.Type != type))
            {
                throw new NXException(512008, "Attribute not found: " + title);
            }
            return found.Value;
        }

        public string GetStringAttribute(string title) => Get(title, AttributeType.String).StringValue;

        public int GetIntegerAttribute(string title) => Get(title, AttributeType.Integer).IntegerValue;

        public double GetRealAttribute(string title) => Get(title, AttributeType.Real).RealValue;

        /// <summary>
        /// The index is ignored here, unlike NX, where it picks an element of an array attribute.
        /// </summary>
        public string GetStringUserAttribute(string title, int index) => GetStringAttribute(title);

        public int GetIntegerUserAttribute(string title, int index) => GetIntegerAttribute(title);

        public double GetRealUserAttribute(string title, int index) => GetRealAttribute(title);

        public AttributeInformation GetUserAttribute(string title, AttributeType type, int index) => Get(title, type);

        public AttributeInformation[] GetUserAttributes() => Readable.ToArray();

        /// <summary>
        /// includeUnset is ignored here, so unset attributes are returned too, while NX leaves them
        /// out when it is false.
        /// </summary>
        public AttributeInformation[] GetUserAttributes(bool includeUnset) => Readable.ToArray();

        public AttributeInformation[] GetAttributeTitlesByType(AttributeType type) => Readable.Where(a => type == AttributeType.Any || a.Type == type).ToArray();

        public string GetUserAttributeAsString(string title, AttributeType type, int index)
        {
            var info = Get(title, type);
            switch (info.Type)
            {
                case AttributeType.Integer: return info.IntegerValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                case AttributeType.Real: return info.RealValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                case AttributeType.Boolean: return info.BooleanValue.ToString();
                default: return info.StringValue;
            }
        }

        /// <summary>
        /// bPrompt and the update option are ignored here, while NX applies the update option it is
        /// given.
        /// </summary>
        public void DeleteUserAttribute(AttributeType type, string title, bool bPrompt, Update.Option option)
        {
            attributes.RemoveAll(a => a.Title == title && (type == AttributeType.Any || a.Type == type));
        }

        public void DeleteAttributeByTypeAndTitle(AttributeType type, string title) => DeleteUserAttribute(type, title, true, Update.Option.Now);

        public void DeleteUserAttributes(AttributeType type, Update.Option option)
        {
            attributes.RemoveAll(a => type == AttributeType.Any || a.Type == type);
        }

        public override string ToString() => JournalIdentifier;
    }

    /// <summary>Object that is drawn: colour, layer, blanking, highlighting.</summary>
    public class DisplayableObject : NXObject
    {
        public enum ObjectWidth { Normal, Thick, Thin, One = 5, Two, Three, Four, Five, Six, Seven, Eight, Nine }

        public DisplayableObject() { }

        internal DisplayableObject(BasePart owningPart) : base(owningPart) { }

        public int Color { get; set; } = 1;

        public int Layer { get; set; } = 1;

        public bool IsBlanked { get; private set; }

        public bool IsHighlighted { get; private set; }

        public ObjectWidth LineWidth { get; set; }

        /// <summary>The component this object is an occurrence in, or null for an object of the part itself.</summary>
        public Assemblies.Component OwningComponent { get; internal set; }

        public void Blank() => IsBlanked = true;

        public void Unblank() => IsBlanked = false;

        public void Highlight() => IsHighlighted = true;

        public void Unhighlight() => IsHighlighted = false;

        /// <summary>
        /// Empty here, so nothing is redrawn, unlike NX, which redisplays the object.
        /// </summary>
        public void RedisplayObject() { }
    }

    /// <summary>Object built from parameters, updated with the model.</summary>
    public class SmartObject : DisplayableObject
    {
        public enum UpdateOption { DontUpdate, WithinModeling, AfterModeling, AfterParentBody }

        public enum VisibilityOption { Invisible, Visible }

        public SmartObject() { }

        internal SmartObject(BasePart owningPart) : base(owningPart) { }

        public void SetVisibility(VisibilityOption option)
        {
            if (option == VisibilityOption.Visible)
            {
                Unblank();
            }
            else
            {
                Blank();
            }
        }

        /// <summary>
        /// Empty here, so the object keeps its parameters, while NX removes them.
        /// </summary>
        public void RemoveParameters() { }
    }

    public static class Update
    {
        public enum Option { Now, Later }
    }

    public enum Sense { Forward, Reverse }
}
