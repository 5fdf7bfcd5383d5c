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
        Body,
        EmbeddedBoard,
        Mba,
        MbaAsm,
        McadPart,
        Part,
        PartBody,
        PartPcb,
        Pcb,
        StandaloneBoard
    }
}
