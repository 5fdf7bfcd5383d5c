/*
 * Converts the filter choice (components, classes, footprints or BOM items) between its serialized
 * and in-memory enums. Both directions are strict and symmetric. A listed member maps to the
 * member of the same name, and anything else throws ArgumentOutOfRangeException instead of being
 * replaced by a default.
 */
namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class ComponentDisplayPropertiesUiFilterDataExtensions
    {
        /// <summary>
        /// An unlisted stored value throws ArgumentOutOfRangeException carrying the parameter name
        /// "data" and the offending value itself. That value appears in the exception's message.
        /// </summary>
        public static ComponentDisplayPropertiesUiFilter ToObject(this ComponentDisplayPropertiesUiFilterData data)
        {
            return data switch
            {
                ComponentDisplayPropertiesUiFilterData.Components => ComponentDisplayPropertiesUiFilter.Components,
                ComponentDisplayPropertiesUiFilterData.Classes => ComponentDisplayPropertiesUiFilter.Classes,
                ComponentDisplayPropertiesUiFilterData.Footprints => ComponentDisplayPropertiesUiFilter.Footprints,
                ComponentDisplayPropertiesUiFilterData.BomItems => ComponentDisplayPropertiesUiFilter.BomItems,
                _ => throw new System.ArgumentOutOfRangeException(nameof(data), data, null),
            };
        }

        /// <summary>
        /// The same check applies when writing. Here the exception names "obj" instead, so the
        /// error shows which direction of the conversion failed.
        /// </summary>
        public static ComponentDisplayPropertiesUiFilterData ToData(this ComponentDisplayPropertiesUiFilter obj)
        {
            return obj switch
            {
                ComponentDisplayPropertiesUiFilter.Components => ComponentDisplayPropertiesUiFilterData.Components,
                ComponentDisplayPropertiesUiFilter.Classes => ComponentDisplayPropertiesUiFilterData.Classes,
                ComponentDisplayPropertiesUiFilter.Footprints => ComponentDisplayPropertiesUiFilterData.Footprints,
                ComponentDisplayPropertiesUiFilter.BomItems => ComponentDisplayPropertiesUiFilterData.BomItems,
                _ => throw new System.ArgumentOutOfRangeException(nameof(obj), obj, null),
            };
        }
    }
}
