/*
 * Lists conductor list keys. XmlEnum gives each member its uppercase, underscored XML text; for
 * example, SurfaceRoughnessUpfacing is read and written as SURFACE_ROUGHNESS_UPFACING.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    using System.Xml.Serialization;

    public enum ConductorListType {
        [XmlEnumAttribute("CONDUCTIVITY")]
        Conductivity,
        [XmlEnumAttribute("SURFACE_ROUGHNESS_UPFACING")]
        SurfaceRoughnessUpfacing,
        [XmlEnumAttribute("SURFACE_ROUGHNESS_DOWNFACING")]
        SurfaceRoughnessDownfacing,
        [XmlEnumAttribute("SURFACE_ROUGHNESS_TREATED")]
        SurfaceRoughnessTreated,
        [XmlEnumAttribute("ETCH_FACTOR")]
        EtchFactor,
        [XmlEnumAttribute("FINISHED_HEIGHT")]
        FinishedHeight,
        /// <summary>
        /// Other is last, value 6, so an unset field holds Conductivity, not Other.
        /// </summary>
        [XmlEnumAttribute("OTHER")]
        Other,
    }
}
