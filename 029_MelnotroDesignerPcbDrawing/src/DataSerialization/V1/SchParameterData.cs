/*
 * Converts schematic parameters to and from the V1 data contract. The name, description, value and
 * show-name flag are copied directly. The type enum is translated case by case between
 * SchParameterType and SchParameterTypeData, which both handle the same four members: string,
 * boolean, integer and float.
 */
using System;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class SchParameterDataExtensions
    {
        public static SchParameterData ToSchParameterData(this SchParameter obj)
        {
            // Value is copied as a string for every Type; no parsing or checking against Type
            // happens here.
            return new SchParameterData
            {
                Name = obj.Name,
                Description = obj.Description,
                Value = obj.Value,
                Type = obj.Type.ToSchParameterTypeData(),
                ShowName = obj.ShowName
            };
        }

        public static SchParameter ToSchParameter(this SchParameterData data)
        {
            return new SchParameter
            {
                Name = data.Name,
                Description = data.Description,
                Value = data.Value,
                Type = data.Type.ToSchParameterType(),
                ShowName = data.ShowName
            };
        }

        /// <summary>
        /// Example: EParameterTypeInteger in the data becomes EParameterTypeInteger in the model; a
        /// value outside the four cases falls through the switch.
        /// </summary>
        public static SchParameterType ToSchParameterType(this SchParameterTypeData data)
        {
            switch (data)
            {
                case SchParameterTypeData.EParameterTypeString:
                    return SchParameterType.EParameterTypeString;
                case SchParameterTypeData.EParameterTypeBoolean:
                    return SchParameterType.EParameterTypeBoolean;
                case SchParameterTypeData.EParameterTypeInteger:
                    return SchParameterType.EParameterTypeInteger;
                case SchParameterTypeData.EParameterTypeFloat:
                    return SchParameterType.EParameterTypeFloat;
            }
            // Reached only when no case matched, such as an undefined numeric enum value read from
            // stored data, so loading such a parameter fails.
            throw new NotSupportedException();
        }

        public static SchParameterTypeData ToSchParameterTypeData(this SchParameterType obj)
        {
            switch (obj)
            {
                case SchParameterType.EParameterTypeString:
                    return SchParameterTypeData.EParameterTypeString;
                case SchParameterType.EParameterTypeBoolean:
                    return SchParameterTypeData.EParameterTypeBoolean;
                case SchParameterType.EParameterTypeInteger:
                    return SchParameterTypeData.EParameterTypeInteger;
                case SchParameterType.EParameterTypeFloat:
                    return SchParameterTypeData.EParameterTypeFloat;
            }
            // Same rule on save: an unlisted SchParameterType throws NotSupportedException.
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Stored under the contract name SchParameter; member names come from the property names.
    /// </summary>
    [DataContract(Name = "SchParameter")]
    internal class SchParameterData
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Value { get; set; }

        [DataMember]
        public SchParameterTypeData Type { get; set; }

        [DataMember]
        public bool ShowName { get; set; }
    }
}
