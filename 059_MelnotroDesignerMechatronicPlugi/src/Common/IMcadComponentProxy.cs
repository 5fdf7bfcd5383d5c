/*
 * Defines the component proxy contract that SerializedComponent implements: designator,
 * transformation, lock state, board region and height, plus a key/value property bag. In that
 * implementation ToSerializedComponent copies the whole internal property dictionary into a newly
 * created serialized component of the requested type.
 */
using System.Collections.Generic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Plugin.Common.Design.Serialization;
using LinearAlgebra.Matricies;

namespace Melnotro.Designer.Mechatronic.Plugin.Common
{
    public interface IMcadComponentProxy<T> : IComponentProxy
    {
        T Instance { get; }
        TSerialized ToSerializedComponent<TSerialized>() where TSerialized : SerializedComponent<T>, new();

        string Name { get; }
        string Designator { get; set; }
        DoubleMatrix Transformation { get; set; }
        bool IsLocked { get; set; }

        string GetProperty(string key); // Will only work for properties like BoardRegion
        void SetProperty(string key, string value);
        void DeleteProperty(string key);

        Dictionary<string, string> GetProperties();
        void SetProperties(Dictionary<string, string> properties);
        string BoardRegion { get; }
        
        /// <summary>
        /// Gets the height of the component.
        /// </summary>
        int Height { get; }
    }
}
