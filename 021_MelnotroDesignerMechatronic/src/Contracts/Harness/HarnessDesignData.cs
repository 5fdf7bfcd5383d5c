namespace Melnotro.Designer.Mechatronic.Contracts.Harness
{
    /// <summary>
    /// Connection kind of a harness connector.
    /// </summary>
    public enum ConnectorType
    {
        Terminal,
        Splice,
        InlineSplice,
        NotConnected,
        Connector,
        Harness,
        Shield,
        // Kinds the Creo add-in (050) tells apart besides the ones above.
        Ring,
        Cable,
        Module,
        Socket,
        Plug,
        Receptacle,
        InlineRegular,
        Bundle,
        Virtual,
        Part,
        NodeElement,
        Merge,
        Generic,
        Connectorless,
        // The Creo add-in's names for kinds above: a plain connector, a pin splice, an inline splice.
        Standard = Connector,
        Normal = Connector,
        Physical = Connector,
        PinSplice = Splice,
        Inline = InlineSplice
    }

    /// <summary>
    /// A Twist is a twisted group of wires, as opposed to a plain cable.
    /// </summary>
    public enum CableType
    {
        Cable,
        Twist,
        Flexable,
        Harness,
        /// <summary>A cable given as one lumped length (its wires have no lengths of their own).</summary>
        Lumped,
        // Kinds the Creo add-in (050) tells apart besides the ones above.
        Wire,
        MultiSignalCable,
        // The Creo add-in's names for kinds above: a twist, and a plain (multicore) cable.
        Twisted = Twist,
        FanoutTwist = Twist,
        Regular = Cable,
        RegularMulticore = Cable,
        Multicore = Cable
    }
}
