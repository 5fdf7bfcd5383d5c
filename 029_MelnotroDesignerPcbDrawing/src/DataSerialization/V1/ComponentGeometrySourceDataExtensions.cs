/*
 * Converts the source used for a component's drawn geometry between the in-memory and serialized
 * enums. The sources include body projection, simple body projection, silkscreen, bounding box and
 * assembly drawing. Neither direction throws: any value without an arm becomes Default, so
 * conversion always succeeds on this field.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class ComponentGeometrySourceDataExtensions
    {
        /// <summary>
        /// Six members map by name. Any other value is written as Default and reads back as
        /// Default. That covers, for example, a member added to ComponentGeometrySource without an
        /// arm here.
        /// </summary>
        public static ComponentGeometrySourceData ToData(this ComponentGeometrySource source)
        {
            return source switch
            {
                ComponentGeometrySource.Default => ComponentGeometrySourceData.Default,
                ComponentGeometrySource.BodyProjection => ComponentGeometrySourceData.BodyProjection,
                ComponentGeometrySource.BodyProjectionSimple => ComponentGeometrySourceData.BodyProjectionSimple,
                ComponentGeometrySource.SilkScreen => ComponentGeometrySourceData.SilkScreen,
                ComponentGeometrySource.BoundingBox => ComponentGeometrySourceData.BoundingBox,
                ComponentGeometrySource.AssemblyDrawing => ComponentGeometrySourceData.AssemblyDrawing,
                _ => ComponentGeometrySourceData.Default,
            };
        }

        /// <summary>
        /// Reading mirrors writing, including the fallback. An unrecognized stored value is loaded
        /// as Default instead of raising an error.
        /// </summary>
        public static ComponentGeometrySource ToObject(this ComponentGeometrySourceData source)
        {
            return source switch
            {
                ComponentGeometrySourceData.Default => ComponentGeometrySource.Default,
                ComponentGeometrySourceData.BodyProjection => ComponentGeometrySource.BodyProjection,
                ComponentGeometrySourceData.BodyProjectionSimple => ComponentGeometrySource.BodyProjectionSimple,
                ComponentGeometrySourceData.SilkScreen => ComponentGeometrySource.SilkScreen,
                ComponentGeometrySourceData.BoundingBox => ComponentGeometrySource.BoundingBox,
                ComponentGeometrySourceData.AssemblyDrawing => ComponentGeometrySource.AssemblyDrawing,
                _ => ComponentGeometrySource.Default,
            };
        }
    }
}
