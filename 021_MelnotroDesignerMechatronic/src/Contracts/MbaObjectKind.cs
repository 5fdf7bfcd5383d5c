namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Unknown is the zero value, the default before a kind is assigned.
    /// </summary>
    public enum MbaObjectKind
    {
        Unknown,
        MbaPart,
        BodyPart,
        PcbPart,

        // Other names callers use for the kinds above; the same values, so a switch or test on
        // either name matches the object (022's change detection compares MbaAsm as an MBA part and
        // McadPart as a PCB part; Part is a part body where 044 warns of its removal and 050 uploads
        // its model; EmbeddedBoard/StandaloneBoard carry the MBA/PCB part's project).
        Body = BodyPart,
        PartBody = BodyPart,
        Part = BodyPart,
        Pcb = PcbPart,
        PartPcb = PcbPart,
        McadPart = PcbPart,
        StandaloneBoard = PcbPart,
        Mba = MbaPart,
        MbaAsm = MbaPart,
        EmbeddedBoard = MbaPart
    }
}
