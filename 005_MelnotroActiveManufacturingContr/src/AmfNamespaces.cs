namespace Melnotro.ActiveManufacturing.Contracts
{
    /// <summary>
    /// XML namespaces the data contracts are declared in. Every DTO names <see cref="Amf"/>, which is
    /// the contract namespace of <see cref="AmfConstants"/>, so both ends of the connection agree.
    /// </summary>
    public static class AmfNamespaces
    {
        public const string Amf = AmfConstants.ContractNamespace;
    }
}
