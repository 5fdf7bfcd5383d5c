/*
 * Describes an application source and whether it is online.
 */
namespace Melnotro.ActiveManufacturing
{
    public interface IAmfSourceInfo
    {
        bool IsOnline { get; }
    }
}
