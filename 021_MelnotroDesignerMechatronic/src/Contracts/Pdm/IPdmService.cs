/*
 * Exposes the name of the PDM system as a read-only string.
 */
namespace Melnotro.Designer.Mechatronic.Contracts.Pdm
{
    public interface IPdmService
    {
        string PdmName { get; }
    }
}
