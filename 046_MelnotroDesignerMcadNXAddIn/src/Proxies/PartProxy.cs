/*
 * Base wrapper holding an NX assembly component and exposing its prototype part, plus a factory
 * that picks the region wrapper from the component's RegionType attribute. Derived proxies use
 * FindById to turn an attribute on the component into an object looked up in the part, and
 * FindByPrototype to find a child by its prototype's journal identifier.
 */
using System;
using System.Linq;
using Melnotro.Designer.Mcad.NXAddIn.Design;
using NXOpen;
using NXOpen.Assemblies;
using NXOpen.Features;

namespace Melnotro.Designer.Mcad.NXAddIn.Proxies
{
    public abstract class PartProxy
    {
        private readonly Component component;

        public Component Component => this.component;

        /// <summary>
        /// Null when the prototype is not a Part, so members that use Part need a Part prototype.
        /// </summary>
        public Part Part => this.component.Prototype as Part;

    
        /// <summary>
        /// Rejecting null here lets every derived proxy use Component without its own checks.
        /// </summary>
        protected PartProxy(Component component)
        {
            if (component == null)
            {
                throw new ArgumentNullException(nameof(component));
            }

            this.component = component;
        }


        /// <summary>
        /// Find namesake object in the Part
        /// </summary>
        /// <typeparam name="TObject">NX.Part type</typeparam>
        /// <param name="attributeName">Attribute name on the current Component</param>
        /// <param name="collection">Method to find object in the Part by attribute value</param>
        /// <returns>namesake object in the Part</returns>
        protected TObject FindById<TObject>(string attributeName, Func<string, TObject> collection)
        {
            string attribute = UserAttributesUtils.GetStringValue(this.Component, attributeName);
            // When the attribute is absent the lookup delegate is never called and the type's
            // default comes back: null for reference types, 0 for an int.
            if (attribute == null)
            {
                return default;
            }
            return collection(attribute);
        }

        public Component FindByPrototype(string journalIdentifier)
        {
            // Returns the first child whose prototype journal identifier equals the argument
            // exactly, or null when none does.
            return this.Component.GetChildren()
                .FirstOrDefault(c => c.Prototype.JournalIdentifier == journalIdentifier);
        }
    }

    [System.ComponentModel.Composition.Export]
    public static class PartProxyFactory
    {
        public static PartProxy CreateFrom(Component component)
        {
            // Only the values Flex and Rigid produce a proxy; any other value, or no attribute at
            // all, gives null, which GetRegions relies on to skip non-region children. The
            // component itself must not be null.
            if(component.HasUserAttribute("RegionType", NXObject.AttributeType.String, -1))
            {
                var regionType = component.GetUserAttributeAsString("RegionType", NXObject.AttributeType.String, -1);
                switch(regionType)
                {
                    case "Flex":
                        return new FlexRegionProxy(component);
                    case "Rigid":
                        return new RigidRegionProxy(component);
                }
            }
            return null;
        }
    }
}
