/*
 * Defines a proxy contract over a FusionComponent and a simple implementation. The implementation
 * forwards attribute access, transformation and pin state straight to the wrapped component.
 * Designator, Id and Height are not component properties; they are read through AttributesHelper
 * from named attribute groups, with this proxy passed as the attributable object.
 * ToSerializedComponent copies every attribute of the component, plus its transformation and pin
 * flag, into a SerializedFusionComponent.
 */
using System;
using System.Collections.Generic;
using LinearAlgebra.Matricies;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.FusionAddIn.HostLib;
using Melnotro.Designer.Mechatronic.FusionAddIn.Serialization;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.Design
{
    public interface IFusionComponentProxy : IAttributableObject, IComponentProxy
    {
        FusionComponent Instance { get; }
        DoubleMatrix Transformation { get; set; }
        bool IsPinned { get; set; }
        string Designator { get; }
        string Name { get; }
        string Id { get; }
        int Height { get; }

        SerializedFusionComponent ToSerializedComponent();
    }

    public class SimpleFusionComponentProxy : IFusionComponentProxy
    {
        private readonly FusionComponent component;

        public SimpleFusionComponentProxy(FusionComponent component)
        {
            this.component = component;
        }

        public bool SetAttribute(string groupName, string name, string value) => component.SetAttribute(groupName, name, value);
        public string GetAttributeValue(string groupName, string name) => component.GetAttributeValue(groupName, name);

        public FusionComponent Instance => component;

        public DoubleMatrix Transformation
        {
            get => component.Transformation;
            set => component.Transformation = value;
        }

        public bool IsPinned
        {
            get => component.IsPinned;
            set => component.IsPinned = value;
        }

        /// <summary>
        /// Read from the Melnotro attribute group through AttributesHelper, not from a property of
        /// the wrapped component.
        /// </summary>
        public string Designator => AttributesHelper.GetAttributeValue(this, AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.ComponentParameterDesignator);

        public string Name => component.Name;

        public string Id => AttributesHelper.GetAttributeValue(this, AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.ComponentParameterId);

        public int Height
        {
            get
            {
                // Height is read from the component attribute group, not the group used by
                // Designator and Id. A missing value or a non-integer one such as "12.5" fails
                // TryParse, so 0 is returned.
                string sizeString = AttributesHelper.GetAttributeValue(this, AttributesHelper.MelnotroComponentAttributesGroupName, AttributesHelper.ComponentTypeParameterHeight);

                if (!Int32.TryParse(sizeString, out int result))
                {
                    return 0;
                }
                return result;
            }
        }
        public SerializedFusionComponent ToSerializedComponent()
        {
            var result = new SerializedFusionComponent();
            // Every attribute the component returns is copied with its group, name and value.
            IEnumerable<FusionAttribute> allAttributes = component.GetAttributes();
            foreach (var attribute in allAttributes)
            {
                result.SetAttribute(attribute.GroupName, attribute.Name, attribute.Value);
            }

            result.Transformation = Transformation;
            result.IsPinned = IsPinned;
            return result;
        }

        public bool GetIsUses3dModelFromAdLibrary()
        {
            return true;
        }

        /// <summary>
        /// Falls back to Designator only when Name is null; an empty Name is returned as it is.
        /// </summary>
        public string GetDisplayName()
        {
            return Name ?? Designator;
        }
    }
}
