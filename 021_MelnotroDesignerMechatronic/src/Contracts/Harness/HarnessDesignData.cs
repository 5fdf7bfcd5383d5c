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
        Shield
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
        Lumped
    }
}
