/*
 * Identity kinds with None as 0, so an unset value reads as None.
 */
namespace Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing
{
    internal enum PayUserIdentityKind
    {
        None,
        Email,
        Phone
    }
}
