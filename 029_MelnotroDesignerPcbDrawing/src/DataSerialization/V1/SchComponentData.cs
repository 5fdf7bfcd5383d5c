/*
 * Converts bill-of-materials schematic components to and from the V1 data contract. Both
 * directions copy the scalar fields one to one. The parameter list is converted item by item
 * through the SchParameter extensions and materialized as an array.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class SchComponentDataExtensions
    {
        public static SchComponentData ToSchComponentData(this SchComponent obj)
        {
            // A null parameter list is stored as an empty sequence, so the data object never
            // carries null Parameters; otherwise each parameter is converted and the result
            // collected with ToArray.
            return new SchComponentData
            {
                Id = obj.Id,
                IdentifierString = obj.IdentifierString,
                ConfigurationParameters = obj.ConfigurationParameters,
                ComponentDescription = obj.ComponentDescription,
                AliasAsText = obj.AliasAsText,
                ConfiguratorName = obj.ConfiguratorName,
                DesignItemId = obj.DesignItemId,
                Text = obj.Text,
                ItemGuid = obj.ItemGuid,
                AliasCount = obj.AliasCount,
                Parameters = obj.Parameters?.Select(i => i.ToSchParameterData()).ToArray() ?? Enumerable.Empty<SchParameterData>()

            };
        }

        public static SchComponent ToSchComponent(this SchComponentData data)
        {
            // Id is passed to the constructor rather than set afterwards; null Parameters in the
            // data also becomes an empty sequence here, so a loaded component always has a
            // non-null parameter list.
            return new SchComponent(data.Id)
            {
                IdentifierString = data.IdentifierString,
                ConfigurationParameters = data.ConfigurationParameters,
                ComponentDescription = data.ComponentDescription,
                AliasAsText = data.AliasAsText,
                ConfiguratorName = data.ConfiguratorName,
                DesignItemId = data.DesignItemId,
                Text = data.Text,
                ItemGuid = data.ItemGuid,
                AliasCount = data.AliasCount,
                Parameters = data.Parameters?.Select(i => i.ToSchParameter()).ToArray() ?? Enumerable.Empty<SchParameter>()
            };
        }
    }

    /// <summary>
    /// Contract name SchComponent with default member names, so renaming a property here changes
    /// its serialized element name.
    /// </summary>
    [DataContract(Name = "SchComponent")]
    internal class SchComponentData
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string IdentifierString { get; set; }

        [DataMember]
        public string ConfigurationParameters { get; set; }

        [DataMember]
        public string ComponentDescription { get; set; }

        [DataMember]
        public string AliasAsText { get; set; }

        [DataMember]
        public string ConfiguratorName { get; set; }

        [DataMember]
        public string DesignItemId { get; set; }

        [DataMember]
        public string Text { get; set; }

        [DataMember]
        public string ItemGuid { get; set; }

        [DataMember]
        public int AliasCount { get; set; }

        [DataMember]
        public IEnumerable<SchParameterData> Parameters { get; set; }
    }
}
