/*
 * Declares what the serialization code needs from an MCAD component: identity, placement matrix,
 * lock state, key–value properties, and conversion to a serialized copy tied to the same T. Also
 * defines a decal side enum.
 */
using System.Collections.Generic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Plugin.Common.Design.Serialization;

namespace Melnotro.Designer.Mechatronic.Plugin.Common
{
    public interface IMcadComponentProxy<T> : IComponentProxy
    {
        T Instance { get; }
        TSerialized ToSerializedComponent<TSerialized>() where TSerialized : SerializedComponent<T>, new();
        string Name { get; }
        string Designator { get; set; }
        LinearAlgebra.Matricies.DoubleMatrix Transformation { get; set; }
        bool IsLocked { get; set; }
        string GetProperty(string key);
        void SetProperty(string key, string value);
        void DeleteProperty(string key);
        Dictionary<string, string> GetProperties();
        void SetProperties(Dictionary<string, string> properties);
        string BoardRegion { get; }
        int Height { get; }
    }

    public enum McadDecalType
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 matches no named member.
        /// </summary>
        BoardTop = 1,
        BoardBottom = 2,
        SolderTop = 3,
        SolderBottom = 4,
    }
}
