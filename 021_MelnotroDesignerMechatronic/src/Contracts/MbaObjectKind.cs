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
        EmbeddedBoard,
        MbaAsm,
        McadPart,
        Part,
        StandaloneBoard,

        // Other names callers use for the kinds above; the same values, so a switch or test on
        // either name matches the object.
        Body = BodyPart,
        PartBody = BodyPart,
        Pcb = PcbPart,
        PartPcb = PcbPart,
        Mba = MbaPart
    }
}
