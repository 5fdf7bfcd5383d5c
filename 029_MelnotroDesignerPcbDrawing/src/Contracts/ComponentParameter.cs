/*
 * Interns parameter names into shared instances so callers can compare parameters by reference.
 * ByName hands out one object per name, mapping the three built-in names onto their static
 * instances. TryGetValue answers the built-ins from fixed component properties and looks up every
 * other parameter in the component's per-variant values. CreateFake skips the cache entirely.
 */
using System.Collections.Generic;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public sealed class ComponentParameter
    {
        /// <summary>
        /// ByName("&lt;designator&gt;") returns this instance.
        /// </summary>
        public static ComponentParameter Designator { get; } = new ComponentParameter("<designator>");
        public static ComponentParameter Comment { get; } = new ComponentParameter("Comment");
        public static ComponentParameter DesignItemId { get; } = new ComponentParameter("Design Item Id");

        /// <summary>
        /// The cache holds every name ever requested and entries are never removed; the dictionary
        /// itself is the lock object.
        /// </summary>
        private static readonly Dictionary<string, ComponentParameter> InternedInstances = new Dictionary<string, ComponentParameter>();

        public static ComponentParameter ByName(string name)
        {
            ComponentParameter value;
            // Holding the lock across the lookup and the Add means two threads asking for the same
            // new name get the same instance, and Add never sees a duplicate key.
            lock (InternedInstances)
            {
                if (!InternedInstances.TryGetValue(name, out value))
                {
                    // Built-in names resolve to their static instances so that ByName("Comment")
                    // == Comment, which the reference checks in TryGetValue depend on.
                    if (name == Designator.Name)
                    {
                        value = Designator;
                    }
                    else if (name == Comment.Name)
                    {
                        value = Comment;
                    }
                    else if (name == DesignItemId.Name)
                    {
                        value = DesignItemId;
                    }
                    else
                    {
                        value = new ComponentParameter(name);
                    }

                    InternedInstances.Add(name, value);
                }
            }
            return value;
        }

        /// <summary>
        /// The result is never cached, so it is a different object from ByName with the same text;
        /// CreateFake("Comment") fails the built-in checks and is looked up in ParameterValues.
        /// </summary>
        public static ComponentParameter CreateFake(string displayName)
        {
            return new ComponentParameter(displayName);
        }

        public string Name { get; }

        private ComponentParameter(string name)
        {
            Name = name;
        }

        public bool TryGetValue(DrawingComponent component, VariantReference variant, out string value)
        {
            // These are reference comparisons. The three built-ins always succeed and ignore the
            // variant argument.
            if (this == Designator)
            {
                value = component.DisplayDesignator;
                return true;
            }
            if (this == Comment)
            {
                value = component.Comment;
                return true;
            }
            if (this == DesignItemId)
            {
                value = component.SourceLibReference;
                return true;
            }
            return component.ParameterValues.TryGetValue(variant, this, out value);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
