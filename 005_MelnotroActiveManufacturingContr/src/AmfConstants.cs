/*
 * Shared string constants: the XML namespace that every data contract here uses, plus an OData
 * namespace and a channel name.
 */
namespace Melnotro.ActiveManufacturing.Contracts
{
	public static class AmfConstants
    {
        public const string ContractNamespace = "http://melnotro.com/ns/ActiveManufacturing";
        public const string ODataNamespace = "Melnotro.ActiveManufacturing";
        public const string WsChannelName = "ActiveManufacturing";
    }
}
