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
        Harness,
        [EnumMember]
        MCAD,
        [EnumMember]
        ProjectType_CGS,
        [EnumMember]
        ProjectType_SCHp,
        [EnumMember]
        Unknown,

        // Other names callers use for the types above; the same values, so a switch or test on
        // either name matches the project. Each part maps the server's "PcbProject" and
        // "SYSTEMDESIGN" to one of these names and back (024 a .PrjMbd project to
        // MechatronicDesktopModel); the harness and multiboard licence checks name Harness and
        // Multiboard in one copy, WiringProject and MultiBoardProject in the other; an unknown type
        // string gives Unknown or None.
        [EnumMember]
        Pcb = PCB,
        [EnumMember]
        PCBProject = PCB,
        [EnumMember]
        Electronic = PCB,
        [EnumMember]
        Mechatronic = SystemDesign,
        [EnumMember]
        MechatronicSystem = SystemDesign,
        [EnumMember]
        ElectroMechanic = SystemDesign,
        [EnumMember]
        System = SystemDesign,
        [EnumMember]
        Multiboard = SystemDesign,
        [EnumMember]
        MultiBoardProject = SystemDesign,
        [EnumMember]
        ASDProject = SystemDesign,
        [EnumMember]
        Mba = SystemDesign,
        [EnumMember]
        MechatronicDesktopModel = SystemDesign,
        [EnumMember]
        WiringProject = Harness,
        [EnumMember]
        None = Unknown
    }
}
