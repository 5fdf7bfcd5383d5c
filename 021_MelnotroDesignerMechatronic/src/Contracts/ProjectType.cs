using System.Runtime.Serialization;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Carries EnumMember attributes, so member names are part of the serialized form; renaming one
    /// breaks exchanged data.
    /// </summary>
    public enum ProjectType
    {
        /// <summary>
        /// Other like board configuration, 3D model, or documentation
        /// </summary>
        [EnumMember]
        Other,

        /// <summary>
        /// PCB project
        /// </summary>
        [EnumMember]
        PCB,

        /// <summary>
        /// Multiboard project
        /// </summary>
        [EnumMember]
        SystemDesign,
        [EnumMember]
        ASDProject,
        [EnumMember]
        ElectroMechanic,
        [EnumMember]
        Electronic,
        [EnumMember]
        Harness,
        [EnumMember]
        MCAD,
        [EnumMember]
        Mba,
        [EnumMember]
        Mechatronic,
        [EnumMember]
        MechatronicDesktopModel,
        [EnumMember]
        MechatronicSystem,
        [EnumMember]
        MultiBoardProject,
        [EnumMember]
        Multiboard,
        [EnumMember]
        None,
        [EnumMember]
        PCBProject,
        [EnumMember]
        Pcb,
        [EnumMember]
        ProjectType_CGS,
        [EnumMember]
        ProjectType_SCHp,
        [EnumMember]
        System,
        [EnumMember]
        Unknown,
        [EnumMember]
        WiringProject
    }
}
