/*
 * Returns a message item's details as IDXPMessageItemDetails; the as-cast gives null when the raw
 * result is not that type.
 */
namespace DXP;

public static class IDXPMessageItemHelper
{
    public static IDXPMessageItemDetails GetDetails(this IDXPMessageItem dxpmessageitemIntf)
    {
        return dxpmessageitemIntf.Internal_GetDetails() as IDXPMessageItemDetails;
    }
}
